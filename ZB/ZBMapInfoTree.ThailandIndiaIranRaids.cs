/*
 * Builds the raid map for four ships as a three-level tree of ship, areas and raids. A ship-level
 * method takes the ship info and returns six area records keyed by area ID. For each area it calls
 * a per-area method that returns a one-entry table holding that area's raid. Links run both ways:
 * each area gets the ship as Parent and the raid table as MapRaidTable, and each raid gets its
 * area as Parent. Every raid is also passed to AddMapRaidInfo besides being stored in its area's
 * table, and every area and raid starts with its lock flag set to true.
 */
using UnityEngine;
using System.Collections.Generic;

public partial class ZBMapInfoTree
{
    #region 0773 Thailand - ship and area, city: chakrinaruebet
    /// <summary>
    /// Returns the six Thailand areas, AreaNum 1 to 6 with IDs 90301 to 90306. The area ID, the
    /// AreaNum and the city method called are matched by hand, since nothing derives one from
    /// another. sInfo is only stored as Parent and never read here, so this method does no check on
    /// it.
    /// </summary>
    Dictionary<int, ZBMapRaidAreaInfo> RaidThailandChakrinaruebetSetup(ZBMapRaidShipInfo sInfo)
    {
        Dictionary<int, ZBMapRaidAreaInfo> sRaidTable = new Dictionary<int, ZBMapRaidAreaInfo>();
        // One variable serves all six areas. Reassigning it is harmless because each finished area
        // is already held by sRaidTable before the next new instance replaces it.
        ZBMapRaidAreaInfo aInfo = null;

        aInfo = new ZBMapRaidAreaInfo();
        aInfo.AreaID = 90301;
        // The name key is the area ID as a decimal string, so 90301 looks up "90301". Renumbering
        // an area needs a string-table entry under the new number.
        aInfo.AreaName = ZBStringTable.Get( 90301.ToString() );
        aInfo.AreaSprite = "ico_flag_12_thailand";
        // Each area built by the shown ship methods starts locked; nothing in these methods clears
        // the flag.
        aInfo.IsAreaLock = true;
        aInfo.AreaNum = 1;
        aInfo.Parent = sInfo;
        // Parent is set before the raid table is built. The city method receives this same area
        // object and stores it as its raid's Parent, so the chain raid to area to ship is complete
        // once this line returns.
        aInfo.MapRaidTable = CHAKRINARUEBETDeckCitySetup(aInfo);
        // Dictionary.Add throws ArgumentException on a repeated key, so each AreaID within one
        // ship method must differ; 90301 to 90306 do.
        sRaidTable.Add( aInfo.AreaID, aInfo );

        aInfo = new ZBMapRaidAreaInfo();
        aInfo.AreaID = 90302;
        aInfo.AreaName = ZBStringTable.Get( 90302.ToString() );
        aInfo.AreaSprite = "ico_flag_12_thailand";
        aInfo.IsAreaLock = true;
        aInfo.AreaNum = 2;
        aInfo.Parent = sInfo;
        aInfo.MapRaidTable = CHAKRINARUEBETHangarCitySetup(aInfo);
        sRaidTable.Add( aInfo.AreaID, aInfo );

        aInfo = new ZBMapRaidAreaInfo();
        aInfo.AreaID = 90303;
        aInfo.AreaName = ZBStringTable.Get( 90303.ToString() );
        aInfo.AreaSprite = "ico_flag_12_thailand";
        aInfo.IsAreaLock = true;
        aInfo.AreaNum = 3;
        aInfo.Parent = sInfo;
        aInfo.MapRaidTable = CHAKRINARUEBETEngineroomCitySetup(aInfo);
        sRaidTable.Add( aInfo.AreaID, aInfo );

        aInfo = new ZBMapRaidAreaInfo();
        aInfo.AreaID = 90304;
        aInfo.AreaName = ZBStringTable.Get( 90304.ToString() );
        aInfo.AreaSprite = "ico_flag_12_thailand";
        aInfo.IsAreaLock = true;
        aInfo.AreaNum = 4;
        aInfo.Parent = sInfo;
        aInfo.MapRaidTable = CHAKRINARUEBETArmoryCitySetup(aInfo);
        sRaidTable.Add( aInfo.AreaID, aInfo );

        aInfo = new ZBMapRaidAreaInfo();
        aInfo.AreaID = 90305;
        aInfo.AreaName = ZBStringTable.Get( 90305.ToString() );
        aInfo.AreaSprite = "ico_flag_12_thailand";
        aInfo.IsAreaLock = true;
        aInfo.AreaNum = 5;
        aInfo.Parent = sInfo;
        aInfo.MapRaidTable = CHAKRINARUEBETControltowerCitySetup(aInfo);
        sRaidTable.Add( aInfo.AreaID, aInfo );

        aInfo = new ZBMapRaidAreaInfo();
        aInfo.AreaID = 90306;
        aInfo.AreaName = ZBStringTable.Get( 90306.ToString() );
        aInfo.AreaSprite = "ico_flag_12_thailand";
        aInfo.IsAreaLock = true;
        aInfo.AreaNum = 6;
        aInfo.Parent = sInfo;
        aInfo.MapRaidTable = CHAKRINARUEBETBridgeCitySetup(aInfo);
        sRaidTable.Add( aInfo.AreaID, aInfo );

        // Each call builds a new dictionary and new area and raid objects. Calling it twice gives
        // a second, separate set, and passes the new raids to AddMapRaidInfo again.
        return sRaidTable;
        
    }
    
