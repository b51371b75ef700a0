/*
 * Builds hard-coded raid data for several carrier ships as a three-level tree. A ship-level setup
 * method receives a ZBMapRaidShipInfo and creates six ZBMapRaidAreaInfo entries keyed by AreaID.
 * Each area's MapRaidTable comes from a per-area method that creates exactly one ZBMapRaidInfo
 * keyed by MapRaidID. Each level points upward through Parent, which is set before the child is
 * built, so a raid can reach its area and an area its ship. Every raid method also passes its raid
 * to AddMapRaidInfo before returning its one-entry dictionary. Display names are looked up in
 * ZBStringTable from the numeric IDs, so changing an ID changes which strings are fetched.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 动态创建地图副本数据 模版
/// </summary>
public partial class ZBMapInfoTree
{
	#region 铁拉克
	/// <summary>
	/// Builds the single raid for area 1 of this ship. It gets the owning area as aInfo so the raid
	/// can link back to it, and returns a dictionary the caller stores as that area's MapRaidTable.
	/// The five sibling methods below follow the same steps. Only the ID, Missions[0], HumanCount,
	/// boss HP and, on the last area, the boss fields and completion values differ.
	/// </summary>
	Dictionary<int, ZBMapRaidInfo> AdmiralkuznetsovDeckCitySetup(ZBMapRaidAreaInfo aInfo)
	{
        // The returned dictionary only ever holds this one raid, keyed by its MapRaidID, so a
        // lookup by any other ID misses.
        Dictionary<int, ZBMapRaidInfo> dic = new Dictionary<int, ZBMapRaidInfo>();
		ZBMapRaidInfo mInfo = new ZBMapRaidInfo();
		// Raid IDs in this file follow the area ID times 1000 plus a running number. For example,
		// 90601 * 1000 + 31 = 90601031, and the next area's raid is 90602032. The running number
		// rises by one from method to method across ships, so a new raid should continue the
		// sequence rather than reuse a number.
		mInfo.MapRaidID = 90601031; 
		// Missions and MissionsCompletes are written by index without being allocated here, so
		// ZBMapRaidInfo must already provide arrays of at least one and three elements. Otherwise
		// these writes throw IndexOutOfRangeException. The area 1 raid uses 210001 here, while the
		// other areas use 5.
		mInfo.Missions[0] = 210001;
		mInfo.HumanCount = 28;
		//初始锁定
        mInfo.IsMapRaidLock = true;
        // MapRaidID must be assigned before this line, because the name lookup key is the ID's
        // decimal text, here "90601031". Moving the lookup above the ID assignment would look up
        // the type's default ID instead.
        mInfo.MapRaidName = ZBStringTable.Get(mInfo.MapRaidID.ToString());
		//Boss ID
		mInfo.BossID = 200038;
		// The three completion values are identical for areas 1 to 5 of every ship. Only the area
		// 6 raid uses 110108 and 606200 in the first two slots.
		mInfo.MissionsCompletes[0] = 110106;
		mInfo.MissionsCompletes[1] = 606100;
		mInfo.MissionsCompletes[2] = 602001;
		// The back-link is set before AddMapRaidInfo runs, so whatever AddMapRaidInfo does with
		// the raid already sees its area.
		mInfo.Parent = aInfo;
		//Boss HP
		mInfo.BossMaxHP = 8000;
		//Boss 
		mInfo.BossName = ZBStringTable.Get(mInfo.MapRaidID.ToString() + "_BOSS");
		//Boss 战目标图标
		mInfo.BossSpriteName = "ico_boss_200038";
		//Boss 结算图标
		mInfo.BossResultSpriteName = "200038";		

        // Dictionary.Add throws ArgumentException on a duplicate key. With a fresh dictionary and
        // one entry, that cannot happen here.
        dic.Add(mInfo.MapRaidID, mInfo);
		
		// The raid is handed to AddMapRaidInfo in addition to being returned, so it is reachable
		// both through its area's MapRaidTable and through AddMapRaidInfo.
		AddMapRaidInfo(mInfo);
			
        return dic;
	}
	/// <summary>
	/// Area 2 raid for the same ship. Compared with area 1, Missions[0] is 5 instead of 210001,
	/// HumanCount is 37 and boss HP is 9000, one step of 1000 above area 1.
	/// </summary>
	Dictionary<int, ZBMapRaidInfo> AdmiralkuznetsovHangarCitySetup(ZBMapRaidAreaInfo aInfo)
	{
        Dictionary<int, ZBMapRaidInfo> dic = new Dictionary<int, ZBMapRaidInfo>();
		ZBMapRaidInfo mInfo = new ZBMapRaidInfo();
		mInfo.MapRaidID = 90602032; 
		mInfo.Missions[0] = 5;
		mInfo.HumanCount = 37;
		//初始锁定
        mInfo.IsMapRaidLock = true;
        // Name lookup key here is "90602032", again taken from the ID set just above.
        mInfo.MapRaidName = ZBStringTable.Get(mInfo.MapRaidID.ToString());         
		//Boss ID
		mInfo.BossID = 200038;
		mInfo.MissionsCompletes[0] = 110106;
		mInfo.MissionsCompletes[1] = 606100;
		mInfo.MissionsCompletes[2] = 602001;
		mInfo.Parent = aInfo;
		//Boss HP
		mInfo.BossMaxHP = 9000;
		//Boss 
		mInfo.BossName = ZBStringTable.Get(mInfo.MapRaidID.ToString() + "_BOSS");
		//Boss 战目标图标
		mInfo.BossSpriteName = "ico_boss_200038";
		//Boss 结算图标
		mInfo.BossResultSpriteName = "200038";		

        dic.Add(mInfo.MapRaidID, mInfo);
		
		AddMapRaidInfo(mInfo);
			
        return dic;
	}
	/// <summary>
	/// Area 3 raid: ID 90603033, HumanCount 40, boss HP 10000. Everything else matches area 2.
	/// </summary>
	Dictionary<int, ZBMapRaidInfo> AdmiralkuznetsovEngineroomCitySetup(ZBMapRaidAreaInfo aInfo)
	{
        Dictionary<int, ZBMapRaidInfo> dic = new Dictionary<int, ZBMapRaidInfo>();
		ZBMapRaidInfo mInfo = new ZBMapRaidInfo();
		mInfo.MapRaidID = 90603033; 
		mInfo.Missions[0] = 5;
		mInfo.HumanCount = 40;
		//初始锁定
        mInfo.IsMapRaidLock = true;
        mInfo.MapRaidName = ZBStringTable.Get(mInfo.MapRaidID.ToString());         
		//Boss ID
		mInfo.BossID = 200038;
		mInfo.MissionsCompletes[0] = 110106;
		mInfo.MissionsCompletes[1] = 606100;
		mInfo.MissionsCompletes[2] = 602001;
		mInfo.Parent = aInfo;
		//Boss HP
		mInfo.BossMaxHP = 10000;
		//Boss 
		mInfo.BossName = ZBStringTable.Get(mInfo.MapRaidID.ToString() + "_BOSS");
		//Boss 战目标图标
		mInfo.BossSpriteName = "ico_boss_200038";
		//Boss 结算图标
		mInfo.BossResultSpriteName = "200038";		

        dic.Add(mInfo.MapRaidID, mInfo);
		
		AddMapRaidInfo(mInfo);
			
        return dic;
	}
	/// <summary>
	/// Area 4 raid: ID 90604034, HumanCount 38, boss HP 11000. HumanCount is not monotonic across
	/// areas (28, 37, 40, 38, 41, 43), and the same sequence repeats for every ship in this file.
	/// </summary>
	Dictionary<int, ZBMapRaidInfo> AdmiralkuznetsovArmoryCitySetup(ZBMapRaidAreaInfo aInfo)
	{
        Dictionary<int, ZBMapRaidInfo> dic = new Dictionary<int, ZBMapRaidInfo>();
		ZBMapRaidInfo mInfo = new ZBMapRaidInfo();
		mInfo.MapRaidID = 90604034; 
		mInfo.Missions[0] = 5;
		mInfo.HumanCount = 38;
		//初始锁定
        mInfo.IsMapRaidLock = true;
        mInfo.MapRaidName = ZBStringTable.Get(mInfo.MapRaidID.ToString());         
		//Boss ID
		mInfo.BossID = 200038;
		mInfo.MissionsCompletes[0] = 110106;
		mInfo.MissionsCompletes[1] = 606100;
		mInfo.MissionsCompletes[2] = 602001;
		mInfo.Parent = aInfo;
		//Boss HP
		mInfo.BossMaxHP = 11000;
		//Boss 
		mInfo.BossName = ZBStringTable.Get(mInfo.MapRaidID.ToString() + "_BOSS");
		//Boss 战目标图标
		mInfo.BossSpriteName = "ico_boss_200038";
		//Boss 结算图标
		mInfo.BossResultSpriteName = "200038";		

        dic.Add(mInfo.MapRaidID, mInfo);
		
		AddMapRaidInfo(mInfo);
			
        return dic;
	}
	/// <summary>
	/// Area 5 raid: ID 90605035, HumanCount 41, boss HP 12000, the last of the steady 1000-point
	/// steps.
	/// </summary>
	Dictionary<int, ZBMapRaidInfo> AdmiralkuznetsovControltowerCitySetup(ZBMapRaidAreaInfo aInfo)
	{
        Dictionary<int, ZBMapRaidInfo> dic = new Dictionary<int, ZBMapRaidInfo>();
		ZBMapRaidInfo mInfo = new ZBMapRaidInfo();
		mInfo.MapRaidID = 90605035; 
		mInfo.Missions[0] = 5;
		mInfo.HumanCount = 41;
		//初始锁定
        mInfo.IsMapRaidLock = true;
        mInfo.MapRaidName = ZBStringTable.Get(mInfo.MapRaidID.ToString());         
		//Boss ID
		mInfo.BossID = 200038;
		mInfo.MissionsCompletes[0] = 110106;
		mInfo.MissionsCompletes[1] = 606100;
		mInfo.MissionsCompletes[2] = 602001;
		mInfo.Parent = aInfo;
		//Boss HP
		mInfo.BossMaxHP = 12000;
		//Boss 
		mInfo.BossName = ZBStringTable.Get(mInfo.MapRaidID.ToString() + "_BOSS");
		//Boss 战目标图标
		mInfo.BossSpriteName = "ico_boss_200038";
		//Boss 结算图标
		mInfo.BossResultSpriteName = "200038";		

        dic.Add(mInfo.MapRaidID, mInfo);
		
		AddMapRaidInfo(mInfo);
			
        return dic;
	}
	/// <summary>
	/// Area 6 raid, the one that breaks the pattern. It has a different BossID, different first two
	/// completion values, its own boss icons, and boss HP jumps from 12000 to 20000.
	/// </summary>
	Dictionary<int, ZBMapRaidInfo> AdmiralkuznetsovBridgeCitySetup(ZBMapRaidAreaInfo aInfo)
	{
        Dictionary<int, ZBMapRaidInfo> dic = new Dictionary<int, ZBMapRaidInfo>();
		ZBMapRaidInfo mInfo = new ZBMapRaidInfo();
		mInfo.MapRaidID = 90606036; 
		mInfo.Missions[0] = 5;
		mInfo.HumanCount = 43;
		//初始锁定
        mInfo.IsMapRaidLock = true;
        mInfo.MapRaidName = ZBStringTable.Get(mInfo.MapRaidID.ToString());         
		//Boss ID
		mInfo.BossID = 250003;
		mInfo.MissionsCompletes[0] = 110108;
		mInfo.MissionsCompletes[1] = 606200;
		mInfo.MissionsCompletes[2] = 602001;
		mInfo.Parent = aInfo;
		//Boss HP
		mInfo.BossMaxHP = 20000;
		//Boss 
		mInfo.BossName = ZBStringTable.Get(mInfo.MapRaidID.ToString() + "_BOSS");
		//Boss 战目标图标
		mInfo.BossSpriteName = "ico_boss_200046";
		//Boss 结算图标
		mInfo.BossResultSpriteName = "200046";		

        dic.Add(mInfo.MapRaidID, mInfo);
		
		AddMapRaidInfo(mInfo);
			
        return dic;
	}
	#endregion

	#region 康等迪窪
	/// <summary>
	/// Builds the six areas of this ship, each tied to sInfo through Parent, and returns them keyed
	/// by AreaID. Each area's raid table is filled by the matching Contedicavour method further
	/// down. The other ship methods repeat this layout with their own ID range and flag icon.
	/// </summary>
	Dictionary<int, ZBMapRaidAreaInfo> RaidItalyContedicavourSetup(ZBMapRaidShipInfo sInfo)
	{
        Dictionary<int, ZBMapRaidAreaInfo> dic = new Dictionary<int, ZBMapRaidAreaInfo>();

		{
			// Each area sits in its own brace block so the local name aInfo can be declared again
			// for every area without clashing.
			ZBMapRaidAreaInfo aInfo = new ZBMapRaidAreaInfo();
			// Area IDs are the ship's prefix plus the area number, 90701 to 90706. AreaNum below
			// repeats that last digit as 1 to 6.
			aInfo.AreaID = 90701; //区域ID
			// The area name key is the AreaID text, for example "90701", so it must be assigned
			// after AreaID.
			aInfo.AreaName = ZBStringTable.Get(aInfo.AreaID.ToString()); //区域名字
			aInfo.AreaSprite = "ico_flag_40_italy";//区域图标
			aInfo.IsAreaLock = true; //初始锁定
			aInfo.AreaNum = 1;//区域地图编号
			// Parent is assigned before the raid table is built. This is because the raid method
			// receives this area and stores it as the raid's Parent, keeping the chain raid to
			// area to ship complete.
			aInfo.Parent = sInfo;
			// The returned one-entry dictionary becomes this area's raid table. Here it holds only
			// raid 90701037.
			aInfo.MapRaidTable = ContedicavourDeckCitySetup(aInfo);
			// The area is added only after its table is filled, so the returned dictionary never
			// holds a half-built area. A repeated AreaID would make Add throw ArgumentException.
			dic.Add(aInfo.AreaID, aInfo);
		}

		{
			ZBMapRaidAreaInfo aInfo = new ZBMapRaidAreaInfo();
			aInfo.AreaID = 90702; //区域ID
			aInfo.AreaName = ZBStringTable.Get(aInfo.AreaID.ToString()); //区域名字
			aInfo.AreaSprite = "ico_flag_40_italy";//区域图标
			aInfo.IsAreaLock = true; //初始锁定
			aInfo.AreaNum = 2;//区域地图编号
			aInfo.Parent = sInfo;
			// Area 2 gets its raid from the hangar method, so its table holds raid 90702038.
			aInfo.MapRaidTable = ContedicavourHangarCitySetup(aInfo);
			dic.Add(aInfo.AreaID, aInfo);
		}


		{
			ZBMapRaidAreaInfo aInfo = new ZBMapRaidAreaInfo();
			aInfo.AreaID = 90703; //区域ID
			aInfo.AreaName = ZBStringTable.Get(aInfo.AreaID.ToString()); //区域名字
			aInfo.AreaSprite = "ico_flag_40_italy";//区域图标
			aInfo.IsAreaLock = true; //初始锁定
			aInfo.AreaNum = 3;//区域地图编号
			aInfo.Parent = sInfo;

			// Area 3's table holds raid 90703039.
			aInfo.MapRaidTable = ContedicavourEngineroomCitySetup(aInfo);
			dic.Add(aInfo.AreaID, aInfo);
		}

		{
			ZBMapRaidAreaInfo aInfo = new ZBMapRaidAreaInfo();
			aInfo.AreaID = 90704; //区域ID
			aInfo.AreaName = ZBStringTable.Get(aInfo.AreaID.ToString()); //区域名字
			aInfo.AreaSprite = "ico_flag_40_italy";//区域图标
			aInfo.IsAreaLock = true; //初始锁定
			aInfo.AreaNum = 4;//区域地图编号
			aInfo.Parent = sInfo;

			// Area 4's table holds raid 90704040.
			aInfo.MapRaidTable = ContedicavourArmoryCitySetup(aInfo);
			dic.Add(aInfo.AreaID, aInfo);
		}

		{
			ZBMapRaidAreaInfo aInfo = new ZBMapRaidAreaInfo();
			aInfo.AreaID = 90705; //区域ID
			aInfo.AreaName = ZBStringTable.Get(aInfo.AreaID.ToString()); //区域名字
			aInfo.AreaSprite = "ico_flag_40_italy";//区域图标
			aInfo.IsAreaLock = true; //初始锁定
			aInfo.AreaNum = 5;//区域地图编号
			aInfo.Parent = sInfo;

			// Area 5's table holds raid 90705041.
			aInfo.MapRaidTable = ContedicavourControltowerCitySetup(aInfo);
			dic.Add(aInfo.AreaID, aInfo);
		}

		{
			ZBMapRaidAreaInfo aInfo = new ZBMapRaidAreaInfo();
			aInfo.AreaID = 90706; //区域ID
			aInfo.AreaName = ZBStringTable.Get(aInfo.AreaID.ToString()); //区域名字
			aInfo.AreaSprite = "ico_flag_40_italy";//区域图标
			aInfo.IsAreaLock = true; //初始锁定
			aInfo.AreaNum = 6;//区域地图编号
			aInfo.Parent = sInfo;

			// Area 6's table holds raid 90706042, the raid with the larger boss.
			aInfo.MapRaidTable = ContedicavourBridgeCitySetup(aInfo);
			dic.Add(aInfo.AreaID, aInfo);
		}
			
        // On return the dictionary holds six areas keyed 90701 to 90706.
        return dic;
	}
	/// <summary>
	/// Area 1 raid for this ship. The steps match the first ship's area 1, but boss HP starts at
	/// 9000, 1000 above the first ship's 8000. Each ship in this file starts 1000 higher than the
	/// one before.
	/// </summary>
	Dictionary<int, ZBMapRaidInfo> ContedicavourDeckCitySetup(ZBMapRaidAreaInfo aInfo)
	{
        Dictionary<int, ZBMapRaidInfo> dic = new Dictionary<int, ZBMapRaidInfo>();
		ZBMapRaidInfo mInfo = new ZBMapRaidInfo();
		// ID 90701037 is 90701 * 1000 + 37, continuing the running number after the first ship's
		// last raid, 36.
		mInfo.MapRaidID = 90701037; 
		mInfo.Missions[0] = 210001;
		mInfo.HumanCount = 28;
		//初始锁定
		mInfo.IsMapRaidLock = true;
        mInfo.MapRaidName = ZBStringTable.Get(mInfo.MapRaidID.ToString());
		//Boss ID
		mInfo.BossID = 200038;
		mInfo.MissionsCompletes[0] = 110106;
		mInfo.MissionsCompletes[1] = 606100;
		mInfo.MissionsCompletes[2] = 602001;
		mInfo.Parent = aInfo;
		//Boss HP
		mInfo.BossMaxHP = 9000;
		//Boss 
		mInfo.BossName = ZBStringTable.Get(mInfo.MapRaidID.ToString() + "_BOSS");
		//Boss 战目标图标
		mInfo.BossSpriteName = "ico_boss_200038";
		//Boss 结算图标
		mInfo.BossResultSpriteName = "200038";		

        dic.Add(mInfo.MapRaidID, mInfo);
		
		AddMapRaidInfo(mInfo);
			
        return dic;
	}
	/// <summary>
	/// Area 2 raid: ID 90702038, Missions[0] 5, HumanCount 37, boss HP 10000.
	/// </summary>
	Dictionary<int, ZBMapRaidInfo> ContedicavourHangarCitySetup(ZBMapRaidAreaInfo aInfo)
	{
        Dictionary<int, ZBMapRaidInfo> dic = new Dictionary<int, ZBMapRaidInfo>();
		ZBMapRaidInfo mInfo = new ZBMapRaidInfo();
		mInfo.MapRaidID = 90702038; 
		mInfo.Missions[0] = 5;
		mInfo.HumanCount = 37;
		//初始锁定
		mInfo.IsMapRaidLock = true;
        mInfo.MapRaidName = ZBStringTable.Get(mInfo.MapRaidID.ToString());
		//Boss ID
		mInfo.BossID = 200038;
		mInfo.MissionsCompletes[0] = 110106;
		mInfo.MissionsCompletes[1] = 606100;
		mInfo.MissionsCompletes[2] = 602001;
		mInfo.Parent = aInfo;
		//Boss HP
		mInfo.BossMaxHP = 10000;
		//Boss 
		mInfo.BossName = ZBStringTable.Get(mInfo.MapRaidID.ToString() + "_BOSS");
		//Boss 战目标图标
		mInfo.BossSpriteName = "ico_boss_200038";
		//Boss 结算图标
		mInfo.BossResultSpriteName = "200038";		

        dic.Add(mInfo.MapRaidID, mInfo);
		
		AddMapRaidInfo(mInfo);
			
        return dic;
	}
	/// <summary>
	/// Area 3 raid: ID 90703039, HumanCount 40, boss HP 11000.
	/// </summary>
	Dictionary<int, ZBMapRaidInfo> ContedicavourEngineroomCitySetup(ZBMapRaidAreaInfo aInfo)
	{
        Dictionary<int, ZBMapRaidInfo> dic = new Dictionary<int, ZBMapRaidInfo>();
		ZBMapRaidInfo mInfo = new ZBMapRaidInfo();
		mInfo.MapRaidID = 90703039; 
		mInfo.Missions[0] = 5;
		mInfo.HumanCount = 40;
		//初始锁定
		mInfo.IsMapRaidLock = true;
        mInfo.MapRaidName = ZBStringTable.Get(mInfo.MapRaidID.ToString());
		//Boss ID
		mInfo.BossID = 200038;
		mInfo.MissionsCompletes[0] = 110106;
		mInfo.MissionsCompletes[1] = 606100;
		mInfo.MissionsCompletes[2] = 602001;
		mInfo.Parent = aInfo;
		//Boss HP
		mInfo.BossMaxHP = 11000;
		//Boss 
		mInfo.BossName = ZBStringTable.Get(mInfo.MapRaidID.ToString() + "_BOSS");
		//Boss 战目标图标
		mInfo.BossSpriteName = "ico_boss_200038";
		//Boss 结算图标
		mInfo.BossResultSpriteName = "200038";		

        dic.Add(mInfo.MapRaidID, mInfo);
		
		AddMapRaidInfo(mInfo);
			
        return dic;
	}
	/// <summary>
	/// Area 4 raid: ID 90704040, HumanCount 38, boss HP 12000.
	/// </summary>
	Dictionary<int, ZBMapRaidInfo> ContedicavourArmoryCitySetup(ZBMapRaidAreaInfo aInfo)
	{
        Dictionary<int, ZBMapRaidInfo> dic = new Dictionary<int, ZBMapRaidInfo>();
		ZBMapRaidInfo mInfo = new ZBMapRaidInfo();
		mInfo.MapRaidID = 90704040; 
		mInfo.Missions[0] = 5;
		mInfo.HumanCount = 38;
		//初始锁定
		mInfo.IsMapRaidLock = true;
        mInfo.MapRaidName = ZBStringTable.Get(mInfo.MapRaidID.ToString());
		//Boss ID
		mInfo.BossID = 200038;
		mInfo.MissionsCompletes[0] = 110106;
		mInfo.MissionsCompletes[1] = 606100;
		mInfo.MissionsCompletes[2] = 602001;
		mInfo.Parent = aInfo;
		//Boss HP
		mInfo.BossMaxHP = 12000;
		//Boss 
		mInfo.BossName = ZBStringTable.Get(mInfo.MapRaidID.ToString() + "_BOSS");
		//Boss 战目标图标
		mInfo.BossSpriteName = "ico_boss_200038";
		//Boss 结算图标
		mInfo.BossResultSpriteName = "200038";		

        dic.Add(mInfo.MapRaidID, mInfo);
		
		AddMapRaidInfo(mInfo);
			
        return dic;
	}
	/// <summary>
	/// Area 5 raid: ID 90705041, HumanCount 41, boss HP 13000.
	/// </summary>
	Dictionary<int, ZBMapRaidInfo> ContedicavourControltowerCitySetup(ZBMapRaidAreaInfo aInfo)
	{
        Dictionary<int, ZBMapRaidInfo> dic = new Dictionary<int, ZBMapRaidInfo>();
		ZBMapRaidInfo mInfo = new ZBMapRaidInfo();
		mInfo.MapRaidID = 90705041; 
		mInfo.Missions[0] = 5;
		mInfo.HumanCount = 41;
		//初始锁定
		mInfo.IsMapRaidLock = true;
        mInfo.MapRaidName = ZBStringTable.Get(mInfo.MapRaidID.ToString());
		//Boss ID
		mInfo.BossID = 200038;
		mInfo.MissionsCompletes[0] = 110106;
		mInfo.MissionsCompletes[1] = 606100;
		mInfo.MissionsCompletes[2] = 602001;
		mInfo.Parent = aInfo;
		//Boss HP
		mInfo.BossMaxHP = 13000;
		//Boss 
		mInfo.BossName = ZBStringTable.Get(mInfo.MapRaidID.ToString() + "_BOSS");
		//Boss 战目标图标
		mInfo.BossSpriteName = "ico_boss_200038";
		//Boss 结算图标
		mInfo.BossResultSpriteName = "200038";		

        dic.Add(mInfo.MapRaidID, mInfo);
		
		AddMapRaidInfo(mInfo);
			
        return dic;
	}
	/// <summary>
	/// Area 6 raid for this ship. It uses the same BossID and completion values as the first ship's
	/// area 6, with HP 21000.
	/// </summary>
	Dictionary<int, ZBMapRaidInfo> ContedicavourBridgeCitySetup(ZBMapRaidAreaInfo aInfo)
	{
        Dictionary<int, ZBMapRaidInfo> dic = new Dictionary<int, ZBMapRaidInfo>();
		ZBMapRaidInfo mInfo = new ZBMapRaidInfo();
		mInfo.MapRaidID = 90706042; 
		mInfo.Missions[0] = 5;
		mInfo.HumanCount = 43;
		//初始锁定
		mInfo.IsMapRaidLock = true;
        mInfo.MapRaidName = ZBStringTable.Get(mInfo.MapRaidID.ToString());
		//Boss ID
		mInfo.BossID = 250003;
		mInfo.MissionsCompletes[0] = 110108;
		mInfo.MissionsCompletes[1] = 606200;
		mInfo.MissionsCompletes[2] = 602001;
		mInfo.Parent = aInfo;
		//Boss HP
		mInfo.BossMaxHP = 21000;
		//Boss 
		mInfo.BossName = ZBStringTable.Get(mInfo.MapRaidID.ToString() + "_BOSS");
		//Boss 战目标图标
		mInfo.BossSpriteName = "ico_boss_200048";
		//Boss 结算图标
		mInfo.BossResultSpriteName = "200048";		

        dic.Add(mInfo.MapRaidID, mInfo);
		
		AddMapRaidInfo(mInfo);
			
        return dic;
	}
	#endregion

	#region 戴高乐
	/// <summary>
	/// Same six-area layout for the next ship. It uses area IDs 90801 to 90806, a different flag
	/// icon and the Charlesdegaulle raid methods below.
	/// </summary>
	Dictionary<int, ZBMapRaidAreaInfo> RaidFranceCharlesdegaulleSetup(ZBMapRaidShipInfo sInfo)
	{
        Dictionary<int, ZBMapRaidAreaInfo> dic = new Dictionary<int, ZBMapRaidAreaInfo>();

		{
			ZBMapRaidAreaInfo aInfo = new ZBMapRaidAreaInfo();
			aInfo.AreaID = 90801; //区域ID
			aInfo.AreaName = ZBStringTable.Get(aInfo.AreaID.ToString()); //区域名字
			// Every area of one ship shares the same flag sprite, so the icon identifies the ship,
			// not the individual area.
			aInfo.AreaSprite = "ico_flag_41_france";//区域图标
			aInfo.IsAreaLock = true; //初始锁定
			aInfo.AreaNum = 1;//区域地图编号
			aInfo.Parent = sInfo;

			// Area 1's table holds raid 90801043.
			aInfo.MapRaidTable = CharlesdegaulleDeckCitySetup(aInfo);
			dic.Add(aInfo.AreaID, aInfo);
		}

		{
			ZBMapRaidAreaInfo aInfo = new ZBMapRaidAreaInfo();
			aInfo.AreaID = 90802; //区域ID
			aInfo.AreaName = ZBStringTable.Get(aInfo.AreaID.ToString()); //区域名字
			aInfo.AreaSprite = "ico_flag_41_france";//区域图标
			aInfo.IsAreaLock = true; //初始锁定
			aInfo.AreaNum = 2;//区域地图编号
			aInfo.Parent = sInfo;

			// Area 2's table holds raid 90802044.
			aInfo.MapRaidTable = CharlesdegaulleHangarCitySetup(aInfo);
			dic.Add(aInfo.AreaID, aInfo);
		}


		{
			ZBMapRaidAreaInfo aInfo = new ZBMapRaidAreaInfo();
			aInfo.AreaID = 90803; //区域ID
			aInfo.AreaName = ZBStringTable.Get(aInfo.AreaID.ToString()); //区域名字
			aInfo.AreaSprite = "ico_flag_41_france";//区域图标
			aInfo.IsAreaLock = true; //初始锁定
			aInfo.AreaNum = 3;//区域地图编号
			aInfo.Parent = sInfo;

			// Area 3's table holds raid 90803045.
			aInfo.MapRaidTable = CharlesdegaulleEngineroomCitySetup(aInfo);
			dic.Add(aInfo.AreaID, aInfo);
		}

		{
			ZBMapRaidAreaInfo aInfo = new ZBMapRaidAreaInfo();
			aInfo.AreaID = 90804; //区域ID
			aInfo.AreaName = ZBStringTable.Get(aInfo.AreaID.ToString()); //区域名字
			aInfo.AreaSprite = "ico_flag_41_france";//区域图标
			aInfo.IsAreaLock = true; //初始锁定
			aInfo.AreaNum = 4;//区域地图编号
			aInfo.Parent = sInfo;

			// Area 4's table holds raid 90804046.
			aInfo.MapRaidTable = CharlesdegaulleArmoryCitySetup(aInfo);
			dic.Add(aInfo.AreaID, aInfo);
		}

		{
			ZBMapRaidAreaInfo aInfo = new ZBMapRaidAreaInfo();
			aInfo.AreaID = 90805; //区域ID
			aInfo.AreaName = ZBStringTable.Get(aInfo.AreaID.ToString()); //区域名字
			aInfo.AreaSprite = "ico_flag_41_france";//区域图标
			aInfo.IsAreaLock = true; //初始锁定
			aInfo.AreaNum = 5;//区域地图编号
			aInfo.Parent = sInfo;

			// Area 5's table holds raid 90805047.
			aInfo.MapRaidTable = CharlesdegaulleControltowerCitySetup(aInfo);
			dic.Add(aInfo.AreaID, aInfo);
		}

		{
			ZBMapRaidAreaInfo aInfo = new ZBMapRaidAreaInfo();
			aInfo.AreaID = 90806; //区域ID
			aInfo.AreaName = ZBStringTable.Get(aInfo.AreaID.ToString()); //区域名字
			aInfo.AreaSprite = "ico_flag_41_france";//区域图标
			aInfo.IsAreaLock = true; //初始锁定
			aInfo.AreaNum = 6;//区域地图编号
			aInfo.Parent = sInfo;

			// Area 6's table holds raid 90806048.
			aInfo.MapRaidTable = CharlesdegaulleBridgeCitySetup(aInfo);
			dic.Add(aInfo.AreaID, aInfo);
		}
			
        return dic;
	}
	/// <summary>
	/// Area 1 raid for this ship, with boss HP starting at 10000.
	/// </summary>
	Dictionary<int, ZBMapRaidInfo> CharlesdegaulleDeckCitySetup(ZBMapRaidAreaInfo aInfo)
	{
        Dictionary<int, ZBMapRaidInfo> dic = new Dictionary<int, ZBMapRaidInfo>();
		ZBMapRaidInfo mInfo = new ZBMapRaidInfo();
		// 90801 * 1000 + 43 = 90801043, continuing from the previous ship's last number, 42.
		mInfo.MapRaidID = 90801043; 
		mInfo.Missions[0] = 210001;
		mInfo.HumanCount = 28;
		//初始锁定
		mInfo.IsMapRaidLock = true;
        mInfo.MapRaidName = ZBStringTable.Get(mInfo.MapRaidID.ToString());
		//Boss ID
		mInfo.BossID = 200038;
		mInfo.MissionsCompletes[0] = 110106;
		mInfo.MissionsCompletes[1] = 606100;
		mInfo.MissionsCompletes[2] = 602001;
		mInfo.Parent = aInfo;
		//Boss HP
		mInfo.BossMaxHP = 10000;
		//Boss 
		mInfo.BossName = ZBStringTable.Get(mInfo.MapRaidID.ToString() + "_BOSS");
		//Boss 战目标图标
		mInfo.BossSpriteName = "ico_boss_200038";
		//Boss 结算图标
		mInfo.BossResultSpriteName = "200038";		

        dic.Add(mInfo.MapRaidID, mInfo);
		
		AddMapRaidInfo(mInfo);
			
        return dic;
	}
	/// <summary>
	/// Area 2 raid: ID 90802044, boss HP 11000.
	/// </summary>
	Dictionary<int, ZBMapRaidInfo> CharlesdegaulleHangarCitySetup(ZBMapRaidAreaInfo aInfo)
	{
        Dictionary<int, ZBMapRaidInfo> dic = new Dictionary<int, ZBMapRaidInfo>();
		ZBMapRaidInfo mInfo = new ZBMapRaidInfo();
		mInfo.MapRaidID = 90802044; 
		mInfo.Missions[0] = 5;
		mInfo.HumanCount = 37;
		//初始锁定
		mInfo.IsMapRaidLock = true;
        mInfo.MapRaidName = ZBStringTable.Get(mInfo.MapRaidID.ToString());
		//Boss ID
		mInfo.BossID = 200038;
		mInfo.MissionsCompletes[0] = 110106;
		mInfo.MissionsCompletes[1] = 606100;
		mInfo.MissionsCompletes[2] = 602001;
		mInfo.Parent = aInfo;
		//Boss HP
		mInfo.BossMaxHP = 11000;
		//Boss 
		mInfo.BossName = ZBStringTable.Get(mInfo.MapRaidID.ToString() + "_BOSS");
		//Boss 战目标图标
		mInfo.BossSpriteName = "ico_boss_200038";
		//Boss 结算图标
		mInfo.BossResultSpriteName = "200038";		

        dic.Add(mInfo.MapRaidID, mInfo);
		
		AddMapRaidInfo(mInfo);
			
        return dic;
	}
	/// <summary>
	/// Area 3 raid: ID 90803045, boss HP 12000.
	/// </summary>
	Dictionary<int, ZBMapRaidInfo> CharlesdegaulleEngineroomCitySetup(ZBMapRaidAreaInfo aInfo)
	{
        Dictionary<int, ZBMapRaidInfo> dic = new Dictionary<int, ZBMapRaidInfo>();
		ZBMapRaidInfo mInfo = new ZBMapRaidInfo();
		mInfo.MapRaidID = 90803045; 
		mInfo.Missions[0] = 5;
		mInfo.HumanCount = 40;
		//初始锁定
		mInfo.IsMapRaidLock = true;
        mInfo.MapRaidName = ZBStringTable.Get(mInfo.MapRaidID.ToString());
		//Boss ID
		mInfo.BossID = 200038;
		mInfo.MissionsCompletes[0] = 110106;
		mInfo.MissionsCompletes[1] = 606100;
		mInfo.MissionsCompletes[2] = 602001;
		mInfo.Parent = aInfo;
		//Boss HP
		mInfo.BossMaxHP = 12000;
		//Boss 
		mInfo.BossName = ZBStringTable.Get(mInfo.MapRaidID.ToString() + "_BOSS");
		//Boss 战目标图标
		mInfo.BossSpriteName = "ico_boss_200038";
		//Boss 结算图标
		mInfo.BossResultSpriteName = "200038";		

        dic.Add(mInfo.MapRaidID, mInfo);
		
		AddMapRaidInfo(mInfo);
			
        return dic;
	}
	/// <summary>
	/// Area 4 raid: ID 90804046, boss HP 13000.
	/// </summary>
	Dictionary<int, ZBMapRaidInfo> CharlesdegaulleArmoryCitySetup(ZBMapRaidAreaInfo aInfo)
	{
        Dictionary<int, ZBMapRaidInfo> dic = new Dictionary<int, ZBMapRaidInfo>();
		ZBMapRaidInfo mInfo = new ZBMapRaidInfo();
		mInfo.MapRaidID = 90804046; 
		mInfo.Missions[0] = 5;
		mInfo.HumanCount = 38;
		//初始锁定
		mInfo.IsMapRaidLock = true;
        mInfo.MapRaidName = ZBStringTable.Get(mInfo.MapRaidID.ToString());
		//Boss ID
		mInfo.BossID = 200038;
		mInfo.MissionsCompletes[0] = 110106;
		mInfo.MissionsCompletes[1] = 606100;
		mInfo.MissionsCompletes[2] = 602001;
		mInfo.Parent = aInfo;
		//Boss HP
		mInfo.BossMaxHP = 13000;
		//Boss 
		mInfo.BossName = ZBStringTable.Get(mInfo.MapRaidID.ToString() + "_BOSS");
		//Boss 战目标图标
		mInfo.BossSpriteName = "ico_boss_200038";
		//Boss 结算图标
		mInfo.BossResultSpriteName = "200038";		

        dic.Add(mInfo.MapRaidID, mInfo);
		
		AddMapRaidInfo(mInfo);
			
        return dic;
	}
	/// <summary>
	/// Area 5 raid: ID 90805047, boss HP 14000.
	/// </summary>
	Dictionary<int, ZBMapRaidInfo> CharlesdegaulleControltowerCitySetup(ZBMapRaidAreaInfo aInfo)
	{
        Dictionary<int, ZBMapRaidInfo> dic = new Dictionary<int, ZBMapRaidInfo>();
		ZBMapRaidInfo mInfo = new ZBMapRaidInfo();
		mInfo.MapRaidID = 90805047; 
		mInfo.Missions[0] = 5;
		mInfo.HumanCount = 41;
		//初始锁定
		mInfo.IsMapRaidLock = true;
        mInfo.MapRaidName = ZBStringTable.Get(mInfo.MapRaidID.ToString());
		//Boss ID
		mInfo.BossID = 200038;
		mInfo.MissionsCompletes[0] = 110106;
		mInfo.MissionsCompletes[1] = 606100;
		mInfo.MissionsCompletes[2] = 602001;
		mInfo.Parent = aInfo;
		//Boss HP
		mInfo.BossMaxHP = 14000;
		//Boss 
		mInfo.BossName = ZBStringTable.Get(mInfo.MapRaidID.ToString() + "_BOSS");
		//Boss 战目标图标
		mInfo.BossSpriteName = "ico_boss_200038";
		//Boss 结算图标
		mInfo.BossResultSpriteName = "200038";		

        dic.Add(mInfo.MapRaidID, mInfo);
		
		AddMapRaidInfo(mInfo);
			
        return dic;
	}
	/// <summary>
	/// Area 6 raid for this ship: same BossID 250003 and completion values as the other area 6
	/// raids, HP 22000.
	/// </summary>
	Dictionary<int, ZBMapRaidInfo> CharlesdegaulleBridgeCitySetup(ZBMapRaidAreaInfo aInfo)
	{
        Dictionary<int, ZBMapRaidInfo> dic = new Dictionary<int, ZBMapRaidInfo>();
		ZBMapRaidInfo mInfo = new ZBMapRaidInfo();
		mInfo.MapRaidID = 90806048; 
		mInfo.Missions[0] = 5;
		mInfo.HumanCount = 43;
		//初始锁定
		mInfo.IsMapRaidLock = true;
        mInfo.MapRaidName = ZBStringTable.Get(mInfo.MapRaidID.ToString());
		//Boss ID
		mInfo.BossID = 250003;
		mInfo.MissionsCompletes[0] = 110108;
		mInfo.MissionsCompletes[1] = 606200;
		mInfo.MissionsCompletes[2] = 602001;
		mInfo.Parent = aInfo;
		//Boss HP
		mInfo.BossMaxHP = 22000;
		//Boss 
		mInfo.BossName = ZBStringTable.Get(mInfo.MapRaidID.ToString() + "_BOSS");
		//Boss 战目标图标
		mInfo.BossSpriteName = "ico_boss_200047";
		//Boss 结算图标
		mInfo.BossResultSpriteName = "200047";		

        dic.Add(mInfo.MapRaidID, mInfo);
		
		AddMapRaidInfo(mInfo);
			
        return dic;
	}
	#endregion

	#region 伊丽莎白女王
	/// <summary>
	/// Six-area layout for the next ship, with area IDs 90901 to 90906. Each area calls its
	/// Queenelizabeth raid method in the same order as the other ships.
	/// </summary>
	Dictionary<int, ZBMapRaidAreaInfo> RaidUnitedkingdomQueenelizabethSetup(ZBMapRaidShipInfo sInfo)
	{
        Dictionary<int, ZBMapRaidAreaInfo> dic = new Dictionary<int, ZBMapRaidAreaInfo>();

		{
			ZBMapRaidAreaInfo aInfo = new ZBMapRaidAreaInfo();
			aInfo.AreaID = 90901; //区域ID
			aInfo.AreaName = ZBStringTable.Get(aInfo.AreaID.ToString()); //区域名字
			// Flag icon for every area of this ship.
			aInfo.AreaSprite = "ico_flag_43_unitedkingdom";//区域图标
			aInfo.IsAreaLock = true; //初始锁定
			aInfo.AreaNum = 1;//区域地图编号
			aInfo.Parent = sInfo;

			// Area 1's table holds raid 90901049.
			aInfo.MapRaidTable = QueenelizabethDeckCitySetup(aInfo);
			dic.Add(aInfo.AreaID, aInfo);
		}

		{
			ZBMapRaidAreaInfo aInfo = new ZBMapRaidAreaInfo();
			aInfo.AreaID = 90902; //区域ID
			aInfo.AreaName = ZBStringTable.Get(aInfo.AreaID.ToString()); //区域名字
			aInfo.AreaSprite = "ico_flag_43_unitedkingdom";//区域图标
			aInfo.IsAreaLock = true; //初始锁定
			aInfo.AreaNum = 2;//区域地图编号
			aInfo.Parent = sInfo;

			// Area 2's table holds raid 90902050.
			aInfo.MapRaidTable = QueenelizabethHangarCitySetup(aInfo);
			dic.Add(aInfo.AreaID, aInfo);
		}


		{
			ZBMapRaidAreaInfo aInfo = new ZBMapRaidAreaInfo();
			aInfo.AreaID = 90903; //区域ID
			aInfo.AreaName = ZBStringTable.Get(aInfo.AreaID.ToString()); //区域名字
			aInfo.AreaSprite = "ico_flag_43_unitedkingdom";//区域图标
			aInfo.IsAreaLock = true; //初始锁定
			aInfo.AreaNum = 3;//区域地图编号
			aInfo.Parent = sInfo;

			// Areas 3 to 6 call their own raid methods in the same way and pass the area as the
			// raid's Parent.
			aInfo.MapRaidTable = QueenelizabethEngineroomCitySetup(aInfo);
			dic.Add(aInfo.AreaID, aInfo);
		}

		{
			ZBMapRaidAreaInfo aInfo = new ZBMapRaidAreaInfo();
			aInfo.AreaID = 90904; //区域ID
			aInfo.AreaName = ZBStringTable.Get(aInfo.AreaID.ToString()); //区域名字
			aInfo.AreaSprite = "ico_flag_43_unitedkingdom";//区域图标
			aInfo.IsAreaLock = true; //初始锁定
			aInfo.AreaNum = 4;//区域地图编号
			aInfo.Parent = sInfo;

			aInfo.MapRaidTable = QueenelizabethArmoryCitySetup(aInfo);
			dic.Add(aInfo.AreaID, aInfo);
		}

		{
			ZBMapRaidAreaInfo aInfo = new ZBMapRaidAreaInfo();
			aInfo.AreaID = 90905; //区域ID
			aInfo.AreaName = ZBStringTable.Get(aInfo.AreaID.ToString()); //区域名字
			aInfo.AreaSprite = "ico_flag_43_unitedkingdom";//区域图标
			aInfo.IsAreaLock = true; //初始锁定
			aInfo.AreaNum = 5;//区域地图编号
			aInfo.Parent = sInfo;

			aInfo.MapRaidTable = QueenelizabethControltowerCitySetup(aInfo);
			dic.Add(aInfo.AreaID, aInfo);
		}

		{
			ZBMapRaidAreaInfo aInfo = new ZBMapRaidAreaInfo();
			aInfo.AreaID = 90906; //区域ID
			aInfo.AreaName = ZBStringTable.Get(aInfo.AreaID.ToString()); //区域名字
			aInfo.AreaSprite = "ico_flag_43_unitedkingdom";//区域图标
			aInfo.IsAreaLock = true; //初始锁定
			aInfo.AreaNum = 6;//区域地图编号
			aInfo.Parent = sInfo;

			aInfo.MapRaidTable = QueenelizabethBridgeCitySetup(aInfo);
			dic.Add(aInfo.AreaID, aInfo);
		}
			
        // On return the dictionary holds six areas keyed 90901 to 90906.
        return dic;
	}
	/// <summary>
	/// Area 1 raid for this ship, with boss HP starting at 11000, again 1000 above the previous
	/// ship's first area.
	/// </summary>
	Dictionary<int, ZBMapRaidInfo> QueenelizabethDeckCitySetup(ZBMapRaidAreaInfo aInfo)
	{
        Dictionary<int, ZBMapRaidInfo> dic = new Dictionary<int, ZBMapRaidInfo>();
		ZBMapRaidInfo mInfo = new ZBMapRaidInfo();
		// 90901 * 1000 + 49 = 90901049, continuing the running number after 48.
		mInfo.MapRaidID = 90901049; 
		mInfo.Missions[0] = 210001;
		mInfo.HumanCount = 28;
		//初始锁定
		mInfo.IsMapRaidLock = true;
        mInfo.MapRaidName = ZBStringTable.Get(mInfo.MapRaidID.ToString());
		//Boss ID
		mInfo.BossID = 200038;
		mInfo.MissionsCompletes[0] = 110106;
		mInfo.MissionsCompletes[1] = 606100;
		mInfo.MissionsCompletes[2] = 602001;
		mInfo.Parent = aInfo;
		//Boss HP
		mInfo.BossMaxHP = 11000;
		//Boss 
		mInfo.BossName = ZBStringTable.Get(mInfo.MapRaidID.ToString() + "_BOSS");
		//Boss 战目标图标
		mInfo.BossSpriteName = "ico_boss_200038";
		//Boss 结算图标
		mInfo.BossResultSpriteName = "200038";		

        dic.Add(mInfo.MapRaidID, mInfo);
		
		AddMapRaidInfo(mInfo);
			
        return dic;
	}
	/// <summary>
	/// Area 2 raid for this ship: ID 90902050, Missions[0] 5, HumanCount 37, boss HP 12000.
	/// </summary>
	Dictionary<int, ZBMapRaidInfo> QueenelizabethHangarCitySetup(ZBMapRaidAreaInfo aInfo)
	{
        Dictionary<int, ZBMapRaidInfo> dic = new Dictionary<int, ZBMapRaidInfo>();
		ZBMapRaidInfo mInfo = new ZBMapRaidInfo();
		// 90902 * 1000 + 50 = 90902050, the next running number after this ship's area 1 raid.
		mInfo.MapRaidID = 90902050; 
		mInfo.Missions[0] = 5;
		mInfo.HumanCount = 37;
		//初始锁定
		mInfo.IsMapRaidLock = true;
        mInfo.MapRaidName = ZBStringTable.Get(mInfo.MapRaidID.ToString());
		//Boss ID
		mInfo.BossID = 200038;
		mInfo.MissionsCompletes[0] = 110106;
		mInfo.MissionsCompletes[1] = 606100;
		mInfo.MissionsCompletes[2] = 602001;
		mInfo.Parent = aInfo;
		//Boss HP
		mInfo.BossMaxHP = 12000;
		//Boss 
		mInfo.BossName = ZBStringTable.Get(mInfo.MapRaidID.ToString() + "_BOSS");
		//Boss 战目标图标
		mInfo.BossSpriteName = "ico_boss_200038";
		//Boss 结算图标
		mInfo.BossResultSpriteName = "200038";		

        dic.Add(mInfo.MapRaidID, mInfo);
		
		AddMapRaidInfo(mInfo);
			
        // Like every raid method here, it returns a dictionary holding only this raid.
        return dic;
	}
	#endregion

}
