/*
 * Builds hard-coded map data as part of ZBMapInfoTree. Four nation methods create ZBMapInfo city
 * records, link each to the nation passed in through Parent, and fetch each display name from
 * ZBStringTable using the map ID's decimal text. Each city lands in a new dictionary that the
 * method returns, and the same instance is also passed to AddMapInfo. SetupRaidMap builds a
 * three-level raid tree: nine ships go into the instance-wide _mapRaidShipDic, the Japan and China
 * area methods each make six areas, and each area's stage method makes one ZBMapRaidInfo and
 * passes it to AddMapRaidInfo. Each parent object exists before its child method runs, so children
 * point up through Parent while parents hold the child tables.
 */
using System.Collections.Generic;
using UnityEngine;
public partial class ZBMapInfoTree
{
    /// <summary>
    /// 프랑스 도시 초기화
    /// </summary>
    private Dictionary<int,ZBMapInfo> FranceCitySetup(ZBMapNationInfo nInfo)
    {
        // A new dictionary is made on every call, so the returned table is independent of earlier
        // calls. Its ZBMapInfo objects are the same instances handed to AddMapInfo, so a change to
        // one city object shows through both.
        Dictionary<int,ZBMapInfo> table=new Dictionary<int, ZBMapInfo>();
        // This one variable is reused by every block. Each block assigns a new ZBMapInfo before
        // writing fields; otherwise the writes would land on the object already stored under the
        // previous key.
        ZBMapInfo mInfo;
        //32041087 prance
        {
            // The index writes below (Missions, Challenges, CivilianGroupID) need those members to
            // be arrays of enough length on a new instance. Otherwise they throw
            // NullReferenceException or IndexOutOfRangeException.
            mInfo=new ZBMapInfo();
            // MapID is set first because the name lookup and the dictionary key both read it.
            // Setting it after them would look up "0" and add key 0.
            mInfo.MapID=32041087;
            // In every city here the three mission values rise from index 0 to 2, and HumanCount
            // is larger than all three, for example 180, 207, 238, then 291.
            mInfo.Missions[0]=180;//normal 1
            mInfo.Missions[1]=207;//normal 2
            mInfo.Missions[2]=238;//normal 3
            mInfo.HumanCount=291;//nomal user
            // Each city's four challenge values are consecutive numbers. Index 3 takes the lowest
            // (40871 here) and indexes 0 to 2 take the next three in order.
            mInfo.Challenges[0]=40872;//challeng s
            mInfo.Challenges[1]=40873;//challeng a
            mInfo.Challenges[2]=40874;//challeng b
            mInfo.Challenges[3]=40871;//challeng f
            // All cities built by one call share the single ZBMapNationInfo passed in, so they can
            // reach their nation through Parent.
            mInfo.Parent=nInfo;
            // The lookup key is the MapID as decimal text, "32041087" here. What comes back for a
            // key with no entry is decided by ZBStringTable.Get.
            mInfo.CityName=ZBStringTable.Get(mInfo.MapID.ToString());
            // Every France, Spain and United Kingdom city uses civilian groups 11 and 12. The
            // Iceland city uses 5 and 6.
            mInfo.CivilianGroupID[0]=11;
            mInfo.CivilianGroupID[1]=12;
            // Dictionary.Add throws ArgumentException on a repeated key, so every block in one
            // method needs a distinct MapID.
            table.Add(mInfo.MapID,mInfo);
            // Registration comes after every field is filled and the local Add has succeeded. If
            // Add throws, AddMapInfo is never called for that city.
            AddMapInfo(mInfo);
        }
        //32041088 prance
        {
            mInfo=new ZBMapInfo();
            mInfo.MapID=32041088;
            mInfo.Missions[0]=159;//normal 1
            mInfo.Missions[1]=183;//normal 2
            mInfo.Missions[2]=210;//normal 3
            mInfo.HumanCount=257;//nomal user
            mInfo.Challenges[0]=40882;//challeng s
            mInfo.Challenges[1]=40883;//challeng a
            mInfo.Challenges[2]=40884;//challeng b
            mInfo.Challenges[3]=40881;//challeng f
            mInfo.Parent=nInfo;
            mInfo.CityName=ZBStringTable.Get(mInfo.MapID.ToString());
            mInfo.CivilianGroupID[0]=11;
            mInfo.CivilianGroupID[1]=12;
            table.Add(mInfo.MapID,mInfo);
            AddMapInfo(mInfo);
        }
        //32041090 prance
        {
            // This block inserts 32041090 before 32041089, so block order, not numeric order,
            // decides insertion. Readers of the table should look cities up by key.
            mInfo=new ZBMapInfo();
            mInfo.MapID=32041090;
            mInfo.Missions[0]=191;//normal 1
            mInfo.Missions[1]=220;//normal 2
            mInfo.Missions[2]=252;//normal 3
            mInfo.HumanCount=298;//nomal user
            mInfo.Challenges[0]=40902;//challeng s
            mInfo.Challenges[1]=40903;//challeng a
            mInfo.Challenges[2]=40904;//challeng b
            mInfo.Challenges[3]=40901;//challeng f
            // Only this city and 32043095 set RaidOpenID. Its leading 908 matches the
            // LobbyEffectID on the next line and the ShipID that SetupRaidMap gives the ship built
            // by RaidFranceCharlesdegaulleSetup.
            mInfo.RaidOpenID=90801043;
            mInfo.LobbyEffectID=908;
            mInfo.Parent=nInfo;
            mInfo.CityName=ZBStringTable.Get(mInfo.MapID.ToString());
            mInfo.CivilianGroupID[0]=11;
            mInfo.CivilianGroupID[1]=12;
            table.Add(mInfo.MapID,mInfo);
            AddMapInfo(mInfo);
        }
        //32041089 prance
        {
            mInfo=new ZBMapInfo();
            mInfo.MapID=32041089;
            mInfo.Missions[0]=196;//normal 1
            mInfo.Missions[1]=225;//normal 2
            mInfo.Missions[2]=259;//normal 3
            mInfo.HumanCount=307;//nomal user
            mInfo.Challenges[0]=40892;//challeng s
            mInfo.Challenges[1]=40893;//challeng a
            mInfo.Challenges[2]=40894;//challeng b
            mInfo.Challenges[3]=40891;//challeng f
            mInfo.Parent=nInfo;
            mInfo.CityName=ZBStringTable.Get(mInfo.MapID.ToString());
            mInfo.CivilianGroupID[0]=11;
            mInfo.CivilianGroupID[1]=12;
            // The last block of France, Spain and the United Kingdom each sets LobbyEffectID to
            // the first five digits of its MapID: 32041, 32042 and 32043.
            mInfo.LobbyEffectID=32041;
            table.Add(mInfo.MapID,mInfo);
            AddMapInfo(mInfo);
        }
        return table;
    }
    /// <summary>
    /// 스페인 도시 초기화
    /// </summary>
    private Dictionary<int,ZBMapInfo> SpainCitySetup(ZBMapNationInfo nInfo)
    {
        // Spain follows the France pattern with three cities. They are inserted as 32042091,
        // 32042093, then 32042092, so insertion order again differs from numeric order.
        Dictionary<int,ZBMapInfo> table=new Dictionary<int, ZBMapInfo>();
        ZBMapInfo mInfo;
        //32042091 spain
        {
            mInfo=new ZBMapInfo();
            mInfo.MapID=32042091;
            mInfo.Missions[0]=171;//normal 1
            mInfo.Missions[1]=196;//normal 2
            mInfo.Missions[2]=226;//normal 3
            mInfo.HumanCount=264;//nomal user
            mInfo.Challenges[0]=40912;//challeng s
            mInfo.Challenges[1]=40913;//challeng a
            mInfo.Challenges[2]=40914;//challeng b
            mInfo.Challenges[3]=40911;//challeng f
            mInfo.Parent=nInfo;
            mInfo.CityName=ZBStringTable.Get(mInfo.MapID.ToString());
            mInfo.CivilianGroupID[0]=11;
            mInfo.CivilianGroupID[1]=12;
            table.Add(mInfo.MapID,mInfo);
            AddMapInfo(mInfo);
        }
        //32042093 spain
        {
            mInfo=new ZBMapInfo();
            mInfo.MapID=32042093;
            mInfo.Missions[0]=176;//normal 1
            mInfo.Missions[1]=202;//normal 2
            mInfo.Missions[2]=232;//normal 3
            mInfo.HumanCount=271;//nomal user
            mInfo.Challenges[0]=40932;//challeng s
            mInfo.Challenges[1]=40933;//challeng a
            mInfo.Challenges[2]=40934;//challeng b
            mInfo.Challenges[3]=40931;//challeng f
            mInfo.Parent=nInfo;
            mInfo.CityName=ZBStringTable.Get(mInfo.MapID.ToString());
            mInfo.CivilianGroupID[0]=11;
            mInfo.CivilianGroupID[1]=12;
            table.Add(mInfo.MapID,mInfo);
            AddMapInfo(mInfo);
        }
        //32042092 spain
        {
            mInfo=new ZBMapInfo();
            mInfo.MapID=32042092;
            mInfo.Missions[0]=206;//normal 1
            mInfo.Missions[1]=237;//normal 2
            mInfo.Missions[2]=272;//normal 3
            // This city has the highest mission values and human count of the three Spain cities,
            // 318 against 264 and 271.
            mInfo.HumanCount=318;//nomal user
            mInfo.Challenges[0]=40922;//challeng s
            mInfo.Challenges[1]=40923;//challeng a
            mInfo.Challenges[2]=40924;//challeng b
            mInfo.Challenges[3]=40921;//challeng f
            mInfo.Parent=nInfo;
            mInfo.CityName=ZBStringTable.Get(mInfo.MapID.ToString());
            mInfo.CivilianGroupID[0]=11;
            mInfo.CivilianGroupID[1]=12;
            // Same five-digit rule as France: 32042 is the leading part of 32042092.
            mInfo.LobbyEffectID=32042;
            table.Add(mInfo.MapID,mInfo);
            AddMapInfo(mInfo);
        }
        return table;
    }
    /// <summary>
    /// 영국 도시 초기화
    /// </summary>
    private Dictionary<int,ZBMapInfo> UnitedkingdomCitySetup(ZBMapNationInfo nInfo)
    {
        // Four United Kingdom cities are built here. Only 32043095 carries a RaidOpenID.
        Dictionary<int,ZBMapInfo> table=new Dictionary<int, ZBMapInfo>();
        ZBMapInfo mInfo;
        //32043094 unitedkingdom
        {
            mInfo=new ZBMapInfo();
            mInfo.MapID=32043094;
            mInfo.Missions[0]=230;//normal 1
            mInfo.Missions[1]=264;//normal 2
            mInfo.Missions[2]=304;//normal 3
            mInfo.HumanCount=329;//nomal user
            mInfo.Challenges[0]=40942;//challeng s
            mInfo.Challenges[1]=40943;//challeng a
            mInfo.Challenges[2]=40944;//challeng b
            mInfo.Challenges[3]=40941;//challeng f
            mInfo.Parent=nInfo;
            mInfo.CityName=ZBStringTable.Get(mInfo.MapID.ToString());
            mInfo.CivilianGroupID[0]=11;
            mInfo.CivilianGroupID[1]=12;
            table.Add(mInfo.MapID,mInfo);
            AddMapInfo(mInfo);
        }
        //32043095 unitedkingdom
        {
            mInfo=new ZBMapInfo();
            mInfo.MapID=32043095;
            mInfo.Missions[0]=186;//normal 1
            mInfo.Missions[1]=214;//normal 2
            mInfo.Missions[2]=246;//normal 3
            mInfo.HumanCount=282;//nomal user
            mInfo.Challenges[0]=40952;//challeng s
            mInfo.Challenges[1]=40953;//challeng a
            mInfo.Challenges[2]=40954;//challeng b
            mInfo.Challenges[3]=40951;//challeng f
            // RaidOpenID 90901049 and LobbyEffectID 909 pair with ShipID 909 in SetupRaidMap, the
            // same way France city 32041090 pairs with 908.
            mInfo.RaidOpenID=90901049;
            mInfo.LobbyEffectID=909;
            mInfo.Parent=nInfo;
            mInfo.CityName=ZBStringTable.Get(mInfo.MapID.ToString());
            mInfo.CivilianGroupID[0]=11;
            mInfo.CivilianGroupID[1]=12;
            table.Add(mInfo.MapID,mInfo);
            AddMapInfo(mInfo);
        }
        //32043096 unitedkingdom
        {
            mInfo=new ZBMapInfo();
            mInfo.MapID=32043096;
            mInfo.Missions[0]=222;//normal 1
            mInfo.Missions[1]=255;//normal 2
            mInfo.Missions[2]=293;//normal 3
            mInfo.HumanCount=337;//nomal user
            mInfo.Challenges[0]=40962;//challeng s
            mInfo.Challenges[1]=40963;//challeng a
            mInfo.Challenges[2]=40964;//challeng b
            mInfo.Challenges[3]=40961;//challeng f
            mInfo.Parent=nInfo;
            mInfo.CityName=ZBStringTable.Get(mInfo.MapID.ToString());
            mInfo.CivilianGroupID[0]=11;
            mInfo.CivilianGroupID[1]=12;
            table.Add(mInfo.MapID,mInfo);
            AddMapInfo(mInfo);
        }
        //32043097 unitedkingdom
        {
            mInfo=new ZBMapInfo();
            mInfo.MapID=32043097;
            mInfo.Missions[0]=197;//normal 1
            mInfo.Missions[1]=226;//normal 2
            mInfo.Missions[2]=260;//normal 3
            mInfo.HumanCount=295;//nomal user
            mInfo.Challenges[0]=40972;//challeng s
            mInfo.Challenges[1]=40973;//challeng a
            mInfo.Challenges[2]=40974;//challeng b
            mInfo.Challenges[3]=40971;//challeng f
            mInfo.Parent=nInfo;
            mInfo.CityName=ZBStringTable.Get(mInfo.MapID.ToString());
            mInfo.CivilianGroupID[0]=11;
            mInfo.CivilianGroupID[1]=12;
            // Follows the five-digit rule: 32043 from 32043097.
            mInfo.LobbyEffectID=32043;
            table.Add(mInfo.MapID,mInfo);
            AddMapInfo(mInfo);
        }
        return table;
    }
    /// <summary>
    /// 아이슬란드 도시 초기화
    /// </summary>
    private Dictionary<int,ZBMapInfo> IcelandCitySetup(ZBMapNationInfo nInfo)
    {
        // Iceland's table holds a single city, so the returned dictionary has one entry.
        Dictionary<int,ZBMapInfo> table=new Dictionary<int, ZBMapInfo>();
        ZBMapInfo mInfo;
        //32044098 iceland
        {
            mInfo=new ZBMapInfo();
            mInfo.MapID=32044098;
            mInfo.Missions[0]=214;//normal 1
            mInfo.Missions[1]=247;//normal 2
            mInfo.Missions[2]=284;//normal 3
            mInfo.HumanCount=307;//nomal user
            mInfo.Challenges[0]=40982;//challeng s
            mInfo.Challenges[1]=40983;//challeng a
            mInfo.Challenges[2]=40984;//challeng b
            mInfo.Challenges[3]=40981;//challeng f
            mInfo.Parent=nInfo;
            mInfo.CityName=ZBStringTable.Get(mInfo.MapID.ToString());
            // This is the only city here using civilian groups 5 and 6.
            mInfo.CivilianGroupID[0]=5;
            mInfo.CivilianGroupID[1]=6;
            // Unlike the other nations, this LobbyEffectID is a full eight-digit value rather than
            // the MapID's first five digits.
            mInfo.LobbyEffectID=32099099;
            table.Add(mInfo.MapID,mInfo);
            AddMapInfo(mInfo);
        }
        return table;
    }

