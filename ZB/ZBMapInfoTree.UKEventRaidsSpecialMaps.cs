/*
 * Builds fixed data for two raid series and three standalone maps. Each raid setup method creates
 * one ZBMapRaidInfo and links it to the area passed in. It hands that info to AddMapRaidInfo and
 * also returns it in a new one-entry dictionary keyed by MapRaidID. RaidEVENTRAIDSetup builds six
 * areas under one ship and fills each area's MapRaidTable by calling the matching EVENTRAID raid
 * method, so ship, area and raid form a chain whose Parent links point back up. The three map
 * methods fill a ZBMapInfo with a null Parent and pass it to AddMapInfo without returning
 * anything.
 */
using System.Collections.Generic;
using UnityEngine;

public partial class ZBMapInfoTree
{
	/// <summary>
	/// Each call returns a fresh dictionary but also calls AddMapRaidInfo again, so calling this
	/// twice passes two separate objects with the same MapRaidID to AddMapRaidInfo; whether a
	/// repeated ID is accepted is decided there.
	/// </summary>
	private Dictionary<int, ZBMapRaidInfo> QueenelizabethEngineroomCitySetup(ZBMapRaidAreaInfo aInfo)
	{
		Dictionary<int, ZBMapRaidInfo> dic = new Dictionary<int, ZBMapRaidInfo>();
		
		ZBMapRaidInfo info = new ZBMapRaidInfo();
		info.MapRaidID = 90903051;
		// Missions and MissionsCompletes are written by index but not created here, so this relies
		// on the ZBMapRaidInfo constructor allocating them with room for index 0 and indices 0 to
		// 2; otherwise these assignments throw.
		info.Missions[0] = 5;
		info.HumanCount = 40;
		info.IsMapRaidLock = true;
		// The display name is looked up with the raid ID's decimal text, so MapRaidID must be set
		// first; for 90903051 the name key is "90903051" and the boss name key set below is
		// "90903051_BOSS".
		info.MapRaidName = ZBStringTable.Get(info.MapRaidID.ToString());
		info.BossID = 200038;
		info.MissionsCompletes[0] = 110106;
		info.MissionsCompletes[1] = 606100;
		info.MissionsCompletes[2] = 602001;
		info.Parent = aInfo;
		info.BossMaxHP = 13000;
		info.BossName = ZBStringTable.Get(info.MapRaidID.ToString() + "_BOSS");
		// Both sprite names are literals rather than built from BossID, so changing BossID means
		// editing these strings by hand to keep the "ico_boss_" + ID form and the bare ID in step.
		info.BossSpriteName = "ico_boss_200038";
		info.BossResultSpriteName = "200038";
		// Dictionary.Add throws ArgumentException on a duplicate key; each of these dictionaries
		// holds a single entry, so that cannot happen within one call.
		dic.Add(info.MapRaidID, info);
		AddMapRaidInfo(info);
		
		return dic;
	}
	
	private Dictionary<int, ZBMapRaidInfo> QueenelizabethArmoryCitySetup(ZBMapRaidAreaInfo aInfo)
	{
		Dictionary<int, ZBMapRaidInfo> dic = new Dictionary<int, ZBMapRaidInfo>();
		
		ZBMapRaidInfo info = new ZBMapRaidInfo();
		info.MapRaidID = 90904052;
		info.Missions[0] = 5;
		info.HumanCount = 38;
		info.IsMapRaidLock = true;
		info.MapRaidName = ZBStringTable.Get(info.MapRaidID.ToString());
		info.BossID = 200038;
		info.MissionsCompletes[0] = 110106;
		info.MissionsCompletes[1] = 606100;
		info.MissionsCompletes[2] = 602001;
		info.Parent = aInfo;
		info.BossMaxHP = 14000;
		info.BossName = ZBStringTable.Get(info.MapRaidID.ToString() + "_BOSS");
		info.BossSpriteName = "ico_boss_200038";
		info.BossResultSpriteName = "200038";
		dic.Add(info.MapRaidID, info);
		AddMapRaidInfo(info);
		
		return dic;
	}
	
