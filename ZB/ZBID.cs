/// <summary>
/// Declares the game's numeric IDs as int constants grouped by name prefix: bullet, grenade and
/// buff kinds, one effect, civilian groups, items, zombie and human characters, souls, maps at
/// region, country, city and raid level, and achievements. The class has no state and no methods. A
/// value only has meaning inside its own prefix group, because small numbers such as 0 and 1 are
/// reused by several groups. Many larger IDs carry their parent ID in their leading digits, as
/// traced at each block below. Because these are const, their values are copied into referencing
/// assemblies when those are built, so changing one means rebuilding every user. The nested
/// EHumanID enum gives the human IDs a typed form.
/// </summary>
public static class ZBID
{
	/// <summary>
	/// Bullet kinds run without gaps from 0, the unknown kind, up to BULLET_COMMANDER_IND at 27, so
	/// a table indexed by bullet kind needs 28 slots. Numbered variants such as CARD, CARD2 and
	/// CARD3 take consecutive values, so suffix n of a family is its first value plus n - 1, e.g.
	/// BULLET_BULLET3 = 5 + 2 = 7.
	/// </summary>
	public const int BULLET_UNKNOWN = 0;

	public const int BULLET_PIZZA = 1;

	public const int BULLET_CARD = 2;

	public const int BULLET_CARD2 = 3;

	public const int BULLET_CARD3 = 4;

	public const int BULLET_BULLET = 5;

	public const int BULLET_BULLET2 = 6;

	public const int BULLET_BULLET3 = 7;

	public const int BULLET_HAMBURGER = 8;

	public const int BULLET_HAMBURGER2 = 9;

	public const int BULLET_BULLET_RATE = 10;

	public const int BULLET_SUNWUKONG = 11;

	public const int BULLET_SUNWUKONG2 = 12;

	public const int BULLET_MAGIC_M_B = 13;

	public const int BULLET_MAGIC_M_A = 14;

	public const int BULLET_MAGIC_M_A2 = 15;

	public const int BULLET_MAGIC_M_A3 = 16;

	public const int BULLET_TENNISBALL = 17;

	public const int BULLET_TENNISBALL2 = 18;

	public const int BULLET_TENNISBALL3 = 19;

	public const int BULLET_FLOWER = 20;

	public const int BULLET_APPLE = 21;

	public const int BULLET_GOLFBALL = 22;

	public const int BULLET_AXE = 23;

	public const int BULLET_AXE2 = 24;

	public const int BULLET_AXE2_2 = 25;

	public const int BULLET_AXE2_3 = 26;

	public const int BULLET_COMMANDER_IND = 27;

	/// <summary>
	/// Grenade kinds restart at 0, so GRENADE_NORMAL and BULLET_PIZZA are both 1; a bare int cannot
	/// tell a grenade kind from a bullet kind, only the place that holds it can. Values run without
	/// gaps from 0 to 12, so a table indexed by grenade kind needs 13 slots.
	/// </summary>
	public const int GRENADE_UNKNOWN = 0;

	public const int GRENADE_NORMAL = 1;

	/// <summary>
	/// The Z_ARMY, Z_USAMA and Z_PH families each take three consecutive values, so suffix n is the
	/// family's first value plus n - 1, e.g. GRENADE_Z_PH3 = 8 + 2 = 10.
	/// </summary>
	public const int GRENADE_Z_ARMY1 = 2;

	public const int GRENADE_Z_ARMY2 = 3;

	public const int GRENADE_Z_ARMY3 = 4;

	public const int GRENADE_Z_USAMA1 = 5;

	public const int GRENADE_Z_USAMA2 = 6;

	public const int GRENADE_Z_USAMA3 = 7;

	public const int GRENADE_Z_PH1 = 8;

	public const int GRENADE_Z_PH2 = 9;

	public const int GRENADE_Z_PH3 = 10;

	public const int GRENADE_H_CI = 11;

	public const int GRENADE_Z_FLOWER = 12;

	/// <summary>
	/// Buff kinds restart at 0 as well and run without gaps to 7, overlapping both the bullet and
	/// grenade values, e.g. BUFF_STUN, GRENADE_NORMAL and BULLET_PIZZA all equal 1.
	/// </summary>
	public const int BUFF_UNKNOWN = 0;

	public const int BUFF_STUN = 1;

	public const int BUFF_ADRENALIN = 2;

	public const int BUFF_H1N1 = 3;

	public const int BUFF_DOT_DAMAGE = 4;

	public const int BUFF_CHEERLEADER = 5;

	public const int BUFF_NUN = 6;

	public const int BUFF_PRIEST = 7;

	/// <summary>
	/// The only effect constant; it starts at 1 rather than 0 and shares the value 1 with
	/// BULLET_PIZZA, GRENADE_NORMAL and BUFF_STUN.
	/// </summary>
	public const int EFF_DEVELOPER_DIE = 1;

	/// <summary>
	/// 999999 is above every other six-digit ID declared here and equals none of them, so it cannot
	/// match an item, soul, zombie, human or achievement constant of this class.
	/// </summary>
	public const int MAPOBJ_ID = 999999;

	/// <summary>
	/// Civilian groups run from 1 to 14 with no 0 entry. Odd values end in _M and even ones in _W,
	/// and each prefix takes an adjacent pair, so the _W partner of an odd _M value m is m + 1,
	/// e.g. CIVILIAN_GRP_BL_WH_M = 11 pairs with CIVILIAN_GRP_BL_WH_W = 12.
	/// </summary>
	public const int CIVILIAN_GRP_YE_M = 1;

	public const int CIVILIAN_GRP_YE_W = 2;

	public const int CIVILIAN_GRP_BL_M = 3;

	public const int CIVILIAN_GRP_BL_W = 4;

	public const int CIVILIAN_GRP_WH_M = 5;

	public const int CIVILIAN_GRP_WH_W = 6;

	public const int CIVILIAN_GRP_YE_BL_M = 7;

	public const int CIVILIAN_GRP_YE_BL_W = 8;

	public const int CIVILIAN_GRP_YE_WH_M = 9;

	public const int CIVILIAN_GRP_YE_WH_W = 10;

	public const int CIVILIAN_GRP_BL_WH_M = 11;

	public const int CIVILIAN_GRP_BL_WH_W = 12;

	public const int CIVILIAN_GRP_ALL_M = 13;

	public const int CIVILIAN_GRP_ALL_W = 14;

	/// <summary>
	/// Each item constant is named after its own value, so name and number agree. All of them lie
	/// in the 609xxx block, next to the 606xxx soul IDs further down.
	/// </summary>
	public const int ITEM_609001 = 609001;

