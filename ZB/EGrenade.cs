/// <summary>
/// Grenade classifications: straight or parabolic flight, and whether it damages or heals.
/// </summary>
public enum EGrenadeMoveType
{
	Straight,
	Parabola,
}

public enum EGrenadeDmgType
{
	Unknown,
	Damage,
	Heal,
}

public enum EGrenadeDmgSubType
{
	Normal,
	Single,
	Buff,
}
