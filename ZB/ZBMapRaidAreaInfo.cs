using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Raid area inside a ship, linked back by Parent; MapRaidTable holds its raid maps and starts
/// null.
/// </summary>
public class ZBMapRaidAreaInfo
{
	public ZBMapRaidShipInfo Parent;
	public int AreaID;
	public string AreaName;
	public string AreaSprite;
	public bool IsAreaLock;
	public int AreaNum;
	public Dictionary<int, ZBMapRaidInfo> MapRaidTable;
}