	public const int ITEM_609002 = 609002;

	public const int ITEM_609003 = 609003;

	public const int ITEM_609004 = 609004;

	public const int ITEM_609005 = 609005;

	public const int ITEM_609006 = 609006;

	public const int ITEM_609007 = 609007;

	public const int ITEM_609008 = 609008;

	public const int ITEM_609011 = 609011;

	/// <summary>
	/// The 6099xx items form a second run of four consecutive values, 609901 to 609904, apart from
	/// the 609001 to 609011 run above.
	/// </summary>
	public const int ITEM_609901 = 609901;

	public const int ITEM_609902 = 609902;

	public const int ITEM_609903 = 609903;

	public const int ITEM_609904 = 609904;

	/// <summary>
	/// ZOMBIE_EXP_nn equals 110100 + nn, e.g. ZOMBIE_EXP_07 = 110100 + 7 = 110107, so subtracting
	/// 110100 recovers the number in the name.
	/// </summary>
	public const int ZOMBIE_EXP_01 = 110101;

	public const int ZOMBIE_EXP_02 = 110102;

	public const int ZOMBIE_EXP_03 = 110103;

	public const int ZOMBIE_EXP_04 = 110104;

	public const int ZOMBIE_EXP_05 = 110105;

	public const int ZOMBIE_EXP_06 = 110106;

	public const int ZOMBIE_EXP_07 = 110107;

	public const int ZOMBIE_EXP_08 = 110108;

	public const int ZOMBIE_EXP_09 = 110109;

	public const int ZOMBIE_EXP_10 = 110110;

	/// <summary>
	/// One above ZOMBIE_MAN, in the same 110xxx block as the EXP entries but below all of them.
	/// </summary>
	public const int ZOMBIE_INFECTED_BASE = 110002;

	/// <summary>
	/// ZOMBIE_MAN and ZOMBIE_WOMAN head the 110xxx and 120xxx blocks with counter 001; HUMAN_MAN
	/// 210001 and HUMAN_WOMAN 220001 further down have the same layout with a leading 2 instead of
	/// 1.
	/// </summary>
	public const int ZOMBIE_MAN = 110001;

	public const int ZOMBIE_WOMAN = 120001;

	/// <summary>
	/// The named zombie IDs from here on are not declared in numeric order and are spread over the
	/// 100xxx, 120xxx, 130xxx, 140xxx, 150xxx and 160xxx blocks. Neither declaration order nor
	/// adjacency in the list says anything about their values, so treat each as an isolated number.
	/// </summary>
	public const int ZOMBIE_JOYFUL = 100049;

	public const int ZOMBIE_TRAINER = 100042;

	public const int ZOMBIE_BESTSTUDENT = 100047;

	public const int ZOMBIE_9GRADE = 100052;

	public const int ZOMBIE_ACORN = 100041;

	public const int ZOMBIE_HUMOR = 100043;

	public const int ZOMBIE_CUTE = 100045;

	public const int ZOMBIE_MRS = 100048;

	public const int ZOMBIE_WOOLLY = 100051;

	public const int ZOMBIE_FIREMAN = 100057;

	public const int ZOMBIE_OM_A = 100072;

	/// <summary>
	/// The only other 120xxx entry, one above ZOMBIE_WOMAN.
	/// </summary>
	public const int ZOMBIE_PRISONER = 120002;

	public const int ZOMBIE_TENGU = 100055;

	public const int ZOMBIE_GEISHA = 100056;

	public const int ZOMBIE_LABOR = 100129;

	public const int ZOMBIE_FIREMAN_C = 100124;

	public const int ZOMBIE_PLEASANT = 100068;

	public const int ZOMBIE_SCHOLAR = 100066;

	public const int ZOMBIE_7GRADE = 100073;

	public const int ZOMBIE_CHESTNUTS = 100061;

	public const int ZOMBIE_TROUBLE = 100062;

	public const int ZOMBIE_LOVELY = 100063;

	public const int ZOMBIE_AUNT = 100067;

	public const int ZOMBIE_MODEL = 100070;

	public const int ZOMBIE_CHEERLEADER = 100059;

	/// <summary>
	/// Letter suffixes mark separate IDs that need not be numerically near each other, e.g.
	/// ZOMBIE_NINJA_C is 130004 while ZOMBIE_NINJA is 100087 and ZOMBIE_NINJA_A is 100112.
	/// </summary>
	public const int ZOMBIE_NINJA_C = 130004;

	public const int ZOMBIE_GOLFER = 130016;

	public const int ZOMBIE_PRISONER_B = 100092;

	public const int ZOMBIE_OM_B = 100091;

	public const int ZOMBIE_DOCTOR = 130001;

	public const int ZOMBIE_BOARDER = 100046;

	public const int ZOMBIE_SAILOR_C = 130010;

	public const int ZOMBIE_GRAPPLER = 100058;

	public const int ZOMBIE_CHARLIE = 100137;

	public const int ZOMBIE_VACATIONER = 100074;

	public const int ZOMBIE_UNIVERSITY = 100075;

	public const int ZOMBIE_FLOWER = 100044;

	public const int ZOMBIE_WITCH_C = 100071;

	public const int ZOMBIE_CRISPY = 100050;

	public const int ZOMBIE_CHEF = 140002;

	public const int ZOMBIE_PIRATE2 = 100076;

	public const int ZOMBIE_RUGBY = 100078;

	public const int ZOMBIE_BARBARIAN = 130013;

	public const int ZOMBIE_BELLYDANCER = 100089;

	public const int ZOMBIE_OIRAN = 100096;

	public const int ZOMBIE_OM_C = 100115;

	public const int ZOMBIE_FLORIST = 100060;

	public const int ZOMBIE_NURSE = 100053;

	public const int ZOMBIE_CHEERMASTER = 100081;

	public const int ZOMBIE_WORKER = 140001;

	public const int ZOMBIE_POLICE = 100086;

	public const int ZOMBIE_BATTER = 130014;

	public const int ZOMBIE_BEDOUIN = 100082;

	public const int ZOMBIE_PALADIN = 100077;

	public const int ZOMBIE_GAMEDESIGNER = 100084;

	public const int ZOMBIE_MAGIRL = 100054;

	public const int ZOMBIE_SLALOM = 100064;

	public const int ZOMBIE_TOURIST = 100094;

	public const int ZOMBIE_POSTGRAD = 100095;

	public const int ZOMBIE_SAILOR_B = 100088;

	public const int ZOMBIE_NINJA = 100087;

	public const int ZOMBIE_MICHAEL = 100138;

