/*
 * Builds the static city records for a set of nations, one setup method per nation, each taking
 * that nation's ZBMapNationInfo and returning a new dictionary of its cities keyed by MapID. Every
 * city is a fresh ZBMapInfo filled with three mission values, a human count, four challenge IDs, a
 * localized name looked up by the MapID's decimal text, the nation as Parent, and two civilian
 * group IDs. Each record is added to the local dictionary and then passed to AddMapInfo, so it is
 * reachable both through the returned map and through whatever AddMapInfo registers. In every
 * method only the last city added gets the nation-level LobbyEffectID, which equals the first five
 * digits of the MapIDs (31020050 gives 31020). The methods share no state besides what AddMapInfo
 * touches, so they can run in any order relative to each other.
 */
using System.Collections.Generic;

public partial class ZBMapInfoTree
{
    /// <summary>
    /// Sets up the single city for this nation; the returned dictionary holds exactly one entry,
    /// keyed 31020050.
    /// </summary>
    private Dictionary<int, ZBMapInfo> AfghanistanCitySetup(ZBMapNationInfo nInfo)
    {
        // A new dictionary per call means the result holds only this nation's cities, never
        // entries from earlier setup calls.
        Dictionary<int, ZBMapInfo> vInfoMap = new Dictionary<int, ZBMapInfo>();

        ZBMapInfo vInfo = new ZBMapInfo();
        // MapID serves three roles below: the dictionary key, the string table key for the name,
        // and the source of the challenge and lobby effect numbers.
        vInfo.MapID = 31020050;
        // Missions is written by index, so the array ZBMapInfo provides must have at least three
        // slots; in every city in this file the three values rise from slot 0 to slot 2 (151, 172,
        // 191 here).
        vInfo.Missions[0] = 151;
        vInfo.Missions[1] = 172;
        vInfo.Missions[2] = 191;
        vInfo.HumanCount = 264;
        // Challenge IDs are 40 followed by the last two digits of the MapID and then a final
        // digit; slots 0 to 2 take final digits 2, 3, 4 and slot 3 takes 1, so MapID 31020050
        // yields 40502, 40503, 40504, 40501. The array needs at least four slots.
        vInfo.Challenges[0] = 40502;
        vInfo.Challenges[1] = 40503;
        vInfo.Challenges[2] = 40504;
        vInfo.Challenges[3] = 40501;
        // The name key is the MapID's decimal text, here "31020050", so the string table must hold
        // an entry under that exact text.
        vInfo.CityName = ZBStringTable.Get(31020050.ToString());
        // Parent links the city back to the nation object the caller passed in; every city built
        // in one call shares that same parent instance.
        vInfo.Parent = nInfo;
        // Two civilian group IDs are written by index, so the array needs at least two slots; this
        // nation uses the pair 1 and 2, as do Israel, Lebanon, Syria and Iraq.
        vInfo.CivilianGroupID[0] = 1;
        vInfo.CivilianGroupID[1] = 2;
        // Derived from the MapID by dropping its last three digits: 31020050 gives 31020.
        vInfo.LobbyEffectID = 31020;

        // Dictionary.Add throws ArgumentException on a repeated key; because it runs before
        // AddMapInfo, a duplicate MapID stops the method before the record is registered there.
        vInfoMap.Add(vInfo.MapID, vInfo);
        AddMapInfo(vInfo);

        return vInfoMap;
    }



    /// <summary>
    /// Sets up the single city for this nation, MapID 31021051, and is one of three cities in this
    /// file that also carries a RaidOpenID.
    /// </summary>
    private Dictionary<int, ZBMapInfo> IranCitySetup(ZBMapNationInfo nInfo)
    {
        Dictionary<int, ZBMapInfo> vInfoMap = new Dictionary<int, ZBMapInfo>();

        ZBMapInfo vInfo = new ZBMapInfo();
        vInfo.MapID = 31021051;
        vInfo.Missions[0] = 111;
        vInfo.Missions[1] = 125;
        vInfo.Missions[2] = 137;
        vInfo.HumanCount = 168;
        vInfo.Challenges[0] = 40512;
        vInfo.Challenges[1] = 40513;
        vInfo.Challenges[2] = 40514;
        vInfo.Challenges[3] = 40511;
        vInfo.CityName = ZBStringTable.Get(31021051.ToString());
        // RaidOpenID is set only here, for 32033071 and for 32040086; every other city leaves it
        // at whatever ZBMapInfo starts with.
        vInfo.RaidOpenID = 90501025;
        vInfo.LobbyEffectID = 905;
        vInfo.Parent = nInfo;
        // This nation uses civilian groups 7 and 8, a pair shared with UAE, Saudi Arabia and
        // Turkey.
        vInfo.CivilianGroupID[0] = 7;
        vInfo.CivilianGroupID[1] = 8;
        // The value that remains is 31021, the first five digits of MapID 31021051.
        vInfo.LobbyEffectID = 31021;

        vInfoMap.Add(vInfo.MapID, vInfo);
        AddMapInfo(vInfo);

        return vInfoMap;
    }



