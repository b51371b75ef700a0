using UnityEngine;

public partial class ZBStringTable_Chn : ZBStringTable_Base
{
	/// <summary>
	/// Empty constructor; no Simplified Chinese text yet, so every entry answers as a missing one.
	/// </summary>
	public ZBStringTable_Chn()
	{
	}
}