	public const int ZOMBIE_MUSCLE = 100098;

	public const int ZOMBIE_OHMH = 100079;

	public const int ZOMBIE_SANTA_G = 100132;

	public const int ZOMBIE_LINEMAN = 100099;

	public const int ZOMBIE_CDC_AGENT_B = 100135;

	public const int ZOMBIE_CHUCKY = 140007;

	public const int ZOMBIE_BROWN = 100065;

	public const int ZOMBIE_PIZZAHOT = 100083;

	public const int ZOMBIE_GOLFER_H = 100126;

	public const int ZOMBIE_WITCH_B = 140019;

	public const int ZOMBIE_CHEF_C = 100128;

	public const int ZOMBIE_JASON = 140004;

	public const int ZOMBIE_MONK = 100106;

	public const int ZOMBIE_TENNIS = 130015;

	public const int ZOMBIE_COWBOY = 130006;

	public const int ZOMBIE_PIRATE3 = 130008;

	public const int ZOMBIE_KRAMER = 140012;

	public const int ZOMBIE_POPSTAR = 130003;

	public const int ZOMBIE_AGENT = 100103;

	public const int ZOMBIE_ANUBIS = 100108;

	public const int ZOMBIE_SARAOH = 100111;

	public const int ZOMBIE_SAMBADANCER = 140017;

	public const int ZOMBIE_PHARAOH = 100116;

	public const int ZOMBIE_COWBOY_E = 100140;

	public const int ZOMBIE_FLORIST_E = 100141;

	public const int ZOMBIE_PIERO_A = 100097;

	public const int ZOMBIE_JACKSON = 140015;

	public const int ZOMBIE_KNIGHT = 130007;

	public const int ZOMBIE_SLUGGER = 100101;

	public const int ZOMBIE_TENNISCOACH = 100102;

	public const int ZOMBIE_MAMASTER = 100100;

	public const int ZOMBIE_NUN = 100080;

	public const int ZOMBIE_CHEERHEAD = 100104;

	public const int ZOMBIE_VIKING = 140016;

	public const int ZOMBIE_WRESTLER = 140010;

	public const int ZOMBIE_SANTA = 140018;

	public const int ZOMBIE_ANIMATOR = 100109;

	public const int ZOMBIE_FENCER = 100110;

	public const int ZOMBIE_NINJA_A = 100112;

	public const int ZOMBIE_SAILOR_A = 100113;

	public const int ZOMBIE_G_MEN = 100105;

	public const int ZOMBIE_PIRATE4 = 100117;

	public const int ZOMBIE_OHMH_B = 100125;

	public const int ZOMBIE_BEDOUIN_C = 100127;

	public const int ZOMBIE_SUNWUKONG_B = 100130;

	public const int ZOMBIE_MCNEILL = 140014;

	public const int ZOMBIE_CDC_AGENT = 100107;

	public const int ZOMBIE_RIOTPOLICE = 100085;

	public const int ZOMBIE_IDOL = 100136;

	public const int ZOMBIE_GEIN = 140013;

	public const int ZOMBIE_DALAOH = 100118;

	public const int ZOMBIE_PRIEST = 130009;

	public const int ZOMBIE_WITCH_A = 100114;

	public const int ZOMBIE_USAMA = 130011;

	public const int ZOMBIE_RUNNINGBACK = 140003;

	public const int ZOMBIE_FREDDY = 140005;

	public const int ZOMBIE_LADYGOGO = 130012;

	public const int ZOMBIE_SUNWUKONG = 140011;

	public const int ZOMBIE_FRANKENSTEIN = 140006;

	public const int ZOMBIE_SANTA_B = 100133;

	public const int ZOMBIE_ZHANGFEI = 100120;

	public const int ZOMBIE_MONK_C = 100134;

	public const int ZOMBIE_DEVELOPER = 130002;

	public const int ZOMBIE_TIR = 100139;

	public const int ZOMBIE_ARMY = 100121;

	public const int ZOMBIE_CHIEFNURSE = 100093;

	public const int ZOMBIE_ADMIRALYI = 140020;

	public const int ZOMBIE_POLICECHIEF = 100122;

	public const int ZOMBIE_COMMANDER = 100123;

	public const int ZOMBIE_PUMPKINHEAD = 140009;

	public const int ZOMBIE_VIKING_B = 100131;

	/// <summary>
	/// ZOMBIE_TAR and ZOMBIE_PIERO are the only entries in the 160xxx and 150xxx blocks, the
	/// highest zombie values declared here.
	/// </summary>
	public const int ZOMBIE_TAR = 160001;

	public const int ZOMBIE_PIERO = 150001;

	public const int ZOMBIE_GUANYU = 100119;

	public const int ZOMBIE_MR_KIM = 140008;

	/// <summary>
	/// Human IDs all start with 2, which keeps them apart from the 1xxxxx zombie IDs. The 21xxxx to
	/// 26xxxx entries end in small counters within their block, e.g. HUMAN_RIOT_POLICE 230002 and
	/// HUMAN_FIREMAN 230003, while the 2000xx entries below form their own run.
	/// </summary>
	public const int HUMAN_MAN = 210001;

	public const int HUMAN_WOMAN = 220001;

	public const int HUMAN_PIZZA_HOT = 230001;

	public const int HUMAN_CHIEF_NURSE = 250001;

	public const int HUMAN_WEREWOLF = 260001;

	public const int HUMAN_FENRIR = 260002;

	public const int HUMAN_NURSE = 240001;

	public const int HUMAN_RIOT_POLICE = 230002;

	public const int HUMAN_POLICE_OFFICER = 220002;

	public const int HUMAN_FIREMAN = 230003;

	public const int HUMAN_G_MEN = 230004;

	public const int HUMAN_ARMY = 230005;

	public const int HUMAN_MONK = 240002;

	public const int HUMAN_CDC_AGENT = 240003;

	public const int HUMAN_CH_WOMAN1 = 220011;

	public const int HUMAN_COMMANDER = 250003;

	/// <summary>
	/// HUMAN_GENERAL through HUMAN_BATTER_M take consecutive values from 200038 to 200053, so the
	/// sixteen of them can be tested as one closed range; HUMAN_LALA then takes 200055.
	/// </summary>
	public const int HUMAN_GENERAL = 200038;

	public const int HUMAN_SIGNAL = 200039;

	public const int HUMAN_SEAL = 200040;

	public const int HUMAN_NAVIGATOR = 200041;

	public const int HUMAN_MECHANIC = 200042;

	public const int HUMAN_COMMANDER_THA = 200043;

	public const int HUMAN_COMMANDER_IND = 200044;