    /// <summary>
    /// Builds the single raid of the first Thailand area and returns it in a new table keyed by
    /// MapRaidID. Raid IDs are the area ID followed by a three-digit running number: 90301 plus 013
    /// gives 90301013. The number rises by one per area to 90306018, then continues at 019 for
    /// India and 025 for Iran.
    /// </summary>
    Dictionary<int, ZBMapRaidInfo> CHAKRINARUEBETDeckCitySetup( ZBMapRaidAreaInfo aInfo )
	{
		Dictionary<int, ZBMapRaidInfo> CHAKRINARUEBETDeckTable = new Dictionary<int, ZBMapRaidInfo>();
		ZBMapRaidInfo cInfo = null;
		
		cInfo = new ZBMapRaidInfo();
        cInfo.MapRaidID = 90301013;
        // Only index 0 is written, so the ZBMapRaidInfo constructor must already supply an array
        // with at least one slot, or this line throws. Every shown deck raid uses 210001 here,
        // while the other areas use 5.
        cInfo.Missions[0] = 210001;
		// The float product is cast to int, which truncates toward zero: 1 * 28.3f is 28.3, stored
		// as 28. Each shown deck raid uses this same expression.
		cInfo.HumanCount = (int)(1 * 28.3f);
		cInfo.IsMapRaidLock = true;
        cInfo.MapRaidName = ZBStringTable.Get( 90301013.ToString() );
        cInfo.BossID = 200038;
        // Indexes 0 to 2 are written, so MissionsCompletes must hold at least three slots. The
        // first five Thailand raids share 110104, 606100 and 602001; only the bridge raid differs,
        // in the first two values.
        cInfo.MissionsCompletes[0] = 110104; 
        cInfo.MissionsCompletes[1] = 606100; 
        cInfo.MissionsCompletes[2] = 602001; 
		cInfo.Parent = aInfo; 
        // Thailand boss HP rises by 100 per area: 1 * 3000 gives 3000 here, then 3100, 3200, 3300
        // and 3400, reaching 3500 at the bridge.
        cInfo.BossMaxHP = (1 * 3000);
        // The boss name key is the raid ID string with "_BOSS" appended, here "90301013_BOSS".
        cInfo.BossName = ZBStringTable.Get(90301013.ToString() + "_BOSS");
        // The icon name is "ico_boss_" followed by the result sprite name below. Both are
        // literals, so changing BossID leaves both sprites as they are.
        cInfo.BossSpriteName = "ico_boss_200038";
        cInfo.BossResultSpriteName = "200038";
        CHAKRINARUEBETDeckTable.Add(cInfo.MapRaidID, cInfo);
		// The raid goes into the returned table and is also passed to AddMapRaidInfo. Within this
		// method the returned table is the only place it is kept.
		AddMapRaidInfo(cInfo);
		
		return CHAKRINARUEBETDeckTable;
	}

    /// <summary>
    /// Differs from the deck raid only in ID, Missions[0], HumanCount and BossMaxHP. The boss,
    /// sprites and completion values are repeated literals, so a change to them has to be made in
    /// each method.
    /// </summary>
    Dictionary<int, ZBMapRaidInfo> CHAKRINARUEBETHangarCitySetup( ZBMapRaidAreaInfo aInfo )
	{
        Dictionary<int, ZBMapRaidInfo> CHAKRINARUEBETHangarTable = new Dictionary<int, ZBMapRaidInfo>();
		ZBMapRaidInfo cInfo = null;
		
		cInfo = new ZBMapRaidInfo();
        cInfo.MapRaidID = 90302014;
        cInfo.Missions[0] = 5;
        // In each shown ship, the HumanCount of areas two to six follows one pattern: 37, 40, 38,
        // then (int)(5 * 8.3f) = 41, then 43.
        cInfo.HumanCount = 37;
		cInfo.IsMapRaidLock = true;
        cInfo.MapRaidName = ZBStringTable.Get(90302014.ToString() );
        cInfo.BossID = 200038;
        cInfo.MissionsCompletes[0] = 110104; 
        cInfo.MissionsCompletes[1] = 606100; 
        cInfo.MissionsCompletes[2] = 602001; 
        cInfo.Parent = aInfo;
        // Second step of the Thailand HP ladder, 100 above the deck raid's 3000.
        cInfo.BossMaxHP = 3100;
        cInfo.BossName = ZBStringTable.Get(90302014.ToString() + "_BOSS");
        cInfo.BossSpriteName = "ico_boss_200038";
        cInfo.BossResultSpriteName = "200038";
        CHAKRINARUEBETHangarTable.Add(cInfo.MapRaidID, cInfo);
		AddMapRaidInfo(cInfo);
		
		return CHAKRINARUEBETHangarTable;
	}

    /// <summary>
    /// Raid of the third Thailand area, ID 90303015. Apart from HumanCount 40 and boss HP 3200,
    /// each value matches the hangar raid.
    /// </summary>
    Dictionary<int, ZBMapRaidInfo> CHAKRINARUEBETEngineroomCitySetup( ZBMapRaidAreaInfo aInfo )
	{
        Dictionary<int, ZBMapRaidInfo> CHAKRINARUEBETEngineroomTable = new Dictionary<int, ZBMapRaidInfo>();
		ZBMapRaidInfo cInfo = null;
		
		cInfo = new ZBMapRaidInfo();
        cInfo.MapRaidID = 90303015;
        cInfo.Missions[0] = 5;
        cInfo.HumanCount = 40;
		cInfo.IsMapRaidLock = true;
        cInfo.MapRaidName = ZBStringTable.Get(90303015.ToString() );
        cInfo.BossID = 200038;
        cInfo.MissionsCompletes[0] = 110104;
        cInfo.MissionsCompletes[1] = 606100;
        cInfo.MissionsCompletes[2] = 602001;
        cInfo.Parent = aInfo;
        cInfo.BossMaxHP = 3200;
        cInfo.BossName = ZBStringTable.Get(90303015.ToString() + "_BOSS");
        cInfo.BossSpriteName = "ico_boss_200038";
        cInfo.BossResultSpriteName = "200038";
        CHAKRINARUEBETEngineroomTable.Add(cInfo.MapRaidID, cInfo);
		AddMapRaidInfo(cInfo);
		
		return CHAKRINARUEBETEngineroomTable;
	}

