using UnityEngine;

/// <summary>
/// One raid map under an area. It starts locked; Missions, MissionsCompletes and RewardValues are
/// parallel three-slot arrays, and the boss has an ID, name, current and maximum HP and two
/// sprites.
/// </summary>
public class ZBMapRaidInfo
{
	public ZBMapRaidAreaInfo Parent;
	public bool IsMapRaidLock = true;
	public int MapRaidID;
	public string MapRaidName;
	public int HumanCount;
	public bool IsClear;
	public int[] Missions = new int[3] { 0, 0, 0 };
	public int[] MissionsCompletes = new int[3] { 0, 0, 0 };
	public int[] RewardValues = new int[3] { 0, 0, 0 };	
	public int LobbyEffectID;
	public string BossName;
	public float BossHP;
	public float BossMaxHP;
	public int BossID;
	public string BossSpriteName;
	public string BossResultSpriteName;
}
