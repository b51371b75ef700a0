using UnityEngine;

public partial class ZBStringTable_Twn : ZBStringTable_Base
{
	/// <summary>
	/// Empty constructor; no Traditional Chinese text yet, so every entry answers as a missing one.
	/// </summary>
	public ZBStringTable_Twn()
	{
	}
}
