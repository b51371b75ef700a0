/// <summary>
/// Separate groups reuse 0 and 1, so compare a value only within its group.
/// </summary>
public static class ZBType {
	//	Unit Damage Type
	public const int
		ABS_DAMAGE		= 0,
		RATE_DAMAGE		= 1;
	
	//	Attack Type
	public const int
		ATK_HIT			= 0,
		ATK_THROW		= 1;
	
	//	Stun Type
	public const int
		STUN_ELEC_SHOCK	= 0,
		STUN_FAINT		= 1; 
	
	//	Item Type
	public const int
		ST_ARMOR		= 1; 
}