	public const int HUMAN_COMMANDER_IRN = 200045;

	public const int HUMAN_COMMANDER_RUS = 200046;

	public const int HUMAN_COMMANDER_F = 200047;

	public const int HUMAN_COMMANDER_E = 200048;

	public const int HUMAN_SCIENTIST_G = 200049;

	public const int HUMAN_FENCER_M = 200050;

	public const int HUMAN_TENNIS_M = 200051;

	public const int HUMAN_GOLFER_M = 200052;

	public const int HUMAN_BATTER_M = 200053;

	/// <summary>
	/// HUMAN_LALA is the one human constant with no EHumanID member. Casting it to that enum still
	/// succeeds, since C# allows any int, but the result matches no named member and prints as the
	/// number.
	/// </summary>
	public const int HUMAN_LALA = 200055;

	/// <summary>
	/// Soul IDs are three consecutive values, 606011 to 606013, inside the same 60xxxx range as the
	/// item IDs.
	/// </summary>
	public const int SOUL_LIFE = 606011;

	public const int SOUL_INFECTION = 606012;

	public const int SOUL_ATTACKSPEED = 606013;

	/// <summary>
	/// Region IDs are three digits: the first two give the continent block, 31 for the Asia regions
	/// and 32 for the Europe ones, and the last digit counts regions within it. The country and
	/// city IDs further down begin with the same 31 or 32.
	/// </summary>
	public const int MAP_EAST_ASIA = 311;

	public const int MAP_SOUTHEAST_ASIA = 312;

	public const int MAP_SOUTH_ASIA = 313;

	public const int MAP_MIDDLE_ASIA = 314;

	public const int MAP_MIDDLEEAST_ASIA = 315;

	public const int MAP_EAST_EUROPE = 321;

	public const int MAP_WEST_EUROPE = 322;

	/// <summary>
	/// Raid IDs run consecutively from 901 to 910, and each is the leading part of its six room IDs
	/// and sixty first-visit IDs below, e.g. 902 begins MAP_RAID_LIAONING_DECK 90201.
	/// </summary>
	public const int MAP_RAID_HYUGA = 901;

	public const int MAP_RAID_LIAONING = 902;

	public const int MAP_RAID_CHAKRINARUEBET = 903;

	public const int MAP_RAID_VIRAAT = 904;

	public const int MAP_RAID_TAREQ = 905;

	public const int MAP_RAID_ADMIRALKUZNETSOV = 906;

	public const int MAP_RAID_CONTEDICAVOUR = 907;

	public const int MAP_RAID_CHARLESDEGAULLE = 908;

	public const int MAP_RAID_QUEENELIZABETH = 909;

	public const int MAP_RAID_EVENTRAID = 910;

	/// <summary>
	/// Country IDs are the continent block times 1000 plus a country counter that runs across both
	/// continents: Asia uses 001 to 028 and 045, Europe 029 to 044. Declaration order does not
	/// follow the counter, e.g. MAP_ASIA_NKOREA (31003) is declared before MAP_ASIA_JAPAN (31002),
	/// so the counter, not the listing, fixes the value.
	/// </summary>
	public const int MAP_ASIA_KOREA = 31001;

	public const int MAP_ASIA_NKOREA = 31003;

	public const int MAP_ASIA_JAPAN = 31002;

	public const int MAP_ASIA_MONGOLIA = 31005;

	public const int MAP_ASIA_CHINA = 31004;

	public const int MAP_ASIA_TAIWAN = 31045;

	public const int MAP_ASIA_PHILIPPINE = 31007;

	public const int MAP_ASIA_INDONESIA = 31009;

	public const int MAP_ASIA_MALAYSIA = 31010;

	public const int MAP_ASIA_SINGAPORE = 31011;

	public const int MAP_ASIA_VIETNAM = 31006;

	public const int MAP_ASIA_CAMBODIA = 31008;

	public const int MAP_ASIA_THAILAND = 31012;

	public const int MAP_ASIA_BANGLADESH = 31013;

	public const int MAP_ASIA_NEPAL = 31014;

	public const int MAP_ASIA_INDIA = 31015;

	public const int MAP_ASIA_PAKISTAN = 31016;

	public const int MAP_ASIA_KAZAKHSTAN = 31019;

	public const int MAP_ASIA_UZBEKISTAN = 31018;

	public const int MAP_ASIA_TURKMENISTAN = 31017;

	public const int MAP_ASIA_AFGHANISTAN = 31020;

	public const int MAP_ASIA_IRAN = 31021;

	public const int MAP_ASIA_UAE = 31022;

	public const int MAP_ASIA_SAUDIARABIA = 31024;

	public const int MAP_ASIA_ISRAEL = 31027;

	public const int MAP_ASIA_LEBANON = 31026;

	public const int MAP_ASIA_SYRIA = 31025;

	public const int MAP_ASIA_IRAQ = 31023;

	public const int MAP_ASIA_TURKEY = 31028;

	/// <summary>
	/// Europe country IDs carry on the same counter with the 32 prefix, from 32029 up to 32044, so
	/// the last three digits of a country ID differ between the two continents.
	/// </summary>
	public const int MAP_EUROPE_GREECE = 32029;

	public const int MAP_EUROPE_ROMANIA = 32030;

	public const int MAP_EUROPE_UKRAINE = 32031;

	public const int MAP_EUROPE_RUSSIA = 32033;

	public const int MAP_EUROPE_ESTONIA = 32032;

	public const int MAP_EUROPE_FINLAND = 32034;

	public const int MAP_EUROPE_NORWAY = 32037;

	public const int MAP_EUROPE_POLAND = 32035;

	public const int MAP_EUROPE_GERMANY = 32036;

	public const int MAP_EUROPE_NETHERLANDS = 32038;

	public const int MAP_EUROPE_SWITZERLAND = 32039;

	public const int MAP_EUROPE_ITALY = 32040;

	public const int MAP_EUROPE_FRANCE = 32041;

	public const int MAP_EUROPE_SPAIN = 32042;

	public const int MAP_EUROPE_UNITEDKINGDOM = 32043;

	public const int MAP_EUROPE_ICELAND = 32044;

	/// <summary>
	/// Room IDs are the raid ID times 100 plus a room number that is the same in every raid: DECK
	/// 1, HANGAR 2, ENGINEROOM 3, ARMORY 4, CONTROLTOWER 5, BRIDGE 6. For example
	/// MAP_RAID_VIRAAT_ARMORY = 904 * 100 + 4 = 90404, and 90404 / 100 = 904 gives the raid back.
	/// </summary>
	public const int MAP_RAID_HYUGA_DECK = 90101;