    /// <summary>
    /// Registers nine raid ships, IDs 901 through 909, all locked and named by their ID text.
    /// Because it calls Add on the instance-wide _mapRaidShipDic, a second call throws
    /// ArgumentException at ship 901.
    /// </summary>
    private void SetupRaidMap()
    {
        //1번 함선
        ZBMapRaidShipInfo shipInfo = null;

        //90101
        shipInfo=new ZBMapRaidShipInfo();
        // The comment above each ship names its first area ID, which is ShipID × 100 + 1, for
        // example 901 × 100 + 1 = 90101.
        shipInfo.ShipID = 901;
        // Ship names come from the ShipID text, "901" here.
        shipInfo.ShipName = ZBStringTable.Get(shipInfo.ShipID.ToString());
        // Every ship starts locked, and nothing here sets IsShipLock back to false.
        shipInfo.IsShipLock = true;
        // The ship is passed in before AreaTable exists because the area method stores it as each
        // area's Parent. The Add on the next line runs only after all areas and stages of this
        // ship are built and registered.
        shipInfo.AreaTable=RaidJapanHyugaSetup(shipInfo);     
        _mapRaidShipDic.Add(shipInfo.ShipID,shipInfo);
	    
	    //90201
	    shipInfo=new ZBMapRaidShipInfo();
        shipInfo.ShipID = 902;
        shipInfo.ShipName = ZBStringTable.Get(shipInfo.ShipID.ToString());
        shipInfo.IsShipLock = true;
        // Ship 902 repeats the same order: ID, name, lock, areas, then Add.
        shipInfo.AreaTable=RaidChinaLiaoningSetup(shipInfo);     
        _mapRaidShipDic.Add(shipInfo.ShipID,shipInfo);
	    
	    //90301
        shipInfo=new ZBMapRaidShipInfo();
        shipInfo.ShipID = 903;
        shipInfo.ShipName = ZBStringTable.Get(shipInfo.ShipID.ToString());
        shipInfo.IsShipLock = true;
        // Ships 903 to 907 follow the identical sequence, each with its own area method.
        shipInfo.AreaTable=RaidThailandChakrinaruebetSetup(shipInfo);     
        _mapRaidShipDic.Add(shipInfo.ShipID,shipInfo);

        //90401
	    shipInfo=new ZBMapRaidShipInfo();
        shipInfo.ShipID = 904;
        shipInfo.ShipName = ZBStringTable.Get(shipInfo.ShipID.ToString());
        shipInfo.IsShipLock = true;
        shipInfo.AreaTable=RaidIndiaViraatSetup(shipInfo);     
        _mapRaidShipDic.Add(shipInfo.ShipID,shipInfo);

        //90501
	    shipInfo=new ZBMapRaidShipInfo();
        shipInfo.ShipID = 905;
        shipInfo.ShipName = ZBStringTable.Get(shipInfo.ShipID.ToString());
        shipInfo.IsShipLock = true;
        shipInfo.AreaTable=RaidIranTareqSetup(shipInfo);     
        _mapRaidShipDic.Add(shipInfo.ShipID,shipInfo);

        //90601
    
        shipInfo=new ZBMapRaidShipInfo();
        shipInfo.ShipID = 906;
        shipInfo.ShipName = ZBStringTable.Get(shipInfo.ShipID.ToString());
        shipInfo.IsShipLock = true;
        shipInfo.AreaTable=RaidRussiaAdmiralkuznetsovSetup(shipInfo);     
        _mapRaidShipDic.Add(shipInfo.ShipID,shipInfo);

        //90701
        shipInfo=new ZBMapRaidShipInfo();
        shipInfo.ShipID = 907;
        shipInfo.ShipName = ZBStringTable.Get(shipInfo.ShipID.ToString());
        shipInfo.IsShipLock = true;
        shipInfo.AreaTable=RaidItalyContedicavourSetup(shipInfo);     
        _mapRaidShipDic.Add(shipInfo.ShipID,shipInfo);

        //90801
        shipInfo=new ZBMapRaidShipInfo();
        shipInfo.ShipID = 908;
        shipInfo.ShipName = ZBStringTable.Get(shipInfo.ShipID.ToString());
        shipInfo.IsShipLock = true;
        // ShipID 908 equals the LobbyEffectID of France city 32041090 and the leading digits of
        // its RaidOpenID 90801043.
        shipInfo.AreaTable=RaidFranceCharlesdegaulleSetup(shipInfo);     
        _mapRaidShipDic.Add(shipInfo.ShipID,shipInfo);

        //90901
        shipInfo=new ZBMapRaidShipInfo();
        shipInfo.ShipID = 909;
        shipInfo.ShipName = ZBStringTable.Get(shipInfo.ShipID.ToString());
        shipInfo.IsShipLock = true;
        // ShipID 909 likewise matches United Kingdom city 32043095's LobbyEffectID and the leading
        // digits of RaidOpenID 90901049.
        shipInfo.AreaTable=RaidUnitedkingdomQueenelizabethSetup(shipInfo);     
        _mapRaidShipDic.Add(shipInfo.ShipID,shipInfo);
    }