    /// <summary>
    /// Sets up one city, MapID 31022052; its challenge IDs follow the 40 plus last two MapID digits
    /// pattern, giving 40522 to 40524 and 40521.
    /// </summary>
    private Dictionary<int, ZBMapInfo> UaeCitySetup(ZBMapNationInfo nInfo)
    {
        Dictionary<int, ZBMapInfo> vInfoMap = new Dictionary<int, ZBMapInfo>();

        ZBMapInfo vInfo = new ZBMapInfo();
        vInfo.MapID = 31022052;
        vInfo.Missions[0] = 128;
        vInfo.Missions[1] = 139;
        vInfo.Missions[2] = 152;
        vInfo.HumanCount = 247;
        vInfo.Challenges[0] = 40522;
        vInfo.Challenges[1] = 40523;
        vInfo.Challenges[2] = 40524;
        vInfo.Challenges[3] = 40521;
        vInfo.CityName = ZBStringTable.Get(31022052.ToString());
        vInfo.Parent = nInfo;
        vInfo.CivilianGroupID[0] = 7;
        vInfo.CivilianGroupID[1] = 8;
        // 31022052 with its last three digits dropped gives 31022.
        vInfo.LobbyEffectID = 31022;

        vInfoMap.Add(vInfo.MapID, vInfo);
        AddMapInfo(vInfo);

        return vInfoMap;
    }
    /// <summary>
    /// Sets up three cities for one nation, each as its own ZBMapInfo; all three share Parent and
    /// civilian groups 7 and 8, and only the third gets a LobbyEffectID.
    /// </summary>
    private Dictionary<int, ZBMapInfo> SaudiarabiaCitySetup(ZBMapNationInfo nInfo)
    {
        Dictionary<int, ZBMapInfo> vInfoMap = new Dictionary<int, ZBMapInfo>();

        // The first two cities here set no LobbyEffectID, so they keep whatever value ZBMapInfo
        // starts with.
        ZBMapInfo vInfo = new ZBMapInfo();
        vInfo.MapID = 31024056;
        vInfo.Missions[0] = 123;
        vInfo.Missions[1] = 135;
        vInfo.Missions[2] = 147;
        vInfo.HumanCount = 175;
        vInfo.Challenges[0] = 40562;
        vInfo.Challenges[1] = 40563;
        vInfo.Challenges[2] = 40564;
        vInfo.Challenges[3] = 40561;
        vInfo.CityName = ZBStringTable.Get(31024056.ToString());
        vInfo.Parent = nInfo;
        vInfo.CivilianGroupID[0] = 7;
        vInfo.CivilianGroupID[1] = 8;
        // The record is stored and registered before vInfo is pointed at a new object, so the
        // entry keeps its own values.
        vInfoMap.Add(vInfo.MapID, vInfo);
        AddMapInfo(vInfo);

        // A new instance is required for each city; reusing the previous object would make every
        // dictionary entry reference one record holding the last city's values.
        vInfo = new ZBMapInfo();
        // Cities are added in the order 056, 054, 055 by MapID suffix, not in numeric order; the
        // challenge IDs still follow each city's own suffix, here 40542 to 40544 and 40541.
        vInfo.MapID = 31024054;
        vInfo.Missions[0] = 124;
        vInfo.Missions[1] = 131;
        vInfo.Missions[2] = 143;
        vInfo.HumanCount = 167;
        vInfo.Challenges[0] = 40542;
        vInfo.Challenges[1] = 40543;
        vInfo.Challenges[2] = 40544;
        vInfo.Challenges[3] = 40541;
        vInfo.CityName = ZBStringTable.Get(31024054.ToString());
        vInfo.Parent = nInfo;
        vInfo.CivilianGroupID[0] = 7;
        vInfo.CivilianGroupID[1] = 8;
        vInfoMap.Add(vInfo.MapID, vInfo);
        AddMapInfo(vInfo);

        vInfo = new ZBMapInfo();
        vInfo.MapID = 31024055;
        vInfo.Missions[0] = 131;
        vInfo.Missions[1] = 140;
        vInfo.Missions[2] = 151;
        vInfo.HumanCount = 187;
        vInfo.Challenges[0] = 40552;
        vInfo.Challenges[1] = 40553;
        vInfo.Challenges[2] = 40554;
        vInfo.Challenges[3] = 40551;
        vInfo.CityName = ZBStringTable.Get(31024055.ToString());
        vInfo.Parent = nInfo;
        vInfo.CivilianGroupID[0] = 7;
        vInfo.CivilianGroupID[1] = 8;
        // Set only on this last city; 31024055 with its last three digits dropped gives 31024.
        vInfo.LobbyEffectID = 31024;
        vInfoMap.Add(vInfo.MapID, vInfo);
        AddMapInfo(vInfo);

        return vInfoMap;
    }



    /// <summary>
    /// Sets up one city, MapID 31027059, with civilian groups 1 and 2 and LobbyEffectID 31027.
    /// </summary>
    private Dictionary<int, ZBMapInfo> IsraelCitySetup(ZBMapNationInfo nInfo)
    {
        Dictionary<int, ZBMapInfo> vInfoMap = new Dictionary<int, ZBMapInfo>();

        ZBMapInfo vInfo = new ZBMapInfo();
        vInfo.MapID = 31027059;
        vInfo.Missions[0] = 135;
        vInfo.Missions[1] = 142;
        vInfo.Missions[2] = 155;
        vInfo.HumanCount = 223;
        vInfo.Challenges[0] = 40592;
        vInfo.Challenges[1] = 40593;
        vInfo.Challenges[2] = 40594;
        vInfo.Challenges[3] = 40591;
        // Looked up under the text "31027059"; the same number drives the challenge IDs 40592 to
        // 40594 and 40591.
        vInfo.CityName = ZBStringTable.Get(31027059.ToString());
        vInfo.Parent = nInfo;
        vInfo.CivilianGroupID[0] = 1;
        vInfo.CivilianGroupID[1] = 2;
        vInfo.LobbyEffectID = 31027;

        vInfoMap.Add(vInfo.MapID, vInfo);
        AddMapInfo(vInfo);

        return vInfoMap;
    }



