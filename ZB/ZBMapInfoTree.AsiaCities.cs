public partial class ZBMapInfoTree {
	/// <summary>
	/// Builds the ZBMapInfo entries for one nation and returns them keyed by MapID. Every setup
	/// method here follows the same sequence per city: create a ZBMapInfo, fill its fields, link it
	/// to the nInfo passed in through Parent, add it to the local dictionary, then pass it to
	/// AddMapInfo. The caller therefore gets only this nation's cities, while AddMapInfo sees each
	/// one as it is built. nInfo is stored without a null check.
	/// </summary>
	private System.Collections.Generic.Dictionary<int, ZBMapInfo> NKoreaCitySetup(ZBMapNationInfo nInfo){
		// A new dictionary is made on each call, so calling the method twice gives two separate
		// maps, though AddMapInfo is also called again for every city.
		System.Collections.Generic.Dictionary<int, ZBMapInfo> retDic = new System.Collections.Generic.Dictionary<int, ZBMapInfo>();
		
		// The indexed writes below assume ZBMapInfo's constructor has already allocated Missions
		// with at least 3 slots, Challenges with at least 4 and CivilianGroupID with at least 2.
		// If any of them is missing or shorter, the first such write throws before the city is
		// added anywhere.
		ZBMapInfo minfo = new ZBMapInfo();
		minfo.MapID = 31003018;
		// Three mission values are stored per city. In this entry they rise 11, 13, 15, and the
		// next city's 14, 16, 18 overlap this range rather than starting above it.
		minfo.Missions[0] = 11;
		minfo.Missions[1] = 13;
		minfo.Missions[2] = 15;
		minfo.HumanCount = 15;
		// The four challenge IDs share a stem. Slots 0 to 2 take the endings 2, 3 and 4, and slot
		// 3 takes ending 1. Here the stem is 4001, giving 40012, 40013, 40014 and then 40011.
		minfo.Challenges[0] = 40012;
		minfo.Challenges[1] = 40013;
		minfo.Challenges[2] = 40014;
		minfo.Challenges[3] = 40011;
		// This is the only entry in these methods that sets IsCityLock explicitly. Every other
		// city keeps whatever value ZBMapInfo starts with.
		minfo.IsCityLock = false;
		// The string-table key is the MapID written as decimal text. If MapID changes, this
		// literal must change with it, or the name lookup will use the old key.
		minfo.CityName = ZBStringTable.Get("31003018");
		// The back-reference to the nation is set before the entry is registered, so it is already
		// in place when retDic and AddMapInfo receive the object.
		minfo.Parent = nInfo;
		// Group IDs 1 and 2 are used for every city in these methods except Pakistan's.
		minfo.CivilianGroupID[0] = 1;
		minfo.CivilianGroupID[1] = 2;
		// Dictionary.Add throws ArgumentException on a repeated key. A duplicate MapID inside one
		// method would therefore stop the method here, before AddMapInfo is called for that city,
		// and no dictionary would be returned.
		retDic.Add(minfo.MapID, minfo);
		// Registration happens after the local Add, so a city reaches AddMapInfo only if its MapID
		// was new to this nation's dictionary.
		AddMapInfo(minfo);
		
		// Starting from a fresh ZBMapInfo keeps fields set for the previous city, such as
		// IsCityLock above, from carrying over into this one. Only the fields assigned below
		// differ from the constructor's values.
		minfo = new ZBMapInfo();
		// This MapID is smaller than the previous city's 31003018. Entries are added in the order
		// they are listed, not in numeric order.
		minfo.MapID = 31003017;
		minfo.Missions[0] = 14;
		minfo.Missions[1] = 16;
		minfo.Missions[2] = 18;
		minfo.HumanCount = 20;
		minfo.Challenges[0] = 40022;
		minfo.Challenges[1] = 40023;
		minfo.Challenges[2] = 40024;
		minfo.Challenges[3] = 40021;
		minfo.CityName = ZBStringTable.Get("31003017");
		minfo.Parent = nInfo;
		minfo.CivilianGroupID[0] = 1;
		minfo.CivilianGroupID[1] = 2;
		// Of the two cities, only the second sets LobbyEffectID. Its value, 31003, equals the
		// first five digits of its MapID 31003017.
		minfo.LobbyEffectID = 31003;
		retDic.Add(minfo.MapID, minfo);
		AddMapInfo(minfo);
		
		// The returned map holds two entries. Both were also passed to AddMapInfo, so the caller
		// gets a per-nation view on top of that registration.
		return retDic;
	}
	
	/// <summary>
	/// Registers seven cities, 31002010 through 31002016, in ascending MapID order. Only the first
	/// sets RaidOpenID, and the first and last set LobbyEffectID.
	/// </summary>
	private System.Collections.Generic.Dictionary<int, ZBMapInfo> JapanCitySetup(ZBMapNationInfo nInfo){
		System.Collections.Generic.Dictionary<int, ZBMapInfo> retDic = new System.Collections.Generic.Dictionary<int, ZBMapInfo>();
		
		ZBMapInfo minfo = new ZBMapInfo();
		minfo.MapID = 31002010;
		minfo.Missions[0] = 40;
		minfo.Missions[1] = 45;
		minfo.Missions[2] = 50;
		minfo.HumanCount = 62;
		// The challenge stem follows the MapID's last two digits here: 31002010 pairs with 40101
		// to 40104. The same pattern holds for 31002011 with 4011x and onward in this method.
		minfo.Challenges[0] = 40102;
		minfo.Challenges[1] = 40103;
		minfo.Challenges[2] = 40104;
		minfo.Challenges[3] = 40101;
		minfo.CityName = ZBStringTable.Get("31002010");
		// This is the only Japan entry with a RaidOpenID. It sets a three-digit LobbyEffectID of
		// 901 in place of the five-digit form used on the nation's last city.
		minfo.RaidOpenID = 90101001;
		minfo.LobbyEffectID = 901;
		minfo.Parent = nInfo;
		minfo.CivilianGroupID[0] = 1;
		minfo.CivilianGroupID[1] = 2;
		retDic.Add(minfo.MapID, minfo);
		AddMapInfo(minfo);
		
		// A fresh instance is used again, so RaidOpenID and LobbyEffectID from 31002010 do not
		// appear on 31002011.
		minfo = new ZBMapInfo();
		minfo.MapID = 31002011;
		minfo.Missions[0] = 43;
		minfo.Missions[1] = 49;
		minfo.Missions[2] = 55;
		minfo.HumanCount = 73;
		minfo.Challenges[0] = 40112;
		minfo.Challenges[1] = 40113;
		minfo.Challenges[2] = 40114;
		minfo.Challenges[3] = 40111;
		minfo.CityName = ZBStringTable.Get("31002011");
		minfo.Parent = nInfo;
		minfo.CivilianGroupID[0] = 1;
		minfo.CivilianGroupID[1] = 2;
		retDic.Add(minfo.MapID, minfo);
		AddMapInfo(minfo);
		
		minfo = new ZBMapInfo();
		minfo.MapID = 31002012;
		minfo.Missions[0] = 37;
		minfo.Missions[1] = 41;
		minfo.Missions[2] = 46;
		minfo.HumanCount = 69;
		minfo.Challenges[0] = 40122;
		minfo.Challenges[1] = 40123;
		minfo.Challenges[2] = 40124;
		minfo.Challenges[3] = 40121;
		minfo.CityName = ZBStringTable.Get("31002012");
		minfo.Parent = nInfo;
		minfo.CivilianGroupID[0] = 1;
		minfo.CivilianGroupID[1] = 2;
		retDic.Add(minfo.MapID, minfo);
		AddMapInfo(minfo);
		
		minfo = new ZBMapInfo();
		minfo.MapID = 31002013;
		minfo.Missions[0] = 41;
		minfo.Missions[1] = 45;
		minfo.Missions[2] = 49;
		minfo.HumanCount = 72;
		minfo.Challenges[0] = 40132;
		minfo.Challenges[1] = 40133;
		minfo.Challenges[2] = 40134;
		minfo.Challenges[3] = 40131;
		minfo.CityName = ZBStringTable.Get("31002013");
		minfo.Parent = nInfo;
		minfo.CivilianGroupID[0] = 1;
		minfo.CivilianGroupID[1] = 2;
		retDic.Add(minfo.MapID, minfo);
		AddMapInfo(minfo);
		
		// Of this method's seven entries, this one has the highest HumanCount, 116, and the
		// highest Missions values, 55, 63 and 72.
		minfo = new ZBMapInfo();
		minfo.MapID = 31002014;
		minfo.Missions[0] = 55;
		minfo.Missions[1] = 63;
		minfo.Missions[2] = 72;
		minfo.HumanCount = 116;
		minfo.Challenges[0] = 40142;
		minfo.Challenges[1] = 40143;
		minfo.Challenges[2] = 40144;
		minfo.Challenges[3] = 40141;
		minfo.CityName = ZBStringTable.Get("31002014");
		minfo.Parent = nInfo;
		minfo.CivilianGroupID[0] = 1;
		minfo.CivilianGroupID[1] = 2;
		retDic.Add(minfo.MapID, minfo);
		AddMapInfo(minfo);
		
		minfo = new ZBMapInfo();
		minfo.MapID = 31002015;
		minfo.Missions[0] = 45;
		minfo.Missions[1] = 49;
		minfo.Missions[2] = 53;
		minfo.HumanCount = 103;
		minfo.Challenges[0] = 40152;
		minfo.Challenges[1] = 40153;
		minfo.Challenges[2] = 40154;
		minfo.Challenges[3] = 40151;
		minfo.CityName = ZBStringTable.Get("31002015");
		minfo.Parent = nInfo;
		minfo.CivilianGroupID[0] = 1;
		minfo.CivilianGroupID[1] = 2;
		retDic.Add(minfo.MapID, minfo);
		AddMapInfo(minfo);
		
		minfo = new ZBMapInfo();
		minfo.MapID = 31002016;
		minfo.Missions[0] = 43;
		minfo.Missions[1] = 46;
		minfo.Missions[2] = 51;
		minfo.HumanCount = 75;
		minfo.Challenges[0] = 40162;
		minfo.Challenges[1] = 40163;
		minfo.Challenges[2] = 40164;
		minfo.Challenges[3] = 40161;
		minfo.CityName = ZBStringTable.Get("31002016");
		minfo.Parent = nInfo;
		minfo.CivilianGroupID[0] = 1;
		minfo.CivilianGroupID[1] = 2;
		// The final Japan entry carries LobbyEffectID 31002, the first five digits of its MapID.
		// So this nation has two cities with lobby effects, set to 901 and 31002.
		minfo.LobbyEffectID = 31002;
		retDic.Add(minfo.MapID, minfo);
		AddMapInfo(minfo);
		
		// Seven entries are returned, all with distinct MapIDs, so no Add call in this method
		// throws.
		return retDic;
	}
	
	/// <summary>
	/// Holds a single city. Its Missions values jump from 30 to 53, a wider first gap than the
	/// other entries in this method group.
	/// </summary>
	private System.Collections.Generic.Dictionary<int, ZBMapInfo> MongoliaCitySetup(ZBMapNationInfo nInfo){
		System.Collections.Generic.Dictionary<int, ZBMapInfo> retDic = new System.Collections.Generic.Dictionary<int, ZBMapInfo>();
		
		ZBMapInfo minfo = new ZBMapInfo();
		minfo.MapID = 31005028;
		minfo.Missions[0] = 30;
		minfo.Missions[1] = 53;
		minfo.Missions[2] = 59;
		minfo.HumanCount = 119;
		minfo.Challenges[0] = 40282;
		minfo.Challenges[1] = 40283;
		minfo.Challenges[2] = 40284;
		minfo.Challenges[3] = 40281;
		minfo.CityName = ZBStringTable.Get("31005028");
		minfo.Parent = nInfo;
		minfo.CivilianGroupID[0] = 1;
		minfo.CivilianGroupID[1] = 2;
		// With only one city, the lobby effect sits on that sole entry, again matching the MapID's
		// first five digits, 31005.
		minfo.LobbyEffectID = 31005;
		retDic.Add(minfo.MapID, minfo);
		AddMapInfo(minfo);
		
		return retDic;
	}
	
	/// <summary>
	/// Registers eight cities, listed in the order 22, 20, 21, 19, 23, 25, 27, 26 by the MapID's
	/// last two digits. AddMapInfo therefore receives them in that order, not sorted by ID.
	/// </summary>
	private System.Collections.Generic.Dictionary<int, ZBMapInfo> ChinaCitySetup(ZBMapNationInfo nInfo){
		System.Collections.Generic.Dictionary<int, ZBMapInfo> retDic = new System.Collections.Generic.Dictionary<int, ZBMapInfo>();
		
		ZBMapInfo minfo = new ZBMapInfo();
		minfo.MapID = 31004022;
		minfo.Missions[0] = 36;
		minfo.Missions[1] = 53;
		minfo.Missions[2] = 61;
		minfo.HumanCount = 90;
		minfo.Challenges[0] = 40222;
		minfo.Challenges[1] = 40223;
		minfo.Challenges[2] = 40224;
		minfo.Challenges[3] = 40221;
		minfo.CityName = ZBStringTable.Get("31004022");
		minfo.Parent = nInfo;
		minfo.CivilianGroupID[0] = 1;
		minfo.CivilianGroupID[1] = 2;
		retDic.Add(minfo.MapID, minfo);
		AddMapInfo(minfo);
		
		minfo = new ZBMapInfo();
		// The challenge stem still tracks the MapID rather than the listing position: 31004020
		// gets 4020x, even though it is the second entry.
		minfo.MapID = 31004020;
		minfo.Missions[0] = 48;
		minfo.Missions[1] = 57;
		minfo.Missions[2] = 63;
		minfo.HumanCount = 103;
		minfo.Challenges[0] = 40202;
		minfo.Challenges[1] = 40203;
		minfo.Challenges[2] = 40204;
		minfo.Challenges[3] = 40201;
		minfo.CityName = ZBStringTable.Get("31004020");
		minfo.Parent = nInfo;
		minfo.CivilianGroupID[0] = 1;
		minfo.CivilianGroupID[1] = 2;
		retDic.Add(minfo.MapID, minfo);
		AddMapInfo(minfo);
		
		minfo = new ZBMapInfo();
		minfo.MapID = 31004021;
		minfo.Missions[0] = 59;
		minfo.Missions[1] = 73;
		minfo.Missions[2] = 88;
		minfo.HumanCount = 164;
		minfo.Challenges[0] = 40212;
		minfo.Challenges[1] = 40213;
		minfo.Challenges[2] = 40214;
		minfo.Challenges[3] = 40211;
		minfo.CityName = ZBStringTable.Get("31004021");
		// The raid entry for this nation is the third one listed. It gets RaidOpenID 90201007 and
		// the three-digit LobbyEffectID 902.
		minfo.RaidOpenID = 90201007;
		minfo.LobbyEffectID = 902;
		minfo.Parent = nInfo;
		minfo.CivilianGroupID[0] = 1;
		minfo.CivilianGroupID[1] = 2;
		retDic.Add(minfo.MapID, minfo);
		AddMapInfo(minfo);
		
		minfo = new ZBMapInfo();
		minfo.MapID = 31004019;
		minfo.Missions[0] = 41;
		minfo.Missions[1] = 49;
		minfo.Missions[2] = 59;
		minfo.HumanCount = 98;
		minfo.Challenges[0] = 40192;
		minfo.Challenges[1] = 40193;
		minfo.Challenges[2] = 40194;
		minfo.Challenges[3] = 40191;
		minfo.CityName = ZBStringTable.Get("31004019");
		minfo.Parent = nInfo;
		minfo.CivilianGroupID[0] = 1;
		minfo.CivilianGroupID[1] = 2;
		retDic.Add(minfo.MapID, minfo);
		AddMapInfo(minfo);
		
		minfo = new ZBMapInfo();
		minfo.MapID = 31004023;
		minfo.Missions[0] = 42;
		minfo.Missions[1] = 67;
		minfo.Missions[2] = 72;
		minfo.HumanCount = 113;
		minfo.Challenges[0] = 40232;
		minfo.Challenges[1] = 40233;
		minfo.Challenges[2] = 40234;
		minfo.Challenges[3] = 40231;
		minfo.CityName = ZBStringTable.Get("31004023");
		minfo.Parent = nInfo;
		minfo.CivilianGroupID[0] = 1;
		minfo.CivilianGroupID[1] = 2;
		retDic.Add(minfo.MapID, minfo);
		AddMapInfo(minfo);
		
		minfo = new ZBMapInfo();
		minfo.MapID = 31004025;
		minfo.Missions[0] = 45;
		minfo.Missions[1] = 53;
		minfo.Missions[2] = 61;
		minfo.HumanCount = 122;
		minfo.Challenges[0] = 40252;
		minfo.Challenges[1] = 40253;
		minfo.Challenges[2] = 40254;
		minfo.Challenges[3] = 40251;
		minfo.CityName = ZBStringTable.Get("31004025");
		minfo.Parent = nInfo;
		minfo.CivilianGroupID[0] = 1;
		minfo.CivilianGroupID[1] = 2;
		retDic.Add(minfo.MapID, minfo);
		AddMapInfo(minfo);
		
		minfo = new ZBMapInfo();
		// 31004027 is listed before 31004026. Swapping these blocks would change which city is
		// passed to AddMapInfo last, but not the contents of either entry.
		minfo.MapID = 31004027;
		minfo.Missions[0] = 91;
		minfo.Missions[1] = 116;
		minfo.Missions[2] = 129;
		// At 175, this is the largest HumanCount in this method, above the raid city's 164.
		minfo.HumanCount = 175;
		minfo.Challenges[0] = 40272;
		minfo.Challenges[1] = 40273;
		minfo.Challenges[2] = 40274;
		minfo.Challenges[3] = 40271;
		minfo.CityName = ZBStringTable.Get("31004027");
		minfo.Parent = nInfo;
		minfo.CivilianGroupID[0] = 1;
		minfo.CivilianGroupID[1] = 2;
		retDic.Add(minfo.MapID, minfo);
		AddMapInfo(minfo);
		
		minfo = new ZBMapInfo();
		minfo.MapID = 31004026;
		minfo.Missions[0] = 88;
		minfo.Missions[1] = 108;
		minfo.Missions[2] = 127;
		minfo.HumanCount = 167;
		minfo.Challenges[0] = 40262;
		minfo.Challenges[1] = 40263;
		minfo.Challenges[2] = 40264;
		minfo.Challenges[3] = 40261;
		minfo.CityName = ZBStringTable.Get("31004026");
		minfo.Parent = nInfo;
		minfo.CivilianGroupID[0] = 1;
		minfo.CivilianGroupID[1] = 2;
		// The five-digit lobby effect 31004 goes on the last-listed city, 31004026, not on the
		// highest MapID, 31004027.
		minfo.LobbyEffectID = 31004;
		retDic.Add(minfo.MapID, minfo);
		AddMapInfo(minfo);
		
		// Eight entries are returned. Their MapIDs all begin with 31004.
		return retDic;
	}
	
	/// <summary>
	/// Holds one city whose MapID, 31004024, shares its first five digits with China's entries.
	/// Keys only collide inside a single dictionary, though, and this method builds its own.
	/// </summary>
	private System.Collections.Generic.Dictionary<int, ZBMapInfo> TaiwanCitySetup(ZBMapNationInfo nInfo){
		System.Collections.Generic.Dictionary<int, ZBMapInfo> retDic = new System.Collections.Generic.Dictionary<int, ZBMapInfo>();
		
		ZBMapInfo minfo = new ZBMapInfo();
		minfo.MapID = 31004024;
		minfo.Missions[0] = 53;
		minfo.Missions[1] = 65;
		minfo.Missions[2] = 77;
		minfo.HumanCount = 143;
		minfo.Challenges[0] = 40242;
		minfo.Challenges[1] = 40243;
		minfo.Challenges[2] = 40244;
		minfo.Challenges[3] = 40241;
		minfo.CityName = ZBStringTable.Get("31004024");
		minfo.Parent = nInfo;
		minfo.CivilianGroupID[0] = 1;
		minfo.CivilianGroupID[1] = 2;
		// LobbyEffectID is 31045 here while the MapID begins with 31004. The two values are
		// assigned separately, so neither is computed from the other.
		minfo.LobbyEffectID = 31045;
		retDic.Add(minfo.MapID, minfo);
		AddMapInfo(minfo);
		
		return retDic;
	}
	
	/// <summary>
	/// Holds one city. Its lobby effect, 31007, matches the first five digits of MapID 31007031.
	/// </summary>
	private System.Collections.Generic.Dictionary<int, ZBMapInfo> PhilippineCitySetup(ZBMapNationInfo nInfo){
		System.Collections.Generic.Dictionary<int, ZBMapInfo> retDic = new System.Collections.Generic.Dictionary<int, ZBMapInfo>();
		
		ZBMapInfo minfo = new ZBMapInfo();
		minfo.MapID = 31007031;
		minfo.Missions[0] = 41;
		minfo.Missions[1] = 49;
		minfo.Missions[2] = 53;
		// HumanCount 105 sits alongside Missions of 41, 49 and 53. The two are independent
		// literals, not derived from each other.
		minfo.HumanCount = 105;
		minfo.Challenges[0] = 40312;
		minfo.Challenges[1] = 40313;
		minfo.Challenges[2] = 40314;
		minfo.Challenges[3] = 40311;
		minfo.CityName = ZBStringTable.Get("31007031");
		minfo.Parent = nInfo;
		minfo.CivilianGroupID[0] = 1;
		minfo.CivilianGroupID[1] = 2;
		minfo.LobbyEffectID = 31007;
		retDic.Add(minfo.MapID, minfo);
		AddMapInfo(minfo);
		
		return retDic;
	}
	
	/// <summary>
	/// Holds one city, 31009033. Its challenge stem is 4033, from the MapID's last two digits, and
	/// its lobby effect is 31009.
	/// </summary>
	private System.Collections.Generic.Dictionary<int, ZBMapInfo> IndonesiaCitySetup(ZBMapNationInfo nInfo){
		System.Collections.Generic.Dictionary<int, ZBMapInfo> retDic = new System.Collections.Generic.Dictionary<int, ZBMapInfo>();
		
		ZBMapInfo minfo = new ZBMapInfo();
		minfo.MapID = 31009033;
		minfo.Missions[0] = 64;
		minfo.Missions[1] = 75;
		minfo.Missions[2] = 89;
		minfo.HumanCount = 130;
		minfo.Challenges[0] = 40332;
		minfo.Challenges[1] = 40333;
		minfo.Challenges[2] = 40334;
		minfo.Challenges[3] = 40331;
		minfo.CityName = ZBStringTable.Get("31009033");
		minfo.Parent = nInfo;
		minfo.CivilianGroupID[0] = 1;
		minfo.CivilianGroupID[1] = 2;
		minfo.LobbyEffectID = 31009;
		retDic.Add(minfo.MapID, minfo);
		AddMapInfo(minfo);
		
		return retDic;
	}
	
	/// <summary>
	/// Holds one city, 31010034, with lobby effect 31010 and challenge IDs 40341 to 40344 arranged
	/// in the 2, 3, 4, 1 slot order.
	/// </summary>
	private System.Collections.Generic.Dictionary<int, ZBMapInfo> MalaysiaCitySetup(ZBMapNationInfo nInfo){
		System.Collections.Generic.Dictionary<int, ZBMapInfo> retDic = new System.Collections.Generic.Dictionary<int, ZBMapInfo>();
		
		ZBMapInfo minfo = new ZBMapInfo();
		minfo.MapID = 31010034;
		minfo.Missions[0] = 53;
		minfo.Missions[1] = 61;
		minfo.Missions[2] = 77;
		minfo.HumanCount = 135;
		minfo.Challenges[0] = 40342;
		minfo.Challenges[1] = 40343;
		minfo.Challenges[2] = 40344;
		minfo.Challenges[3] = 40341;
		minfo.CityName = ZBStringTable.Get("31010034");
		minfo.Parent = nInfo;
		minfo.CivilianGroupID[0] = 1;
		minfo.CivilianGroupID[1] = 2;
		minfo.LobbyEffectID = 31010;
		retDic.Add(minfo.MapID, minfo);
		AddMapInfo(minfo);
		
		return retDic;
	}
	
	/// <summary>
	/// Holds one city, 31011035. Its Missions of 83, 91 and 109 are higher than every other entry
	/// except the India, Pakistan and Central Asian cities further down.
	/// </summary>
	private System.Collections.Generic.Dictionary<int, ZBMapInfo> SingaporeCitySetup(ZBMapNationInfo nInfo){
		System.Collections.Generic.Dictionary<int, ZBMapInfo> retDic = new System.Collections.Generic.Dictionary<int, ZBMapInfo>();
		
		ZBMapInfo minfo = new ZBMapInfo();
		minfo.MapID = 31011035;
		minfo.Missions[0] = 83;
		minfo.Missions[1] = 91;
		minfo.Missions[2] = 109;
		minfo.HumanCount = 165;
		minfo.Challenges[0] = 40352;
		minfo.Challenges[1] = 40353;
		minfo.Challenges[2] = 40354;
		minfo.Challenges[3] = 40351;
		minfo.CityName = ZBStringTable.Get("31011035");
		minfo.Parent = nInfo;
		minfo.CivilianGroupID[0] = 1;
		minfo.CivilianGroupID[1] = 2;
		minfo.LobbyEffectID = 31011;
		retDic.Add(minfo.MapID, minfo);
		AddMapInfo(minfo);
		
		return retDic;
	}
	
	/// <summary>
	/// Registers two cities in descending MapID order: 31006030 first, then 31006029.
	/// </summary>
	private System.Collections.Generic.Dictionary<int, ZBMapInfo> VietnamCitySetup(ZBMapNationInfo nInfo){
		System.Collections.Generic.Dictionary<int, ZBMapInfo> retDic = new System.Collections.Generic.Dictionary<int, ZBMapInfo>();
		
		ZBMapInfo minfo = new ZBMapInfo();
		// The first Vietnam entry sets no LobbyEffectID, so it keeps the constructor's value.
		minfo.MapID = 31006030;
		minfo.Missions[0] = 57;
		minfo.Missions[1] = 63;
		minfo.Missions[2] = 73;
		minfo.HumanCount = 113;
		minfo.Challenges[0] = 40302;
		minfo.Challenges[1] = 40303;
		minfo.Challenges[2] = 40304;
		minfo.Challenges[3] = 40301;
		minfo.CityName = ZBStringTable.Get("31006030");
		minfo.Parent = nInfo;
		minfo.CivilianGroupID[0] = 1;
		minfo.CivilianGroupID[1] = 2;
		retDic.Add(minfo.MapID, minfo);
		AddMapInfo(minfo);
		
		minfo = new ZBMapInfo();
		minfo.MapID = 31006029;
		minfo.Missions[0] = 73;
		minfo.Missions[1] = 84;
		minfo.Missions[2] = 92;
		minfo.HumanCount = 145;
		minfo.Challenges[0] = 40292;
		minfo.Challenges[1] = 40293;
		minfo.Challenges[2] = 40294;
		minfo.Challenges[3] = 40291;
		minfo.CityName = ZBStringTable.Get("31006029");
		minfo.Parent = nInfo;
		minfo.CivilianGroupID[0] = 1;
		minfo.CivilianGroupID[1] = 2;
		// The lobby effect 31006 goes on the second-listed city, 31006029, which is the lower
		// MapID.
		minfo.LobbyEffectID = 31006;
		retDic.Add(minfo.MapID, minfo);
		AddMapInfo(minfo);
		
		return retDic;
	}
	
	/// <summary>
	/// Holds one city, 31008032, with lobby effect 31008. Its Missions rise by 8 at each step: 69,
	/// 77, 85.
	/// </summary>
	private System.Collections.Generic.Dictionary<int, ZBMapInfo> CambodiaCitySetup(ZBMapNationInfo nInfo){
		System.Collections.Generic.Dictionary<int, ZBMapInfo> retDic = new System.Collections.Generic.Dictionary<int, ZBMapInfo>();
		
		ZBMapInfo minfo = new ZBMapInfo();
		minfo.MapID = 31008032;
		minfo.Missions[0] = 69;
		minfo.Missions[1] = 77;
		minfo.Missions[2] = 85;
		minfo.HumanCount = 133;
		minfo.Challenges[0] = 40322;
		minfo.Challenges[1] = 40323;
		minfo.Challenges[2] = 40324;
		minfo.Challenges[3] = 40321;
		minfo.CityName = ZBStringTable.Get("31008032");
		minfo.Parent = nInfo;
		minfo.CivilianGroupID[0] = 1;
		minfo.CivilianGroupID[1] = 2;
		minfo.LobbyEffectID = 31008;
		retDic.Add(minfo.MapID, minfo);
		AddMapInfo(minfo);
		
		return retDic;
	}
	
	/// <summary>
	/// Registers three cities in descending MapID order: 038, 037, 036. The middle one is the raid
	/// entry and the last carries the five-digit lobby effect.
	/// </summary>
	private System.Collections.Generic.Dictionary<int, ZBMapInfo> ThailandCitySetup(ZBMapNationInfo nInfo){
		System.Collections.Generic.Dictionary<int, ZBMapInfo> retDic = new System.Collections.Generic.Dictionary<int, ZBMapInfo>();
		
		ZBMapInfo minfo = new ZBMapInfo();
		minfo.MapID = 31012038;
		minfo.Missions[0] = 71;
		minfo.Missions[1] = 89;
		minfo.Missions[2] = 96;
		minfo.HumanCount = 123;
		minfo.Challenges[0] = 40382;
		minfo.Challenges[1] = 40383;
		minfo.Challenges[2] = 40384;
		minfo.Challenges[3] = 40381;
		minfo.CityName = ZBStringTable.Get("31012038");
		minfo.Parent = nInfo;
		minfo.CivilianGroupID[0] = 1;
		minfo.CivilianGroupID[1] = 2;
		retDic.Add(minfo.MapID, minfo);
		AddMapInfo(minfo);
		
		minfo = new ZBMapInfo();
		minfo.MapID = 31012037;
		minfo.Missions[0] = 85;
		minfo.Missions[1] = 97;
		minfo.Missions[2] = 109;
		minfo.HumanCount = 169;
		minfo.Challenges[0] = 40372;
		minfo.Challenges[1] = 40373;
		minfo.Challenges[2] = 40374;
		minfo.Challenges[3] = 40371;
		minfo.CityName = ZBStringTable.Get("31012037");
		// RaidOpenID 90301013 and LobbyEffectID 903 follow the same pairing seen for Japan (901),
		// China (902) and India (904).
		minfo.RaidOpenID = 90301013;
		minfo.LobbyEffectID = 903;
		minfo.Parent = nInfo;
		minfo.CivilianGroupID[0] = 1;
		minfo.CivilianGroupID[1] = 2;
		retDic.Add(minfo.MapID, minfo);
		AddMapInfo(minfo);
		
		minfo = new ZBMapInfo();
		minfo.MapID = 31012036;
		minfo.Missions[0] = 78;
		minfo.Missions[1] = 89;
		minfo.Missions[2] = 101;
		minfo.HumanCount = 153;
		minfo.Challenges[0] = 40362;
		minfo.Challenges[1] = 40363;
		minfo.Challenges[2] = 40364;
		minfo.Challenges[3] = 40361;
		minfo.CityName = ZBStringTable.Get("31012036");
		minfo.Parent = nInfo;
		minfo.CivilianGroupID[0] = 1;
		minfo.CivilianGroupID[1] = 2;
		// The last-listed city gets 31012, the five leading digits of its MapID, 31012036.
		minfo.LobbyEffectID = 31012;
		retDic.Add(minfo.MapID, minfo);
		AddMapInfo(minfo);
		
		return retDic;
	}
	
	/// <summary>
	/// Holds one city, 31013039, with lobby effect 31013 and challenge stem 4039.
	/// </summary>
	private System.Collections.Generic.Dictionary<int, ZBMapInfo> BangladeshCitySetup(ZBMapNationInfo nInfo){
		System.Collections.Generic.Dictionary<int, ZBMapInfo> retDic = new System.Collections.Generic.Dictionary<int, ZBMapInfo>();
		
		ZBMapInfo minfo = new ZBMapInfo();
		minfo.MapID = 31013039;
		minfo.Missions[0] = 81;
		minfo.Missions[1] = 95;
		minfo.Missions[2] = 105;
		minfo.HumanCount = 156;
		minfo.Challenges[0] = 40392;
		minfo.Challenges[1] = 40393;
		minfo.Challenges[2] = 40394;
		minfo.Challenges[3] = 40391;
		minfo.CityName = ZBStringTable.Get("31013039");
		minfo.Parent = nInfo;
		minfo.CivilianGroupID[0] = 1;
		minfo.CivilianGroupID[1] = 2;
		minfo.LobbyEffectID = 31013;
		retDic.Add(minfo.MapID, minfo);
		AddMapInfo(minfo);
		
		return retDic;
	}
	
	/// <summary>
	/// Holds one city, 31014040. Its challenge IDs 40401 to 40404 follow the MapID's last two
	/// digits, 40.
	/// </summary>
	private System.Collections.Generic.Dictionary<int, ZBMapInfo> NepalCitySetup(ZBMapNationInfo nInfo){
		System.Collections.Generic.Dictionary<int, ZBMapInfo> retDic = new System.Collections.Generic.Dictionary<int, ZBMapInfo>();
		
		ZBMapInfo minfo = new ZBMapInfo();
		minfo.MapID = 31014040;
		minfo.Missions[0] = 84;
		minfo.Missions[1] = 105;
		minfo.Missions[2] = 116;
		minfo.HumanCount = 168;
		minfo.Challenges[0] = 40402;
		minfo.Challenges[1] = 40403;
		minfo.Challenges[2] = 40404;
		minfo.Challenges[3] = 40401;
		minfo.CityName = ZBStringTable.Get("31014040");
		minfo.Parent = nInfo;
		minfo.CivilianGroupID[0] = 1;
		minfo.CivilianGroupID[1] = 2;
		minfo.LobbyEffectID = 31014;
		retDic.Add(minfo.MapID, minfo);
		AddMapInfo(minfo);
		
		return retDic;
	}
	
	/// <summary>
	/// Registers five cities, 31015041 to 31015045, in ascending order. HumanCount rises with each
	/// one, from 176 to 223.
	/// </summary>
	private System.Collections.Generic.Dictionary<int, ZBMapInfo> IndiaCitySetup(ZBMapNationInfo nInfo){
		System.Collections.Generic.Dictionary<int, ZBMapInfo> retDic = new System.Collections.Generic.Dictionary<int, ZBMapInfo>();
		
		ZBMapInfo minfo = new ZBMapInfo();
		minfo.MapID = 31015041;
		minfo.Missions[0] = 85;
		minfo.Missions[1] = 107;
		minfo.Missions[2] = 118;
		minfo.HumanCount = 176;
		minfo.Challenges[0] = 40412;
		minfo.Challenges[1] = 40413;
		minfo.Challenges[2] = 40414;
		minfo.Challenges[3] = 40411;
		minfo.CityName = ZBStringTable.Get("31015041");
		minfo.Parent = nInfo;
		minfo.CivilianGroupID[0] = 1;
		minfo.CivilianGroupID[1] = 2;
		retDic.Add(minfo.MapID, minfo);
		AddMapInfo(minfo);
		
		minfo = new ZBMapInfo();
		minfo.MapID = 31015042;
		// In this entry, Missions[0] is 97 but Missions[1] is 106, lower than the 107 of the
		// previous city. Each city's three values stand on their own.
		minfo.Missions[0] = 97;
		minfo.Missions[1] = 106;
		minfo.Missions[2] = 117;
		minfo.HumanCount = 185;
		minfo.Challenges[0] = 40422;
		minfo.Challenges[1] = 40423;
		minfo.Challenges[2] = 40424;
		minfo.Challenges[3] = 40421;
		minfo.CityName = ZBStringTable.Get("31015042");
		minfo.Parent = nInfo;
		minfo.CivilianGroupID[0] = 1;
		minfo.CivilianGroupID[1] = 2;
		retDic.Add(minfo.MapID, minfo);
		AddMapInfo(minfo);
		
		minfo = new ZBMapInfo();
		minfo.MapID = 31015043;
		minfo.Missions[0] = 109;
		minfo.Missions[1] = 125;
		minfo.Missions[2] = 133;
		minfo.HumanCount = 197;
		minfo.Challenges[0] = 40432;
		minfo.Challenges[1] = 40433;
		minfo.Challenges[2] = 40434;
		minfo.Challenges[3] = 40431;
		minfo.CityName = ZBStringTable.Get("31015043");
		minfo.Parent = nInfo;
		minfo.CivilianGroupID[0] = 1;
		minfo.CivilianGroupID[1] = 2;
		retDic.Add(minfo.MapID, minfo);
		AddMapInfo(minfo);
		
		minfo = new ZBMapInfo();
		minfo.MapID = 31015044;
		minfo.Missions[0] = 111;
		minfo.Missions[1] = 128;
		minfo.Missions[2] = 136;
		minfo.HumanCount = 213;
		minfo.Challenges[0] = 40442;
		minfo.Challenges[1] = 40443;
		minfo.Challenges[2] = 40444;
		minfo.Challenges[3] = 40441;
		minfo.CityName = ZBStringTable.Get("31015044");
		// The fourth entry is the raid city, with RaidOpenID 90401019 and LobbyEffectID 904. The
		// fifth entry carries the five-digit lobby effect.
		minfo.RaidOpenID = 90401019;
		minfo.LobbyEffectID = 904;
		minfo.Parent = nInfo;
		minfo.CivilianGroupID[0] = 1;
		minfo.CivilianGroupID[1] = 2;
		retDic.Add(minfo.MapID, minfo);
		AddMapInfo(minfo);
		
		minfo = new ZBMapInfo();
		minfo.MapID = 31015045;
		minfo.Missions[0] = 115;
		minfo.Missions[1] = 133;
		minfo.Missions[2] = 141;
		minfo.HumanCount = 223;
		minfo.Challenges[0] = 40452;
		minfo.Challenges[1] = 40453;
		minfo.Challenges[2] = 40454;
		minfo.Challenges[3] = 40451;
		minfo.CityName = ZBStringTable.Get("31015045");
		minfo.Parent = nInfo;
		minfo.CivilianGroupID[0] = 1;
		minfo.CivilianGroupID[1] = 2;
		// LobbyEffectID 31015 on 31015045 gives this nation two lobby-effect cities, as with Japan
		// and Thailand.
		minfo.LobbyEffectID = 31015;
		retDic.Add(minfo.MapID, minfo);
		AddMapInfo(minfo);
		
		return retDic;
	}
	
	/// <summary>
	/// Holds one city, 31016046. It is the only entry in these methods whose civilian group IDs are
	/// not 1 and 2.
	/// </summary>
	private System.Collections.Generic.Dictionary<int, ZBMapInfo> PakistanCitySetup(ZBMapNationInfo nInfo){
		System.Collections.Generic.Dictionary<int, ZBMapInfo> retDic = new System.Collections.Generic.Dictionary<int, ZBMapInfo>();
		
		ZBMapInfo minfo = new ZBMapInfo();
		minfo.MapID = 31016046;
		minfo.Missions[0] = 121;
		minfo.Missions[1] = 142;
		minfo.Missions[2] = 160;
		minfo.HumanCount = 234;
		minfo.Challenges[0] = 40462;
		minfo.Challenges[1] = 40463;
		minfo.Challenges[2] = 40464;
		minfo.Challenges[3] = 40461;
		minfo.CityName = ZBStringTable.Get("31016046");
		minfo.Parent = nInfo;
		// Group IDs 7 and 8 here take the place of the 1 and 2 used by every other city. Both
		// slots are written, so neither keeps its constructor value.
		minfo.CivilianGroupID[0] = 7;
		minfo.CivilianGroupID[1] = 8;
		minfo.LobbyEffectID = 31016;
		retDic.Add(minfo.MapID, minfo);
		AddMapInfo(minfo);
		
		return retDic;
	}
	
	/// <summary>
	/// Holds one city, 31019049, with the largest HumanCount in these methods, 246, and Missions of
	/// 135, 147 and 165.
	/// </summary>
	private System.Collections.Generic.Dictionary<int, ZBMapInfo> KazakhstanCitySetup(ZBMapNationInfo nInfo){
		System.Collections.Generic.Dictionary<int, ZBMapInfo> retDic = new System.Collections.Generic.Dictionary<int, ZBMapInfo>();
		
		ZBMapInfo minfo = new ZBMapInfo();
		minfo.MapID = 31019049;
		minfo.Missions[0] = 135;
		minfo.Missions[1] = 147;
		minfo.Missions[2] = 165;
		minfo.HumanCount = 246;
		minfo.Challenges[0] = 40492;
		minfo.Challenges[1] = 40493;
		minfo.Challenges[2] = 40494;
		minfo.Challenges[3] = 40491;
		minfo.CityName = ZBStringTable.Get("31019049");
		minfo.Parent = nInfo;
		minfo.CivilianGroupID[0] = 1;
		minfo.CivilianGroupID[1] = 2;
		minfo.LobbyEffectID = 31019;
		retDic.Add(minfo.MapID, minfo);
		AddMapInfo(minfo);
		
		return retDic;
	}
	
	/// <summary>
	/// Holds one city, 31018048, with lobby effect 31018. Its HumanCount of 197 matches that of
	/// India's 31015043.
	/// </summary>
	private System.Collections.Generic.Dictionary<int, ZBMapInfo> UzbekistanCitySetup(ZBMapNationInfo nInfo){
		System.Collections.Generic.Dictionary<int, ZBMapInfo> retDic = new System.Collections.Generic.Dictionary<int, ZBMapInfo>();
		
		ZBMapInfo minfo = new ZBMapInfo();
		minfo.MapID = 31018048;
		minfo.Missions[0] = 123;
		minfo.Missions[1] = 135;
		minfo.Missions[2] = 146;
		minfo.HumanCount = 197;
		minfo.Challenges[0] = 40482;
		minfo.Challenges[1] = 40483;
		minfo.Challenges[2] = 40484;
		minfo.Challenges[3] = 40481;
		minfo.CityName = ZBStringTable.Get("31018048");
		minfo.Parent = nInfo;
		minfo.CivilianGroupID[0] = 1;
		minfo.CivilianGroupID[1] = 2;
		minfo.LobbyEffectID = 31018;
		retDic.Add(minfo.MapID, minfo);
		AddMapInfo(minfo);
		
		return retDic;
	}
	
	/// <summary>
	/// Holds one city, 31017047. Its challenge stem 4047 and lobby effect 31017 follow the same
	/// MapID-based layout as the other single-city nations.
	/// </summary>
	private System.Collections.Generic.Dictionary<int, ZBMapInfo> TurkmenistanCitySetup(ZBMapNationInfo nInfo){
		System.Collections.Generic.Dictionary<int, ZBMapInfo> retDic = new System.Collections.Generic.Dictionary<int, ZBMapInfo>();
		
		ZBMapInfo minfo = new ZBMapInfo();
		minfo.MapID = 31017047;
		minfo.Missions[0] = 127;
		minfo.Missions[1] = 137;
		minfo.Missions[2] = 149;
		minfo.HumanCount = 213;
		minfo.Challenges[0] = 40472;
		minfo.Challenges[1] = 40473;
		minfo.Challenges[2] = 40474;
		minfo.Challenges[3] = 40471;
		minfo.CityName = ZBStringTable.Get("31017047");
		minfo.Parent = nInfo;
		minfo.CivilianGroupID[0] = 1;
		minfo.CivilianGroupID[1] = 2;
		// As with most single-city nations, the sole entry gets a lobby effect equal to its
		// MapID's first five digits.
		minfo.LobbyEffectID = 31017;
		retDic.Add(minfo.MapID, minfo);
		AddMapInfo(minfo);
		
		// One entry is returned. It has also been passed to AddMapInfo.
		return retDic;
	}
}