	private Dictionary<int, ZBMapRaidInfo> QueenelizabethControltowerCitySetup(ZBMapRaidAreaInfo aInfo)
	{
		Dictionary<int, ZBMapRaidInfo> dic = new Dictionary<int, ZBMapRaidInfo>();
		
		ZBMapRaidInfo info = new ZBMapRaidInfo();
		info.MapRaidID = 90905053;
		info.Missions[0] = 5;
		info.HumanCount = 41;
		info.IsMapRaidLock = true;
		info.MapRaidName = ZBStringTable.Get(info.MapRaidID.ToString());
		info.BossID = 200038;
		info.MissionsCompletes[0] = 110106;
		info.MissionsCompletes[1] = 606100;
		info.MissionsCompletes[2] = 602001;
		info.Parent = aInfo;
		info.BossMaxHP = 15000;
		info.BossName = ZBStringTable.Get(info.MapRaidID.ToString() + "_BOSS");
		info.BossSpriteName = "ico_boss_200038";
		info.BossResultSpriteName = "200038";
		dic.Add(info.MapRaidID, info);
		AddMapRaidInfo(info);
		
		return dic;
	}
	
	private Dictionary<int, ZBMapRaidInfo> QueenelizabethBridgeCitySetup(ZBMapRaidAreaInfo aInfo)
	{
		Dictionary<int, ZBMapRaidInfo> dic = new Dictionary<int, ZBMapRaidInfo>();
		
		ZBMapRaidInfo info = new ZBMapRaidInfo();
		info.MapRaidID = 90906054;
		info.Missions[0] = 5;
		info.HumanCount = 43;
		info.IsMapRaidLock = true;
		info.MapRaidName = ZBStringTable.Get(info.MapRaidID.ToString());
		// The bridge raid switches to boss 250003 with matching sprites and a higher HP of 23000,
		// against 13000, 14000 and 15000 for the three earlier raids in this series, and its first
		// two mission-complete entries differ from theirs.
		info.BossID = 250003;
		info.MissionsCompletes[0] = 110108;
		info.MissionsCompletes[1] = 606200;
		info.MissionsCompletes[2] = 602001;
		info.Parent = aInfo;
		info.BossMaxHP = 23000;
		info.BossName = ZBStringTable.Get(info.MapRaidID.ToString() + "_BOSS");
		info.BossSpriteName = "ico_boss_250003";
		info.BossResultSpriteName = "250003";
		dic.Add(info.MapRaidID, info);
		AddMapRaidInfo(info);
		
		return dic;
	}
	