    /// <summary>
    /// Raid of the fourth Thailand area, ID 90304016, with HumanCount 38 and boss HP 3300.
    /// HumanCount is lower than in the third area, so it does not rise with AreaNum.
    /// </summary>
    Dictionary<int, ZBMapRaidInfo> CHAKRINARUEBETArmoryCitySetup( ZBMapRaidAreaInfo aInfo )
	{
        Dictionary<int, ZBMapRaidInfo> CHAKRINARUEBETArmoryTable = new Dictionary<int, ZBMapRaidInfo>();
		ZBMapRaidInfo cInfo = null;
		
		cInfo = new ZBMapRaidInfo();
        cInfo.MapRaidID = 90304016;
        cInfo.Missions[0] = 5;
        cInfo.HumanCount = 38;
		cInfo.IsMapRaidLock = true;
        cInfo.MapRaidName = ZBStringTable.Get(90304016.ToString() );
        cInfo.BossID = 200038;
        cInfo.MissionsCompletes[0] = 110104;
        cInfo.MissionsCompletes[1] = 606100;
        cInfo.MissionsCompletes[2] = 602001;
        cInfo.Parent = aInfo;
        cInfo.BossMaxHP = 3300;
        cInfo.BossName = ZBStringTable.Get(90304016.ToString() + "_BOSS");
        cInfo.BossSpriteName = "ico_boss_200038";
        cInfo.BossResultSpriteName = "200038";
        // The table holds exactly one entry, so this Add cannot meet a duplicate key.
        CHAKRINARUEBETArmoryTable.Add(cInfo.MapRaidID, cInfo);     
		AddMapRaidInfo(cInfo);
		
		return CHAKRINARUEBETArmoryTable;
	}

    /// <summary>
    /// Raid of the fifth Thailand area, ID 90305017, boss HP 3400.
    /// </summary>
    Dictionary<int, ZBMapRaidInfo> CHAKRINARUEBETControltowerCitySetup( ZBMapRaidAreaInfo aInfo )
    {
        Dictionary<int, ZBMapRaidInfo> CHAKRINARUEBETControltowerTable = new Dictionary<int, ZBMapRaidInfo>();
        ZBMapRaidInfo cInfo = null;

        cInfo = new ZBMapRaidInfo();
        cInfo.MapRaidID = 90305017;
        cInfo.Missions[0] = 5;
        // 5 * 8.3f is about 41.5 in float. The int cast drops the fraction, so HumanCount is 41,
        // not 42.
        cInfo.HumanCount = (int)(5 * 8.3f);
        cInfo.IsMapRaidLock = true;
		cInfo.MapRaidName = ZBStringTable.Get(90305017.ToString() );        
        cInfo.BossID = 200038;
        cInfo.MissionsCompletes[0] = 110104;
        cInfo.MissionsCompletes[1] = 606100;
        cInfo.MissionsCompletes[2] = 602001;
        cInfo.Parent = aInfo;
        cInfo.BossMaxHP = 3400;
        cInfo.BossName = ZBStringTable.Get(90305017.ToString() + "_BOSS");
        cInfo.BossSpriteName = "ico_boss_200038";
        cInfo.BossResultSpriteName = "200038";
        CHAKRINARUEBETControltowerTable.Add(cInfo.MapRaidID, cInfo);
        AddMapRaidInfo(cInfo);

        return CHAKRINARUEBETControltowerTable;
    }

    /// <summary>
    /// The last Thailand area's raid breaks the pattern of the other five. It has BossID 250003,
    /// completion values starting 110106 and 606200, and icons built on 200043.
    /// </summary>
    Dictionary<int, ZBMapRaidInfo> CHAKRINARUEBETBridgeCitySetup( ZBMapRaidAreaInfo aInfo )
    {
        Dictionary<int, ZBMapRaidInfo> CHAKRINARUEBETBridgeTable = new Dictionary<int, ZBMapRaidInfo>();
        ZBMapRaidInfo cInfo = null;

        cInfo = new ZBMapRaidInfo();
        cInfo.MapRaidID = 90306018;
        cInfo.Missions[0] = 5;
        cInfo.HumanCount = 43;
        cInfo.IsMapRaidLock = true;
        cInfo.MapRaidName = ZBStringTable.Get(90306018.ToString() );
        // BossID and the sprite names are separate literals: the boss is 250003 while the icons
        // use 200043, so each has to be edited on its own.
        cInfo.BossID = 250003;
        // Only the first two completion values change for the bridge; 602001 stays the same as in
        // the other areas.
        cInfo.MissionsCompletes[0] = 110106;
        cInfo.MissionsCompletes[1] = 606200;
        cInfo.MissionsCompletes[2] = 602001;
        cInfo.Parent = aInfo;
        // Last step of the Thailand ladder. India's deck raid starts at this same value.
        cInfo.BossMaxHP = 3500;
        cInfo.BossName = ZBStringTable.Get(90306018.ToString() + "_BOSS");
        cInfo.BossSpriteName = "ico_boss_200043";
        cInfo.BossResultSpriteName = "200043";
        CHAKRINARUEBETBridgeTable.Add(cInfo.MapRaidID, cInfo);
        AddMapRaidInfo(cInfo);

        return CHAKRINARUEBETBridgeTable;
    }
    #endregion