    /// <summary>
    /// Builds the six areas of ship 901. Each AreaID is ShipID × 100 + AreaNum, for example 901 ×
    /// 100 + 3 = 90103, and each area's stage table comes from its own method.
    /// </summary>
    private Dictionary<int,ZBMapRaidAreaInfo> RaidJapanHyugaSetup(ZBMapRaidShipInfo sInfo)
    {
        Dictionary<int, ZBMapRaidAreaInfo> table = new Dictionary<int, ZBMapRaidAreaInfo>();
        // The initial null is never read. Every block assigns a new area before using the
        // variable.
        ZBMapRaidAreaInfo raidInfo = null;
 
        //90101
        raidInfo = new ZBMapRaidAreaInfo();
        raidInfo.AreaID = 90101;                
        // Area names are looked up by AreaID text such as "90101".
        raidInfo.AreaName = ZBStringTable.Get(raidInfo.AreaID.ToString());
        // All six Japan areas share this flag sprite name. The China areas use
        // "ico_flag_04_china".
        raidInfo.AreaSprite="ico_flag_02_japan";
        // Every area of both ships starts locked.
        raidInfo.IsAreaLock = true;
        // AreaNum runs 1 to 6 in block order and always equals the last digit of AreaID.
        raidInfo.AreaNum = 1;
        raidInfo.Parent = sInfo;
        // The area is passed to the stage method so the stage can store it as Parent. The area is
        // added to the table only after its stage table is set.
        raidInfo.MapRaidTable = HyugaDeckCitySetup(raidInfo);
        // Keyed by AreaID, so a repeated ID in another block would make Add throw.
        table.Add(raidInfo.AreaID, raidInfo);
	    
	    //90102
        raidInfo = new ZBMapRaidAreaInfo();
        raidInfo.AreaID = 90102;                
        raidInfo.AreaName = ZBStringTable.Get(raidInfo.AreaID.ToString());
        raidInfo.AreaSprite="ico_flag_02_japan";
        raidInfo.IsAreaLock = true;
        raidInfo.AreaNum = 2;
        raidInfo.Parent = sInfo;
        raidInfo.MapRaidTable = HyugaHangarCitySetup(raidInfo);
        table.Add(raidInfo.AreaID, raidInfo);
	    
	    //90103
        raidInfo = new ZBMapRaidAreaInfo();
        raidInfo.AreaID = 90103;                
        raidInfo.AreaName = ZBStringTable.Get(raidInfo.AreaID.ToString());
        raidInfo.AreaSprite="ico_flag_02_japan";
        raidInfo.IsAreaLock = true;
        raidInfo.AreaNum = 3;
        raidInfo.Parent = sInfo;
        // Area 3's stage method repeats the deck pattern with its own ID, human count and boss HP.
        raidInfo.MapRaidTable = HyugaEngineroomCitySetup(raidInfo);
        table.Add(raidInfo.AreaID, raidInfo);

        //90104
        raidInfo = new ZBMapRaidAreaInfo();
        raidInfo.AreaID = 90104;                
        raidInfo.AreaName = ZBStringTable.Get(raidInfo.AreaID.ToString());
        raidInfo.AreaSprite="ico_flag_02_japan";
        raidInfo.IsAreaLock = true;
        raidInfo.AreaNum = 4;
        raidInfo.Parent = sInfo;
        raidInfo.MapRaidTable = HyugaArmoryCitySetup(raidInfo);
        table.Add(raidInfo.AreaID, raidInfo);

        //90105
        raidInfo = new ZBMapRaidAreaInfo();
        raidInfo.AreaID = 90105;                
        raidInfo.AreaName = ZBStringTable.Get(raidInfo.AreaID.ToString());
        raidInfo.AreaSprite="ico_flag_02_japan";
        raidInfo.IsAreaLock = true;
        raidInfo.AreaNum = 5;
        raidInfo.Parent = sInfo;
        raidInfo.MapRaidTable = HyugaControltowerCitySetup(raidInfo);
        table.Add(raidInfo.AreaID, raidInfo);

        //90106
        raidInfo = new ZBMapRaidAreaInfo();
        raidInfo.AreaID = 90106;                
        raidInfo.AreaName = ZBStringTable.Get(raidInfo.AreaID.ToString());
        raidInfo.AreaSprite="ico_flag_02_japan";
        raidInfo.IsAreaLock = true;
        raidInfo.AreaNum = 6;
        raidInfo.Parent = sInfo;
        // Area 6 (the bridge) is the one area whose stage uses a different boss, mission-complete
        // set and sprites.
        raidInfo.MapRaidTable = HyugaBridgeCitySetup(raidInfo);
        table.Add(raidInfo.AreaID, raidInfo);
        return table;
    }
    