	/// <summary>
	/// Builds six areas numbered 1 to 6 under the given ship, one per EVENTRAID raid method. The
	/// local variable is reused for every area; each raid method stores the area reference it
	/// receives at call time, so pointing the variable at the next area afterwards does not change
	/// which area an earlier raid's Parent refers to.
	/// </summary>
	private Dictionary<int, ZBMapRaidAreaInfo> RaidEVENTRAIDSetup(ZBMapRaidShipInfo sInfo)
	{
		Dictionary<int, ZBMapRaidAreaInfo> dic = new Dictionary<int, ZBMapRaidAreaInfo>();
		
		ZBMapRaidAreaInfo info = new ZBMapRaidAreaInfo();
		info.AreaID = 91001;
		info.AreaName = ZBStringTable.Get(info.AreaID.ToString());
		info.AreaSprite = "ico_flag_01_skorea";
		info.IsAreaLock = true;
		info.AreaNum = 1;	
		info.Parent = sInfo;
		// The area must already carry its ID and Parent here, because the raid method stores this
		// area object as its raid's Parent.
		info.MapRaidTable = EVENTRAIDDeckCitySetup(info);
		// AreaIDs 91001 to 91006 are distinct; a repeated AreaID would make Add throw and stop the
		// rest of the setup.
		dic.Add(info.AreaID, info);	
		
		info = new ZBMapRaidAreaInfo();
		info.AreaID = 91002;
		info.AreaName = ZBStringTable.Get(info.AreaID.ToString());
		info.AreaSprite = "ico_flag_01_skorea";
		info.IsAreaLock = true;
		info.AreaNum = 2;	
		info.Parent = sInfo;
		info.MapRaidTable = EVENTRAIDHangarCitySetup(info);
		dic.Add(info.AreaID, info);	
		
		info = new ZBMapRaidAreaInfo();
		info.AreaID = 91003;
		info.AreaName = ZBStringTable.Get(info.AreaID.ToString());
		info.AreaSprite = "ico_flag_01_skorea";
		info.IsAreaLock = true;
		info.AreaNum = 3;	
		info.Parent = sInfo;		
		info.MapRaidTable = EVENTRAIDEngineroomCitySetup(info);
		dic.Add(info.AreaID, info);	
		
		info = new ZBMapRaidAreaInfo();
		info.AreaID = 91004;
		info.AreaName = ZBStringTable.Get(info.AreaID.ToString());
		info.AreaSprite = "ico_flag_01_skorea";
		info.IsAreaLock = true;
		info.AreaNum = 4;	
		info.Parent = sInfo;
		info.MapRaidTable = EVENTRAIDArmoryCitySetup(info);
		dic.Add(info.AreaID, info);	
		
		info = new ZBMapRaidAreaInfo();
		info.AreaID = 91005;
		info.AreaName = ZBStringTable.Get(info.AreaID.ToString());
		info.AreaSprite = "ico_flag_01_skorea";
		info.IsAreaLock = true;
		info.AreaNum = 5;	
		info.Parent = sInfo;
		info.MapRaidTable = EVENTRAIDControltowerCitySetup(info);
		dic.Add(info.AreaID, info);	
		
		info = new ZBMapRaidAreaInfo();
		info.AreaID = 91006;
		info.AreaName = ZBStringTable.Get(info.AreaID.ToString());
		info.AreaSprite = "ico_flag_01_skorea";
		info.IsAreaLock = true;
		info.AreaNum = 6;	
		info.Parent = sInfo;
		info.MapRaidTable = EVENTRAIDBridgeCitySetup(info);
		dic.Add(info.AreaID, info);	
		
		return dic;
	}
	
	/// <summary>
	/// Each EVENTRAID raid ID begins with its area's ID, for example area 91001 holds raid
	/// 91001055. Boss HP rises by 100 per area, from 500 here to 1000 for the bridge raid.
	/// </summary>
	private Dictionary<int, ZBMapRaidInfo> EVENTRAIDDeckCitySetup(ZBMapRaidAreaInfo aInfo)
	{
		Dictionary<int, ZBMapRaidInfo> dic = new Dictionary<int, ZBMapRaidInfo>();
		
		ZBMapRaidInfo info = new ZBMapRaidInfo();
		info.MapRaidID = 91001055;
		info.Missions[0] = 210001;
		info.HumanCount = 28;
		info.IsMapRaidLock = true;
		info.MapRaidName = ZBStringTable.Get(info.MapRaidID.ToString());
		info.BossID = 200038;
		info.MissionsCompletes[0] = 110105;
		info.MissionsCompletes[1] = 606100;
		info.MissionsCompletes[2] = 602001;
		info.Parent = aInfo;
		info.BossMaxHP = 500;
		info.BossName = ZBStringTable.Get(info.MapRaidID.ToString() + "_BOSS");
		info.BossSpriteName = "ico_boss_200038";
		info.BossResultSpriteName = "200038";
		dic.Add(info.MapRaidID, info);
		AddMapRaidInfo(info);
		
		return dic;
	}
	
