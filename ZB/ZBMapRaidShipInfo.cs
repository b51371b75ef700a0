using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Top of the raid tree; AreaTable holds its areas and starts null.
/// </summary>
public class ZBMapRaidShipInfo
{
	public int ShipID;
	public string ShipName;
	public bool IsShipLock;
	public Dictionary<int, ZBMapRaidAreaInfo> AreaTable;
}