    /// <summary>
    /// Builds the one-stage table for area 90101. The stage ID is the area ID followed by a
    /// three-digit sequence: 90101 and 001 give 90101001. Across the Japan and China ships the
    /// sequence runs 001 to 012.
    /// </summary>
    private Dictionary<int,ZBMapRaidInfo> HyugaDeckCitySetup(ZBMapRaidAreaInfo aInfo)
    {
        Dictionary<int, ZBMapRaidInfo> table = new Dictionary<int, ZBMapRaidInfo>();

        ZBMapRaidInfo mInfo = null;

        //90101001
        {
            // A new stage object is created before the index writes into Missions and
            // MissionsCompletes, which need those arrays present on the new instance.
            mInfo = new ZBMapRaidInfo();
            mInfo.MapRaidID = 90101001;
            // Both deck stages use 210001 in mission index 0. Every other stage shown here uses 5.
            mInfo.Missions[0] = 210001;
            // Human counts by area position are the same for Japan and China: 28, 37, 40, 38, 41
            // and 43 for areas 1 to 6.
            mInfo.HumanCount = 28;
            mInfo.IsMapRaidLock = true;
            mInfo.MapRaidName = ZBStringTable.Get(mInfo.MapRaidID.ToString());
            // Boss 200038 comes with completes 110104 and 606100. The bridge stages switch to boss
            // 250003 with 110106 and 606200, while index 2 is 602001 in every stage.
            mInfo.BossID = 200038;
            mInfo.MissionsCompletes[0] = 110104;
            mInfo.MissionsCompletes[1] = 606100;
            mInfo.MissionsCompletes[2] = 602001;
            mInfo.Parent = aInfo;
            // Boss HP rises with area position. Japan goes 1500, 2100, 2200, 2300, 2400, 2500, and
            // China goes from 2500 to 3000 in steps of 100.
            mInfo.BossMaxHP=1500;
            // The boss name key appends "_BOSS" to the stage ID text, giving "90101001_BOSS" here.
            mInfo.BossName=ZBStringTable.Get(mInfo.MapRaidID.ToString()+"_BOSS");
            // Both sprite names write the BossID as literal text, so changing BossID means
            // changing these two strings to match, for example "ico_boss_250003" and "250003".
            mInfo.BossSpriteName="ico_boss_200038";
            mInfo.BossResultSpriteName="200038";
            // The stage is stored under MapRaidID and then registered through AddMapRaidInfo,
            // mirroring how cities go to AddMapInfo.
            table.Add(mInfo.MapRaidID, mInfo);
            AddMapRaidInfo(mInfo);
        }
        return table;
    }