    #region 0774 India - ship and area, city: viraat
    /// <summary>
    /// Builds the six India areas, IDs 90401 to 90406, with the India flag sprite, in the same way
    /// as Thailand. Its city methods continue the raid numbering at 019 and start boss HP at 3500.
    /// </summary>
    Dictionary<int, ZBMapRaidAreaInfo> RaidIndiaViraatSetup(ZBMapRaidShipInfo sInfo)
    {
        Dictionary<int, ZBMapRaidAreaInfo> sRaidTable = new Dictionary<int, ZBMapRaidAreaInfo>();
        ZBMapRaidAreaInfo aInfo = null;

        aInfo = new ZBMapRaidAreaInfo();
        aInfo.AreaID = 90401;
        aInfo.AreaName = ZBStringTable.Get( 90401.ToString() );
        aInfo.AreaSprite = "ico_flag_15_india";
        aInfo.IsAreaLock = true;
        aInfo.AreaNum = 1;
        aInfo.Parent = sInfo;
        // Same order as for Thailand: Parent is set first, then the area object is passed on to
        // become its raid's Parent.
        aInfo.MapRaidTable = VIRAATDeckCitySetup(aInfo);
        // Area IDs differ from Thailand's, but each ship method fills its own new dictionary, so
        // uniqueness only matters within this method.
        sRaidTable.Add(aInfo.AreaID, aInfo);

        aInfo = new ZBMapRaidAreaInfo();
        aInfo.AreaID = 90402;
        aInfo.AreaName = ZBStringTable.Get(90402.ToString() );
        aInfo.AreaSprite = "ico_flag_15_india";
        aInfo.IsAreaLock = true;
        aInfo.AreaNum = 2;
        aInfo.Parent = sInfo;
        aInfo.MapRaidTable = VIRAATHangarCitySetup(aInfo);
        sRaidTable.Add(aInfo.AreaID, aInfo);

        aInfo = new ZBMapRaidAreaInfo();
        aInfo.AreaID = 90403;
        aInfo.AreaName = ZBStringTable.Get(90403.ToString());
        aInfo.AreaSprite = "ico_flag_15_india";
        aInfo.IsAreaLock = true;
        aInfo.AreaNum = 3;
        aInfo.Parent = sInfo;
        aInfo.MapRaidTable = VIRAATEngineroomCitySetup(aInfo);
        sRaidTable.Add(aInfo.AreaID, aInfo);

        aInfo = new ZBMapRaidAreaInfo();
        aInfo.AreaID = 90404;
        aInfo.AreaName = ZBStringTable.Get(90404.ToString() );
        aInfo.AreaSprite = "ico_flag_15_india";
        aInfo.IsAreaLock = true;
        aInfo.AreaNum = 4;
        aInfo.Parent = sInfo;
        aInfo.MapRaidTable = VIRAATArmoryCitySetup(aInfo);
        sRaidTable.Add(aInfo.AreaID, aInfo);

        aInfo = new ZBMapRaidAreaInfo();
        aInfo.AreaID = 90405;
        aInfo.AreaName = ZBStringTable.Get(90405.ToString() );
        aInfo.AreaSprite = "ico_flag_15_india";
        aInfo.IsAreaLock = true;
        aInfo.AreaNum = 5;
        aInfo.Parent = sInfo;
        aInfo.MapRaidTable = VIRAATControltowerCitySetup(aInfo);
        sRaidTable.Add(aInfo.AreaID, aInfo);

        aInfo = new ZBMapRaidAreaInfo();
        aInfo.AreaID = 90406;
        aInfo.AreaName = ZBStringTable.Get( 90406.ToString() );
        aInfo.AreaSprite = "ico_flag_15_india";
        aInfo.IsAreaLock = true;
        aInfo.AreaNum = 6;
        aInfo.Parent = sInfo;
        aInfo.MapRaidTable = VIRAATBridgeCitySetup(aInfo);
        sRaidTable.Add(aInfo.AreaID, aInfo);

        // Returns the new six-entry area table; the raids have already been passed to
        // AddMapRaidInfo.
        return sRaidTable;
    }

    /// <summary>
    /// Raid of the first India area, ID 90401019, which continues the running number after
    /// Thailand's last raid at 018.
    /// </summary>
    Dictionary<int, ZBMapRaidInfo> VIRAATDeckCitySetup(ZBMapRaidAreaInfo aInfo)
    {
        Dictionary<int, ZBMapRaidInfo> VIRAATDeckTable = new Dictionary<int, ZBMapRaidInfo>();
        ZBMapRaidInfo cInfo = null;

        cInfo = new ZBMapRaidInfo();
        cInfo.MapRaidID = 90401019;

        cInfo.Missions[0] = 210001;

        // Truncates to 28, the same as every shown deck raid.
        cInfo.HumanCount = (int)(1 * 28.3f);
        cInfo.IsMapRaidLock = true;
        cInfo.MapRaidName = ZBStringTable.Get( 90401019.ToString() );
        cInfo.BossID = 200038;

        // India's non-bridge raids use 110105 as the first completion value, where Thailand uses
        // 110104; the other two values match Thailand.
        cInfo.MissionsCompletes[0] = 110105; 
        cInfo.MissionsCompletes[1] = 606100;
        cInfo.MissionsCompletes[2] = 602001;

        cInfo.Parent = aInfo;
        // India's ladder starts here at 3500 and adds 100 per area, reaching 4000 at the bridge.
        cInfo.BossMaxHP = 3500;
        cInfo.BossName = ZBStringTable.Get(90401019.ToString() + "_BOSS");
        cInfo.BossSpriteName = "ico_boss_200038";
        cInfo.BossResultSpriteName = "200038";
        VIRAATDeckTable.Add(cInfo.MapRaidID, cInfo);
        AddMapRaidInfo(cInfo);

        return VIRAATDeckTable;
    }

    /// <summary>
    /// Raid of the second India area, ID 90402020. It keeps HumanCount 37 and Missions[0] 5 from
    /// the matching Thailand area, with boss HP 3600.
    /// </summary>
    Dictionary<int, ZBMapRaidInfo> VIRAATHangarCitySetup(ZBMapRaidAreaInfo aInfo)
    {
        Dictionary<int, ZBMapRaidInfo> VIRAATHangarTable = new Dictionary<int, ZBMapRaidInfo>();
        ZBMapRaidInfo cInfo = null;

        cInfo = new ZBMapRaidInfo();
        cInfo.MapRaidID = 90402020;
        cInfo.Missions[0] = 5;
        cInfo.HumanCount = 37;
        cInfo.IsMapRaidLock = true;
        cInfo.MapRaidName = ZBStringTable.Get( 90402020.ToString() );
        cInfo.BossID = 200038;

        cInfo.MissionsCompletes[0] = 110105;     
        cInfo.MissionsCompletes[1] = 606100; 
        cInfo.MissionsCompletes[2] = 602001;

        cInfo.Parent = aInfo;
        cInfo.BossMaxHP = 3600;
        cInfo.BossName = ZBStringTable.Get(90402020.ToString() + "_BOSS");
        cInfo.BossSpriteName = "ico_boss_200038";
        cInfo.BossResultSpriteName = "200038";
        VIRAATHangarTable.Add(cInfo.MapRaidID, cInfo);
        AddMapRaidInfo(cInfo);

        return VIRAATHangarTable;
    }

