using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Middle of the map tree: Parent is the owning continent, and CityTable, null until assigned,
/// holds its cities.
/// </summary>
public class ZBMapNationInfo
{
	public ZBMapContinentInfo Parent;
	public int NationID;
	public string NationName;
	public string NationSprite;
	public bool IsNationLock;
	public int NationNum;
	public Dictionary<int, ZBMapInfo> CityTable;
	public string SoundName;
}