    /// <summary>
    /// Sets up one city, MapID 31026058; challenge IDs 40582 to 40584 and 40581 come from its last
    /// two digits 58.
    /// </summary>
    private Dictionary<int, ZBMapInfo> LebanonCitySetup(ZBMapNationInfo nInfo)
    {
        Dictionary<int, ZBMapInfo> vInfoMap = new Dictionary<int, ZBMapInfo>();

        ZBMapInfo vInfo = new ZBMapInfo();
        vInfo.MapID = 31026058;
        vInfo.Missions[0] = 128;
        vInfo.Missions[1] = 135;
        vInfo.Missions[2] = 146;
        vInfo.HumanCount = 231;
        vInfo.Challenges[0] = 40582;
        vInfo.Challenges[1] = 40583;
        vInfo.Challenges[2] = 40584;
        vInfo.Challenges[3] = 40581;
        vInfo.CityName = ZBStringTable.Get(31026058.ToString());
        vInfo.Parent = nInfo;
        vInfo.CivilianGroupID[0] = 1;
        vInfo.CivilianGroupID[1] = 2;
        // 31026058 with its last three digits dropped gives 31026.
        vInfo.LobbyEffectID = 31026;

        vInfoMap.Add(vInfo.MapID, vInfo);
        AddMapInfo(vInfo);

        return vInfoMap;
    }



    /// <summary>
    /// Sets up one city, MapID 31025057, with civilian groups 1 and 2.
    /// </summary>
    private Dictionary<int, ZBMapInfo> SyriaCitySetup(ZBMapNationInfo nInfo)
    {
        Dictionary<int, ZBMapInfo> vInfoMap = new Dictionary<int, ZBMapInfo>();

        ZBMapInfo vInfo = new ZBMapInfo();
        vInfo.MapID = 31025057;
        vInfo.Missions[0] = 138;
        vInfo.Missions[1] = 149;
        vInfo.Missions[2] = 163;
        vInfo.HumanCount = 245;
        vInfo.Challenges[0] = 40572;
        vInfo.Challenges[1] = 40573;
        vInfo.Challenges[2] = 40574;
        vInfo.Challenges[3] = 40571;
        vInfo.CityName = ZBStringTable.Get(31025057.ToString());
        vInfo.Parent = nInfo;
        vInfo.CivilianGroupID[0] = 1;
        vInfo.CivilianGroupID[1] = 2;
        // 31025057 with its last three digits dropped gives 31025.
        vInfo.LobbyEffectID = 31025;

        vInfoMap.Add(vInfo.MapID, vInfo);
        AddMapInfo(vInfo);

        return vInfoMap;
    }



    /// <summary>
    /// Sets up one city, MapID 31023053; its Missions[0] of 103 is the lowest first mission value
    /// in this file.
    /// </summary>
    private Dictionary<int, ZBMapInfo> IraqCitySetup(ZBMapNationInfo nInfo)
    {
        Dictionary<int, ZBMapInfo> vInfoMap = new Dictionary<int, ZBMapInfo>();

        ZBMapInfo vInfo = new ZBMapInfo();
        vInfo.MapID = 31023053;
        vInfo.Missions[0] = 103;
        vInfo.Missions[1] = 125;
        vInfo.Missions[2] = 134;
        vInfo.HumanCount = 168;
        vInfo.Challenges[0] = 40532;
        vInfo.Challenges[1] = 40533;
        vInfo.Challenges[2] = 40534;
        vInfo.Challenges[3] = 40531;
        vInfo.CityName = ZBStringTable.Get(31023053.ToString());
        vInfo.Parent = nInfo;
        vInfo.CivilianGroupID[0] = 1;
        vInfo.CivilianGroupID[1] = 2;
        // 31023053 with its last three digits dropped gives 31023.
        vInfo.LobbyEffectID = 31023;

        vInfoMap.Add(vInfo.MapID, vInfo);
        AddMapInfo(vInfo);

        return vInfoMap;
    }



    /// <summary>
    /// Sets up three cities in MapID order 060, 061, 062, each a separate ZBMapInfo with civilian
    /// groups 7 and 8; only the last one gets a LobbyEffectID.
    /// </summary>
    private Dictionary<int, ZBMapInfo> TurkeyCitySetup(ZBMapNationInfo nInfo)
    {
        Dictionary<int, ZBMapInfo> vInfoMap = new Dictionary<int, ZBMapInfo>();

        ZBMapInfo vInfo = new ZBMapInfo();
        vInfo.MapID = 31028060;
        vInfo.Missions[0] = 142;
        vInfo.Missions[1] = 153;
        vInfo.Missions[2] = 168;
        vInfo.HumanCount = 235;
        vInfo.Challenges[0] = 40602;
        vInfo.Challenges[1] = 40603;
        vInfo.Challenges[2] = 40604;
        vInfo.Challenges[3] = 40601;
        vInfo.CityName = ZBStringTable.Get(31028060.ToString());
        vInfo.Parent = nInfo;
        vInfo.CivilianGroupID[0] = 7;
        vInfo.CivilianGroupID[1] = 8;
        vInfoMap.Add(vInfo.MapID, vInfo);
        AddMapInfo(vInfo);

        // Replaces vInfo with a new record so the entry just added for 31028060 is not
        // overwritten.
        vInfo = new ZBMapInfo();
        vInfo.MapID = 31028061;
        vInfo.Missions[0] = 133;
        vInfo.Missions[1] = 146;
        vInfo.Missions[2] = 152;
        vInfo.HumanCount = 193;
        vInfo.Challenges[0] = 40612;
        vInfo.Challenges[1] = 40613;
        vInfo.Challenges[2] = 40614;
        vInfo.Challenges[3] = 40611;
        vInfo.CityName = ZBStringTable.Get(31028061.ToString());
        vInfo.Parent = nInfo;
        vInfo.CivilianGroupID[0] = 7;
        vInfo.CivilianGroupID[1] = 8;
        vInfoMap.Add(vInfo.MapID, vInfo);
        AddMapInfo(vInfo);

        vInfo = new ZBMapInfo();
        vInfo.MapID = 31028062;
        vInfo.Missions[0] = 135;
        vInfo.Missions[1] = 153;
        vInfo.Missions[2] = 167;
        vInfo.HumanCount = 233;
        vInfo.Challenges[0] = 40622;
        vInfo.Challenges[1] = 40623;
        vInfo.Challenges[2] = 40624;
        vInfo.Challenges[3] = 40621;
        vInfo.CityName = ZBStringTable.Get(31028062.ToString());
        vInfo.Parent = nInfo;
        vInfo.CivilianGroupID[0] = 7;
        vInfo.CivilianGroupID[1] = 8;
        // Set only on this last city; 31028062 with its last three digits dropped gives 31028.
        vInfo.LobbyEffectID = 31028;
        vInfoMap.Add(vInfo.MapID, vInfo);
        AddMapInfo(vInfo);

        return vInfoMap;
    }