    /// <summary>
    /// Area 2's single stage, 90102002, follows the deck layout but uses mission value 5 and human
    /// count 37.
    /// </summary>
    private Dictionary<int,ZBMapRaidInfo> HyugaHangarCitySetup(ZBMapRaidAreaInfo aInfo)
    {
        Dictionary<int, ZBMapRaidInfo> table = new Dictionary<int, ZBMapRaidInfo>();

        ZBMapRaidInfo mInfo = null;

        //90102002
        {
            
            mInfo = new ZBMapRaidInfo();            
            mInfo.MapRaidID = 90102002;
            mInfo.Missions[0] = 5;
            mInfo.HumanCount = 37;            
            mInfo.IsMapRaidLock = true;
            mInfo.MapRaidName = ZBStringTable.Get(mInfo.MapRaidID.ToString());
            mInfo.BossID = 200038;
            mInfo.MissionsCompletes[0] = 110104;
            mInfo.MissionsCompletes[1] = 606100;
            mInfo.MissionsCompletes[2] = 602001;
            mInfo.Parent = aInfo;
            // The boss HP step from area 1 to 2 is 600, while later Japan areas step by 100.
            mInfo.BossMaxHP=2100;
            mInfo.BossName=ZBStringTable.Get(mInfo.MapRaidID.ToString()+"_BOSS");
            mInfo.BossSpriteName="ico_boss_200038";
            mInfo.BossResultSpriteName="200038";
            table.Add(mInfo.MapRaidID, mInfo);
            AddMapRaidInfo(mInfo);
        }
        return table;
    }


    /// <summary>
    /// Area 3's stage, 90103003, has human count 40 and boss HP 2200.
    /// </summary>
    private Dictionary<int,ZBMapRaidInfo> HyugaEngineroomCitySetup(ZBMapRaidAreaInfo aInfo)
    {
        Dictionary<int, ZBMapRaidInfo> table = new Dictionary<int, ZBMapRaidInfo>();

        ZBMapRaidInfo mInfo = null;

        //90103003
        {
            
            mInfo = new ZBMapRaidInfo();
            mInfo.MapRaidID = 90103003;
            mInfo.Missions[0] = 5;
            mInfo.HumanCount = 40;
            mInfo.IsMapRaidLock = true;
            mInfo.MapRaidName = ZBStringTable.Get(mInfo.MapRaidID.ToString());
            mInfo.BossID = 200038;
            mInfo.MissionsCompletes[0] = 110104;
            mInfo.MissionsCompletes[1] = 606100;
            mInfo.MissionsCompletes[2] = 602001;
            mInfo.Parent = aInfo;
            mInfo.BossMaxHP=2200;
            mInfo.BossName=ZBStringTable.Get(mInfo.MapRaidID.ToString()+"_BOSS");
            mInfo.BossSpriteName="ico_boss_200038";
            mInfo.BossResultSpriteName="200038";
            table.Add(mInfo.MapRaidID, mInfo);
            AddMapRaidInfo(mInfo);
        }
        return table;
    }