	public const int MAP_RAID_HYUGA_HANGAR = 90102;

	public const int MAP_RAID_HYUGA_ENGINEROOM = 90103;

	public const int MAP_RAID_HYUGA_ARMORY = 90104;

	public const int MAP_RAID_HYUGA_CONTROLTOWER = 90105;

	public const int MAP_RAID_HYUGA_BRIDGE = 90106;

	public const int MAP_RAID_LIAONING_DECK = 90201;

	public const int MAP_RAID_LIAONING_HANGAR = 90202;

	public const int MAP_RAID_LIAONING_ENGINEROOM = 90203;

	public const int MAP_RAID_LIAONING_ARMORY = 90204;

	public const int MAP_RAID_LIAONING_CONTROLTOWER = 90205;

	public const int MAP_RAID_LIAONING_BRIDGE = 90206;

	public const int MAP_RAID_CHAKRINARUEBET_DECK = 90301;

	public const int MAP_RAID_CHAKRINARUEBET_HANGAR = 90302;

	public const int MAP_RAID_CHAKRINARUEBET_ENGINEROOM = 90303;

	public const int MAP_RAID_CHAKRINARUEBET_ARMORY = 90304;

	public const int MAP_RAID_CHAKRINARUEBET_CONTROLTOWER = 90305;

	public const int MAP_RAID_CHAKRINARUEBET_BRIDGE = 90306;

	public const int MAP_RAID_VIRAAT_DECK = 90401;

	public const int MAP_RAID_VIRAAT_HANGAR = 90402;

	public const int MAP_RAID_VIRAAT_ENGINEROOM = 90403;

	public const int MAP_RAID_VIRAAT_ARMORY = 90404;

	public const int MAP_RAID_VIRAAT_CONTROLTOWER = 90405;

	public const int MAP_RAID_VIRAAT_BRIDGE = 90406;

	public const int MAP_RAID_TAREQ_DECK = 90501;

	public const int MAP_RAID_TAREQ_HANGAR = 90502;

	public const int MAP_RAID_TAREQ_ENGINEROOM = 90503;

	public const int MAP_RAID_TAREQ_ARMORY = 90504;

	public const int MAP_RAID_TAREQ_CONTROLTOWER = 90505;

	public const int MAP_RAID_TAREQ_BRIDGE = 90506;

	public const int MAP_RAID_ADMIRALKUZNETSOV_DECK = 90601;

	public const int MAP_RAID_ADMIRALKUZNETSOV_HANGAR = 90602;

	public const int MAP_RAID_ADMIRALKUZNETSOV_ENGINEROOM = 90603;

	public const int MAP_RAID_ADMIRALKUZNETSOV_ARMORY = 90604;

	public const int MAP_RAID_ADMIRALKUZNETSOV_CONTROLTOWER = 90605;

	public const int MAP_RAID_ADMIRALKUZNETSOV_BRIDGE = 90606;

	public const int MAP_RAID_CONTEDICAVOUR_DECK = 90701;

	public const int MAP_RAID_CONTEDICAVOUR_HANGAR = 90702;

	public const int MAP_RAID_CONTEDICAVOUR_ENGINEROOM = 90703;

	public const int MAP_RAID_CONTEDICAVOUR_ARMORY = 90704;

	public const int MAP_RAID_CONTEDICAVOUR_CONTROLTOWER = 90705;

	public const int MAP_RAID_CONTEDICAVOUR_BRIDGE = 90706;

	public const int MAP_RAID_CHARLESDEGAULLE_DECK = 90801;

	public const int MAP_RAID_CHARLESDEGAULLE_HANGAR = 90802;

	public const int MAP_RAID_CHARLESDEGAULLE_ENGINEROOM = 90803;

	public const int MAP_RAID_CHARLESDEGAULLE_ARMORY = 90804;

	public const int MAP_RAID_CHARLESDEGAULLE_CONTROLTOWER = 90805;

	public const int MAP_RAID_CHARLESDEGAULLE_BRIDGE = 90806;

	public const int MAP_RAID_QUEENELIZABETH_DECK = 90901;

	public const int MAP_RAID_QUEENELIZABETH_HANGAR = 90902;

	public const int MAP_RAID_QUEENELIZABETH_ENGINEROOM = 90903;

	public const int MAP_RAID_QUEENELIZABETH_ARMORY = 90904;

	public const int MAP_RAID_QUEENELIZABETH_CONTROLTOWER = 90905;

	public const int MAP_RAID_QUEENELIZABETH_BRIDGE = 90906;

	public const int MAP_RAID_EVENTRAID_DECK = 91001;

	public const int MAP_RAID_EVENTRAID_HANGAR = 91002;

	public const int MAP_RAID_EVENTRAID_ENGINEROOM = 91003;

	public const int MAP_RAID_EVENTRAID_ARMORY = 91004;

	public const int MAP_RAID_EVENTRAID_CONTROLTOWER = 91005;

	public const int MAP_RAID_EVENTRAID_BRIDGE = 91006;

	/// <summary>
	/// City IDs are the country ID times 1000 plus a city counter that runs across both continents,
	/// 001 to 062 in Asia and 063 to 098 in Europe. For example MAP_ASIA_KOREA_SEOUL = 31001 * 1000
	/// + 8 = 31001008, and integer division 31001008 / 1000 = 31001 gives back MAP_ASIA_KOREA. As
	/// with countries, the listing order within a country does not follow the counter.
	/// </summary>
	public const int MAP_ASIA_NKOREA_PYEONGYANG = 31003018;

	public const int MAP_ASIA_NKOREA_KIMCHAEK = 31003017;

	public const int MAP_ASIA_KOREA_BUSAN = 31001001;

	public const int MAP_ASIA_KOREA_ULSAN = 31001002;

	public const int MAP_ASIA_KOREA_GWANGJU = 31001003;

	public const int MAP_ASIA_KOREA_JEJU = 31001004;

	public const int MAP_ASIA_KOREA_DAEGU = 31001005;

	public const int MAP_ASIA_KOREA_DAEJEON = 31001006;

	public const int MAP_ASIA_KOREA_CHUNCHEON = 31001007;

	public const int MAP_ASIA_KOREA_SEOUL = 31001008;

	public const int MAP_ASIA_KOREA_INCHEON = 31001009;

	public const int MAP_ASIA_JAPAN_SAPPORO = 31002010;

	public const int MAP_ASIA_JAPAN_TOKYO = 31002011;

	public const int MAP_ASIA_JAPAN_NAGOYA = 31002012;

	public const int MAP_ASIA_JAPAN_KANSAI = 31002013;