	private Dictionary<int, ZBMapRaidInfo> EVENTRAIDHangarCitySetup(ZBMapRaidAreaInfo aInfo)
	{
		Dictionary<int, ZBMapRaidInfo> dic = new Dictionary<int, ZBMapRaidInfo>();
		
		ZBMapRaidInfo info = new ZBMapRaidInfo();
		info.MapRaidID = 91002056;
		info.Missions[0] = 5;
		info.HumanCount = 37;
		info.IsMapRaidLock = true;
		info.MapRaidName = ZBStringTable.Get(info.MapRaidID.ToString());
		info.BossID = 200038;
		info.MissionsCompletes[0] = 110105;
		info.MissionsCompletes[1] = 606100;
		info.MissionsCompletes[2] = 602001;
		info.Parent = aInfo;
		info.BossMaxHP = 600;
		info.BossName = ZBStringTable.Get(info.MapRaidID.ToString() + "_BOSS");
		info.BossSpriteName = "ico_boss_200038";
		info.BossResultSpriteName = "200038";
		dic.Add(info.MapRaidID, info);
		AddMapRaidInfo(info);
		
		return dic;
	}
	
	private Dictionary<int, ZBMapRaidInfo> EVENTRAIDEngineroomCitySetup(ZBMapRaidAreaInfo aInfo)
	{
		Dictionary<int, ZBMapRaidInfo> dic = new Dictionary<int, ZBMapRaidInfo>();
		
		ZBMapRaidInfo info = new ZBMapRaidInfo();
		info.MapRaidID = 91003057;
		info.Missions[0] = 5;
		info.HumanCount = 40;
		info.IsMapRaidLock = true;
		info.MapRaidName = ZBStringTable.Get(info.MapRaidID.ToString());
		info.BossID = 200038;
		info.MissionsCompletes[0] = 110105;
		info.MissionsCompletes[1] = 606100;
		info.MissionsCompletes[2] = 602001;
		info.Parent = aInfo;
		info.BossMaxHP = 700;
		info.BossName = ZBStringTable.Get(info.MapRaidID.ToString() + "_BOSS");
		info.BossSpriteName = "ico_boss_200038";
		info.BossResultSpriteName = "200038";
		dic.Add(info.MapRaidID, info);
		AddMapRaidInfo(info);
		
		return dic;
	}
	
	private Dictionary<int, ZBMapRaidInfo> EVENTRAIDArmoryCitySetup(ZBMapRaidAreaInfo aInfo)
	{
		Dictionary<int, ZBMapRaidInfo> dic = new Dictionary<int, ZBMapRaidInfo>();
		
		ZBMapRaidInfo info = new ZBMapRaidInfo();
		info.MapRaidID = 91004058;
		info.Missions[0] = 5;
		info.HumanCount = 38;
		info.IsMapRaidLock = true;
		info.MapRaidName = ZBStringTable.Get(info.MapRaidID.ToString());
		info.BossID = 200038;
		info.MissionsCompletes[0] = 110105;
		info.MissionsCompletes[1] = 606100;
		info.MissionsCompletes[2] = 602001;
		info.Parent = aInfo;
		info.BossMaxHP = 800;
		info.BossName = ZBStringTable.Get(info.MapRaidID.ToString() + "_BOSS");
		info.BossSpriteName = "ico_boss_200038";
		info.BossResultSpriteName = "200038";
		dic.Add(info.MapRaidID, info);
		AddMapRaidInfo(info);
		
		return dic;
	}
	
	private Dictionary<int, ZBMapRaidInfo> EVENTRAIDControltowerCitySetup(ZBMapRaidAreaInfo aInfo)
	{
		Dictionary<int, ZBMapRaidInfo> dic = new Dictionary<int, ZBMapRaidInfo>();
		
		ZBMapRaidInfo info = new ZBMapRaidInfo();
		info.MapRaidID = 91005059;
		info.Missions[0] = 5;
		info.HumanCount = 41;
		info.IsMapRaidLock = true;
		info.MapRaidName = ZBStringTable.Get(info.MapRaidID.ToString());
		info.BossID = 200038;
		info.MissionsCompletes[0] = 110105;
		info.MissionsCompletes[1] = 606100;
		info.MissionsCompletes[2] = 602001;
		info.Parent = aInfo;
		info.BossMaxHP = 900;
		info.BossName = ZBStringTable.Get(info.MapRaidID.ToString() + "_BOSS");
		info.BossSpriteName = "ico_boss_200038";
		info.BossResultSpriteName = "200038";
		dic.Add(info.MapRaidID, info);
		AddMapRaidInfo(info);
		
		return dic;
	}
	