    /// <summary>
    /// Area 4's stage, 90104004, has human count 38, lower than area 3, and boss HP 2300.
    /// </summary>
    private Dictionary<int,ZBMapRaidInfo> HyugaArmoryCitySetup(ZBMapRaidAreaInfo aInfo)
    {
        Dictionary<int, ZBMapRaidInfo> table = new Dictionary<int, ZBMapRaidInfo>();

        ZBMapRaidInfo mInfo = null;

        //90104004
        {
            
            mInfo = new ZBMapRaidInfo();
            mInfo.MapRaidID = 90104004;
            mInfo.Missions[0] = 5;
            mInfo.HumanCount = 38;
            mInfo.IsMapRaidLock = true;
            mInfo.MapRaidName = ZBStringTable.Get(mInfo.MapRaidID.ToString());
            mInfo.BossID = 200038;
            mInfo.MissionsCompletes[0] = 110104;
            mInfo.MissionsCompletes[1] = 606100;
            mInfo.MissionsCompletes[2] = 602001;
            mInfo.Parent = aInfo;
            mInfo.BossMaxHP=2300;
            mInfo.BossName=ZBStringTable.Get(mInfo.MapRaidID.ToString()+"_BOSS");
            mInfo.BossSpriteName="ico_boss_200038";
            mInfo.BossResultSpriteName="200038";
            table.Add(mInfo.MapRaidID, mInfo);
            AddMapRaidInfo(mInfo);
        }
        return table;
    }

    /// <summary>
    /// Area 5's stage, 90105005, has human count 41 and boss HP 2400.
    /// </summary>
    private Dictionary<int,ZBMapRaidInfo> HyugaControltowerCitySetup(ZBMapRaidAreaInfo aInfo)
    {
        Dictionary<int, ZBMapRaidInfo> table = new Dictionary<int, ZBMapRaidInfo>();

        ZBMapRaidInfo mInfo = null;

        //90105005
        {
            
            mInfo = new ZBMapRaidInfo();
            mInfo.MapRaidID = 90105005;
            mInfo.Missions[0] = 5;
            mInfo.HumanCount = 41;
            mInfo.IsMapRaidLock = true;
            mInfo.MapRaidName = ZBStringTable.Get(mInfo.MapRaidID.ToString());
            mInfo.BossID = 200038;
            mInfo.MissionsCompletes[0] = 110104;
            mInfo.MissionsCompletes[1] = 606100;
            mInfo.MissionsCompletes[2] = 602001;
            mInfo.Parent = aInfo;
            mInfo.BossMaxHP=2400;
            mInfo.BossName=ZBStringTable.Get(mInfo.MapRaidID.ToString()+"_BOSS");
            mInfo.BossSpriteName="ico_boss_200038";
            mInfo.BossResultSpriteName="200038";
            table.Add(mInfo.MapRaidID, mInfo);
            AddMapRaidInfo(mInfo);
        }
        return table;
    }

    /// <summary>
    /// The bridge stage, 90106006, closes ship 901 with boss 250003 and the highest Japan human
    /// count, 43.
    /// </summary>
    private Dictionary<int,ZBMapRaidInfo> HyugaBridgeCitySetup(ZBMapRaidAreaInfo aInfo)
    {
        Dictionary<int, ZBMapRaidInfo> table = new Dictionary<int, ZBMapRaidInfo>();

        ZBMapRaidInfo mInfo = null;

        //90106006
        {
            
            mInfo = new ZBMapRaidInfo();
            mInfo.MapRaidID = 90106006;
            mInfo.Missions[0] = 5;
            mInfo.HumanCount = 43;
            mInfo.IsMapRaidLock = true;
            mInfo.MapRaidName = ZBStringTable.Get(mInfo.MapRaidID.ToString());
            // The boss changes here, so the completes on the next lines and both sprite strings
            // below change with it.
            mInfo.BossID = 250003;
            mInfo.MissionsCompletes[0] = 110106;
            mInfo.MissionsCompletes[1] = 606200;
            mInfo.MissionsCompletes[2] = 602001;
            mInfo.Parent = aInfo;
            // 2500 is the Japan maximum and also the starting HP of China's first stage.
            mInfo.BossMaxHP=2500;
            mInfo.BossName=ZBStringTable.Get(mInfo.MapRaidID.ToString()+"_BOSS");
            mInfo.BossSpriteName="ico_boss_250003";
            mInfo.BossResultSpriteName="250003";
            table.Add(mInfo.MapRaidID, mInfo);
            AddMapRaidInfo(mInfo);
        }
        return table;
    }