    /// <summary>
    /// Sets up one city; from here on MapIDs begin with 32 instead of 31, and the lobby effect
    /// follows suit, 32029063 giving 32029.
    /// </summary>
    private Dictionary<int, ZBMapInfo> GreeceCitySetup(ZBMapNationInfo nInfo)
    {
        Dictionary<int, ZBMapInfo> vInfoMap = new Dictionary<int, ZBMapInfo>();

        ZBMapInfo vInfo = new ZBMapInfo();
        vInfo.MapID = 32029063;
        vInfo.Missions[0] = 122;
        vInfo.Missions[1] = 140;
        vInfo.Missions[2] = 161;
        vInfo.HumanCount = 210;
        vInfo.Challenges[0] = 40632;
        vInfo.Challenges[1] = 40633;
        vInfo.Challenges[2] = 40634;
        vInfo.Challenges[3] = 40631;
        vInfo.CityName = ZBStringTable.Get(32029063.ToString());
        vInfo.Parent = nInfo;
        // Civilian groups 11 and 12 are used only here and for Italy.
        vInfo.CivilianGroupID[0] = 11;
        vInfo.CivilianGroupID[1] = 12;
        vInfo.LobbyEffectID = 32029;

        vInfoMap.Add(vInfo.MapID, vInfo);
        AddMapInfo(vInfo);

        return vInfoMap;
    }



    /// <summary>
    /// Sets up one city, MapID 32030064; it is the first in this file to use civilian groups 5 and
    /// 6, which all later nations except Italy share.
    /// </summary>
    private Dictionary<int, ZBMapInfo> RomaniaCitySetup(ZBMapNationInfo nInfo)
    {
        Dictionary<int, ZBMapInfo> vInfoMap = new Dictionary<int, ZBMapInfo>();

        ZBMapInfo vInfo = new ZBMapInfo();
        vInfo.MapID = 32030064;
        vInfo.Missions[0] = 113;
        vInfo.Missions[1] = 130;
        vInfo.Missions[2] = 150;
        vInfo.HumanCount = 195;
        vInfo.Challenges[0] = 40642;
        vInfo.Challenges[1] = 40643;
        vInfo.Challenges[2] = 40644;
        vInfo.Challenges[3] = 40641;
        vInfo.CityName = ZBStringTable.Get(32030064.ToString());
        vInfo.Parent = nInfo;
        vInfo.CivilianGroupID[0] = 5;
        vInfo.CivilianGroupID[1] = 6;
        // 32030064 with its last three digits dropped gives 32030.
        vInfo.LobbyEffectID = 32030;

        vInfoMap.Add(vInfo.MapID, vInfo);
        AddMapInfo(vInfo);

        return vInfoMap;
    }