	/// <summary>
	/// As in the Queenelizabeth series, the bridge raid alone uses boss 250003, its own sprites and
	/// different first two mission-complete entries.
	/// </summary>
	private Dictionary<int, ZBMapRaidInfo> EVENTRAIDBridgeCitySetup(ZBMapRaidAreaInfo aInfo)
	{
		Dictionary<int, ZBMapRaidInfo> dic = new Dictionary<int, ZBMapRaidInfo>();
		
		ZBMapRaidInfo info = new ZBMapRaidInfo();
		info.MapRaidID = 91006060;
		info.Missions[0] = 5;
		info.HumanCount = 43;
		info.IsMapRaidLock = true;
		info.MapRaidName = ZBStringTable.Get(info.MapRaidID.ToString());
		info.BossID = 250003;
		info.MissionsCompletes[0] = 110107;
		info.MissionsCompletes[1] = 606200;
		info.MissionsCompletes[2] = 602001;
		info.Parent = aInfo;
		info.BossMaxHP = 1000;
		info.BossName = ZBStringTable.Get(info.MapRaidID.ToString() + "_BOSS");
		info.BossSpriteName = "ico_boss_250003";
		info.BossResultSpriteName = "250003";
		dic.Add(info.MapRaidID, info);
		AddMapRaidInfo(info);
		
		return dic;
	}

	/// <summary>
	/// The three map setups below write identical missions, human count, challenges and civilian
	/// groups, and differ only in MapID and CityName.
	/// </summary>
	private void SetupLimitlessMap()
	{
		ZBMapInfo info = new ZBMapInfo();
		info.MapID = 80000001;
		info.Missions[0] = 71;
		info.Missions[1] = 93;
		info.Missions[2] = 106;
		info.HumanCount = 116;
		// Missions uses indices 0 to 2, Challenges 0 to 3 and CivilianGroupID 0 to 1, so the
		// ZBMapInfo constructor must allocate arrays at least that long for these writes to
		// succeed.
		info.Challenges[0] = 40142;
		info.Challenges[1] = 40143;
		info.Challenges[2] = 40144;
		info.Challenges[3] = 40141;
		info.CityName = string.Empty;
		info.Parent = null;
		info.CivilianGroupID[0] = 13;
        info.CivilianGroupID[1] = 14;
		AddMapInfo(info);
	}
	
	private void SetupTutorialMap()
	{
		ZBMapInfo info = new ZBMapInfo();
		info.MapID = 31000000;
		info.Missions[0] = 71;
		info.Missions[1] = 93;
		info.Missions[2] = 106;
		info.HumanCount = 116;
		info.Challenges[0] = 40142;
		info.Challenges[1] = 40143;
		info.Challenges[2] = 40144;
		info.Challenges[3] = 40141;		
		info.CityName = string.Empty;
		info.Parent = null;
		info.CivilianGroupID[0] = 13;
        info.CivilianGroupID[1] = 14;
		AddMapInfo(info);
	}
	
	private void SetupTestMap()
	{
		ZBMapInfo info = new ZBMapInfo();
		info.MapID = 99999999;
		info.Missions[0] = 71;
		info.Missions[1] = 93;
		info.Missions[2] = 106;
		info.HumanCount = 116;
		info.Challenges[0] = 40142;
		info.Challenges[1] = 40143;
		info.Challenges[2] = 40144;
		info.Challenges[3] = 40141;
		// This is the only one of the three maps with a non-empty CityName; the other two use
		// string.Empty.
		info.CityName = "Test";
		info.Parent = null;
		info.CivilianGroupID[0] = 13;
        info.CivilianGroupID[1] = 14;
		AddMapInfo(info);
	}
}