    /// <summary>
    /// Raid of the third India area, ID 90403021, HumanCount 40, boss HP 3700.
    /// </summary>
    Dictionary<int, ZBMapRaidInfo> VIRAATEngineroomCitySetup(ZBMapRaidAreaInfo aInfo)
    {
        Dictionary<int, ZBMapRaidInfo> VIRAATEngineroomTable = new Dictionary<int, ZBMapRaidInfo>();
        ZBMapRaidInfo cInfo = null;

        cInfo = new ZBMapRaidInfo();
        cInfo.MapRaidID = 90403021;
        cInfo.Missions[0] = 5;
        cInfo.HumanCount = 40;
        cInfo.IsMapRaidLock = true;
        cInfo.MapRaidName = ZBStringTable.Get( 90403021.ToString() );
        
        cInfo.BossID = 200038;

        cInfo.MissionsCompletes[0] = 110105;     
        cInfo.MissionsCompletes[1] = 606100;  
        cInfo.MissionsCompletes[2] = 602001;
 
        cInfo.Parent = aInfo;
        cInfo.BossMaxHP = 3700;
        cInfo.BossName = ZBStringTable.Get(90403021.ToString() + "_BOSS");
        cInfo.BossSpriteName = "ico_boss_200038";
        cInfo.BossResultSpriteName = "200038";
        VIRAATEngineroomTable.Add(cInfo.MapRaidID, cInfo);
        AddMapRaidInfo(cInfo);

        return VIRAATEngineroomTable;
    }

    /// <summary>
    /// Raid of the fourth India area, ID 90404022, HumanCount 38, boss HP 3800.
    /// </summary>
    Dictionary<int, ZBMapRaidInfo> VIRAATArmoryCitySetup(ZBMapRaidAreaInfo aInfo)
    {
        Dictionary<int, ZBMapRaidInfo> VIRAATArmoryTable = new Dictionary<int, ZBMapRaidInfo>();
        ZBMapRaidInfo cInfo = null;

        cInfo = new ZBMapRaidInfo();
        cInfo.MapRaidID = 90404022;
        cInfo.Missions[0] = 5;
        cInfo.HumanCount = 38;
        cInfo.IsMapRaidLock = true;
        cInfo.MapRaidName = ZBStringTable.Get( 90404022.ToString() );
        cInfo.BossID = 200038;

        cInfo.MissionsCompletes[0] = 110105;     
        cInfo.MissionsCompletes[1] = 606100;  
        cInfo.MissionsCompletes[2] = 602001;

        cInfo.Parent = aInfo;
        cInfo.BossMaxHP = 3800;
        cInfo.BossName = ZBStringTable.Get(90404022.ToString() + "_BOSS");
        cInfo.BossSpriteName = "ico_boss_200038";
        cInfo.BossResultSpriteName = "200038";
        VIRAATArmoryTable.Add(cInfo.MapRaidID, cInfo);
        AddMapRaidInfo(cInfo);

        return VIRAATArmoryTable;
    }

    /// <summary>
    /// Raid of the fifth India area, ID 90405023, boss HP 3900.
    /// </summary>
    Dictionary<int, ZBMapRaidInfo> VIRAATControltowerCitySetup(ZBMapRaidAreaInfo aInfo)
    {
        Dictionary<int, ZBMapRaidInfo> VIRAATControltowerTable = new Dictionary<int, ZBMapRaidInfo>();
        ZBMapRaidInfo cInfo = null;

        cInfo = new ZBMapRaidInfo();
        cInfo.MapRaidID = 90405023;
        cInfo.Missions[0] = 5;
        // Truncated from 41.5 to 41, as in the matching Thailand area.
        cInfo.HumanCount = (int)(5 * 8.3f);
        cInfo.IsMapRaidLock = true;
        cInfo.MapRaidName = ZBStringTable.Get( 90405023.ToString() );
        cInfo.BossID = 200038;

        cInfo.MissionsCompletes[0] = 110105; 
        cInfo.MissionsCompletes[1] = 606100;  
        cInfo.MissionsCompletes[2] = 602001; 

        cInfo.Parent = aInfo;
        cInfo.BossMaxHP = 3900;
        cInfo.BossName = ZBStringTable.Get(90405023.ToString() + "_BOSS");
        cInfo.BossSpriteName = "ico_boss_200038";
        cInfo.BossResultSpriteName = "200038";
        VIRAATControltowerTable.Add(cInfo.MapRaidID, cInfo);
        AddMapRaidInfo(cInfo);

        return VIRAATControltowerTable;
    }

    /// <summary>
    /// Last India area. As in Thailand, its raid uses BossID 250003 and its own completion values
    /// and icons.
    /// </summary>
    Dictionary<int, ZBMapRaidInfo> VIRAATBridgeCitySetup(ZBMapRaidAreaInfo aInfo)
    {
        Dictionary<int, ZBMapRaidInfo> VIRAATBridgeTable = new Dictionary<int, ZBMapRaidInfo>();
        ZBMapRaidInfo cInfo = null;

        cInfo = new ZBMapRaidInfo();
        cInfo.MapRaidID = 90406024;
        cInfo.Missions[0] = 5;
        cInfo.HumanCount = 43;
        cInfo.IsMapRaidLock = true;
        cInfo.MapRaidName = ZBStringTable.Get(90406024.ToString() );
        cInfo.BossID = 250003;

        // India's bridge raid uses 110107, one above Thailand's 110106; 606200 and 602001 are the
        // same as Thailand's bridge.
        cInfo.MissionsCompletes[0] = 110107;
        cInfo.MissionsCompletes[1] = 606200;  
        cInfo.MissionsCompletes[2] = 602001;

        cInfo.Parent = aInfo;
        cInfo.BossMaxHP = 4000;
        cInfo.BossName = ZBStringTable.Get(90406024.ToString() + "_BOSS");
        // Bridge icons step by one between the shown ships, 200043, 200044 and 200045, while
        // BossID stays 250003.
        cInfo.BossSpriteName = "ico_boss_200044";
        cInfo.BossResultSpriteName = "200044";
        VIRAATBridgeTable.Add(cInfo.MapRaidID, cInfo);
        AddMapRaidInfo(cInfo);

        return VIRAATBridgeTable;
    }
    #endregion