    /// <summary>
    /// Sets up three cities added in MapID suffix order 067, 065, 066; each gets its own ZBMapInfo
    /// and only the last gets a LobbyEffectID.
    /// </summary>
    private Dictionary<int, ZBMapInfo> UkraineCitySetup(ZBMapNationInfo nInfo)
    {
        Dictionary<int, ZBMapInfo> vInfoMap = new Dictionary<int, ZBMapInfo>();

        ZBMapInfo vInfo = new ZBMapInfo();
        vInfo.MapID = 32031067;
        vInfo.Missions[0] = 129;
        vInfo.Missions[1] = 148;
        vInfo.Missions[2] = 170;
        vInfo.HumanCount = 215;
        vInfo.Challenges[0] = 40672;
        vInfo.Challenges[1] = 40673;
        vInfo.Challenges[2] = 40674;
        vInfo.Challenges[3] = 40671;
        vInfo.CityName = ZBStringTable.Get(32031067.ToString());
        vInfo.Parent = nInfo;
        vInfo.CivilianGroupID[0] = 5;
        vInfo.CivilianGroupID[1] = 6;
        vInfoMap.Add(vInfo.MapID, vInfo);
        AddMapInfo(vInfo);

        // New record for 32031065; its challenge IDs 40652 to 40654 and 40651 come from suffix 65,
        // not from its position in this method.
        vInfo = new ZBMapInfo();
        vInfo.MapID = 32031065;
        vInfo.Missions[0] = 150;
        vInfo.Missions[1] = 172;
        vInfo.Missions[2] = 197;
        vInfo.HumanCount = 230;
        vInfo.Challenges[0] = 40652;
        vInfo.Challenges[1] = 40653;
        vInfo.Challenges[2] = 40654;
        vInfo.Challenges[3] = 40651;
        vInfo.CityName = ZBStringTable.Get(32031065.ToString());
        vInfo.Parent = nInfo;
        vInfo.CivilianGroupID[0] = 5;
        vInfo.CivilianGroupID[1] = 6;
        vInfoMap.Add(vInfo.MapID, vInfo);
        AddMapInfo(vInfo);

        vInfo = new ZBMapInfo();
        vInfo.MapID = 32031066;
        vInfo.Missions[0] = 115;
        vInfo.Missions[1] = 132;
        vInfo.Missions[2] = 151;
        vInfo.HumanCount = 205;
        vInfo.Challenges[0] = 40662;
        vInfo.Challenges[1] = 40663;
        vInfo.Challenges[2] = 40664;
        vInfo.Challenges[3] = 40661;
        vInfo.CityName = ZBStringTable.Get(32031066.ToString());
        vInfo.Parent = nInfo;
        vInfo.CivilianGroupID[0] = 5;
        vInfo.CivilianGroupID[1] = 6;
        // Set only on this last city; 32031066 with its last three digits dropped gives 32031.
        vInfo.LobbyEffectID = 32031;
        vInfoMap.Add(vInfo.MapID, vInfo);
        AddMapInfo(vInfo);

        return vInfoMap;
    }



    /// <summary>
    /// Sets up three cities added in suffix order 070, 071, 069; the middle one also carries a raid
    /// ID and its own lobby effect, and the last one carries the nation-level lobby effect.
    /// </summary>
    private Dictionary<int, ZBMapInfo> RussiaCitySetup(ZBMapNationInfo nInfo)
    {
        Dictionary<int, ZBMapInfo> vInfoMap = new Dictionary<int, ZBMapInfo>();

        ZBMapInfo vInfo = new ZBMapInfo();
        vInfo.MapID = 32033070;
        vInfo.Missions[0] = 110;
        vInfo.Missions[1] = 126;
        vInfo.Missions[2] = 145;
        vInfo.HumanCount = 190;
        vInfo.Challenges[0] = 40702;
        vInfo.Challenges[1] = 40703;
        vInfo.Challenges[2] = 40704;
        vInfo.Challenges[3] = 40701;
        vInfo.CityName = ZBStringTable.Get(32033070.ToString());
        vInfo.Parent = nInfo;
        vInfo.CivilianGroupID[0] = 5;
        vInfo.CivilianGroupID[1] = 6;
        vInfoMap.Add(vInfo.MapID, vInfo);
        AddMapInfo(vInfo);

        // New record for 32033071, kept separate from the 32033070 entry already stored.
        vInfo = new ZBMapInfo();
        vInfo.MapID = 32033071;
        vInfo.Missions[0] = 141;
        vInfo.Missions[1] = 162;
        vInfo.Missions[2] = 186;
        vInfo.HumanCount = 235;
        vInfo.Challenges[0] = 40712;
        vInfo.Challenges[1] = 40713;
        vInfo.Challenges[2] = 40714;
        vInfo.Challenges[3] = 40711;
        vInfo.CityName = ZBStringTable.Get(32033071.ToString());
        // One of three cities with a RaidOpenID; the LobbyEffectID set next, 906, equals the first
        // three digits of 90601031.
        vInfo.RaidOpenID = 90601031;
        vInfo.LobbyEffectID = 906;
        vInfo.Parent = nInfo;
        vInfo.CivilianGroupID[0] = 5;
        vInfo.CivilianGroupID[1] = 6;
        vInfoMap.Add(vInfo.MapID, vInfo);
        AddMapInfo(vInfo);

        vInfo = new ZBMapInfo();
        vInfo.MapID = 32033069;
        vInfo.Missions[0] = 164;
        vInfo.Missions[1] = 189;
        vInfo.Missions[2] = 215;
        vInfo.HumanCount = 245;
        vInfo.Challenges[0] = 40692;
        vInfo.Challenges[1] = 40693;
        vInfo.Challenges[2] = 40694;
        vInfo.Challenges[3] = 40691;
        vInfo.CityName = ZBStringTable.Get(32033069.ToString());
        vInfo.Parent = nInfo;
        vInfo.CivilianGroupID[0] = 5;
        vInfo.CivilianGroupID[1] = 6;
        // Set only on this last city; 32033069 with its last three digits dropped gives 32033.
        vInfo.LobbyEffectID = 32033;
        vInfoMap.Add(vInfo.MapID, vInfo);
        AddMapInfo(vInfo);

        return vInfoMap;
    }



    /// <summary>
    /// Sets up one city, MapID 32032068, with civilian groups 5 and 6 and LobbyEffectID 32032.
    /// </summary>
    private Dictionary<int, ZBMapInfo> EstoniaCitySetup(ZBMapNationInfo nInfo)
    {
        Dictionary<int, ZBMapInfo> vInfoMap = new Dictionary<int, ZBMapInfo>();

        ZBMapInfo vInfo = new ZBMapInfo();
        vInfo.MapID = 32032068;
        vInfo.Missions[0] = 120;
        vInfo.Missions[1] = 138;
        vInfo.Missions[2] = 159;
        vInfo.HumanCount = 200;
        vInfo.Challenges[0] = 40682;
        vInfo.Challenges[1] = 40683;
        vInfo.Challenges[2] = 40684;
        vInfo.Challenges[3] = 40681;
        // Looked up under the text "32032068"; challenge IDs 40682 to 40684 and 40681 come from
        // suffix 68.
        vInfo.CityName = ZBStringTable.Get(32032068.ToString());
        vInfo.Parent = nInfo;
        vInfo.CivilianGroupID[0] = 5;
        vInfo.CivilianGroupID[1] = 6;
        vInfo.LobbyEffectID = 32032;

        vInfoMap.Add(vInfo.MapID, vInfo);
        AddMapInfo(vInfo);

        return vInfoMap;
    }