    /// <summary>
    /// Builds ship 902's six areas the same way as ship 901: 902 × 100 + AreaNum gives 90201 to
    /// 90206, each linked to sInfo and filled by its own stage method.
    /// </summary>
    private Dictionary<int,ZBMapRaidAreaInfo> RaidChinaLiaoningSetup(ZBMapRaidShipInfo sInfo)
    {
        Dictionary<int, ZBMapRaidAreaInfo> table = new Dictionary<int, ZBMapRaidAreaInfo>();
        ZBMapRaidAreaInfo raidInfo = null;

        //90201
        raidInfo = new ZBMapRaidAreaInfo();
        raidInfo.AreaID = 90201;                
        raidInfo.AreaName = ZBStringTable.Get(raidInfo.AreaID.ToString());
        // The China flag sprite replaces the Japan one; the other area fields follow the same
        // rules.
        raidInfo.AreaSprite="ico_flag_04_china";
        raidInfo.IsAreaLock = true;
        raidInfo.AreaNum = 1;
        raidInfo.Parent = sInfo;
        // The LIAONING stage methods continue the stage sequence at 007, so 90201 and 007 give
        // 90201007.
        raidInfo.MapRaidTable = LIAONINGDeckCitySetup(raidInfo);
        table.Add(raidInfo.AreaID, raidInfo);

        //90202
        raidInfo = new ZBMapRaidAreaInfo();
        raidInfo.AreaID = 90202;                
        raidInfo.AreaName = ZBStringTable.Get(raidInfo.AreaID.ToString());
        raidInfo.AreaSprite="ico_flag_04_china";
        raidInfo.IsAreaLock = true;
        raidInfo.AreaNum = 2;
        raidInfo.Parent = sInfo;
        raidInfo.MapRaidTable = LIAONINGHangarCitySetup(raidInfo);
        table.Add(raidInfo.AreaID, raidInfo);

        //90203
        raidInfo = new ZBMapRaidAreaInfo();
        raidInfo.AreaID = 90203;                
        raidInfo.AreaName = ZBStringTable.Get(raidInfo.AreaID.ToString());
        raidInfo.AreaSprite="ico_flag_04_china";
        raidInfo.IsAreaLock = true;
        raidInfo.AreaNum = 3;
        raidInfo.Parent = sInfo;
        raidInfo.MapRaidTable = LIAONINGEngineroomCitySetup(raidInfo);
        table.Add(raidInfo.AreaID, raidInfo);

        //90204
        raidInfo = new ZBMapRaidAreaInfo();
        raidInfo.AreaID = 90204;                
        raidInfo.AreaName = ZBStringTable.Get(raidInfo.AreaID.ToString());
        raidInfo.AreaSprite="ico_flag_04_china";
        raidInfo.IsAreaLock = true;
        raidInfo.AreaNum = 4;
        raidInfo.Parent = sInfo;
        raidInfo.MapRaidTable = LIAONINGArmoryCitySetup(raidInfo);
        table.Add(raidInfo.AreaID, raidInfo);

        //90205
        raidInfo = new ZBMapRaidAreaInfo();
        raidInfo.AreaID = 90205;                
        raidInfo.AreaName = ZBStringTable.Get(raidInfo.AreaID.ToString());
        raidInfo.AreaSprite="ico_flag_04_china";
        raidInfo.IsAreaLock = true;
        raidInfo.AreaNum = 5;
        raidInfo.Parent = sInfo;
        raidInfo.MapRaidTable = LIAONINGControltowerCitySetup(raidInfo);
        table.Add(raidInfo.AreaID, raidInfo);

        //90206
        raidInfo = new ZBMapRaidAreaInfo();
        raidInfo.AreaID = 90206;                
        raidInfo.AreaName = ZBStringTable.Get(raidInfo.AreaID.ToString());
        raidInfo.AreaSprite="ico_flag_04_china";
        raidInfo.IsAreaLock = true;
        raidInfo.AreaNum = 6;
        raidInfo.Parent = sInfo;
        raidInfo.MapRaidTable = LIAONINGBridgeCitySetup(raidInfo);
        table.Add(raidInfo.AreaID, raidInfo);
        return table;
    }
    
    /// <summary>
    /// The China deck stage copies Japan's deck stage except for its ID and boss HP (2500 instead
    /// of 1500).
    /// </summary>
    private Dictionary<int,ZBMapRaidInfo> LIAONINGDeckCitySetup(ZBMapRaidAreaInfo aInfo)
    {
        Dictionary<int, ZBMapRaidInfo> table = new Dictionary<int, ZBMapRaidInfo>();

        ZBMapRaidInfo mInfo = null;

        //90201007
        {
            mInfo = new ZBMapRaidInfo();
            mInfo.MapRaidID = 90201007;
            mInfo.Missions[0] = 210001;
            mInfo.HumanCount = 28;
            mInfo.IsMapRaidLock = true;
            mInfo.MapRaidName = ZBStringTable.Get(mInfo.MapRaidID.ToString());
            mInfo.BossID = 200038;
            mInfo.MissionsCompletes[0] = 110104;
            mInfo.MissionsCompletes[1] = 606100;
            mInfo.MissionsCompletes[2] = 602001;
            mInfo.Parent = aInfo;
            // China boss HP starts where Japan ended and rises 100 per area up to 3000.
            mInfo.BossMaxHP=2500;
            mInfo.BossName=ZBStringTable.Get(mInfo.MapRaidID.ToString()+"_BOSS");
            mInfo.BossSpriteName="ico_boss_200038";
            mInfo.BossResultSpriteName="200038";
            table.Add(mInfo.MapRaidID, mInfo);
            AddMapRaidInfo(mInfo);
        }
        return table;
    }

    /// <summary>
    /// Hangar stage 90202008 uses human count 37 and boss HP 2600, matching Japan's hangar except
    /// for the HP.
    /// </summary>
    private Dictionary<int,ZBMapRaidInfo> LIAONINGHangarCitySetup(ZBMapRaidAreaInfo aInfo)
    {
        Dictionary<int, ZBMapRaidInfo> table = new Dictionary<int, ZBMapRaidInfo>();

        ZBMapRaidInfo mInfo = null;

        //90202008
        {
            
            mInfo = new ZBMapRaidInfo();            
            mInfo.MapRaidID = 90202008;
            mInfo.Missions[0] = 5;
            mInfo.HumanCount = 37;            
            mInfo.IsMapRaidLock = true;
            mInfo.MapRaidName = ZBStringTable.Get(mInfo.MapRaidID.ToString());
            mInfo.BossID = 200038;
            mInfo.MissionsCompletes[0] = 110104;
            mInfo.MissionsCompletes[1] = 606100;
            mInfo.MissionsCompletes[2] = 602001;
            mInfo.Parent = aInfo;
            mInfo.BossMaxHP=2600;
            mInfo.BossName=ZBStringTable.Get(mInfo.MapRaidID.ToString()+"_BOSS");
            mInfo.BossSpriteName="ico_boss_200038";
            mInfo.BossResultSpriteName="200038";
            table.Add(mInfo.MapRaidID, mInfo);
            AddMapRaidInfo(mInfo);
        }
        return table;
    }