    #region 0775 Iran - ship and area, city: tareq
    /// <summary>
    /// Builds the six Iran areas, IDs 90501 to 90506, with the Iran flag sprite, in the same way as
    /// the ships above. Its raids take running numbers 025 to 030.
    /// </summary>
    Dictionary<int, ZBMapRaidAreaInfo> RaidIranTareqSetup(ZBMapRaidShipInfo sInfo)
    {
        Dictionary<int, ZBMapRaidAreaInfo> sRaidTable = new Dictionary<int, ZBMapRaidAreaInfo>();
        ZBMapRaidAreaInfo aInfo = null;

        aInfo = new ZBMapRaidAreaInfo();
        aInfo.AreaID = 90501;
        aInfo.AreaName = ZBStringTable.Get( 90501.ToString() );
        aInfo.AreaSprite = "ico_flag_21_iran";
        aInfo.IsAreaLock = true;
        aInfo.AreaNum = 1;
        aInfo.Parent = sInfo;
        // As above, the area object passes to the city method and becomes its raid's Parent.
        aInfo.MapRaidTable = TareqDeckCitySetup(aInfo);
        sRaidTable.Add(aInfo.AreaID, aInfo);

        aInfo = new ZBMapRaidAreaInfo();
        aInfo.AreaID = 90502;
        aInfo.AreaName = ZBStringTable.Get( 90502.ToString() );
        aInfo.AreaSprite = "ico_flag_21_iran";
        aInfo.IsAreaLock = true;
        aInfo.AreaNum = 2;
        aInfo.Parent = sInfo;
        aInfo.MapRaidTable = TareqHangarCitySetup(aInfo);
        sRaidTable.Add(aInfo.AreaID, aInfo);

        aInfo = new ZBMapRaidAreaInfo();
        aInfo.AreaID = 90503;
        aInfo.AreaName = ZBStringTable.Get(90503.ToString());
        aInfo.AreaSprite = "ico_flag_21_iran";
        aInfo.IsAreaLock = true;
        aInfo.AreaNum = 3;
        aInfo.Parent = sInfo;
        aInfo.MapRaidTable = TareqEngineroomCitySetup(aInfo);
        sRaidTable.Add(aInfo.AreaID, aInfo);

        aInfo = new ZBMapRaidAreaInfo();
        aInfo.AreaID = 90504;
        aInfo.AreaName = ZBStringTable.Get( 90504.ToString() );
        aInfo.AreaSprite = "ico_flag_21_iran";
        aInfo.IsAreaLock = true;
        aInfo.AreaNum = 4;
        aInfo.Parent = sInfo;
        aInfo.MapRaidTable = TareqArmoryCitySetup(aInfo);
        sRaidTable.Add(aInfo.AreaID, aInfo);

        aInfo = new ZBMapRaidAreaInfo();
        aInfo.AreaID = 90505;
        aInfo.AreaName = ZBStringTable.Get(90505.ToString() );
        aInfo.AreaSprite = "ico_flag_21_iran";
        aInfo.IsAreaLock = true;
        aInfo.AreaNum = 5;
        aInfo.Parent = sInfo;
        aInfo.MapRaidTable = TareqControltowerCitySetup(aInfo);
        sRaidTable.Add(aInfo.AreaID, aInfo);

        aInfo = new ZBMapRaidAreaInfo();
        aInfo.AreaID = 90506;
        aInfo.AreaName = ZBStringTable.Get(90506.ToString() );
        aInfo.AreaSprite = "ico_flag_21_iran";
        aInfo.IsAreaLock = true;
        aInfo.AreaNum = 6;
        aInfo.Parent = sInfo;
        aInfo.MapRaidTable = TareqBridgeCitySetup(aInfo);
        sRaidTable.Add(aInfo.AreaID, aInfo);

        // Returns the new six-entry Iran area table.
        return sRaidTable;
    }

    /// <summary>
    /// Raid of the first Iran area, ID 90501025. Boss HP starts at 4000, where India's bridge ends.
    /// </summary>
    Dictionary<int, ZBMapRaidInfo> TareqDeckCitySetup(ZBMapRaidAreaInfo aInfo)
    {
        Dictionary<int, ZBMapRaidInfo> TareqDeckTable = new Dictionary<int, ZBMapRaidInfo>();
        ZBMapRaidInfo cInfo = null;

        cInfo = new ZBMapRaidInfo();
        cInfo.MapRaidID = 90501025;
        cInfo.Missions[0] = 210001;
        // Truncates to 28, as in the other deck raids.
        cInfo.HumanCount = (int)(1 * 28.3f);
        cInfo.IsMapRaidLock = true;
        cInfo.MapRaidName = ZBStringTable.Get( 90501025.ToString() );
        cInfo.BossID = 200038;

        // Iran's non-bridge raids repeat India's completion values 110105, 606100 and 602001
        // unchanged.
        cInfo.MissionsCompletes[0] = 110105;  
        cInfo.MissionsCompletes[1] = 606100;  
        cInfo.MissionsCompletes[2] = 602001;  

        cInfo.Parent = aInfo;
        cInfo.BossMaxHP = 4000;
        cInfo.BossName = ZBStringTable.Get(90501025.ToString() + "_BOSS");
        cInfo.BossSpriteName = "ico_boss_200038";
        cInfo.BossResultSpriteName = "200038";
        TareqDeckTable.Add(cInfo.MapRaidID, cInfo);
        AddMapRaidInfo(cInfo);

        return TareqDeckTable;
    }