    /// <summary>
    /// Sets up one city, MapID 32034072; challenge IDs 40722 to 40724 and 40721 come from suffix
    /// 72.
    /// </summary>
    private Dictionary<int, ZBMapInfo> FinlandCitySetup(ZBMapNationInfo nInfo)
    {
        Dictionary<int, ZBMapInfo> vInfoMap = new Dictionary<int, ZBMapInfo>();

        ZBMapInfo vInfo = new ZBMapInfo();
        vInfo.MapID = 32034072;
        vInfo.Missions[0] = 140;
        vInfo.Missions[1] = 161;
        vInfo.Missions[2] = 185;
        vInfo.HumanCount = 240;
        vInfo.Challenges[0] = 40722;
        vInfo.Challenges[1] = 40723;
        vInfo.Challenges[2] = 40724;
        vInfo.Challenges[3] = 40721;
        vInfo.CityName = ZBStringTable.Get(32034072.ToString());
        vInfo.Parent = nInfo;
        vInfo.CivilianGroupID[0] = 5;
        vInfo.CivilianGroupID[1] = 6;
        // 32034072 with its last three digits dropped gives 32034.
        vInfo.LobbyEffectID = 32034;

        vInfoMap.Add(vInfo.MapID, vInfo);
        AddMapInfo(vInfo);

        return vInfoMap;
    }



    /// <summary>
    /// Sets up one city, MapID 32037078, with civilian groups 5 and 6.
    /// </summary>
    private Dictionary<int, ZBMapInfo> NorwayCitySetup(ZBMapNationInfo nInfo)
    {
        Dictionary<int, ZBMapInfo> vInfoMap = new Dictionary<int, ZBMapInfo>();

        ZBMapInfo vInfo = new ZBMapInfo();
        vInfo.MapID = 32037078;
        vInfo.Missions[0] = 124;
        vInfo.Missions[1] = 142;
        vInfo.Missions[2] = 163;
        vInfo.HumanCount = 207;
        vInfo.Challenges[0] = 40782;
        vInfo.Challenges[1] = 40783;
        vInfo.Challenges[2] = 40784;
        vInfo.Challenges[3] = 40781;
        vInfo.CityName = ZBStringTable.Get(32037078.ToString());
        vInfo.Parent = nInfo;
        vInfo.CivilianGroupID[0] = 5;
        vInfo.CivilianGroupID[1] = 6;
        // 32037078 with its last three digits dropped gives 32037.
        vInfo.LobbyEffectID = 32037;

        vInfoMap.Add(vInfo.MapID, vInfo);
        AddMapInfo(vInfo);

        return vInfoMap;
    }



    /// <summary>
    /// Sets up one city, MapID 32035073; challenge IDs 40732 to 40734 and 40731 come from suffix
    /// 73.
    /// </summary>
    private Dictionary<int, ZBMapInfo> PolandCitySetup(ZBMapNationInfo nInfo)
    {
        Dictionary<int, ZBMapInfo> vInfoMap = new Dictionary<int, ZBMapInfo>();

        ZBMapInfo vInfo = new ZBMapInfo();
        vInfo.MapID = 32035073;
        vInfo.Missions[0] = 154;
        vInfo.Missions[1] = 177;
        vInfo.Missions[2] = 203;
        vInfo.HumanCount = 220;
        vInfo.Challenges[0] = 40732;
        vInfo.Challenges[1] = 40733;
        vInfo.Challenges[2] = 40734;
        vInfo.Challenges[3] = 40731;
        vInfo.CityName = ZBStringTable.Get(32035073.ToString());
        vInfo.Parent = nInfo;
        vInfo.CivilianGroupID[0] = 5;
        vInfo.CivilianGroupID[1] = 6;
        // 32035073 with its last three digits dropped gives 32035.
        vInfo.LobbyEffectID = 32035;

        vInfoMap.Add(vInfo.MapID, vInfo);
        AddMapInfo(vInfo);

        return vInfoMap;
    }



