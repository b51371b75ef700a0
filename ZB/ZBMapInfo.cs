using UnityEngine;

/// <summary>
/// One city under a nation. It starts locked; Missions and MissionsCompletes are parallel
/// three-slot arrays, beside four challenge slots and two civilian group IDs.
/// </summary>
public class ZBMapInfo
{
	public ZBMapNationInfo Parent;
	public bool IsCityLock = true;
	public int MapID;
	public string CityName;
	public int HumanCount;
	public int ZombieCount;	
	public int[] Challenges = new int[4] { 0, 0, 0, 0 };
	public int[] Missions = new int[3] { 0, 0, 0 };
	public int[] MissionsCompletes = new int[3] { 0, 0, 0 };
	public int[] CivilianGroupID = new int[2] { 0, 0 };
	public int DiffiultClear;
	public int LobbyEffectID;
	public int RaidOpenID;
};