	public const int MAP_ASIA_JAPAN_OSAKA = 31002014;

	public const int MAP_ASIA_JAPAN_HIROSHIMA = 31002015;

	public const int MAP_ASIA_JAPAN_OKINAWA = 31002016;

	public const int MAP_ASIA_MONGOLIA_GOBI = 31005028;

	public const int MAP_ASIA_CHINA_HARBIN = 31004022;

	public const int MAP_ASIA_CHINA_SHENYANG = 31004020;

	public const int MAP_ASIA_CHINA_BEIJING = 31004021;

	public const int MAP_ASIA_CHINA_QINGDAO = 31004019;

	public const int MAP_ASIA_CHINA_SHANGHAI = 31004023;

	public const int MAP_ASIA_CHINA_GUANGZHOU = 31004025;

	public const int MAP_ASIA_CHINA_MACAO = 31004027;

	public const int MAP_ASIA_CHINA_HONGKONG = 31004026;

	public const int MAP_ASIA_CHINA_CHONGQING = 31004024;

	public const int MAP_ASIA_PHILIPPINE_MANILA = 31007031;

	public const int MAP_ASIA_INDONESIA_JAKARTA = 31009033;

	public const int MAP_ASIA_MALAYSIA_KUALALUMPUR = 31010034;

	public const int MAP_ASIA_SINGAPORE_SINGAPORE = 31011035;

	public const int MAP_ASIA_VIETNAM_HOCHIMINH = 31006030;

	public const int MAP_ASIA_VIETNAM_HANOI = 31006029;

	public const int MAP_ASIA_CAMBODIA_PHNOMPENH = 31008032;

	public const int MAP_ASIA_THAILAND_PHUKET = 31012038;

	public const int MAP_ASIA_THAILAND_BANGKOK = 31012037;

	public const int MAP_ASIA_THAILAND_CHIANGMAI = 31012036;

	public const int MAP_ASIA_BANGLADESH_DHAKA = 31013039;

	public const int MAP_ASIA_NEPAL_KATHMANDU = 31014040;

	public const int MAP_ASIA_INDIA_KOLKATA = 31015041;

	public const int MAP_ASIA_INDIA_NEWDELHI = 31015042;

	public const int MAP_ASIA_INDIA_HYDERABAD = 31015043;

	public const int MAP_ASIA_INDIA_BANGALORE = 31015044;

	public const int MAP_ASIA_INDIA_MUMBAI = 31015045;

	public const int MAP_ASIA_PAKISTAN_KARACHI = 31016046;

	public const int MAP_ASIA_KAZAKHSTAN_ASTANA = 31019049;

	public const int MAP_ASIA_UZBEKISTAN_TASHKENT = 31018048;

	public const int MAP_ASIA_TURKMENISTAN_ASHKHABAD = 31017047;

	public const int MAP_ASIA_AFGHANISTAN_KABUL = 31020050;

	public const int MAP_ASIA_IRAN_TEHERAN = 31021051;

	public const int MAP_ASIA_UAE_DUBAI = 31022052;

	public const int MAP_ASIA_SAUDIARABIA_MECCA = 31024056;

	public const int MAP_ASIA_SAUDIARABIA_RIYADH = 31024054;

	public const int MAP_ASIA_SAUDIARABIA_MEDINA = 31024055;

	public const int MAP_ASIA_ISRAEL_JERUSALEM = 31027059;

	public const int MAP_ASIA_LEBANON_BEIRUT = 31026058;

	public const int MAP_ASIA_SYRIA_DAMASCUS = 31025057;

	public const int MAP_ASIA_IRAQ_BAGHDAD = 31023053;

	public const int MAP_ASIA_TURKEY_CAPPADOCIA = 31028060;

	public const int MAP_ASIA_TURKEY_ANKARA = 31028061;

	public const int MAP_ASIA_TURKEY_ISTANBUL = 31028062;

	/// <summary>
	/// 31099099 is above every Asia city ID declared here, since its country part 31099 exceeds
	/// every Asia country ID, and below every 32xxxxxx Europe city ID.
	/// </summary>
	public const int MAP_ASIA_END = 31099099;

	/// <summary>
	/// Europe city IDs pick up the city counter at 063 where Asia left off at 062, e.g.
	/// MAP_EUROPE_GREECE_ATHENS = 32029 * 1000 + 63 = 32029063.
	/// </summary>
	public const int MAP_EUROPE_GREECE_ATHENS = 32029063;

	public const int MAP_EUROPE_ROMANIA_BUCHAREST = 32030064;

	public const int MAP_EUROPE_UKRAINE_SEVASTOPOL = 32031067;

	public const int MAP_EUROPE_UKRAINE_KIEV = 32031065;

	public const int MAP_EUROPE_UKRAINE_CHERNOBYL = 32031066;

	public const int MAP_EUROPE_RUSSIA_VOLGOGRAD = 32033070;

	public const int MAP_EUROPE_RUSSIA_MOSKVA = 32033071;

	public const int MAP_EUROPE_RUSSIA_SAINTPETERSBURG = 32033069;

	public const int MAP_EUROPE_ESTONIA_TALLINN = 32032068;

	public const int MAP_EUROPE_FINLAND_HELSINKI = 32034072;

	public const int MAP_EUROPE_NORWAY_OSLO = 32037078;

	public const int MAP_EUROPE_POLAND_WARSAW = 32035073;

	public const int MAP_EUROPE_GERMANY_BERLIN = 32036074;

	public const int MAP_EUROPE_GERMANY_MUNICH = 32036077;

	public const int MAP_EUROPE_GERMANY_FRANKFURT = 32036075;

	public const int MAP_EUROPE_GERMANY_COLOGNE = 32036076;

	public const int MAP_EUROPE_NETHERLANDS_AMSTERDAM = 32038079;

	public const int MAP_EUROPE_NETHERLANDS_EINDHOVEN = 32038080;

	public const int MAP_EUROPE_SWITZERLAND_ZURICH = 32039081;

	public const int MAP_EUROPE_SWITZERLAND_BERN = 32039082;

	public const int MAP_EUROPE_ITALY_TARANTO = 32040086;

	public const int MAP_EUROPE_ITALY_ROME = 32040085;

	public const int MAP_EUROPE_ITALY_FIRENZE = 32040084;

	public const int MAP_EUROPE_ITALY_MILANO = 32040083;

	public const int MAP_EUROPE_FRANCE_PARIS = 32041087;

	public const int MAP_EUROPE_FRANCE_LYON = 32041088;

	public const int MAP_EUROPE_FRANCE_MARSEILLE = 32041090;