    /// <summary>
    /// Sets up four cities added in suffix order 074, 077, 075, 076; each needs its own ZBMapInfo,
    /// and only the fourth gets a LobbyEffectID.
    /// </summary>
    private Dictionary<int, ZBMapInfo> GermanyCitySetup(ZBMapNationInfo nInfo)
    {
        Dictionary<int, ZBMapInfo> vInfoMap = new Dictionary<int, ZBMapInfo>();

        ZBMapInfo vInfo = new ZBMapInfo();
        vInfo.MapID = 32036074;
        vInfo.Missions[0] = 147;
        vInfo.Missions[1] = 169;
        vInfo.Missions[2] = 194;
        vInfo.HumanCount = 245;
        vInfo.Challenges[0] = 40742;
        vInfo.Challenges[1] = 40743;
        vInfo.Challenges[2] = 40744;
        vInfo.Challenges[3] = 40741;
        vInfo.CityName = ZBStringTable.Get(32036074.ToString());
        vInfo.Parent = nInfo;
        vInfo.CivilianGroupID[0] = 5;
        vInfo.CivilianGroupID[1] = 6;
        vInfoMap.Add(vInfo.MapID, vInfo);
        AddMapInfo(vInfo);

        // New record for 32036077; challenge IDs 40772 to 40774 and 40771 follow suffix 77 even
        // though it is the second city added.
        vInfo = new ZBMapInfo();
        vInfo.MapID = 32036077;
        vInfo.Missions[0] = 133;
        vInfo.Missions[1] = 153;
        vInfo.Missions[2] = 176;
        vInfo.HumanCount = 218;
        vInfo.Challenges[0] = 40772;
        vInfo.Challenges[1] = 40773;
        vInfo.Challenges[2] = 40774;
        vInfo.Challenges[3] = 40771;
        vInfo.CityName = ZBStringTable.Get(32036077.ToString());
        vInfo.Parent = nInfo;
        vInfo.CivilianGroupID[0] = 5;
        vInfo.CivilianGroupID[1] = 6;
        vInfoMap.Add(vInfo.MapID, vInfo);
        AddMapInfo(vInfo);

        vInfo = new ZBMapInfo();
        vInfo.MapID = 32036075;
        vInfo.Missions[0] = 153;
        vInfo.Missions[1] = 176;
        vInfo.Missions[2] = 202;
        vInfo.HumanCount = 250;
        vInfo.Challenges[0] = 40752;
        vInfo.Challenges[1] = 40753;
        vInfo.Challenges[2] = 40754;
        vInfo.Challenges[3] = 40751;
        vInfo.CityName = ZBStringTable.Get(32036075.ToString());
        vInfo.Parent = nInfo;
        vInfo.CivilianGroupID[0] = 5;
        vInfo.CivilianGroupID[1] = 6;
        vInfoMap.Add(vInfo.MapID, vInfo);
        AddMapInfo(vInfo);

        // Last of the four records, so it is the one that carries the nation-level lobby effect.
        vInfo = new ZBMapInfo();
        vInfo.MapID = 32036076;
        vInfo.Missions[0] = 159;
        vInfo.Missions[1] = 183;
        vInfo.Missions[2] = 210;
        vInfo.HumanCount = 257;
        vInfo.Challenges[0] = 40762;
        vInfo.Challenges[1] = 40763;
        vInfo.Challenges[2] = 40764;
        vInfo.Challenges[3] = 40761;
        vInfo.CityName = ZBStringTable.Get(32036076.ToString());
        vInfo.Parent = nInfo;
        vInfo.CivilianGroupID[0] = 5;
        vInfo.CivilianGroupID[1] = 6;
        // 32036076 with its last three digits dropped gives 32036.
        vInfo.LobbyEffectID = 32036;
        vInfoMap.Add(vInfo.MapID, vInfo);
        AddMapInfo(vInfo);

        return vInfoMap;
    }



    /// <summary>
    /// Sets up two cities, 32038079 then 32038080, both with civilian groups 5 and 6; only the
    /// second gets a LobbyEffectID.
    /// </summary>
    private Dictionary<int, ZBMapInfo> NetherlandsCitySetup(ZBMapNationInfo nInfo)
    {
        Dictionary<int, ZBMapInfo> vInfoMap = new Dictionary<int, ZBMapInfo>();

        ZBMapInfo vInfo = new ZBMapInfo();
        vInfo.MapID = 32038079;
        vInfo.Missions[0] = 137;
        vInfo.Missions[1] = 157;
        vInfo.Missions[2] = 181;
        vInfo.HumanCount = 225;
        vInfo.Challenges[0] = 40792;
        vInfo.Challenges[1] = 40793;
        vInfo.Challenges[2] = 40794;
        vInfo.Challenges[3] = 40791;
        vInfo.CityName = ZBStringTable.Get(32038079.ToString());
        vInfo.Parent = nInfo;
        vInfo.CivilianGroupID[0] = 5;
        vInfo.CivilianGroupID[1] = 6;
        vInfoMap.Add(vInfo.MapID, vInfo);
        AddMapInfo(vInfo);

        // A new record so the 32038079 entry already in the dictionary keeps its own values.
        vInfo = new ZBMapInfo();
        vInfo.MapID = 32038080;
        vInfo.Missions[0] = 143;
        vInfo.Missions[1] = 165;
        vInfo.Missions[2] = 190;
        vInfo.HumanCount = 232;
        vInfo.Challenges[0] = 40802;
        vInfo.Challenges[1] = 40803;
        vInfo.Challenges[2] = 40804;
        vInfo.Challenges[3] = 40801;
        vInfo.CityName = ZBStringTable.Get(32038080.ToString());
        vInfo.Parent = nInfo;
        vInfo.CivilianGroupID[0] = 5;
        vInfo.CivilianGroupID[1] = 6;
        // Set only on this last city; 32038080 with its last three digits dropped gives 32038.
        vInfo.LobbyEffectID = 32038;
        vInfoMap.Add(vInfo.MapID, vInfo);
        AddMapInfo(vInfo);

        return vInfoMap;
    }



