using UnityEngine;

/// <summary>
/// French string table.
/// </summary>

public partial class ZBStringTable_Fra : ZBStringTable_Base
{
	/// <summary>
	/// Empty constructor; the table's entries come from the base class or other partial parts.
	/// </summary>
	public ZBStringTable_Fra ()
	{
	}
}