	public const int MAP_EUROPE_FRANCE_BORDEAUX = 32041089;

	public const int MAP_EUROPE_SPAIN_BARCELONA = 32042091;

	public const int MAP_EUROPE_SPAIN_MADRID = 32042093;

	public const int MAP_EUROPE_SPAIN_CARTAGENA = 32042092;

	public const int MAP_EUROPE_UNITEDKINGDOM_PORTSMOUTH = 32043094;

	public const int MAP_EUROPE_UNITEDKINGDOM_LONDON = 32043095;

	public const int MAP_EUROPE_UNITEDKINGDOM_MANCHESTER = 32043096;

	public const int MAP_EUROPE_UNITEDKINGDOM_LIVERPOOL = 32043097;

	public const int MAP_EUROPE_ICELAND_REYKJAVIK = 32044098;

	/// <summary>
	/// 32099099 does the same for Europe: it is above every 32xxxxxx city ID declared here and
	/// below all of the 9xxxxxxx first-visit raid IDs that follow.
	/// </summary>
	public const int MAP_EUROPE_END = 32099099;

	/// <summary>
	/// First-visit IDs are the room ID times 1000 plus a counter from 001 to 060 that runs over all
	/// raids in order, counter = (raid - 901) * 6 + room number. For LIAONING ARMORY that is (902 -
	/// 901) * 6 + 4 = 10, so the ID is 90204 * 1000 + 10 = 90204010; dividing by 1000 gives the
	/// room ID back, and by 100000 the raid ID.
	/// </summary>
	public const int MAP_RAID_HYUGA_DECK_FIRST = 90101001;

	public const int MAP_RAID_HYUGA_HANGAR_FIRST = 90102002;

	public const int MAP_RAID_HYUGA_ENGINEROOM_FIRST = 90103003;

	public const int MAP_RAID_HYUGA_ARMORY_FIRST = 90104004;

	public const int MAP_RAID_HYUGA_CONTROLTOWER_FIRST = 90105005;

	public const int MAP_RAID_HYUGA_BRIDGE_FIRST = 90106006;

	public const int MAP_RAID_LIAONING_DECK_FIRST = 90201007;

	public const int MAP_RAID_LIAONING_HANGAR_FIRST = 90202008;

	public const int MAP_RAID_LIAONING_ENGINEROOM_FIRST = 90203009;

	public const int MAP_RAID_LIAONING_ARMORY_FIRST = 90204010;

	public const int MAP_RAID_LIAONING_CONTROLTOWER_FIRST = 90205011;

	public const int MAP_RAID_LIAONING_BRIDGE_FIRST = 90206012;

	public const int MAP_RAID_CHAKRINARUEBET_DECK_FIRST = 90301013;

	public const int MAP_RAID_CHAKRINARUEBET_HANGAR_FIRST = 90302014;

	public const int MAP_RAID_CHAKRINARUEBET_ENGINEROOM_FIRST = 90303015;

	public const int MAP_RAID_CHAKRINARUEBET_ARMORY_FIRST = 90304016;

	public const int MAP_RAID_CHAKRINARUEBET_CONTROLTOWER_FIRST = 90305017;

	public const int MAP_RAID_CHAKRINARUEBET_BRIDGE_FIRST = 90306018;

	public const int MAP_RAID_VIRAAT_DECK_FIRST = 90401019;

	public const int MAP_RAID_VIRAAT_HANGAR_FIRST = 90402020;

	public const int MAP_RAID_VIRAAT_ENGINEROOM_FIRST = 90403021;

	public const int MAP_RAID_VIRAAT_ARMORY_FIRST = 90404022;

	public const int MAP_RAID_VIRAAT_CONTROLTOWER_FIRST = 90405023;

	public const int MAP_RAID_VIRAAT_BRIDGE_FIRST = 90406024;

	public const int MAP_RAID_TAREQ_DECK_FIRST = 90501025;

	public const int MAP_RAID_TAREQ_HANGAR_FIRST = 90502026;

	public const int MAP_RAID_TAREQ_ENGINEROOM_FIRST = 90503027;

	public const int MAP_RAID_TAREQ_ARMORY_FIRST = 90504028;

	public const int MAP_RAID_TAREQ_CONTROLTOWER_FIRST = 90505029;

	public const int MAP_RAID_TAREQ_BRIDGE_FIRST = 90506030;

	public const int MAP_RAID_ADMIRALKUZNETSOV_DECK_FIRST = 90601031;

	public const int MAP_RAID_ADMIRALKUZNETSOV_HANGAR_FIRST = 90602032;

	public const int MAP_RAID_ADMIRALKUZNETSOV_ENGINEROOM_FIRST = 90603033;

	public const int MAP_RAID_ADMIRALKUZNETSOV_ARMORY_FIRST = 90604034;

	public const int MAP_RAID_ADMIRALKUZNETSOV_CONTROLTOWER_FIRST = 90605035;

	public const int MAP_RAID_ADMIRALKUZNETSOV_BRIDGE_FIRST = 90606036;

	public const int MAP_RAID_CONTEDICAVOUR_DECK_FIRST = 90701037;

	public const int MAP_RAID_CONTEDICAVOUR_HANGAR_FIRST = 90702038;

	public const int MAP_RAID_CONTEDICAVOUR_ENGINEROOM_FIRST = 90703039;

	public const int MAP_RAID_CONTEDICAVOUR_ARMORY_FIRST = 90704040;

	public const int MAP_RAID_CONTEDICAVOUR_CONTROLTOWER_FIRST = 90705041;

	public const int MAP_RAID_CONTEDICAVOUR_BRIDGE_FIRST = 90706042;

	public const int MAP_RAID_CHARLESDEGAULLE_DECK_FIRST = 90801043;

	public const int MAP_RAID_CHARLESDEGAULLE_HANGAR_FIRST = 90802044;

	public const int MAP_RAID_CHARLESDEGAULLE_ENGINEROOM_FIRST = 90803045;

	public const int MAP_RAID_CHARLESDEGAULLE_ARMORY_FIRST = 90804046;

	public const int MAP_RAID_CHARLESDEGAULLE_CONTROLTOWER_FIRST = 90805047;

	public const int MAP_RAID_CHARLESDEGAULLE_BRIDGE_FIRST = 90806048;

	public const int MAP_RAID_QUEENELIZABETH_DECK_FIRST = 90901049;

	public const int MAP_RAID_QUEENELIZABETH_HANGAR_FIRST = 90902050;

	public const int MAP_RAID_QUEENELIZABETH_ENGINEROOM_FIRST = 90903051;