    /// <summary>
    /// Raid of the second Iran area, ID 90502026, HumanCount 37, boss HP 4100.
    /// </summary>
    Dictionary<int, ZBMapRaidInfo> TareqHangarCitySetup(ZBMapRaidAreaInfo aInfo)
    {
        Dictionary<int, ZBMapRaidInfo> TareqHangarTable = new Dictionary<int, ZBMapRaidInfo>();
        ZBMapRaidInfo cInfo = null;

        cInfo = new ZBMapRaidInfo();
        cInfo.MapRaidID = 90502026;
        cInfo.Missions[0] = 5;
        cInfo.HumanCount = 37;
        cInfo.IsMapRaidLock = true;
        cInfo.MapRaidName = ZBStringTable.Get(90502026.ToString() );
        cInfo.BossID = 200038;

        cInfo.MissionsCompletes[0] = 110105;      
        cInfo.MissionsCompletes[1] = 606100;  
        cInfo.MissionsCompletes[2] = 602001;  

        cInfo.Parent = aInfo;
        cInfo.BossMaxHP = 4100;
        cInfo.BossName = ZBStringTable.Get(90502026.ToString() + "_BOSS");
        cInfo.BossSpriteName = "ico_boss_200038";
        cInfo.BossResultSpriteName = "200038";
        TareqHangarTable.Add(cInfo.MapRaidID, cInfo);
        AddMapRaidInfo(cInfo);

        return TareqHangarTable;
    }

    /// <summary>
    /// Raid of the third Iran area, ID 90503027, HumanCount 40, boss HP 4200.
    /// </summary>
    Dictionary<int, ZBMapRaidInfo> TareqEngineroomCitySetup(ZBMapRaidAreaInfo aInfo)
    {
        Dictionary<int, ZBMapRaidInfo> TareqEngineroomTable = new Dictionary<int, ZBMapRaidInfo>();
        ZBMapRaidInfo cInfo = null;

        cInfo = new ZBMapRaidInfo();
        cInfo.MapRaidID = 90503027;

        cInfo.Missions[0] = 5;
        cInfo.HumanCount = 40;
        cInfo.IsMapRaidLock = true;
        cInfo.MapRaidName = ZBStringTable.Get( 90503027.ToString() );
        
        cInfo.BossID = 200038;

        cInfo.MissionsCompletes[0] = 110105;  
        cInfo.MissionsCompletes[1] = 606100;  
        cInfo.MissionsCompletes[2] = 602001;  
 
        cInfo.Parent = aInfo;
        cInfo.BossMaxHP = 4200;
        cInfo.BossName = ZBStringTable.Get(90503027.ToString() + "_BOSS");
        cInfo.BossSpriteName = "ico_boss_200038";
        cInfo.BossResultSpriteName = "200038";
        TareqEngineroomTable.Add(cInfo.MapRaidID, cInfo);
        AddMapRaidInfo(cInfo);


        return TareqEngineroomTable;
    }

    /// <summary>
    /// Raid of the fourth Iran area, ID 90504028, HumanCount 38, boss HP 4300.
    /// </summary>
    Dictionary<int, ZBMapRaidInfo> TareqArmoryCitySetup(ZBMapRaidAreaInfo aInfo)
    {
        Dictionary<int, ZBMapRaidInfo> TareqArmoryTable = new Dictionary<int, ZBMapRaidInfo>();
        ZBMapRaidInfo cInfo = null;

        cInfo = new ZBMapRaidInfo();
        cInfo.MapRaidID = 90504028;

        cInfo.Missions[0] = 5;
        cInfo.HumanCount = 38;
        cInfo.IsMapRaidLock = true;
        cInfo.MapRaidName = ZBStringTable.Get( 90504028.ToString() );
                
        cInfo.BossID = 200038;

        cInfo.MissionsCompletes[0] = 110105;     
        cInfo.MissionsCompletes[1] = 606100;  
        cInfo.MissionsCompletes[2] = 602001;  

        cInfo.Parent = aInfo;
        cInfo.BossMaxHP = 4300;
        cInfo.BossName = ZBStringTable.Get(90504028.ToString() + "_BOSS");
        cInfo.BossSpriteName = "ico_boss_200038";
        cInfo.BossResultSpriteName = "200038";
        TareqArmoryTable.Add(cInfo.MapRaidID, cInfo);
        AddMapRaidInfo(cInfo);

        return TareqArmoryTable;
    }

    /// <summary>
    /// Raid of the fifth Iran area, ID 90505029, boss HP 4400.
    /// </summary>
    Dictionary<int, ZBMapRaidInfo> TareqControltowerCitySetup(ZBMapRaidAreaInfo aInfo)
    {
        Dictionary<int, ZBMapRaidInfo> TareqControltowerTable = new Dictionary<int, ZBMapRaidInfo>();
        ZBMapRaidInfo cInfo = null;

        cInfo = new ZBMapRaidInfo();
        cInfo.MapRaidID = 90505029;
        cInfo.Missions[0] = 5;
        // Gives 41 after truncation, the same as each shown control tower raid.
        cInfo.HumanCount = (int)(5 * 8.3f);
        cInfo.IsMapRaidLock = true;
        cInfo.MapRaidName = ZBStringTable.Get(90505029.ToString() );
        cInfo.BossID = 200038;

        cInfo.MissionsCompletes[0] = 110105; 
        cInfo.MissionsCompletes[1] = 606100;  
        cInfo.MissionsCompletes[2] = 602001;  

        cInfo.Parent = aInfo;
        cInfo.BossMaxHP = 4400;
        cInfo.BossName = ZBStringTable.Get(90505029.ToString() + "_BOSS");
        cInfo.BossSpriteName = "ico_boss_200038";
        cInfo.BossResultSpriteName = "200038";
        TareqControltowerTable.Add(cInfo.MapRaidID, cInfo);
        AddMapRaidInfo(cInfo);

        return TareqControltowerTable;
    }

