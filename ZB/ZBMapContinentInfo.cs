/*
 * Top of the map tree; NationTable holds nations keyed by int and starts null.
 */
using UnityEngine;
using System.Collections.Generic;

public class ZBMapContinentInfo
{
	public int ContinentID;
	public string ContinentName;
	public bool IsContinentLock;
	public Dictionary<int, ZBMapNationInfo> NationTable;
}