    /// <summary>
    /// Sets up two cities, 32039081 then 32039082; only the second gets a LobbyEffectID.
    /// </summary>
    private Dictionary<int, ZBMapInfo> SwitzerlandCitySetup(ZBMapNationInfo nInfo)
    {
        Dictionary<int, ZBMapInfo> vInfoMap = new Dictionary<int, ZBMapInfo>();

        ZBMapInfo vInfo = new ZBMapInfo();
        vInfo.MapID = 32039081;
        vInfo.Missions[0] = 164;
        vInfo.Missions[1] = 188;
        vInfo.Missions[2] = 216;
        vInfo.HumanCount = 265;
        vInfo.Challenges[0] = 40812;
        vInfo.Challenges[1] = 40813;
        vInfo.Challenges[2] = 40814;
        vInfo.Challenges[3] = 40811;
        vInfo.CityName = ZBStringTable.Get(32039081.ToString());
        vInfo.Parent = nInfo;
        vInfo.CivilianGroupID[0] = 5;
        vInfo.CivilianGroupID[1] = 6;
        vInfoMap.Add(vInfo.MapID, vInfo);
        AddMapInfo(vInfo);

        // A new record so the first city's stored entry is left unchanged.
        vInfo = new ZBMapInfo();
        vInfo.MapID = 32039082;
        vInfo.Missions[0] = 187;
        vInfo.Missions[1] = 215;
        vInfo.Missions[2] = 247;
        vInfo.HumanCount = 271;
        vInfo.Challenges[0] = 40822;
        vInfo.Challenges[1] = 40823;
        vInfo.Challenges[2] = 40824;
        vInfo.Challenges[3] = 40821;
        vInfo.CityName = ZBStringTable.Get(32039082.ToString());
        vInfo.Parent = nInfo;
        vInfo.CivilianGroupID[0] = 5;
        vInfo.CivilianGroupID[1] = 6;
        // Set only on this last city; 32039082 with its last three digits dropped gives 32039.
        vInfo.LobbyEffectID = 32039;
        vInfoMap.Add(vInfo.MapID, vInfo);
        AddMapInfo(vInfo);

        return vInfoMap;
    }



    /// <summary>
    /// Sets up four cities added in descending suffix order 086, 085, 084, 083, all with civilian
    /// groups 11 and 12; the first carries a raid ID and its own lobby effect, and the last carries
    /// the nation-level lobby effect.
    /// </summary>
    private Dictionary<int, ZBMapInfo> ItalyCitySetup(ZBMapNationInfo nInfo)
    {
        Dictionary<int, ZBMapInfo> vInfoMap = new Dictionary<int, ZBMapInfo>();

        ZBMapInfo vInfo = new ZBMapInfo();
        vInfo.MapID = 32040086;
        vInfo.Missions[0] = 157;
        vInfo.Missions[1] = 180;
        vInfo.Missions[2] = 207;
        vInfo.HumanCount = 235;
        vInfo.Challenges[0] = 40862;
        vInfo.Challenges[1] = 40863;
        vInfo.Challenges[2] = 40864;
        vInfo.Challenges[3] = 40861;
        vInfo.CityName = ZBStringTable.Get(32040086.ToString());
        // Third city in this file with a RaidOpenID; the LobbyEffectID set next, 907, equals the
        // first three digits of 90701037.
        vInfo.RaidOpenID = 90701037;
        vInfo.LobbyEffectID = 907;
        vInfo.Parent = nInfo;
        vInfo.CivilianGroupID[0] = 11;
        vInfo.CivilianGroupID[1] = 12;
        vInfoMap.Add(vInfo.MapID, vInfo);
        AddMapInfo(vInfo);

        // A new record so the raid settings stored on 32040086 are not carried into this city.
        vInfo = new ZBMapInfo();
        vInfo.MapID = 32040085;
        vInfo.Missions[0] = 178;
        vInfo.Missions[1] = 205;
        vInfo.Missions[2] = 235;
        vInfo.HumanCount = 279;
        vInfo.Challenges[0] = 40852;
        vInfo.Challenges[1] = 40853;
        vInfo.Challenges[2] = 40854;
        vInfo.Challenges[3] = 40851;
        vInfo.CityName = ZBStringTable.Get(32040085.ToString());
        vInfo.Parent = nInfo;
        vInfo.CivilianGroupID[0] = 11;
        vInfo.CivilianGroupID[1] = 12;
        vInfoMap.Add(vInfo.MapID, vInfo);
        AddMapInfo(vInfo);

        vInfo = new ZBMapInfo();
        vInfo.MapID = 32040084;
        vInfo.Missions[0] = 154;
        vInfo.Missions[1] = 178;
        vInfo.Missions[2] = 205;
        vInfo.HumanCount = 242;
        vInfo.Challenges[0] = 40842;
        vInfo.Challenges[1] = 40843;
        vInfo.Challenges[2] = 40844;
        vInfo.Challenges[3] = 40841;
        vInfo.CityName = ZBStringTable.Get(32040084.ToString());
        vInfo.Parent = nInfo;
        vInfo.CivilianGroupID[0] = 11;
        vInfo.CivilianGroupID[1] = 12;
        vInfoMap.Add(vInfo.MapID, vInfo);
        AddMapInfo(vInfo);

        // The final record in this method, and so the one given the nation-level lobby effect.
        vInfo = new ZBMapInfo();
        vInfo.MapID = 32040083;
        vInfo.Missions[0] = 172;
        vInfo.Missions[1] = 197;
        vInfo.Missions[2] = 227;
        vInfo.HumanCount = 250;
        vInfo.Challenges[0] = 40832;
        vInfo.Challenges[1] = 40833;
        vInfo.Challenges[2] = 40834;
        vInfo.Challenges[3] = 40831;
        vInfo.CityName = ZBStringTable.Get(32040083.ToString());
        vInfo.Parent = nInfo;
        vInfo.CivilianGroupID[0] = 11;
        vInfo.CivilianGroupID[1] = 12;
        // 32040083 with its last three digits dropped gives 32040.
        vInfo.LobbyEffectID = 32040;
        vInfoMap.Add(vInfo.MapID, vInfo);
        AddMapInfo(vInfo);

        return vInfoMap;
    }
}