    /// <summary>
    /// Raid of the last Iran area, ID 90506030, boss HP 4500, the highest value set in these
    /// methods.
    /// </summary>
    Dictionary<int, ZBMapRaidInfo> TareqBridgeCitySetup(ZBMapRaidAreaInfo aInfo)
    {
        Dictionary<int, ZBMapRaidInfo> TareqBridgeTable = new Dictionary<int, ZBMapRaidInfo>();
        ZBMapRaidInfo cInfo = null;

        cInfo = new ZBMapRaidInfo();
        cInfo.MapRaidID = 90506030;
        cInfo.Missions[0] = 5;
        cInfo.HumanCount = 43;
        cInfo.IsMapRaidLock = true;
        cInfo.MapRaidName = ZBStringTable.Get(90506030.ToString() );
        cInfo.BossID = 250003;

        // Same bridge completion values as India, 110107 and 606200, not one step higher as India
        // was over Thailand.
        cInfo.MissionsCompletes[0] = 110107;   
        cInfo.MissionsCompletes[1] = 606200;  
        cInfo.MissionsCompletes[2] = 602001;  

        cInfo.Parent = aInfo;
        cInfo.BossMaxHP = 4500;
        cInfo.BossName = ZBStringTable.Get(90506030.ToString() + "_BOSS");
        // The icon uses 200045 while BossID is 250003; the two are set by separate literals.
        cInfo.BossSpriteName = "ico_boss_200045";
        cInfo.BossResultSpriteName = "200045";
        TareqBridgeTable.Add(cInfo.MapRaidID, cInfo);
        AddMapRaidInfo(cInfo);

        return TareqBridgeTable;
    }
    #endregion

    #region 0776 Russia - ship and area, city: admiralkuznetsov
    /// <summary>
    /// Builds the six Russia areas, IDs 90601 to 90606, with the Russia flag sprite, in the same
    /// order and manner as the other ships. Each area's raid table comes from the matching
    /// Admiralkuznetsov city method.
    /// </summary>
    Dictionary<int, ZBMapRaidAreaInfo> RaidRussiaAdmiralkuznetsovSetup(ZBMapRaidShipInfo sInfo)
    {
        Dictionary<int, ZBMapRaidAreaInfo> sRaidTable = new Dictionary<int, ZBMapRaidAreaInfo>();
        ZBMapRaidAreaInfo aInfo = null;

        aInfo = new ZBMapRaidAreaInfo();
        aInfo.AreaID = 90601;
        aInfo.AreaName = ZBStringTable.Get( 90601.ToString() );
        aInfo.AreaSprite = "ico_flag_33_russia";
        aInfo.IsAreaLock = true;
        aInfo.AreaNum = 1;
        aInfo.Parent = sInfo;
        // The area is passed in, as for the other ships, so that city method can link its raid
        // back to this area.
        aInfo.MapRaidTable = AdmiralkuznetsovDeckCitySetup(aInfo);
        sRaidTable.Add(aInfo.AreaID, aInfo);

        aInfo = new ZBMapRaidAreaInfo();
        aInfo.AreaID = 90602;
        aInfo.AreaName = ZBStringTable.Get( 90602.ToString() );
        aInfo.AreaSprite = "ico_flag_33_russia";
        aInfo.IsAreaLock = true;
        aInfo.AreaNum = 2;
        aInfo.Parent = sInfo;
        aInfo.MapRaidTable = AdmiralkuznetsovHangarCitySetup(aInfo);
        sRaidTable.Add(aInfo.AreaID, aInfo);

        aInfo = new ZBMapRaidAreaInfo();
        aInfo.AreaID = 90603;
        aInfo.AreaName = ZBStringTable.Get(90603.ToString());
        aInfo.AreaSprite = "ico_flag_33_russia";
        aInfo.IsAreaLock = true;
        aInfo.AreaNum = 3;
        aInfo.Parent = sInfo;
        aInfo.MapRaidTable = AdmiralkuznetsovEngineroomCitySetup(aInfo);
        sRaidTable.Add(aInfo.AreaID, aInfo);

        aInfo = new ZBMapRaidAreaInfo();
        aInfo.AreaID = 90604;
        aInfo.AreaName = ZBStringTable.Get( 90604.ToString() );
        aInfo.AreaSprite = "ico_flag_33_russia";
        aInfo.IsAreaLock = true;
        aInfo.AreaNum = 4;
        aInfo.Parent = sInfo;
        aInfo.MapRaidTable = AdmiralkuznetsovArmoryCitySetup(aInfo);
        sRaidTable.Add(aInfo.AreaID, aInfo);

        aInfo = new ZBMapRaidAreaInfo();
        aInfo.AreaID = 90605;
        aInfo.AreaName = ZBStringTable.Get(90605.ToString() );
        aInfo.AreaSprite = "ico_flag_33_russia";
        aInfo.IsAreaLock = true;
        aInfo.AreaNum = 5;
        aInfo.Parent = sInfo;
        aInfo.MapRaidTable = AdmiralkuznetsovControltowerCitySetup(aInfo);
        sRaidTable.Add(aInfo.AreaID, aInfo);

        aInfo = new ZBMapRaidAreaInfo();
        aInfo.AreaID = 90606;
        aInfo.AreaName = ZBStringTable.Get( 90606.ToString() );
        aInfo.AreaSprite = "ico_flag_33_russia";
        aInfo.IsAreaLock = true;
        aInfo.AreaNum = 6;
        aInfo.Parent = sInfo;
        aInfo.MapRaidTable = AdmiralkuznetsovBridgeCitySetup(aInfo);
        sRaidTable.Add(aInfo.AreaID, aInfo);

        // Returns the six Russia areas keyed by AreaID, each with its raid table already filled by
        // its city method.
        return sRaidTable;
    }
    #endregion

}
