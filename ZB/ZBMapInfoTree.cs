public partial class ZBMapInfoTree {

	/// <summary>
	/// Continent nodes keyed by ContinentID. SetupNormalMap fills it with seven entries (311 to
	/// 315, 321 and 322), and each node carries its own nation table, so this dictionary is the
	/// root of the continent, nation and city tree.
	/// </summary>
	private System.Collections.Generic.Dictionary<int,ZBMapContinentInfo> _mapContinentDic 
		= new System.Collections.Generic.Dictionary<int, ZBMapContinentInfo>();
	
	/// <summary>
	/// Flat index of city maps keyed by MapID, filled only through AddMapInfo. Every city object
	/// stored here is the same instance held in its nation's CityTable, so a change made through
	/// either dictionary shows in both.
	/// </summary>
	private System.Collections.Generic.Dictionary<int,ZBMapInfo> _mapInfoDic
		=new System.Collections.Generic.Dictionary<int, ZBMapInfo>();

	private System.Collections.Generic.Dictionary<int , ZBMapRaidShipInfo> _mapRaidShipDic
		= new System.Collections.Generic.Dictionary<int, ZBMapRaidShipInfo>();

	/// <summary>
	/// Raid map entries keyed by MapRaidID, filled through AddMapRaidInfo.
	/// </summary>
	private System.Collections.Generic.Dictionary<int , ZBMapRaidInfo> _mapRaidDic
		= new System.Collections.Generic.Dictionary<int, ZBMapRaidInfo>();

	/// <summary>
	/// All four dictionaries are created empty by their field initializers and stay empty until
	/// Setup runs.
	/// </summary>
	public ZBMapInfoTree()
	{


	}

	/// <summary>
	/// Each of these getters returns the live dictionary, not a copy, so callers that add or remove
	/// entries change the tree's own state.
	/// </summary>
	public System.Collections.Generic.Dictionary<int, ZBMapContinentInfo> MapContinentDic{
		get{	return _mapContinentDic;		}
	}
	public System.Collections.Generic.Dictionary<int , ZBMapInfo> MapInfoDic{
		get{	return _mapInfoDic;		}
	}
	public System.Collections.Generic.Dictionary<int , ZBMapRaidShipInfo> MapRaidShipDic{
		get{	return _mapRaidShipDic;		}
	}
	public System.Collections.Generic.Dictionary< int , ZBMapRaidInfo> MapRaidDic{
		get{	return _mapRaidDic;		}
	}


	/// <summary>
	/// Dictionary.Add throws ArgumentException when the key already exists, so every MapID must be
	/// unique across all city setup methods, not just within one nation.
	/// </summary>
	void AddMapInfo(ZBMapInfo info)
	{
		_mapInfoDic.Add(info.MapID, info);
	}

	/// <summary>
	/// As with AddMapInfo, a second entry with the same MapRaidID makes Add throw rather than
	/// replace the first.
	/// </summary>
	void AddMapRaidInfo(ZBMapRaidInfo info)
	{
		_mapRaidDic.Add(info.MapRaidID,info);
	}

	/// <summary>
	/// Builds the whole map data in one pass by running the five builders in this order. Because
	/// every builder inserts with Dictionary.Add, calling Setup a second time on the same instance
	/// throws on the first repeated key (continent 311 in SetupNormalMap), so it should run once
	/// per tree.
	/// </summary>
	public void Setup()
	{
		SetupNormalMap();
		SetupRaidMap();
		SetupLimitlessMap();
		SetupTutorialMap();
		SetupTestMap();
	}

	/// <summary>
	/// Creates the seven continent nodes one by one. Each gets an ID, a localized name, a lock flag
	/// and a nation table built by a helper that receives the continent itself, so the nations can
	/// link back to it. Only continent 311 starts unlocked.
	/// </summary>
	void SetupNormalMap()
	{
		//1. 동아시아 
		ZBMapContinentInfo c311=  new ZBMapContinentInfo();

		c311.ContinentID =311;
		// The string table key is the ID's decimal text, so ID 311 looks up the key "311". Nations
		// and cities follow the same rule with their own IDs.
		c311.ContinentName = ZBStringTable.Get(311.ToString());

		// This is the only continent created with IsContinentLock false. All six others are set to
		// true.
		c311.IsContinentLock  =false;

		// The continent is handed to the nation builder before it is added to _mapContinentDic.
		// The builder sets each nation's Parent to this object, so later changes to c311 are seen
		// through every nation's Parent.
		c311.NationTable = EastAsiaNationSetup(c311);

		// Inserted only after its nation table is complete. Any exception thrown inside the nation
		// or city builders leaves this continent out of the dictionary, while cities already
		// passed to AddMapInfo stay registered.
		_mapContinentDic.Add(c311.ContinentID , c311);

		//2. 동남아시아
		ZBMapContinentInfo c312 = new ZBMapContinentInfo();
		c312.ContinentID = 312;
		c312.ContinentName = ZBStringTable.Get(312.ToString());
		// Locked like every continent after the first. The same pattern repeats for 313, 314, 315,
		// 321 and 322, each pairing one ID with one nation builder.
		c312.IsContinentLock = true;
		
		c312.NationTable = SouthEastAsiaNationSetup(c312);
		
		_mapContinentDic.Add(c312.ContinentID , c312);
		
		//3. 남아시아
		ZBMapContinentInfo c313 = new ZBMapContinentInfo();
		c313.ContinentID = 313;
		c313.ContinentName = ZBStringTable.Get(313.ToString());
		c313.IsContinentLock = true;
		
		c313.NationTable = SouthAsiaNationSetup(c313);
		
		_mapContinentDic.Add(c313.ContinentID , c313);
		
		
		//4.중앙아시아
		ZBMapContinentInfo c314 = new ZBMapContinentInfo();
		c314.ContinentID = 314;
		c314.ContinentName = ZBStringTable.Get(314.ToString());
		c314.IsContinentLock = true;
		
		c314.NationTable = MiddleAsiaNationSetup(c314);
		
		_mapContinentDic.Add(c314.ContinentID , c314);
		
		
		//5.중동
		ZBMapContinentInfo c315 = new ZBMapContinentInfo();
		c315.ContinentID = 315;
		c315.ContinentName = ZBStringTable.Get(315.ToString());
		c315.IsContinentLock = true;
		
		c315.NationTable = MiddleEastAsiaNationSetup(c315);
		
		_mapContinentDic.Add(c315.ContinentID , c315);
		
		//6.동유럽
		ZBMapContinentInfo c321= new ZBMapContinentInfo();
		c321.ContinentID = 321;
		c321.ContinentName = ZBStringTable.Get(321.ToString());
		c321.IsContinentLock = true;
		
		c321.NationTable = EastEuropeNationSetup(c321);
		
		_mapContinentDic.Add(c321.ContinentID , c321);
		
		//7. 서유럽
		ZBMapContinentInfo c322= new ZBMapContinentInfo();
		c322.ContinentID = 322;
		c322.ContinentName = ZBStringTable.Get(322.ToString());
		c322.IsContinentLock = true;
		
		c322.NationTable = WestEuropeNationSetup(c322);
		
		_mapContinentDic.Add(c322.ContinentID , c322);


	}
	//지역 , 국가 , 국가별 도시 구성하기
	System.Collections.Generic.Dictionary<int , ZBMapNationInfo> EastAsiaNationSetup(ZBMapContinentInfo  cInfo)
	{

		// Builds the six nations of continent 311. NationNum is a running order that continues
		// across all continent builders: 1 to 6 here, 7 to 13, 14 to 17, 18 to 21, 22 to 29, 30 to
		// 37 and 38 to 45 in the later ones, giving 45 in all. The dictionary key is NationID, not
		// NationNum.
		System.Collections.Generic.Dictionary<int , ZBMapNationInfo> info
			= new System.Collections.Generic.Dictionary<int, ZBMapNationInfo>();

		// 1. 북한
		ZBMapNationInfo n31003 = new ZBMapNationInfo();
		// The last two digits of a NationID match the number in its flag sprite name, not its
		// NationNum. For example, 31003 goes with "ico_flag_03_nkorea" but has NationNum 1.
		// Nations of continents 311 to 315 use the prefix 31 and those of 321 and 322 use 32.
		n31003.NationID =31003;
		n31003.NationName = ZBStringTable.Get(31003.ToString());
		n31003.NationSprite = "ico_flag_03_nkorea";
		// This is the only nation set unlocked, and it sits in continent 311, the only unlocked
		// continent.
		n31003.IsNationLock = false;
		n31003.NationNum = 1;
		// Sound names are shared between nations. 31003 and 31001 both use "SE_01_korea", and
		// 31004, 31005 and 31045 all use "SE_03_china".
		n31003.SoundName="SE_01_korea";
		n31003.Parent = cInfo;

		// The city builder receives the nation node so each city can point back to it through its
		// own Parent, mirroring how nations point to cInfo.
		n31003.CityTable = NKoreaCitySetup(n31003);
	
		info.Add(n31003.NationID,n31003);


		//2.한국
		ZBMapNationInfo n31001 = new ZBMapNationInfo();
		n31001.NationID =31001;
		n31001.NationName = ZBStringTable.Get(31001.ToString());
		n31001.NationSprite = "ico_flag_01_skorea";
		n31001.IsNationLock = true;
		n31001.NationNum = 2;
		n31001.SoundName="SE_01_korea";
		n31001.Parent = cInfo;

		// KoreaCitySetup, shown below, both returns the city table stored here and registers every
		// city in _mapInfoDic.
		n31001.CityTable = KoreaCitySetup(n31001);

		info.Add(n31001.NationID , n31001);


		//3.일본
		ZBMapNationInfo n31002 = new ZBMapNationInfo ();
		n31002.NationID = 31002;
		n31002.NationName = ZBStringTable.Get(31002.ToString());
		n31002.NationSprite = "ico_flag_02_japan";
		n31002.IsNationLock = true;
		n31002.NationNum = 3;
		n31002.SoundName="SE_02_japan";
		n31002.Parent = cInfo;

		n31002.CityTable = JapanCitySetup(n31002);

		info.Add(n31002.NationID , n31002);


		//4.몽골
		ZBMapNationInfo n31005 = new ZBMapNationInfo ();

		n31005.NationID = 31005;
		n31005.NationName = ZBStringTable.Get(31005.ToString());
		n31005.NationSprite = "ico_flag_05_mongol";
		n31005.IsNationLock = true;
		n31005.NationNum = 4;
		n31005.SoundName="SE_03_china";
		n31005.Parent = cInfo;
		
		n31005.CityTable = MongoliaCitySetup(n31005);
		
		info.Add(n31005.NationID,n31005);


		//5.중국 
		ZBMapNationInfo n31004 = new ZBMapNationInfo ();
		n31004.NationID = 31004;
		n31004.NationName = ZBStringTable.Get(31004.ToString());
		n31004.NationSprite = "ico_flag_04_china";
		n31004.IsNationLock = true;
		n31004.NationNum = 5;
		n31004.SoundName="SE_03_china";
		n31004.Parent = cInfo;
		
		n31004.CityTable = ChinaCitySetup(n31004);
		
		info.Add(n31004.NationID,n31004);

		//6.대만
		ZBMapNationInfo n31045 = new ZBMapNationInfo ();
		
		n31045.NationID = 31045;
		n31045.NationName = ZBStringTable.Get(31045.ToString());
		n31045.NationSprite = "ico_flag_45_taiwan";
		n31045.IsNationLock = true;
		n31045.NationNum = 6;
		n31045.SoundName="SE_03_china";
		n31045.Parent = cInfo;
		
		n31045.CityTable = TaiwanCitySetup(n31045);
		
		info.Add(n31045.NationID,n31045);
		// The returned dictionary becomes the continent's NationTable. Six nations were added,
		// with NationNum 1 to 6.
		return info;
	
	}
	/// <summary>
	/// Builds the seven nations of continent 312 with NationNum 7 to 13. All are locked and all use
	/// "SE_04_ESasia".
	/// </summary>
	System.Collections.Generic.Dictionary<int , ZBMapNationInfo> SouthEastAsiaNationSetup(ZBMapContinentInfo  cInfo)
	{
		System.Collections.Generic.Dictionary<int , ZBMapNationInfo> info
			= new System.Collections.Generic.Dictionary<int, ZBMapNationInfo>();

		//1.필리핀
		ZBMapNationInfo n31007 = new ZBMapNationInfo();
		n31007.NationID = 31007;
		n31007.NationName = ZBStringTable.Get(31007.ToString());
		n31007.NationSprite = "ico_flag_07_philippine";
		n31007.IsNationLock = true;
		n31007.NationNum = 7;
		n31007.SoundName="SE_04_ESasia";
		n31007.Parent = cInfo;

		n31007.CityTable =PhilippineCitySetup(n31007);

		info.Add(n31007.NationID,n31007);

		//인도네시아
		ZBMapNationInfo n31009 = new ZBMapNationInfo();
		n31009.NationID = 31009;
		n31009.NationName = ZBStringTable.Get(31009.ToString());
		n31009.NationSprite = "ico_flag_09_indonesia";
		n31009.IsNationLock = true;
		n31009.NationNum = 8;
		n31009.SoundName="SE_04_ESasia";
		n31009.Parent = cInfo;
		n31009.CityTable = IndonesiaCitySetup(n31009);
		info.Add(n31009.NationID,n31009);
		
		//말레이시아
		ZBMapNationInfo n31010 = new ZBMapNationInfo();
		n31010.NationID = 31010;
		n31010.NationName = ZBStringTable.Get(31010.ToString());
		n31010.NationSprite = "ico_flag_10_malaysia";
		n31010.IsNationLock = true;
		n31010.NationNum = 9;
		n31010.SoundName="SE_04_ESasia";
		n31010.Parent = cInfo;
		n31010.CityTable = MalaysiaCitySetup(n31010);
		info.Add(n31010.NationID,n31010);

		//싱가포르
		ZBMapNationInfo n31011 = new ZBMapNationInfo();
		n31011.NationID = 31011;
		n31011.NationName = ZBStringTable.Get(31011.ToString());
		n31011.NationSprite = "ico_flag_11_singapore";
		n31011.IsNationLock = true;
		n31011.NationNum = 10;
		n31011.SoundName="SE_04_ESasia";
		n31011.Parent = cInfo;
		n31011.CityTable = SingaporeCitySetup(n31011);
		info.Add(n31011.NationID,n31011);

		//베트남
		ZBMapNationInfo n31006 = new ZBMapNationInfo();
		n31006.NationID = 31006;
		n31006.NationName = ZBStringTable.Get(31006.ToString());
		n31006.NationSprite = "ico_flag_06_vietnam";
		n31006.IsNationLock = true;
		n31006.NationNum = 11;
		n31006.SoundName="SE_04_ESasia";
		n31006.Parent = cInfo;
		n31006.CityTable = VietnamCitySetup(n31006);
		info.Add(n31006.NationID,n31006);

		//캄보디아
		ZBMapNationInfo n31008 = new ZBMapNationInfo();
		n31008.NationID = 31008;
		n31008.NationName = ZBStringTable.Get(31008.ToString());
		n31008.NationSprite = "ico_flag_08_cambodia";
		n31008.IsNationLock = true;
		n31008.NationNum = 12;
		n31008.SoundName="SE_04_ESasia";
		n31008.Parent = cInfo;
		n31008.CityTable = CambodiaCitySetup(n31008);
		info.Add(n31008.NationID,n31008);

		//태국
		ZBMapNationInfo n31012 = new ZBMapNationInfo();
		n31012.NationID = 31012;
		n31012.NationName = ZBStringTable.Get(31012.ToString());
		n31012.NationSprite = "ico_flag_12_thailand";
		n31012.IsNationLock = true;
		n31012.NationNum = 13;
		n31012.SoundName="SE_04_ESasia";
		n31012.Parent = cInfo;
		n31012.CityTable = ThailandCitySetup(n31012);
		info.Add(n31012.NationID,n31012);

		// Seven entries, each keyed by NationID, from 31006 to 31012.
		return info;
	}

	/// <summary>
	/// Builds the four nations of continent 313 with NationNum 14 to 17. All are locked and all
	/// reuse the "SE_04_ESasia" sound from continent 312.
	/// </summary>
	System.Collections.Generic.Dictionary<int , ZBMapNationInfo> SouthAsiaNationSetup(ZBMapContinentInfo  cInfo)
	{
		System.Collections.Generic.Dictionary<int , ZBMapNationInfo> info
			= new System.Collections.Generic.Dictionary<int, ZBMapNationInfo>();

		//1. 방글라데시
		ZBMapNationInfo n31013 = new ZBMapNationInfo();
		n31013.NationID = 31013;
		n31013.NationName = ZBStringTable.Get(31013.ToString());
		n31013.NationSprite = "ico_flag_13_bangladesh";
		n31013.IsNationLock = true;
		n31013.NationNum = 14;
		n31013.SoundName="SE_04_ESasia";
		n31013.Parent = cInfo;
		n31013.CityTable = BangladeshCitySetup(n31013);
		info.Add(n31013.NationID,n31013);

		//2. 네팔	
		ZBMapNationInfo n31014 = new ZBMapNationInfo();
		n31014.NationID = 31014;
		n31014.NationName = ZBStringTable.Get(31014.ToString());
		n31014.NationSprite = "ico_flag_14_nepal";
		n31014.IsNationLock = true;
		n31014.NationNum = 15;
		n31014.SoundName="SE_04_ESasia";
		n31014.Parent = cInfo;
		n31014.CityTable = NepalCitySetup(n31014);
		info.Add(n31014.NationID,n31014);

		// 3. 인도
		ZBMapNationInfo n31015 = new ZBMapNationInfo();
		n31015.NationID = 31015;
		n31015.NationName = ZBStringTable.Get(31015.ToString());
		n31015.NationSprite = "ico_flag_15_india";
		n31015.IsNationLock = true;
		n31015.NationNum =16;
		n31015.SoundName="SE_04_ESasia";
		n31015.Parent = cInfo;
		n31015.CityTable = IndiaCitySetup(n31015);
		info.Add(n31015.NationID,n31015);

		//4. 파키스탄
		ZBMapNationInfo n31016 = new ZBMapNationInfo();
		n31016.NationID = 31016;
		n31016.NationName = ZBStringTable.Get(31016.ToString());
		n31016.NationSprite = "ico_flag_16_pakistan";
		n31016.IsNationLock = true;
		// Here SoundName is assigned before NationNum, unlike the other entries. The values still
		// follow the shared pattern: NationNum 17 continues the running count from 16.
		n31016.SoundName="SE_04_ESasia";
		n31016.NationNum = 17;
		n31016.Parent = cInfo;
		n31016.CityTable = PakistanCitySetup(n31016);
		info.Add(n31016.NationID,n31016);


		return info;
	}


	/// <summary>
	/// Builds the four nations of continent 314 with NationNum 18 to 21. Sounds are mixed here: the
	/// first three use "SE_06_Eeurope" and the fourth uses "SE_05_MEasia".
	/// </summary>
	System.Collections.Generic.Dictionary<int , ZBMapNationInfo> MiddleAsiaNationSetup(ZBMapContinentInfo  cInfo)
	{
		System.Collections.Generic.Dictionary<int , ZBMapNationInfo> info
			= new System.Collections.Generic.Dictionary<int, ZBMapNationInfo>();


		//1. 카자흐스탄
		ZBMapNationInfo n31019 = new ZBMapNationInfo ();
		n31019.NationID = 31019;
		n31019.NationName = ZBStringTable.Get(31019.ToString());
		n31019.NationSprite = "ico_flag_19_kazakhstan";
		n31019.IsNationLock = true;
		n31019.NationNum = 18;
		n31019.SoundName="SE_06_Eeurope";
		n31019.Parent = cInfo;
		n31019.CityTable = KazakhstanCitySetup(n31019);
		info.Add(n31019.NationID,n31019);
	
		//2. 우즈베키스탄
		ZBMapNationInfo n31018 = new ZBMapNationInfo ();
		n31018.NationID = 31018;
		n31018.NationName = ZBStringTable.Get(31018.ToString());
		n31018.NationSprite = "ico_flag_18_uzbekistan";
		n31018.IsNationLock = true;
		n31018.NationNum = 19;
		n31018.SoundName="SE_06_Eeurope";
		n31018.Parent = cInfo;
		n31018.CityTable = UzbekistanCitySetup(n31018);
		info.Add(n31018.NationID,n31018);

		//3. 투르크메니스탄
		ZBMapNationInfo n31017 = new ZBMapNationInfo ();
		n31017.NationID = 31017;
		n31017.NationName = ZBStringTable.Get(31017.ToString());
		n31017.NationSprite = "ico_flag_17_turkmenistan";
		n31017.IsNationLock = true;
		n31017.NationNum = 20;
		n31017.SoundName="SE_06_Eeurope";
		n31017.Parent = cInfo;
		n31017.CityTable = TurkmenistanCitySetup(n31017);
		info.Add(n31017.NationID,n31017);


		//4. 아프가니스탄
		ZBMapNationInfo n31020 = new ZBMapNationInfo ();
		n31020.NationID = 31020;
		n31020.NationName = ZBStringTable.Get(31020.ToString());
		n31020.NationSprite = "ico_flag_20_afghanistan";
		n31020.IsNationLock = true;
		n31020.NationNum = 21;
		n31020.SoundName="SE_05_MEasia";
		n31020.Parent = cInfo;
		n31020.CityTable = AfghanistanCitySetup(n31020);
		info.Add(n31020.NationID,n31020);
		return info;
	}


	/// <summary>
	/// Builds the eight nations of continent 315 with NationNum 22 to 29. All are locked and all
	/// use "SE_05_MEasia".
	/// </summary>
	System.Collections.Generic.Dictionary<int , ZBMapNationInfo> MiddleEastAsiaNationSetup(ZBMapContinentInfo  cInfo)
	{
		System.Collections.Generic.Dictionary<int , ZBMapNationInfo> info
			= new System.Collections.Generic.Dictionary<int, ZBMapNationInfo>();

		//1. 이란
		ZBMapNationInfo n31021 = new ZBMapNationInfo();
		n31021.NationID = 31021;
		n31021.NationName = ZBStringTable.Get(31021.ToString());
		n31021.NationSprite = "ico_flag_21_iran";
		n31021.IsNationLock = true;
		n31021.NationNum = 22;
		n31021.SoundName="SE_05_MEasia";
		n31021.Parent = cInfo;
		n31021.CityTable = IranCitySetup(n31021);
		info.Add(n31021.NationID,n31021);

		//2. UAE
		ZBMapNationInfo n31022 = new ZBMapNationInfo();
		n31022.NationID = 31022;
		n31022.NationName = ZBStringTable.Get(31022.ToString());
		n31022.NationSprite = "ico_flag_22_uae";
		n31022.IsNationLock = true;
		n31022.NationNum = 23;
		n31022.SoundName="SE_05_MEasia";
		n31022.Parent = cInfo;
		n31022.CityTable = UaeCitySetup(n31022);
		info.Add(n31022.NationID,n31022);

		//3.사우디 아라비아
		ZBMapNationInfo n31024 = new ZBMapNationInfo();
		// The sprite name here has an internal capital ("saudiArabia"), unlike the all-lowercase
		// names around it. Sprite names are passed along exactly as written, so the case is kept.
		n31024.NationID = 31024;
		n31024.NationName = ZBStringTable.Get(31024.ToString());
		n31024.NationSprite = "ico_flag_24_saudiArabia";
		n31024.IsNationLock = true;
		n31024.NationNum = 24;
		n31024.SoundName="SE_05_MEasia";
		n31024.Parent = cInfo;
		n31024.CityTable = SaudiarabiaCitySetup(n31024);
		info.Add(n31024.NationID,n31024);

		//4.이스라엘
		ZBMapNationInfo n31027 = new ZBMapNationInfo();
		n31027.NationID = 31027;
		n31027.NationName = ZBStringTable.Get(31027.ToString());
		n31027.NationSprite = "ico_flag_27_israel";
		n31027.IsNationLock = true;
		n31027.NationNum = 25;
		n31027.SoundName="SE_05_MEasia";
		n31027.Parent = cInfo;
		n31027.CityTable = IsraelCitySetup(n31027);
		info.Add(n31027.NationID,n31027);

		//5.레바논
		ZBMapNationInfo n31026 = new ZBMapNationInfo();
		n31026.NationID = 31026;
		n31026.NationName = ZBStringTable.Get(31026.ToString());
		n31026.NationSprite = "ico_flag_26_lebanon";
		n31026.IsNationLock = true;
		n31026.NationNum = 26;
		n31026.SoundName="SE_05_MEasia";
		n31026.Parent = cInfo;
		n31026.CityTable = LebanonCitySetup(n31026);
		info.Add(n31026.NationID,n31026);

		//6. 시리아
		ZBMapNationInfo n31025 = new ZBMapNationInfo();
		n31025.NationID = 31025;
		n31025.NationName = ZBStringTable.Get(31025.ToString());
		n31025.NationSprite = "ico_flag_25_syria";
		n31025.IsNationLock = true;
		n31025.NationNum = 27;
		n31025.SoundName="SE_05_MEasia";
		n31025.Parent = cInfo;
		n31025.CityTable = SyriaCitySetup(n31025);
		info.Add(n31025.NationID,n31025);

		//7. 이라크
		ZBMapNationInfo n31023 = new ZBMapNationInfo();
		n31023.NationID = 31023;
		n31023.NationName = ZBStringTable.Get(31023.ToString());
		n31023.NationSprite = "ico_flag_23_iraq";
		n31023.IsNationLock = true;
		n31023.NationNum = 28;
		n31023.SoundName="SE_05_MEasia";
		n31023.Parent = cInfo;
		n31023.CityTable = IraqCitySetup(n31023);
		info.Add(n31023.NationID,n31023);

		//8. 터키
		ZBMapNationInfo n31028 = new ZBMapNationInfo();
		n31028.NationID = 31028;
		n31028.NationName = ZBStringTable.Get(31028.ToString());
		n31028.NationSprite = "ico_flag_28_turkey";
		n31028.IsNationLock = true;
		n31028.NationNum = 29;
		n31028.SoundName="SE_05_MEasia";
		n31028.Parent = cInfo;
		n31028.CityTable =TurkeyCitySetup(n31028);
		info.Add(n31028.NationID,n31028);
		return info;
	}


	/// <summary>
	/// Builds the eight nations of continent 321 with NationNum 30 to 37, all with IDs prefixed 32.
	/// Sounds alternate between "SE_07_europe" and "SE_06_Eeurope" from nation to nation.
	/// </summary>
	System.Collections.Generic.Dictionary<int , ZBMapNationInfo> EastEuropeNationSetup(ZBMapContinentInfo  cInfo)
	{
		System.Collections.Generic.Dictionary<int , ZBMapNationInfo> info
			= new System.Collections.Generic.Dictionary<int, ZBMapNationInfo>();

		//1. 그리스
		ZBMapNationInfo n32029 = new ZBMapNationInfo();
		n32029.NationID = 32029;
		n32029.NationName = ZBStringTable.Get(32029.ToString());
		n32029.NationSprite = "ico_flag_29_greece";
		n32029.IsNationLock = true;
		n32029.NationNum = 30;
		n32029.SoundName="SE_07_europe";
		n32029.Parent = cInfo;
		n32029.CityTable = GreeceCitySetup(n32029);
		info.Add(n32029.NationID,n32029);

		//2. 루마니아
		ZBMapNationInfo n32030 = new ZBMapNationInfo();
		n32030.NationID = 32030;
		n32030.NationName = ZBStringTable.Get(32030.ToString());
		n32030.NationSprite = "ico_flag_30_romania";
		n32030.IsNationLock = true;
		n32030.NationNum = 31;
		n32030.SoundName="SE_06_Eeurope";
		n32030.Parent = cInfo;
		n32030.CityTable = RomaniaCitySetup(n32030);
		info.Add(n32030.NationID,n32030);


		//3. 우크라이나
		ZBMapNationInfo n32031 = new ZBMapNationInfo();
		n32031.NationID = 32031;
		n32031.NationName = ZBStringTable.Get(32031.ToString());
		n32031.NationSprite = "ico_flag_31_ukraine";
		n32031.IsNationLock = true;
		n32031.NationNum = 32;
		n32031.SoundName="SE_06_Eeurope";
		n32031.Parent = cInfo;
		n32031.CityTable = UkraineCitySetup(n32031);
		info.Add(n32031.NationID,n32031);

		//4. 러시아
		ZBMapNationInfo n32033 = new ZBMapNationInfo();
		// NationID 32033 comes before 32032 in NationNum order (33 then 34). NationNum follows the
		// order entries appear in this method, not their IDs.
		n32033.NationID = 32033;
		n32033.NationName = ZBStringTable.Get(32033.ToString());
		n32033.NationSprite = "ico_flag_33_russia";
		n32033.IsNationLock = true;
		n32033.NationNum = 33;
		n32033.SoundName="SE_06_Eeurope";
		n32033.Parent = cInfo;
		n32033.CityTable = RussiaCitySetup(n32033);
		info.Add(n32033.NationID,n32033);


		//5. 에스토니아
		ZBMapNationInfo n32032 = new ZBMapNationInfo();
		n32032.NationID = 32032;
		n32032.NationName = ZBStringTable.Get(32032.ToString());
		n32032.NationSprite = "ico_flag_32_estonia";
		n32032.IsNationLock = true;
		n32032.NationNum = 34;
		n32032.SoundName="SE_07_europe";
		n32032.Parent = cInfo;
		n32032.CityTable = EstoniaCitySetup(n32032);
		info.Add(n32032.NationID,n32032);

		//6. 핀란드
		ZBMapNationInfo n32034 = new ZBMapNationInfo();
		n32034.NationID = 32034;
		n32034.NationName = ZBStringTable.Get(32034.ToString());
		n32034.NationSprite = "ico_flag_34_finland";
		n32034.IsNationLock = true;
		n32034.NationNum = 35;
		n32034.SoundName="SE_07_europe";
		n32034.Parent = cInfo;
		n32034.CityTable = FinlandCitySetup(n32034);
		info.Add(n32034.NationID,n32034);

		//7. 노르웨이
		ZBMapNationInfo n32037 = new ZBMapNationInfo();
		n32037.NationID = 32037;
		n32037.NationName = ZBStringTable.Get(32037.ToString());
		n32037.NationSprite = "ico_flag_37_norway";
		n32037.IsNationLock = true;
		n32037.NationNum = 36;
		n32037.SoundName="SE_07_europe";
		n32037.Parent = cInfo;
		n32037.CityTable = NorwayCitySetup(n32037);
		info.Add(n32037.NationID,n32037);

		//8. 폴란드
		
		ZBMapNationInfo n32035 = new ZBMapNationInfo();
		n32035.NationID = 32035;
		n32035.NationName = ZBStringTable.Get(32035.ToString());
		n32035.NationSprite = "ico_flag_35_poland";
		n32035.IsNationLock = true;
		n32035.NationNum = 37;
		n32035.SoundName="SE_07_europe";
		n32035.Parent = cInfo;
		n32035.CityTable =PolandCitySetup(n32035);
		info.Add(n32035.NationID,n32035);
		return info;
	}


	/// <summary>
	/// Builds the eight nations of continent 322 with NationNum 38 to 45, ending the running count
	/// at 45. All are locked and all use "SE_07_europe".
	/// </summary>
	System.Collections.Generic.Dictionary<int , ZBMapNationInfo> WestEuropeNationSetup(ZBMapContinentInfo  cInfo)
	{
		System.Collections.Generic.Dictionary<int , ZBMapNationInfo> info
			= new System.Collections.Generic.Dictionary<int, ZBMapNationInfo>();

		//1. 독일
		ZBMapNationInfo n32036 = new ZBMapNationInfo();
		n32036.NationID = 32036;
		n32036.NationName = ZBStringTable.Get(32036.ToString());
		n32036.NationSprite = "ico_flag_36_germany";
		n32036.IsNationLock = true;
		n32036.NationNum = 38;
		n32036.SoundName="SE_07_europe";
		n32036.Parent = cInfo;
		n32036.CityTable = GermanyCitySetup(n32036);
		info.Add(n32036.NationID,n32036);
		
		//2. 네덜란드	
		ZBMapNationInfo n32038 = new ZBMapNationInfo();
		n32038.NationID = 32038;
		n32038.NationName = ZBStringTable.Get(32038.ToString());
		n32038.NationSprite = "ico_flag_38_netherlands";
		n32038.IsNationLock = true;
		n32038.NationNum = 39;
		n32038.SoundName="SE_07_europe";
		n32038.Parent = cInfo;
		n32038.CityTable = NetherlandsCitySetup(n32038);
		info.Add(n32038.NationID,n32038);


		//3. 스위스
		ZBMapNationInfo n32039 = new ZBMapNationInfo();
		n32039.NationID = 32039;
		n32039.NationName = ZBStringTable.Get(32039.ToString());
		n32039.NationSprite = "ico_flag_39_switzerland";
		n32039.IsNationLock = true;
		n32039.NationNum = 40;
		n32039.SoundName="SE_07_europe";
		n32039.Parent = cInfo;
		n32039.CityTable = SwitzerlandCitySetup(n32039);
		info.Add(n32039.NationID,n32039);
		
		//4. 이탈리아
		ZBMapNationInfo n32040 = new ZBMapNationInfo();
		n32040.NationID = 32040;
		n32040.NationName = ZBStringTable.Get(32040.ToString());
		n32040.NationSprite = "ico_flag_40_italy";
		n32040.IsNationLock = true;
		n32040.NationNum = 41;
		n32040.SoundName="SE_07_europe";
		n32040.Parent = cInfo;
		n32040.CityTable = ItalyCitySetup(n32040);
		info.Add(n32040.NationID,n32040);
		
		//5. 프랑스
		ZBMapNationInfo n32041 = new ZBMapNationInfo();
		n32041.NationID = 32041;
		n32041.NationName = ZBStringTable.Get(32041.ToString());
		n32041.NationSprite = "ico_flag_41_france";
		n32041.IsNationLock = true;
		n32041.NationNum = 42;
		n32041.SoundName="SE_07_europe";
		n32041.Parent = cInfo;
		n32041.CityTable = FranceCitySetup(n32041);
		info.Add(n32041.NationID,n32041);
		
		//6. 스페인
		ZBMapNationInfo n32042 = new ZBMapNationInfo();
		n32042.NationID = 32042;
		n32042.NationName = ZBStringTable.Get(32042.ToString());
		n32042.NationSprite = "ico_flag_42_spain";
		n32042.IsNationLock = true;
		n32042.NationNum = 43;
		n32042.SoundName="SE_07_europe";
		n32042.Parent = cInfo;
		n32042.CityTable = SpainCitySetup(n32042);
		info.Add(n32042.NationID,n32042);
		
		//7. 영국
		ZBMapNationInfo n32043 = new ZBMapNationInfo();
		n32043.NationID = 32043;
		n32043.NationName = ZBStringTable.Get(32043.ToString());
		n32043.NationSprite = "ico_flag_43_unitedkingdom";
		n32043.IsNationLock = true;
		n32043.NationNum = 44;
		n32043.SoundName="SE_07_europe";
		n32043.Parent = cInfo;
		n32043.CityTable = UnitedkingdomCitySetup(n32043);
		info.Add(n32043.NationID,n32043);
		
		//8.아이슬란드
		ZBMapNationInfo n32044 = new ZBMapNationInfo();
		n32044.NationID = 32044;
		n32044.NationName = ZBStringTable.Get(32044.ToString());
		n32044.NationSprite = "ico_flag_44_iceland";
		n32044.IsNationLock = true;
		n32044.NationNum = 45;
		n32044.SoundName="SE_07_europe";
		n32044.Parent = cInfo;
		n32044.CityTable = IcelandCitySetup(n32044);
		info.Add(n32044.NationID,n32044);
		// Eight entries, keyed 32036 and 32038 to 32044.
		return info;




	}




	/// <summary>
	/// Builds nine city maps for nation 31001. MapID is the NationID times 1000 plus a city index,
	/// so 31001 * 1000 + 1 gives 31001001, up to 31001009. Each city goes into the local table this
	/// method returns and into the shared _mapInfoDic, so the same object lives in two
	/// dictionaries.
	/// </summary>
	System.Collections.Generic.Dictionary<int,ZBMapInfo> KoreaCitySetup(ZBMapNationInfo nInfo)
	{


		System.Collections.Generic.Dictionary<int ,ZBMapInfo> info
			= new System.Collections.Generic.Dictionary<int, ZBMapInfo>();



		//1. 서울
		ZBMapInfo e31001001 = new ZBMapInfo();
		// Writing into Missions, Challenges and CivilianGroupID by index needs ZBMapInfo to supply
		// arrays with at least 3, 4 and 2 slots. A shorter array would throw
		// IndexOutOfRangeException here.
		e31001001.MapID =31001001;
	
		// Each city lists three Missions values in strictly rising order. Here they are 16, 18 and
		// 21, and every city in this method follows that pattern.
		e31001001.Missions[0] = 16;
		e31001001.Missions[1] = 18;
		e31001001.Missions[2] = 21;

		// HumanCount varies per city, from 20 up to 51 in this method, and is set independently of
		// the Missions values.
		e31001001.HumanCount = 25;

		// The four challenge IDs here come from one block (40031 to 40034), stored starting with
		// the …2 ID and ending with …1. Slot order is kept exactly as written, so reordering these
		// lines changes which ID each slot holds.
		e31001001.Challenges[0] = 40032;
		e31001001.Challenges[1] = 40033;
		e31001001.Challenges[2] = 40034;
		e31001001.Challenges[3] = 40031;

		// Looks up the localized name under the key "31001001", the decimal text of the MapID.
		e31001001.CityName = ZBStringTable.Get(31001001.ToString());
		e31001001.Parent = nInfo;
		// Every city built in this method gets the same civilian group pair, 1 and 2.
		e31001001.CivilianGroupID[0] =1	;
		e31001001.CivilianGroupID[1] =2	;

		// The same instance is added to both the nation's table and _mapInfoDic. A repeated MapID
		// throws at the first Add, before the shared index is touched.
		info.Add(e31001001.MapID , e31001001);
		AddMapInfo(e31001001);
		//2.인천
		 ZBMapInfo e31001002 = new ZBMapInfo();
		e31001002.MapID =31001002;
		
		e31001002.Missions[0] = 10 ;
		e31001002.Missions[1] = 12 ;
		e31001002.Missions[2] = 14 ;

		e31001002.HumanCount = 20;

		e31001002.Challenges[0] = 40042;
		e31001002.Challenges[1] = 40043;
		e31001002.Challenges[2] = 40044;
		e31001002.Challenges[3] = 40041;
		
		e31001002.CityName= ZBStringTable.Get(31001002.ToString());
		e31001002.Parent = nInfo;
		e31001002.CivilianGroupID[0] =1	;
		e31001002.CivilianGroupID[1] =2	;
		
		info.Add(e31001002.MapID , e31001002);
		AddMapInfo(e31001002);

		// The third city follows the same pattern, with MapID 31001003 taking index 3.
		ZBMapInfo e31001003 = new ZBMapInfo();
		e31001003.MapID =31001003;
		

		e31001003.Missions[0] = 17 ;
		e31001003.Missions[1] = 19 ;
		e31001003.Missions[2] = 22 ;

		e31001003.HumanCount = 25;
		

		e31001003.Challenges[0] = 40052;
		e31001003.Challenges[1] = 40053;
		e31001003.Challenges[2] = 40054;
		e31001003.Challenges[3] = 40051;
		
		e31001003.CityName = ZBStringTable.Get(31001003.ToString());
		e31001003.Parent = nInfo;
		e31001003.CivilianGroupID[0] =1	;
		e31001003.CivilianGroupID[1] =2	;
		
		info.Add(e31001003.MapID , e31001003);
		AddMapInfo(e31001003);

		//4.부산
		ZBMapInfo e31001004 = new ZBMapInfo();
		e31001004.MapID =31001004;
		
		e31001004.Missions[0] = 12;
		e31001004.Missions[1] = 14;
		e31001004.Missions[2] = 16;
		
		e31001004.HumanCount = 20;
		
		e31001004.Challenges[0] = 40062;
		e31001004.Challenges[1] = 40063;
		e31001004.Challenges[2] = 40064;
		e31001004.Challenges[3] = 40061;
		
		e31001004.CityName = ZBStringTable.Get(31001004.ToString());
		e31001004.Parent = nInfo;
		e31001004.CivilianGroupID[0] =1	;
		e31001004.CivilianGroupID[1] =2	;
		
		info.Add(e31001004.MapID , e31001004);
		AddMapInfo(e31001004);

		//5.광주
		ZBMapInfo e31001005 = new ZBMapInfo();
		e31001005.MapID =31001005;
		
		e31001005.Missions[0] = 20;
		e31001005.Missions[1] = 23;
		e31001005.Missions[2] = 26;
		
		e31001005.HumanCount = 30;
		
		e31001005.Challenges[0] = 40072;
		e31001005.Challenges[1] = 40073;
		e31001005.Challenges[2] = 40074;
		e31001005.Challenges[3] = 40071;
		
		e31001005.CityName = ZBStringTable.Get(31001005.ToString());
		e31001005.Parent = nInfo;
		e31001005.CivilianGroupID[0] =1	;
		e31001005.CivilianGroupID[1] =2	;
		
		info.Add(e31001005.MapID , e31001005);
		AddMapInfo(e31001005);

		//6. 대구
		ZBMapInfo e31001006 = new ZBMapInfo();
		e31001006.MapID =31001006;
		
		e31001006.Missions[0] = 14;
		e31001006.Missions[1] = 18;
		e31001006.Missions[2] = 22;
	
		// HumanCount rises to 40 here, while Missions stays at 14, 18 and 22. Neither value is
		// derived from the other.
		e31001006.HumanCount =40;
		
		e31001006.Challenges[0] =40082;
		e31001006.Challenges[1] = 40083;
		e31001006.Challenges[2] = 40084;
		e31001006.Challenges[3] = 40081;
		
		e31001006.CityName = ZBStringTable.Get(31001006.ToString());
		e31001006.Parent = nInfo;
		e31001006.CivilianGroupID[0] =1	;
		e31001006.CivilianGroupID[1] =2	;
		
		info.Add(e31001006.MapID , e31001006);
		AddMapInfo(e31001006);

		ZBMapInfo e31001007 = new ZBMapInfo();
		e31001007.MapID =31001007;
		
		e31001007.Missions[0] = 26;
		e31001007.Missions[1] = 31;
		e31001007.Missions[2] = 35;
		e31001007.HumanCount =46;

		// Unlike the earlier cities, 31001007 and 31001008 store their challenge IDs in ascending
		// order, 1 through 4, with no rotation.
		e31001007.Challenges[0] =40091;
		e31001007.Challenges[1] = 40092;
		e31001007.Challenges[2] = 40093;
		e31001007.Challenges[3] = 40094;
		
		e31001007.CityName = ZBStringTable.Get(31001007.ToString());
		e31001007.Parent = nInfo;
		e31001007.CivilianGroupID[0] =1	;
		e31001007.CivilianGroupID[1] =2	;
		
		info.Add(e31001007.MapID , e31001007);
		AddMapInfo(e31001007);

		ZBMapInfo e31001008 = new ZBMapInfo();
		e31001008.MapID =31001008;
		
		e31001008.Missions[0] = 28;
		e31001008.Missions[1] = 33;
		e31001008.Missions[2] = 39;
		e31001008.HumanCount =51;
		
		// Challenge blocks are not derived from the city index. After 4009x this city jumps to
		// 4018x, and 31001009 uses 4017x.
		e31001008.Challenges[0] =40181;
		e31001008.Challenges[1] = 40182;
		e31001008.Challenges[2] = 40183;
		e31001008.Challenges[3] = 40184;
		
		e31001008.CityName = ZBStringTable.Get(31001008.ToString());
		e31001008.Parent = nInfo;
		e31001008.CivilianGroupID[0] =1	;
		e31001008.CivilianGroupID[1] =2	;
		
		info.Add(e31001008.MapID , e31001008);
		AddMapInfo(e31001008);

		ZBMapInfo e31001009 = new ZBMapInfo();
		e31001009.MapID =31001009;
		
		e31001009.Missions[0] = 27;
		e31001009.Missions[1] = 33;
		e31001009.Missions[2] = 38;
		e31001009.HumanCount = 50;
		
		// This city returns to the rotated order, …2, …3, …4 then …1.
		e31001009.Challenges[0] =40172;
		e31001009.Challenges[1] = 40173;
		e31001009.Challenges[2] = 40174;
		e31001009.Challenges[3] = 40171;
		
		e31001009.CityName = ZBStringTable.Get(31001009.ToString());
		e31001009.Parent = nInfo;
		e31001009.CivilianGroupID[0] =1	;
		e31001009.CivilianGroupID[1] =2	;
		// LobbyEffectID is set only on this city among the nine. Its value, 31001, equals the
		// parent NationID.
		e31001009.LobbyEffectID = 31001;
		
		info.Add(e31001009.MapID , e31001009);
		AddMapInfo(e31001009);


		// Returns nine entries, keyed 31001001 to 31001009, which become the nation's CityTable.
		return info;
	}
}
