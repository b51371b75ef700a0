/// <summary>
/// Kinds of change a buff's state can go through, reported as one value.
/// </summary>
public enum ZBBuffStatus
{
	Activated,
	Reactivated,
	Decreased,
	Removed,
}