	public const int MAP_RAID_QUEENELIZABETH_ARMORY_FIRST = 90904052;

	public const int MAP_RAID_QUEENELIZABETH_CONTROLTOWER_FIRST = 90905053;

	public const int MAP_RAID_QUEENELIZABETH_BRIDGE_FIRST = 90906054;

	public const int MAP_RAID_EVENTRAID_DECK_FIRST = 91001055;

	public const int MAP_RAID_EVENTRAID_HANGAR_FIRST = 91002056;

	public const int MAP_RAID_EVENTRAID_ENGINEROOM_FIRST = 91003057;

	public const int MAP_RAID_EVENTRAID_ARMORY_FIRST = 91004058;

	public const int MAP_RAID_EVENTRAID_CONTROLTOWER_FIRST = 91005059;

	public const int MAP_RAID_EVENTRAID_BRIDGE_FIRST = 91006060;

	/// <summary>
	/// MAP_LIMITLESS stands alone in an 8xxxxxxx block, outside both continent spans and below the
	/// 9xxxxxxx first-visit raid IDs.
	/// </summary>
	public const int MAP_LIMITLESS = 80000001;

	/// <summary>
	/// 31000000 is 31000 * 1000 + 0, so it has the Asia prefix and lies inside the span from
	/// 31000000 up to MAP_ASIA_END; a range test on that span therefore also accepts MAP_TUTORIAL
	/// along with the Asia cities.
	/// </summary>
	public const int MAP_TUTORIAL = 31000000;

	/// <summary>
	/// Achievement IDs are 700000 + group * 1000 + n, where n is the number in the name and group
	/// is (n - 1) / 5 + 1 in integer division, so each group holds five numbers. For example
	/// ACHIEVE_023 gives group 22 / 5 + 1 = 5 and the ID 705023, and ACHIEVE_066 gives group 14 and
	/// 714066.
	/// </summary>
	public const int ACHIEVE_001 = 701001;

	public const int ACHIEVE_002 = 701002;

	public const int ACHIEVE_003 = 701003;

	public const int ACHIEVE_004 = 701004;

	public const int ACHIEVE_005 = 701005;

	public const int ACHIEVE_006 = 702006;

	public const int ACHIEVE_007 = 702007;

	public const int ACHIEVE_008 = 702008;

	public const int ACHIEVE_009 = 702009;

	public const int ACHIEVE_010 = 702010;

	public const int ACHIEVE_011 = 703011;

	public const int ACHIEVE_012 = 703012;

	public const int ACHIEVE_013 = 703013;

	public const int ACHIEVE_014 = 703014;

	public const int ACHIEVE_015 = 703015;

	public const int ACHIEVE_016 = 704016;

	public const int ACHIEVE_017 = 704017;

	public const int ACHIEVE_018 = 704018;

	public const int ACHIEVE_019 = 704019;

	public const int ACHIEVE_020 = 704020;

	public const int ACHIEVE_021 = 705021;

	public const int ACHIEVE_022 = 705022;

	public const int ACHIEVE_023 = 705023;

	public const int ACHIEVE_024 = 705024;

	public const int ACHIEVE_025 = 705025;

	public const int ACHIEVE_026 = 706026;

	public const int ACHIEVE_027 = 706027;

	public const int ACHIEVE_028 = 706028;

	public const int ACHIEVE_029 = 706029;

	public const int ACHIEVE_030 = 706030;

	public const int ACHIEVE_031 = 707031;

	public const int ACHIEVE_032 = 707032;

	public const int ACHIEVE_033 = 707033;

	public const int ACHIEVE_034 = 707034;

	public const int ACHIEVE_035 = 707035;

	public const int ACHIEVE_036 = 708036;

	public const int ACHIEVE_037 = 708037;

	public const int ACHIEVE_038 = 708038;

	public const int ACHIEVE_039 = 708039;

	public const int ACHIEVE_040 = 708040;

	public const int ACHIEVE_041 = 709041;

	public const int ACHIEVE_042 = 709042;

	public const int ACHIEVE_043 = 709043;

	public const int ACHIEVE_044 = 709044;

	public const int ACHIEVE_045 = 709045;

	public const int ACHIEVE_046 = 710046;

	public const int ACHIEVE_047 = 710047;

	public const int ACHIEVE_048 = 710048;

	public const int ACHIEVE_049 = 710049;

	public const int ACHIEVE_050 = 710050;

	public const int ACHIEVE_051 = 711051;

	public const int ACHIEVE_052 = 711052;

	public const int ACHIEVE_053 = 711053;

	public const int ACHIEVE_054 = 711054;

	public const int ACHIEVE_055 = 711055;

	public const int ACHIEVE_056 = 712056;

	public const int ACHIEVE_057 = 712057;

	public const int ACHIEVE_061 = 713061;

	public const int ACHIEVE_062 = 713062;

	public const int ACHIEVE_063 = 713063;

	public const int ACHIEVE_064 = 713064;

	public const int ACHIEVE_065 = 713065;

	public const int ACHIEVE_066 = 714066;

	/// <summary>
	/// Nested enum, so callers name it ZBID.EHumanID. Its members start with an underscore because
	/// a C# identifier cannot begin with a digit, and each member's value is the number in its
	/// name, the same value as a HUMAN_ constant above, e.g. _200044 has the value of
	/// HUMAN_COMMANDER_IND. The underlying type is int, so (ZBID.EHumanID)ZBID.HUMAN_MAN yields
	/// _210001, and casting back with (int) returns 210001.
	/// </summary>
	public enum EHumanID
	{

		/// <summary>
		/// Members are listed in ascending value, unlike the HUMAN_ constants, so the consecutive
		/// 200038 to 200053 run comes first and the block-counter IDs from 210001 follow.
		/// </summary>
		_200038 = 200038,
		_200039 = 200039,
		_200040 = 200040,
		_200041 = 200041,
		_200042 = 200042,
		_200043 = 200043,
		_200044 = 200044,
		_200045 = 200045,
		_200046 = 200046,
		_200047 = 200047,
		_200048 = 200048,
		_200049 = 200049,
		_200050 = 200050,
		_200051 = 200051,
		_200052 = 200052,
		_200053 = 200053,
		_210001 = 210001,
		_220001 = 220001,
		_220002 = 220002,
		_220011 = 220011,
		_230001 = 230001,
		_230002 = 230002,
		_230003 = 230003,
		_230004 = 230004,
		_230005 = 230005,
		_240001 = 240001,
		_240002 = 240002,
		_240003 = 240003,
		_250001 = 250001,
		_250003 = 250003,
		_260001 = 260001,
		_260002 = 260002,
	}
}