    /// <summary>
    /// Engine-room stage 90203009 uses human count 40 and boss HP 2700.
    /// </summary>
    private Dictionary<int,ZBMapRaidInfo> LIAONINGEngineroomCitySetup(ZBMapRaidAreaInfo aInfo)
    {
        Dictionary<int, ZBMapRaidInfo> table = new Dictionary<int, ZBMapRaidInfo>();

        ZBMapRaidInfo mInfo = null;

        //90203009
        {
            
            mInfo = new ZBMapRaidInfo();
            mInfo.MapRaidID = 90203009;
            mInfo.Missions[0] = 5;
            mInfo.HumanCount = 40;
            mInfo.IsMapRaidLock = true;
            mInfo.MapRaidName = ZBStringTable.Get(mInfo.MapRaidID.ToString());
            mInfo.BossID = 200038;
            mInfo.MissionsCompletes[0] = 110104;
            mInfo.MissionsCompletes[1] = 606100;
            mInfo.MissionsCompletes[2] = 602001;
            mInfo.Parent = aInfo;
            mInfo.BossMaxHP=2700;
            mInfo.BossName=ZBStringTable.Get(mInfo.MapRaidID.ToString()+"_BOSS");
            mInfo.BossSpriteName="ico_boss_200038";
            mInfo.BossResultSpriteName="200038";
            table.Add(mInfo.MapRaidID, mInfo);
            AddMapRaidInfo(mInfo);
        }
        return table;
    }

    /// <summary>
    /// Armory stage 90204010 uses human count 38 and boss HP 2800.
    /// </summary>
    private Dictionary<int,ZBMapRaidInfo> LIAONINGArmoryCitySetup(ZBMapRaidAreaInfo aInfo)
    {
        Dictionary<int, ZBMapRaidInfo> table = new Dictionary<int, ZBMapRaidInfo>();

        ZBMapRaidInfo mInfo = null;

        //90204010
        {
            
            mInfo = new ZBMapRaidInfo();
            mInfo.MapRaidID = 90204010;
            mInfo.Missions[0] = 5;
            mInfo.HumanCount = 38;
            mInfo.IsMapRaidLock = true;
            mInfo.MapRaidName = ZBStringTable.Get(mInfo.MapRaidID.ToString());
            mInfo.BossID = 200038;
            mInfo.MissionsCompletes[0] = 110104;
            mInfo.MissionsCompletes[1] = 606100;
            mInfo.MissionsCompletes[2] = 602001;
            mInfo.Parent = aInfo;
            mInfo.BossMaxHP=2800;
            mInfo.BossName=ZBStringTable.Get(mInfo.MapRaidID.ToString()+"_BOSS");
            mInfo.BossSpriteName="ico_boss_200038";
            mInfo.BossResultSpriteName="200038";
            table.Add(mInfo.MapRaidID, mInfo);
            AddMapRaidInfo(mInfo);
        }
        return table;
    }

    /// <summary>
    /// Control-tower stage 90205011 uses human count 41 and boss HP 2900.
    /// </summary>
    private Dictionary<int,ZBMapRaidInfo> LIAONINGControltowerCitySetup(ZBMapRaidAreaInfo aInfo)
    {
        Dictionary<int, ZBMapRaidInfo> table = new Dictionary<int, ZBMapRaidInfo>();

        ZBMapRaidInfo mInfo = null;

        //90205011
        {
            
            mInfo = new ZBMapRaidInfo();
            mInfo.MapRaidID = 90205011;
            mInfo.Missions[0] = 5;
            mInfo.HumanCount = 41;
            mInfo.IsMapRaidLock = true;
            mInfo.MapRaidName = ZBStringTable.Get(mInfo.MapRaidID.ToString());
            mInfo.BossID = 200038;
            mInfo.MissionsCompletes[0] = 110104;
            mInfo.MissionsCompletes[1] = 606100;
            mInfo.MissionsCompletes[2] = 602001;
            mInfo.Parent = aInfo;
            mInfo.BossMaxHP=2900;
            mInfo.BossName=ZBStringTable.Get(mInfo.MapRaidID.ToString()+"_BOSS");
            mInfo.BossSpriteName="ico_boss_200038";
            mInfo.BossResultSpriteName="200038";
            table.Add(mInfo.MapRaidID, mInfo);
            AddMapRaidInfo(mInfo);
        }
        return table;
    }

    /// <summary>
    /// Bridge stage 90206012 is the last in the sequence and, like Japan's bridge, uses boss
    /// 250003.
    /// </summary>
    private Dictionary<int,ZBMapRaidInfo> LIAONINGBridgeCitySetup(ZBMapRaidAreaInfo aInfo)
    {
        Dictionary<int, ZBMapRaidInfo> table = new Dictionary<int, ZBMapRaidInfo>();

        ZBMapRaidInfo mInfo = null;

        //90206012
        {
            
            mInfo = new ZBMapRaidInfo();
            mInfo.MapRaidID = 90206012;
            mInfo.Missions[0] = 5;
            mInfo.HumanCount = 43;
            mInfo.IsMapRaidLock = true;
            mInfo.MapRaidName = ZBStringTable.Get(mInfo.MapRaidID.ToString());
            // Changing this boss requires matching changes to MissionsCompletes and both sprite
            // strings below.
            mInfo.BossID = 250003;
            mInfo.MissionsCompletes[0] = 110106;
            mInfo.MissionsCompletes[1] = 606200;
            mInfo.MissionsCompletes[2] = 602001;
            mInfo.Parent = aInfo;
            // 3000 is the highest boss HP set here.
            mInfo.BossMaxHP=3000;
            mInfo.BossName=ZBStringTable.Get(mInfo.MapRaidID.ToString()+"_BOSS");
            mInfo.BossSpriteName="ico_boss_250003";
            mInfo.BossResultSpriteName="250003";
            table.Add(mInfo.MapRaidID, mInfo);
            AddMapRaidInfo(mInfo);
        }
        // The returned table holds one stage, which is also registered through AddMapRaidInfo.
        return table;
    }


}
