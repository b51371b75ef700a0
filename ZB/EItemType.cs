/// <summary>
/// Kinds of item: ordinary, meat or trap.
/// </summary>
public enum EItemType
{
	Normal,
	Meat,
	Trap,
}
