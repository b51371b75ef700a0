/*
 * Builds an in-memory catalogue of character records keyed by integer ID and answers lookups
 * against it. Setup empties the shared collections, fills three pick lists of IDs, then creates
 * one ZBBaseZombieInfo per ID and files each through AddBaseZombieInfo into a static dictionary.
 * GetBaseZombieInfo and BaseZombieInfoDic read that dictionary afterwards. All state is static and
 * shared, and nothing is filled until Setup runs, so earlier lookups get null. Names come from
 * ZBStringTable during Setup, so that table must be ready first. One static record is filled in
 * place and also registered under its own ID.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// A static class, so there is one table per application domain. No static constructor calls Setup,
/// so the dictionary stays empty until a caller invokes Setup explicitly. Every record is built
/// from literals in the methods below. Changing a stat means editing the matching block and running
/// Setup again. Because every member is static, tests or tools that call Setup affect the table the
/// rest of the program reads.
/// </summary>
public static class ZBBaseZombieInfoTable
{
	// 감염된 좀비
	private static ZBBaseZombieInfo					_InfectedZombieBaseInfo = new ZBBaseZombieInfo();
	
	// 검색 딕셔너리
	private static Dictionary<int, ZBBaseZombieInfo>	_BaseZombieInfoDic = new Dictionary<int, ZBBaseZombieInfo>();
	
	// 뽑기에서 나오는 캐릭터들, 조합만 봐주면 처리 끝이다. 연습용으로 숫자대입도 가능하다.
	public static List<int>			ZombieGoldChooses = new List<int>();
	/// <summary>
	/// Holds character IDs only, not records, so each entry needs GetBaseZombieInfo after Setup has
	/// finished. Lists allow repeats, and this list shares 150001, 130011 and 130003 with the gold
	/// list without conflict. It is a public mutable field, so anything a caller adds stays until
	/// the next Setup clears it.
	/// </summary>
	public static List<int>			ZombieGemChooses = new List<int>();
	/// <summary>
	/// Filled with experience-card IDs from 110110 down to 110102. The 200-point card, 110101, is
	/// registered by SetupExpCardInfo but is never added here, so it cannot be reached through this
	/// list. Like the other two lists, it is public and mutable, and Init empties it at the start
	/// of each Setup.
	/// </summary>
	public static List<int>			ZombieFPointChooses = new List<int>();
	
	
	// 기본 좀비들 등급 순서대로 순번 처리해서 진화 알림창으로 띄워줘야 될때 순서대로 처리해 줘야한다. GradeType == 1인 녀석들의 배열이다. 진화 한정
	// readme.txt의 등급별 갯수를 참고해주자.
	public static int[] ZombieOder = 
	{
		0,
		110001, 120001, 100041, 100042, 100043, 100044, 100045, 100046, 100047, 100048, 
		100049, 100050, 100051, 100052, 120002, 100053, 100054, 100055, 100056, 100057,
		100058, 100059, 100060, 100061, 100062, 100063, 100064, 100065, 100066, 100067,
		100068, 130004, 130010, 100070, 100071, 100072, 100073, 100074, 100075, 100076,
		100077, 130001, 100078, 100079, 130006, 100080, 130008, 130009, 100081, 130013,
		130014, 130015, 130016, 100082, 100083, 100084, 100085, 100086, 100087, 100088, 
		100089, 140019, 100091, 100092, 140002, 130007, 100093, 100094, 100095, 100096,
		100097, 100098, 100099, 100100, 100101, 100102, 140001, 140003, 130011, 140009,
		140010, 140011, 140016, 140018, 100103, 100104, 100105, 100106, 100107, 100108,
		100109, 100110, 100111, 100112, 100113, 140017, 100114, 100115, 100116, 100117,
		150001, 130003, 140004, 140005, 140007, 130012, 140012, 140013, 140014, 140015,
		100118, 100119, 100120, 100121, 130002, 160001, 140020, 100122, 100123, 140006,
		100124, 100125, 100126, 100127, 100128, 100129, 100130, 100131, 100132, 100133,
		100134, 100135, 100136, 100137, 100138, 100139, 100140, 100141
	};
	
	/// <summary>
	/// Exposes the live dictionary itself. Callers can enumerate every registered record, but they
	/// can also add or remove entries. Such edits change what GetBaseZombieInfo returns and are
	/// wiped by the next Setup. Do not rely on enumeration order following registration order,
	/// because Dictionary makes no such promise.
	/// </summary>
	public static Dictionary<int, ZBBaseZombieInfo>	BaseZombieInfoDic { get { return _BaseZombieInfoDic; } }

	// 감염된 좀비 정보 가져오기
	public static ZBBaseZombieInfo GetInfectedZombieBaseInfo()
	{
		// Returns the static instance directly instead of looking it up, so it never returns null,
		// even before Setup has run. It reflects whatever SetupInfectedZombieBaseInfo last wrote
		// into that object, plus any edits callers have made to it since.
		return _InfectedZombieBaseInfo;
	}
	// 기본 좀비 정보 찾기
    public static ZBBaseZombieInfo GetBaseZombieInfo(int id)
	{
		// Serves as the out target for TryGetValue, which leaves it null when the key is missing.
		ZBBaseZombieInfo findInfo;
		// TryGetValue does a single hash lookup and never throws for an unknown ID, unlike the
		// indexer, which would raise KeyNotFoundException. For example, 110002 returns the shared
		// infected record, 110101 returns the first experience card, and 200055 returns the last
		// entry made by SetupEtcZombieInfo.
		if (_BaseZombieInfoDic.TryGetValue(id, out findInfo))
			return findInfo;
		
		// Callers must handle null. It comes back for any ID before Setup has run, and for any ID
		// the last Setup did not register. That includes IDs listed in ZombieOder that Setup here
		// never registers, such as 100055 and 100056. Code that walks ZombieOder and dereferences
		// the result without a check would fail on those.
		return null;
	}
	
	// 현재 테이블에 아이템을 추가한다.
	private static void AddBaseZombieInfo(ZBBaseZombieInfo info)
	{
		// Dictionary.Add throws ArgumentException when CharID is already a key. Two blocks sharing
		// an ID therefore stop Setup at the second one: entries added before it stay, and the rest
		// of that method and all later setup steps never run. The key is read when the record is
		// inserted, so changing CharID afterwards leaves the entry filed under its old key.
		_BaseZombieInfoDic.Add(info.CharID, info);
	}

	/// <summary>
	/// Resets the shared collections but leaves _InfectedZombieBaseInfo alone; that object keeps
	/// its previous field values until SetupInfectedZombieBaseInfo overwrites them. It is private,
	/// so it only runs as the first step of Setup.
	/// </summary>
	private static void Init()
	{
		// Must run before any AddBaseZombieInfo call of a repeated Setup; without it, every
		// re-added CharID would collide and throw. Records handed out by earlier lookups drop out
		// of the table but remain usable objects for whoever still holds a reference.
		_BaseZombieInfoDic.Clear();
		
		// The pick lists are cleared for the same reason. SetupChooseTable only appends, so a
		// second Setup without this step would list every ID twice and skew any pick made by
		// position or count.
		ZombieGoldChooses.Clear();
		ZombieGemChooses.Clear();
		ZombieFPointChooses.Clear();
	}
	
	// 셋업, 모든 좀비캐릭터 설정
	public static void Setup()
	{
		// Setup is the only public way to fill the table and may be called more than once. Each
		// call rebuilds everything, creating fresh record objects for every ID except 110002,
		// which always reuses the static infected instance.
		Init();
		
		// Only appends integer IDs and never reads the dictionary, so it can run before any record
		// exists. Its IDs resolve once the steps below have registered them.
		SetupChooseTable();
		
		// The next four steps all register into the same dictionary, so their ID ranges must not
		// overlap. The order among them only decides which step throws if an ID is ever
		// duplicated, because no step can replace a record added earlier.
		SetupExpCardInfo();
		// Runs after the cards and before the main list. It fills the shared static record and
		// registers it under 110002.
		SetupInfectedZombieBaseInfo();
		// Registers the largest group. Every ID in the gold and gem pick lists is registered by
		// this step, so those lists only resolve fully after it returns.
		SetupBaseZombieInfo();

		// Runs last and registers 140008 and 200055, neither of which appears in any pick list.
		// When it returns, the table is complete for this pass.
		SetupEtcZombieInfo();
	}

	// 뽑기에서 나오는 캐릭터들, readme.txt 파일을 참고할것.
	private static void SetupChooseTable()
	{
		#region gold chooses.
		// The gold list gets six IDs in this fixed order, and anything picking by index sees
		// exactly this order. The trailing notes are descriptive only, because the code stores
		// nothing but the IDs.
		ZombieGoldChooses.Add(150001);			// 기본1 기본2 교체용
		ZombieGoldChooses.Add(130003);			// 기본1 기본3
		ZombieGoldChooses.Add(130011);			// 기본1 기본3
		// 140009 and 140010 are registered with Grade 6 and Grade 4, and 140004 two lines below
		// with Grade 3. The gold list therefore mixes grades, and its order is not sorted by grade
		// or ID.
		ZombieGoldChooses.Add(140009);			// 기본1 기본4
		ZombieGoldChooses.Add(140010);			// 기본1 기본4
		ZombieGoldChooses.Add(140004);			// 기본1 기본5
		#endregion
		
		#region gem chooses.
		// The gem list also gets six IDs in its own order, so the same index points at different
		// IDs in the gold and gem lists.
		ZombieGemChooses.Add(160001);			// 기본1기본2 기본4기본5
		ZombieGemChooses.Add(140006);			// 기본1기본2 기본3기본4기본5
		// 150001 sits at index 2 here but at index 0 in the gold list. 130011 and 130003 are also
		// shared, so one record can be reached through both currencies.
		ZombieGemChooses.Add(150001);			// 기본1기본4 기본4기본5
		ZombieGemChooses.Add(130011);			// 기본1기본4 기본2기본5
		ZombieGemChooses.Add(130003);			// 기본1기본4 기본2기본5
		ZombieGemChooses.Add(140007);			// 기본1기본4 기본3기본5
		#endregion

		#region fpoint chooses.
		// Nine card IDs in descending order, from the 20000-point card 110110 down to the
		// 400-point card 110102, matching the ExpCardPoint values set in SetupExpCardInfo. Index 0
		// is therefore always the largest card.
		ZombieFPointChooses.Add(110110);		// 경험치카드흑
		ZombieFPointChooses.Add(110109);		// 경험치카드백
		ZombieFPointChooses.Add(110108);		// 경험치카드금
		ZombieFPointChooses.Add(110107);		// 경험치카드녹
		ZombieFPointChooses.Add(110106);		// 경험치카드보라
		ZombieFPointChooses.Add(110105);		// 경험치카드청
		ZombieFPointChooses.Add(110104);		// 경험치카드황
		ZombieFPointChooses.Add(110103);		// 경험치카드적3
		ZombieFPointChooses.Add(110102);		// 경험치카드적2
		#endregion
	}
	
	// 경험치 카드설정
	private static void SetupExpCardInfo()
	{
		// One local is reused for every record, so each block must start with new
		// ZBBaseZombieInfo(). If a block left that out, its assignments would overwrite the object
		// already stored under the previous key. Two keys would then point at one record whose
		// CharID matches only the second.
		ZBBaseZombieInfo info;
		
		info = new ZBBaseZombieInfo();
		// Cards occupy 110101 through 110110, one ID per card. Each block sets the same fields,
		// and only CharID, ExpCardPoint and the matching SpriteName change between them.
		info.CharID					= 110101;
		// Marks the record as a card. No combat stat such as HP, Attack or Grade is assigned to
		// cards, so those fields keep the type's starting values.
		info.bExpCard				= true;
		// ExpCardPoint rises with the ID: 200, 400, 700, 1000, 1500, 2500, 5000, 7500, 10000 and
		// 20000 for 110101 through 110110.
		info.ExpCardPoint			= 200;
		// The parenthesised int literal becomes its decimal text, here 110101. For every card this
		// equals the CharID text.
		info.SpriteName				= ( 110101 ).ToString();
		// Every card uses atlas values 1 and 1. The combat records below vary AtlasImgType from 1
		// to 5, while AtlasIconType stays 1 throughout the file.
		info.AtlasImgType			= 1;
		info.AtlasIconType			= 1;
		// Looked up once from ZBStringTable, using the ID text as the key. The result is stored on
		// the record, so a later change to the string table is not seen until Setup runs again.
		info.Name					= ZBStringTable.Get( info.CharID.ToString() );

		// Registered before any combat record. A character later given one of the 1101xx card IDs
		// would make its own AddBaseZombieInfo call throw.
		AddBaseZombieInfo(info);

		info = new ZBBaseZombieInfo();
		info.CharID					= 110102;
		info.bExpCard				= true;
		// 400 points, twice the first card.
		info.ExpCardPoint			= 400;
		info.SpriteName				= ( 110102 ).ToString();
		info.AtlasImgType			= 1;
		info.AtlasIconType			= 1;
		info.Name					= ZBStringTable.Get( info.CharID.ToString() );

		AddBaseZombieInfo(info);
		
		info = new ZBBaseZombieInfo();
		info.CharID					= 110103;
		info.bExpCard				= true;
		// 700 points. The step between cards is not a fixed ratio, so each value has to be typed
		// by hand.
		info.ExpCardPoint			= 700;
		info.SpriteName				= ( 110103 ).ToString();
		info.AtlasImgType			= 1;
		info.AtlasIconType			= 1;
		info.Name					= ZBStringTable.Get( info.CharID.ToString() );

		AddBaseZombieInfo(info);
		
		info = new ZBBaseZombieInfo();
		info.CharID					= 110104;
		info.bExpCard				= true;
		info.ExpCardPoint			= 1000;
		info.SpriteName				= ( 110104 ).ToString();
		info.AtlasImgType			= 1;
		info.AtlasIconType			= 1;
		info.Name					= ZBStringTable.Get( info.CharID.ToString() );

		AddBaseZombieInfo(info);
		
		info = new ZBBaseZombieInfo();
		info.CharID					= 110105;
		info.bExpCard				= true;
		// 1500 points, one and a half times the 1000 of 110104.
		info.ExpCardPoint			= 1500;
		info.SpriteName				= ( 110105 ).ToString();
		info.AtlasImgType			= 1;
		info.AtlasIconType			= 1;
		info.Name					= ZBStringTable.Get( info.CharID.ToString() );

		AddBaseZombieInfo(info);
		
		info = new ZBBaseZombieInfo();
		info.CharID					= 110106;
		info.bExpCard				= true;
		info.ExpCardPoint			= 2500;
		info.SpriteName				= ( 110106 ).ToString();
		info.AtlasImgType			= 1;
		info.AtlasIconType			= 1;
		info.Name					= ZBStringTable.Get( info.CharID.ToString() );

		AddBaseZombieInfo(info);
		
		info = new ZBBaseZombieInfo();
		info.CharID					= 110107;
		info.bExpCard				= true;
		// 5000 points, double the 2500 of 110106.
		info.ExpCardPoint			= 5000;
		info.SpriteName				= ( 110107 ).ToString();
		info.AtlasImgType			= 1;
		info.AtlasIconType			= 1;
		info.Name					= ZBStringTable.Get( info.CharID.ToString() );

		AddBaseZombieInfo(info);
		
		info = new ZBBaseZombieInfo();
		info.CharID					= 110108;
		info.bExpCard				= true;
		info.ExpCardPoint			= 7500;
		info.SpriteName				= ( 110108 ).ToString();
		info.AtlasImgType			= 1;
		info.AtlasIconType			= 1;
		info.Name					= ZBStringTable.Get( info.CharID.ToString() );

		AddBaseZombieInfo(info);
		
		info = new ZBBaseZombieInfo();
		info.CharID					= 110109;
		info.bExpCard				= true;
		// 10000 points; 110110 below doubles it to 20000.
		info.ExpCardPoint			= 10000;
		info.SpriteName				= ( 110109 ).ToString();
		info.AtlasImgType			= 1;
		info.AtlasIconType			= 1;
		info.Name					= ZBStringTable.Get( info.CharID.ToString() );

		AddBaseZombieInfo(info);
		
		info = new ZBBaseZombieInfo();
		info.CharID					= 110110;
		info.bExpCard				= true;
		info.ExpCardPoint			= 20000;
		info.SpriteName				= ( 110110 ).ToString();
		info.AtlasImgType			= 1;
		info.AtlasIconType			= 1;
		info.Name					= ZBStringTable.Get( info.CharID.ToString() );

		// The last card. The fpoint pick list starts from this ID.
		AddBaseZombieInfo(info);

	}
	
	// 감염되는 좀비. 아이템 셋업
	private static void SetupInfectedZombieBaseInfo()
	{
		// Takes a reference to the static record instead of creating a new one. Every assignment
		// below therefore writes straight into the object that GetInfectedZombieBaseInfo returns,
		// and repeating Setup overwrites the same fields on the same instance.
		ZBBaseZombieInfo info = _InfectedZombieBaseInfo;
		// Its key, 110002, differs from its skill and sprite IDs, which both reuse 110001, the
		// first record of SetupBaseZombieInfo.
		info.CharID		= 110002;
		info.DefSkillID	= 110001;
		info.HP			= ( 30f );
		// Attack 15 against 14 for 110001, and MoveSpeed 4.0 against 4.1. HP 30 is the same.
		info.Attack		= ( 15f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		info.Grade		= 1;
		info.MoveSpeed	= ( 4.0f );
		info.AttackSpeed= 1.3f;
		info.RunawaySpeed= 0f;
		info.AttackCheckDist= 30f;
		// RunawayCheckDist is 30 here, while 110001 and 120001 use 0, even though RunawaySpeed is
		// 0 in all three.
		info.RunawayCheckDist = 30f;
		// 9 is 6 times 1.5, the arithmetic behind the trailing note. The same 9 is used by most
		// combat records in the file.
		info.Lifespan	= 9.0f;//실제 데이터는 6  +50%
		// 33 is the value used by most combat records. Every record whose Attack is zero sets this
		// to 0 instead.
		info.InfectionChance	= 33.0f;		// 감염확률은 좀 낮게
		// The sprite text is 110001, not the CharID 110002, so this record shows the first base
		// record's artwork.
		info.SpriteName		= ( 110001 ).ToString();
		info.AtlasImgType	= 1;
		info.AtlasIconType	= 1;
		// MaxLevel 25 is lower than the 30 used by the Grade 1 records below.
		info.MaxLevel		= 25;			// 최대레벨
		info.Mutation		= 0;
		// Mutation 0 and MaxMutationLevel 0 here, whereas every other combat record in the file
		// sets Mutation 1 and a MaxMutationLevel at least equal to its MaxLevel.
		info.MaxMutationLevel = 0;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		// Job, SizeRating and every shop field are never assigned here. They keep whatever the
		// type started with, or whatever a caller has since written into this shared object.
		info.bExpCard		= false;
		
		// Registers the shared instance. Because Init emptied the dictionary first, adding the
		// same object again under 110002 on a later Setup does not collide.
		AddBaseZombieInfo(info);
	}
	
	/// <summary>
	/// Creates the combat records in a fixed sequence, each block building one fresh record,
	/// setting every stat, display and shop field, then registering it. Blocks are laid out in
	/// ascending Grade from 1 to 6. MaxLevel and MaxMutationLevel are typed per block rather than
	/// derived from Grade, so editing one record never changes another.
	/// </summary>
	private static void SetupBaseZombieInfo()
	{
		ZBBaseZombieInfo info;
		#region 기본1
		// The first of two blocks in the opening region. The layout repeats field for field from
		// here on. A new record is safest added by copying a whole block and changing every line
		// that carries an ID: CharID, DefSkillID and SpriteName.
		info = new ZBBaseZombieInfo();
		info.CharID		= 110001;
		// DefSkillID equals CharID for every record in this method. The records where they differ
		// are the infected one and the two in SetupEtcZombieInfo.
		info.DefSkillID	= 110001;
		info.HP			= ( 30f );
		info.Attack		= ( 14f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		// Grade 1 records use MaxLevel 30 and MaxMutationLevel 35; the higher grades raise both by
		// hand.
		info.Grade		= 1;
		info.MoveSpeed	= ( 4.1f );
		info.AttackSpeed= 1.3f;
		info.RunawaySpeed= 0f;
		info.AttackCheckDist= 30f;
		info.RunawayCheckDist = 0f;
		info.Lifespan	= 9f;//실제 데이터는 6  +50%
		info.InfectionChance	= 33.0f;		// 감염확률은 좀 낮게
		// Job takes 0, 1 or 2 across the file. The opening group uses 1.
		info.Job		= 1;
		// SizeRating is Small, Normal or Big. Most records are Small, and the value is set per
		// block regardless of Grade.
		info.SizeRating	= ECharSizeRating.Small;
		info.SpriteName	= ( 110001 ).ToString();
		info.AtlasImgType	= 1;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 30;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 35;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		// 상점 상태
		info.ShopInfo = SHOPINFO.E_LABORATORY;
		// 0x5dc is 1500. Most Grade 1 records use this price, while 100057 uses 0x7d0 (2000) and
		// 100051 uses 0x9c4 (2500).
		info.ShopGold = 0x5dc;
		// E_LABORATORY blocks set a price but no ShopMap or ShopMapDefault, so those two fields
		// keep the type's starting values here. E_MAP blocks usually set both.
		AddBaseZombieInfo(info);
		
		info = new ZBBaseZombieInfo();
		// 120001 shares the opening region with 110001. Its sprite text is reused by 200055 in
		// SetupEtcZombieInfo.
		info.CharID		= 120001;
		info.DefSkillID	= 120001;
		info.HP			= ( 32f );
		info.Attack		= ( 16f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		info.Grade		= 1;
		info.MoveSpeed	= ( 4.0f );
		info.AttackSpeed= 1.3f;
		info.RunawaySpeed= 0f;
		info.AttackCheckDist= 30f;
		info.RunawayCheckDist = 0f;
		info.Lifespan	= 9f;//실제 데이터는 6  +50%
		info.InfectionChance	= 33.0f;		// 감염확률은 좀 낮게
		info.Job		= 1;
		info.SizeRating	= ECharSizeRating.Small;
		info.SpriteName	= ( 120001 ).ToString();
		info.AtlasImgType	= 1;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 30;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 35;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		// 상점 상태
		info.ShopInfo = SHOPINFO.E_LABORATORY;
		info.ShopGold = 0x5dc;
		AddBaseZombieInfo(info);
		#endregion

		#region 기본3
		info = new ZBBaseZombieInfo();
		// The second region starts here and runs to the end of the method. It holds records of
		// every grade from 1 to 6, so the region label is not a grade boundary.
		info.CharID		= 100049;
		info.DefSkillID	= 100049;
		info.HP			= ( 28f );
		info.Attack		= ( 15f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		info.Grade		= 1;
		info.MoveSpeed	= ( 4.05f );
		info.AttackSpeed= 1.3f;
		info.RunawaySpeed= 0f;
		info.AttackCheckDist= 30f;
		info.RunawayCheckDist = 0f;
		info.Lifespan	= ( 9.0f );
		info.InfectionChance	= 33.0f;
		info.Job		= 1;
		info.SizeRating	= ECharSizeRating.Small;
		info.SpriteName	= ( 100049 ).ToString();
		// AtlasImgType 2 differs from the 1 of the opening pair. It is set per record and does not
		// follow the ID range.
		info.AtlasImgType	= 2;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 30;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 35;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		// 상점 상태
		info.ShopInfo = SHOPINFO.E_MAP;
		// ShopMap is an opaque eight-digit value that is only copied. Nothing in this class parses
		// it or checks that it is unique.
		info.ShopMap = 31024054;
		// ShopMapDefault takes 1, 2 or 3 across the E_MAP records and is only stored here.
		info.ShopMapDefault = 1;
		info.ShopGold = 0x5dc;
		AddBaseZombieInfo(info);
		
		info = new ZBBaseZombieInfo();
		info.CharID		= 100042;
		info.DefSkillID	= 100042;
		info.HP			= ( 28f );
		info.Attack		= ( 15f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		info.Grade		= 1;
		info.MoveSpeed	= ( 3.95f );
		info.AttackSpeed= 1.3f;
		info.RunawaySpeed= 0f;
		info.AttackCheckDist= 30f;
		info.RunawayCheckDist = 0f;
		info.Lifespan	= ( 9.0f );
		info.InfectionChance	= 33.0f;
		info.Job		= 1;
		info.SizeRating	= ECharSizeRating.Small;
		info.SpriteName	= ( 100042 ).ToString();
		info.AtlasImgType	= 1;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 30;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 35;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		// 상점 상태
		info.ShopInfo = SHOPINFO.E_MAP;
		info.ShopMap = 31019049;
		info.ShopMapDefault = 1;
		info.ShopGold = 0x5dc;
		AddBaseZombieInfo(info);
		
		info = new ZBBaseZombieInfo();
		info.CharID		= 100047;
		info.DefSkillID	= 100047;
		info.HP			= ( 28f );
		info.Attack		= ( 14f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		info.Grade		= 1;
		info.MoveSpeed	= ( 4.1f );
		info.AttackSpeed= 1.3f;
		info.RunawaySpeed= 0f;
		info.AttackCheckDist= 30f;
		info.RunawayCheckDist = 0f;
		info.Lifespan	= ( 9.0f );
		info.InfectionChance	= 33.0f;
		info.Job		= 1;
		info.SizeRating	= ECharSizeRating.Small;
		info.SpriteName	= ( 100047 ).ToString();
		info.AtlasImgType	= 2;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 30;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 35;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		// 상점 상태
		info.ShopInfo = SHOPINFO.E_MAP;
		info.ShopMap = 31011035;
		info.ShopMapDefault = 1;
		info.ShopGold = 0x5dc;
		AddBaseZombieInfo(info);

		info = new ZBBaseZombieInfo();
		info.CharID		= 100052;
		info.DefSkillID	= 100052;
		info.HP			= ( 33f );
		info.Attack		= ( 14f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		info.Grade		= 1;
		info.MoveSpeed	= ( 4.1f );
		info.AttackSpeed= 1.3f;
		info.RunawaySpeed= 0f;
		info.AttackCheckDist= 30f;
		info.RunawayCheckDist = 0f;
		info.Lifespan	= ( 9.0f );
		info.InfectionChance	= 33.0f;
		info.Job		= 1;
		info.SizeRating	= ECharSizeRating.Small;
		info.SpriteName	= ( 100052 ).ToString();
		info.AtlasImgType	= 2;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 30;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 35;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		// 상점 상태
		info.ShopInfo = SHOPINFO.E_MAP;
		// The same ShopMap is used by 100059 further down with ShopMapDefault 3 instead of 1, so
		// one map value can carry several records.
		info.ShopMap = 31001008;
		info.ShopMapDefault = 1;
		info.ShopGold = 0x5dc;
		AddBaseZombieInfo(info);
		
		info = new ZBBaseZombieInfo();
		info.CharID		= 100041;
		info.DefSkillID	= 100041;
		info.HP			= ( 29f );
		info.Attack		= ( 15f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		info.Grade		= 1;
		info.MoveSpeed	= ( 4.05f );
		info.AttackSpeed= 1.3f;
		info.RunawaySpeed= 0f;
		info.AttackCheckDist= 30f;
		info.RunawayCheckDist = 0f;
		info.Lifespan	= ( 9.0f );
		info.InfectionChance	= 33.0f;
		info.Job		= 1;
		info.SizeRating	= ECharSizeRating.Small;
		info.SpriteName	= ( 100041 ).ToString();
		info.AtlasImgType	= 1;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 30;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 35;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		// 상점 상태
		info.ShopInfo = SHOPINFO.E_MAP;
		info.ShopMap = 31009033;
		info.ShopMapDefault = 1;
		info.ShopGold = 0x5dc;
		AddBaseZombieInfo(info);
		
		info = new ZBBaseZombieInfo();
		info.CharID		= 100043;
		info.DefSkillID	= 100043;
		info.HP			= ( 33f );
		info.Attack		= ( 14f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		info.Grade		= 1;
		info.MoveSpeed	= ( 4.1f );
		info.AttackSpeed= 1.3f;
		info.RunawaySpeed= 0f;
		info.AttackCheckDist= 30f;
		info.RunawayCheckDist = 0f;
		info.Lifespan	= ( 9.0f );
		info.InfectionChance	= 33.0f;
		info.Job		= 1;
		info.SizeRating	= ECharSizeRating.Small;
		info.SpriteName	= ( 100043 ).ToString();
		info.AtlasImgType	= 1;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 30;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 35;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		// 상점 상태
		info.ShopInfo = SHOPINFO.E_MAP;
		// The same ShopMap is used by 100071 further down, which pairs it with ShopMapDefault 1
		// instead of this record's 2.
		info.ShopMap = 31015045;
		info.ShopMapDefault = 2;
		info.ShopGold = 0x5dc;
		AddBaseZombieInfo(info);
		
		info = new ZBBaseZombieInfo();
		info.CharID		= 100045;
		info.DefSkillID	= 100045;
		info.HP			= ( 32f );
		info.Attack		= ( 15f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		info.Grade		= 1;
		info.MoveSpeed	= ( 4.05f );
		info.AttackSpeed= 1.3f;
		info.RunawaySpeed= 0f;
		info.AttackCheckDist= 30f;
		info.RunawayCheckDist = 0f;
		info.Lifespan	= ( 9.0f );
		info.InfectionChance	= 33.0f;
		info.Job		= 1;
		info.SizeRating	= ECharSizeRating.Small;
		info.SpriteName	= ( 100045 ).ToString();
		info.AtlasImgType	= 2;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 30;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 35;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		// 상점 상태
		info.ShopInfo = SHOPINFO.E_MAP;
		info.ShopMap = 31022052;
		info.ShopMapDefault = 1;
		info.ShopGold = 0x5dc;
		AddBaseZombieInfo(info);

		info = new ZBBaseZombieInfo();
		info.CharID		= 100048;
		info.DefSkillID	= 100048;
		info.HP			= ( 33f );
		info.Attack		= ( 16f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		info.Grade		= 1;
		info.MoveSpeed	= ( 4.0f );
		info.AttackSpeed= 1.3f;
		info.RunawaySpeed= 0f;
		info.AttackCheckDist= 30f;
		info.RunawayCheckDist = 0f;
		info.Lifespan	= ( 9.0f );
		info.InfectionChance	= 33.0f;
		info.Job		= 1;
		info.SizeRating	= ECharSizeRating.Small;
		info.SpriteName	= ( 100048 ).ToString();
		info.AtlasImgType	= 2;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 30;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 35;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		// 상점 상태
		info.ShopInfo = SHOPINFO.E_MAP;
		// 100067 further down reuses this ShopMap with ShopMapDefault 3.
		info.ShopMap = 31001001;
		info.ShopMapDefault = 1;
		info.ShopGold = 0x5dc;
		AddBaseZombieInfo(info);
		
		info = new ZBBaseZombieInfo();
		info.CharID		= 100051;
		info.DefSkillID	= 100051;
		info.HP			= ( 29f );
		info.Attack		= ( 16f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		info.Grade		= 1;
		info.MoveSpeed	= ( 4.0f );
		info.AttackSpeed= 1.3f;
		info.RunawaySpeed= 0f;
		info.AttackCheckDist= 30f;
		info.RunawayCheckDist = 0f;
		info.Lifespan	= ( 9.0f );
		info.InfectionChance	= 33.0f;
		info.Job		= 1;
		info.SizeRating	= ECharSizeRating.Small;
		info.SpriteName	= ( 100051 ).ToString();
		info.AtlasImgType	= 2;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 30;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 35;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		// 상점 상태
		info.ShopInfo = SHOPINFO.E_MAP;
		// This ShopMap begins with 32 rather than 31. The code stores both forms the same way.
		info.ShopMap = 32033071;
		info.ShopMapDefault = 1;
		// 0x9c4 is 2500, the price most Grade 2 records below also use.
		info.ShopGold = 0x9c4;
		AddBaseZombieInfo(info);

		info = new ZBBaseZombieInfo();
		info.CharID		= 100057;
		info.DefSkillID	= 100057;
		info.HP			= ( 29f );
		info.Attack		= ( 17f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		info.Grade		= 1;
		info.MoveSpeed	= ( 4.1f );
		info.AttackSpeed= 1.3f;
		info.RunawaySpeed= 0f;
		info.AttackCheckDist= 30f;
		info.RunawayCheckDist = 0f;
		info.Lifespan	= ( 9.0f );
		info.InfectionChance	= 33.0f;
		info.Job		= 1;
		info.SizeRating	= ECharSizeRating.Small;
		info.SpriteName	= ( 100057 ).ToString();
		info.AtlasImgType	= 2;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 30;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 35;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		// 상점 상태
		info.ShopInfo = SHOPINFO.E_MAP;
		info.ShopMap = 31025057;
		info.ShopMapDefault = 1;
		// 0x7d0 is 2000, between the 1500 and 2500 of the neighbouring records.
		info.ShopGold = 0x7d0;
		AddBaseZombieInfo(info);
		
		info = new ZBBaseZombieInfo();
		info.CharID		= 100072;
		info.DefSkillID	= 100072;
		info.HP			= ( 30f );
		info.Attack		= ( 16f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		info.Grade		= 1;
		info.MoveSpeed	= ( 4.0f );
		info.AttackSpeed= 1.3f;
		info.RunawaySpeed= 0f;
		info.AttackCheckDist= 30f;
		info.RunawayCheckDist = 0f;
		info.Lifespan	= ( 9.0f );
		info.InfectionChance	= 33.0f;
		info.Job		= 1;
		info.SizeRating	= ECharSizeRating.Small;
		info.SpriteName	= ( 100072 ).ToString();
		info.AtlasImgType	= 2;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 30;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 35;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		// 상점 상태
		info.ShopInfo = SHOPINFO.E_MAP;
		info.ShopMap = 31001005;
		info.ShopMapDefault = 1;
		info.ShopGold = 0x5dc;
		AddBaseZombieInfo(info);
		
		info = new ZBBaseZombieInfo();
		info.CharID		= 120002;
		info.DefSkillID	= 120002;
		info.HP			= ( 32f );
		info.Attack		= ( 15f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		info.Grade		= 1;
		info.MoveSpeed	= ( 3.95f );
		info.AttackSpeed= 1.3f;
		info.RunawaySpeed= 0f;
		info.AttackCheckDist= 30f;
		info.RunawayCheckDist = 0f;
		info.Lifespan	= ( 9.0f );
		info.InfectionChance	= 33.0f;
		info.Job		= 1;
		info.SizeRating	= ECharSizeRating.Small;
		info.SpriteName	= ( 120002 ).ToString();
		info.AtlasImgType	= 1;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 30;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 35;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		// 상점 상태
		info.ShopInfo = SHOPINFO.E_LABORATORY;
		info.ShopGold = 0x5dc;
		AddBaseZombieInfo(info);

		info = new ZBBaseZombieInfo();
		info.CharID		= 100129;
		info.DefSkillID	= 100129;
		info.HP			= ( 38f );
		info.Attack		= ( 15f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		// The first Grade 2 record. From here MaxLevel becomes 35, MaxMutationLevel 40, and
		// MoveSpeed stays between 4.15 and 4.3 for this grade.
		info.Grade		= 2;
		info.MoveSpeed	= ( 4.3f );
		info.AttackSpeed= 1.3f;
		info.RunawaySpeed= 0f;
		info.AttackCheckDist= 30f;
		info.RunawayCheckDist = 0f;
		info.Lifespan	= ( 9.0f );
		info.InfectionChance	= 33.0f;
		info.Job		= 1;
		// Big size, while most Grade 2 neighbours are Small.
		info.SizeRating	= ECharSizeRating.Big;
		info.SpriteName	= ( 100129 ).ToString();
		// AtlasImgType 5 is the highest value set in the file.
		info.AtlasImgType	= 5;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 35;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 40;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		// 상점 상태
		info.ShopInfo = SHOPINFO.E_MAP;
		info.ShopMap = 31015042;
		info.ShopMapDefault = 1;
		info.ShopGold = 0x9c4;
		AddBaseZombieInfo(info);
		
		info = new ZBBaseZombieInfo();
		info.CharID		= 100124;
		info.DefSkillID	= 100124;
		info.HP			= ( 35f );
		info.Attack		= ( 17f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		info.Grade		= 2;
		info.MoveSpeed	= ( 4.3f );
		info.AttackSpeed= 1.3f;
		info.RunawaySpeed= 0f;
		info.AttackCheckDist= 30f;
		info.RunawayCheckDist = 0f;
		info.Lifespan	= ( 9.0f );
		info.InfectionChance	= 33.0f;
		info.Job		= 1;
		info.SizeRating	= ECharSizeRating.Small;
		info.SpriteName	= ( 100124 ).ToString();
		info.AtlasImgType	= 5;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 35;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 40;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		// 상점 상태
		info.ShopInfo = SHOPINFO.E_MAP ;
		info.ShopMap = 31026058;
		info.ShopMapDefault = 2;
		info.ShopGold = 0x9c4;
		AddBaseZombieInfo(info);

		info = new ZBBaseZombieInfo();
		info.CharID		= 100068;
		info.DefSkillID	= 100068;
		info.HP			= ( 34f );
		info.Attack		= ( 15f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		info.Grade		= 2;
		info.MoveSpeed	= ( 4.29f );
		info.AttackSpeed= 1.3f;
		info.RunawaySpeed= 0f;
		info.AttackCheckDist= 30f;
		info.RunawayCheckDist = 0f;
		info.Lifespan	= ( 9.0f );
		info.InfectionChance	= 33.0f;
		info.Job		= 1;
		info.SizeRating	= ECharSizeRating.Small;
		info.SpriteName	= ( 100068 ).ToString();
		info.AtlasImgType	= 2;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 35;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 40;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		// 상점 상태
		info.ShopInfo = SHOPINFO.E_MAP;
		info.ShopMap = 31017047;
		info.ShopMapDefault = 1;
		info.ShopGold = 0x9c4;
		AddBaseZombieInfo(info);

		info = new ZBBaseZombieInfo();
		info.CharID		= 100066;
		info.DefSkillID	= 100066;
		info.HP			= ( 38f );
		info.Attack		= ( 15f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		info.Grade		= 2;
		info.MoveSpeed	= ( 4.2f );
		info.AttackSpeed= 1.3f;
		info.RunawaySpeed= 0f;
		info.AttackCheckDist= 30f;
		info.RunawayCheckDist = 0f;
		info.Lifespan	= ( 9.0f );
		info.InfectionChance	= 33.0f;
		info.Job		= 1;
		info.SizeRating	= ECharSizeRating.Small;
		info.SpriteName	= ( 100066 ).ToString();
		info.AtlasImgType	= 2;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 35;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 40;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		// 상점 상태
		info.ShopInfo = SHOPINFO.E_MAP;
		info.ShopMap = 31001002;
		info.ShopMapDefault = 2;
		info.ShopGold = 0x9c4;
		AddBaseZombieInfo(info);

		info = new ZBBaseZombieInfo();
		info.CharID		= 100073;
		info.DefSkillID	= 100073;
		info.HP			= ( 34f );
		info.Attack		= ( 18f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		info.Grade		= 2;
		info.MoveSpeed	= ( 4.17f );
		info.AttackSpeed= 1.3f;
		info.RunawaySpeed= 0f;
		info.AttackCheckDist= 30f;
		info.RunawayCheckDist = 0f;
		info.Lifespan	= ( 9.0f );
		info.InfectionChance	= 33.0f;
		info.Job		= 1;
		info.SizeRating	= ECharSizeRating.Small;
		info.SpriteName	= ( 100073 ).ToString();
		info.AtlasImgType	= 2;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 35;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 40;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		// 상점 상태
		info.ShopInfo = SHOPINFO.E_MAP;
		// 140012 further down shares this ShopMap with ShopMapDefault 3.
		info.ShopMap = 31001009;
		info.ShopMapDefault = 1;
		info.ShopGold = 0x9c4;
		AddBaseZombieInfo(info);
		
		info = new ZBBaseZombieInfo();
		info.CharID		= 100061;
		info.DefSkillID	= 100061;
		info.HP			= ( 38f );
		info.Attack		= ( 15f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		info.Grade		= 2;
		info.MoveSpeed	= ( 4.2f );
		info.AttackSpeed= 1.3f;
		info.RunawaySpeed= 0f;
		info.AttackCheckDist= 30f;
		info.RunawayCheckDist = 0f;
		info.Lifespan	= ( 9.0f );
		info.InfectionChance	= 33.0f;
		info.Job		= 1;
		info.SizeRating	= ECharSizeRating.Small;
		info.SpriteName	= ( 100061 ).ToString();
		info.AtlasImgType	= 2;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 35;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 40;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		// 상점 상태
		info.ShopInfo = SHOPINFO.E_MAP;
		// 100088 further down shares this ShopMap with ShopMapDefault 1 instead of 3.
		info.ShopMap = 31006030;
		info.ShopMapDefault = 3;
		info.ShopGold = 0x9c4;
		AddBaseZombieInfo(info);
		
		info = new ZBBaseZombieInfo();
		info.CharID		= 100062;
		info.DefSkillID	= 100062;
		info.HP			= ( 35f );
		info.Attack		= ( 19f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		info.Grade		= 2;
		info.MoveSpeed	= ( 4.15f );
		info.AttackSpeed= 1.3f;
		info.RunawaySpeed= 0f;
		info.AttackCheckDist= 30f;
		info.RunawayCheckDist = 0f;
		info.Lifespan	= ( 9.0f );
		info.InfectionChance	= 33.0f;
		info.Job		= 1;
		info.SizeRating	= ECharSizeRating.Small;
		info.SpriteName	= ( 100062 ).ToString();
		info.AtlasImgType	= 2;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 35;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 40;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		// 상점 상태
		info.ShopInfo = SHOPINFO.E_MAP;
		info.ShopMap = 31015041;
		info.ShopMapDefault = 1;
		info.ShopGold = 0x9c4;
		AddBaseZombieInfo(info);
		
		info = new ZBBaseZombieInfo();
		info.CharID		= 100063;
		info.DefSkillID	= 100063;
		info.HP			= ( 34f );
		info.Attack		= ( 15f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		info.Grade		= 2;
		info.MoveSpeed	= ( 4.17f );
		info.AttackSpeed= 1.3f;
		info.RunawaySpeed= 0f;
		info.AttackCheckDist= 30f;
		info.RunawayCheckDist = 0f;
		info.Lifespan	= ( 9.0f );
		info.InfectionChance	= 33.0f;
		info.Job		= 1;
		info.SizeRating	= ECharSizeRating.Small;
		info.SpriteName	= ( 100063 ).ToString();
		info.AtlasImgType	= 2;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 35;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 40;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		// 상점 상태
		info.ShopInfo = SHOPINFO.E_MAP;
		info.ShopMap = 31028060;
		info.ShopMapDefault = 1;
		info.ShopGold = 0x9c4;
		AddBaseZombieInfo(info);
		
		info = new ZBBaseZombieInfo();
		info.CharID		= 100067;
		info.DefSkillID	= 100067;
		info.HP			= ( 35f );
		info.Attack		= ( 19f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		info.Grade		= 2;
		info.MoveSpeed	= ( 4.15f );
		info.AttackSpeed= 1.3f;
		info.RunawaySpeed= 0f;
		info.AttackCheckDist= 30f;
		info.RunawayCheckDist = 0f;
		info.Lifespan	= ( 9.0f );
		info.InfectionChance	= 33.0f;
		info.Job		= 1;
		info.SizeRating	= ECharSizeRating.Small;
		info.SpriteName	= ( 100067 ).ToString();
		info.AtlasImgType	= 2;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 35;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 40;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		// 상점 상태
		info.ShopInfo = SHOPINFO.E_MAP;
		info.ShopMap = 31001001;
		info.ShopMapDefault = 3;
		info.ShopGold = 0x9c4;
		AddBaseZombieInfo(info);

		info = new ZBBaseZombieInfo();
		info.CharID		= 100070;
		info.DefSkillID	= 100070;
		info.HP			= ( 38f );
		info.Attack		= ( 15f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		info.Grade		= 2;
		info.MoveSpeed	= ( 4.2f );
		info.AttackSpeed= 1.3f;
		info.RunawaySpeed= 0f;
		info.AttackCheckDist= 30f;
		info.RunawayCheckDist = 0f;
		info.Lifespan	= ( 9.0f );
		info.InfectionChance	= 33.0f;
		info.Job		= 1;
		info.SizeRating	= ECharSizeRating.Small;
		info.SpriteName	= ( 100070 ).ToString();
		info.AtlasImgType	= 2;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 35;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 40;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		// 상점 상태
		info.ShopInfo = SHOPINFO.E_HIDDEN;
		// The first E_HIDDEN record. Hidden records set no ShopMap, ShopMapDefault or price, so
		// all of those keep the type's starting values.
		AddBaseZombieInfo(info);

		info = new ZBBaseZombieInfo();
		info.CharID		= 100059;
		info.DefSkillID	= 100059;
		info.HP			= ( 34f );
		// Attack 0 goes together with InfectionChance 0 two lines down. Every record in the file
		// with zero Attack does the same.
		info.Attack		= ( 0f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		info.Grade		= 2;
		info.MoveSpeed	= ( 4.3f );
		info.AttackSpeed= 1.3f;
		info.RunawaySpeed= 0f;
		info.AttackCheckDist= 30f;
		info.RunawayCheckDist = 0f;
		info.Lifespan	= ( 9.0f );
		info.InfectionChance = 0f;
		info.Job		= 1;
		info.SizeRating	= ECharSizeRating.Small;
		info.SpriteName	= ( 100059 ).ToString();
		info.AtlasImgType	= 2;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 35;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 40;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		// 상점 상태
		info.ShopInfo = SHOPINFO.E_MAP;
		// The second record on this ShopMap, after 100052, with ShopMapDefault 3 where 100052 has
		// 1.
		info.ShopMap = 31001008;
		info.ShopMapDefault = 3;
		// 0xfa0 is 4000, the highest gold price among the Grade 2 records.
		info.ShopGold = 0xfa0;
		AddBaseZombieInfo(info);
		
		info = new ZBBaseZombieInfo();
		info.CharID		= 130004;
		info.DefSkillID	= 130004;
		info.HP			= ( 34f );
		info.Attack		= ( 18f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		info.Grade		= 2;
		info.MoveSpeed	= ( 4.17f );
		info.AttackSpeed= 1.3f;
		info.RunawaySpeed= 0f;
		info.AttackCheckDist= 30f;
		// The int literal 30 converts implicitly to float and equals 30f, so the mix of 30 and 30f
		// across the file has no effect.
		info.RunawayCheckDist = 30;
		info.Lifespan	= ( 9.0f );
		info.InfectionChance	= 33.0f;
		info.Job		= 1;
		info.SizeRating	= ECharSizeRating.Small;
		info.SpriteName	= ( 130004 ).ToString();
		info.AtlasImgType	= 1;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 35;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 40;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		// 상점 상태
		info.ShopInfo = SHOPINFO.E_MAP;
		// 100101 later in the method reuses this ShopMap with ShopMapDefault 3.
		info.ShopMap = 31002011;
		info.ShopMapDefault = 1;
		info.ShopGold = 0x9c4;
		AddBaseZombieInfo(info);
		
		info = new ZBBaseZombieInfo();
		info.CharID		= 130016;
		info.DefSkillID	= 130016;
		info.HP			= ( 38f );
		info.Attack		= ( 15f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		info.Grade		= 2;
		info.MoveSpeed	= ( 4.2f );
		info.AttackSpeed= 1.3f;
		info.RunawaySpeed= 0f;
		info.AttackCheckDist= 30f;
		info.RunawayCheckDist = 30;
		info.Lifespan	= ( 9.0f );
		info.InfectionChance	= 33.0f;
		// Job 2 appears here for the first time. The Job 2 records in this method use
		// RunawayCheckDist 30, though some Job 1 records do as well.
		info.Job		= 2;
		info.SizeRating	= ECharSizeRating.Small;
		info.SpriteName	= ( 130016 ).ToString();
		info.AtlasImgType	= 3;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 35;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 40;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		// 상점 상태
		info.ShopInfo = SHOPINFO.E_MAP;
		// 100076 further down shares this ShopMap with ShopMapDefault 1 instead of 3.
		info.ShopMap = 31007031;
		info.ShopMapDefault = 3;
		info.ShopGold = 0x9c4;
		AddBaseZombieInfo(info);
		
		info = new ZBBaseZombieInfo();
		info.CharID		= 100092;
		info.DefSkillID	= 100092;
		info.HP			= ( 35f );
		info.Attack		= ( 19f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		info.Grade		= 2;
		info.MoveSpeed	= ( 4.15f );
		info.AttackSpeed= 1.3f;
		info.RunawaySpeed= 0f;
		info.AttackCheckDist= 30f;
		info.RunawayCheckDist = 30;
		info.Lifespan	= ( 9.0f );
		info.InfectionChance	= 33.0f;
		info.Job		= 2;
		info.SizeRating	= ECharSizeRating.Small;
		info.SpriteName	= ( 100092 ).ToString();
		info.AtlasImgType	= 3;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 35;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 40;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		// 상점 상태
		info.ShopInfo = SHOPINFO.E_MAP;
		// 100110 in the Grade 4 section reuses this ShopMap with ShopMapDefault 2.
		info.ShopMap = 32041088;
		info.ShopMapDefault = 1;
		// 0xdac is 3500.
		info.ShopGold = 0xdac;
		AddBaseZombieInfo(info);
		
		info = new ZBBaseZombieInfo();
		info.CharID		= 100091;
		info.DefSkillID	= 100091;
		info.HP			= ( 34f );
		info.Attack		= ( 15f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		info.Grade		= 2;
		info.MoveSpeed	= ( 4.17f );
		info.AttackSpeed= 1.3f;
		info.RunawaySpeed= 0f;
		info.AttackCheckDist= 30f;
		info.RunawayCheckDist = 30;
		info.Lifespan	= ( 9.0f );
		info.InfectionChance	= 33.0f;
		info.Job		= 2;
		info.SizeRating	= ECharSizeRating.Small;
		info.SpriteName	= ( 100091 ).ToString();
		info.AtlasImgType	= 3;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 35;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 40;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		// 상점 상태
		info.ShopInfo			= SHOPINFO.E_LABORATORY;
		// A laboratory record at the Grade 2 price of 0x9c4, which is 2500.
		info.ShopGold = 0x9c4;
		AddBaseZombieInfo(info);

		info = new ZBBaseZombieInfo();
		info.CharID		= 130001;
		info.DefSkillID	= 130001;
		info.HP			= ( 35f );
		info.Attack		= ( 19f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		info.Grade		= 2;
		info.MoveSpeed	= ( 4.15f );
		info.AttackSpeed= 1.3f;
		info.RunawaySpeed= 0f;
		info.AttackCheckDist= 30f;
		info.RunawayCheckDist = 30;
		info.Lifespan	= ( 9.0f );
		info.InfectionChance	= 33.0f;
		info.Job		= 2;
		info.SizeRating	= ECharSizeRating.Small;
		info.SpriteName	= ( 130001 ).ToString();
		info.AtlasImgType	= 1;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 35;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 40;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		// 상점 상태
		info.ShopInfo = SHOPINFO.E_MAP;
		info.ShopMap = 31015043;
		info.ShopMapDefault = 3;
		info.ShopGold = 0x9c4;
		AddBaseZombieInfo(info);

		info = new ZBBaseZombieInfo();
		info.CharID		= 100046;
		info.DefSkillID	= 100046;
		info.HP			= ( 38f );
		info.Attack		= ( 15f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		info.Grade		= 2;
		info.MoveSpeed	= ( 4.2f );
		info.AttackSpeed= 1.3f;
		info.RunawaySpeed= 0f;
		info.AttackCheckDist= 30f;
		info.RunawayCheckDist = 0f;
		info.Lifespan	= ( 9.0f );
		info.InfectionChance	= 33.0f;
		info.Job		= 1;
		info.SizeRating	= ECharSizeRating.Small;
		info.SpriteName	= ( 100046 ).ToString();
		info.AtlasImgType	= 2;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 35;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 40;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		// 상점 상태
		info.ShopInfo = SHOPINFO.E_MAP;
		info.ShopMap = 31018048;
		info.ShopMapDefault = 1;
		info.ShopGold = 0x9c4;
		AddBaseZombieInfo(info);

		info = new ZBBaseZombieInfo();
		info.CharID		= 130010;
		info.DefSkillID	= 130010;
		info.HP			= ( 35f );
		info.Attack		= ( 17f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		info.Grade		= 2;
		info.MoveSpeed	= ( 4.27f );
		info.AttackSpeed= 1.3f;
		info.RunawaySpeed= 0f;
		info.AttackCheckDist= 30f;
		info.RunawayCheckDist = 0f;
		info.Lifespan	= ( 9.0f );
		info.InfectionChance	= 33.0f;
		info.Job		= 1;
		// The first Normal size in the method.
		info.SizeRating	= ECharSizeRating.Normal;
		info.SpriteName	= ( 130010 ).ToString();
		info.AtlasImgType	= 2;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 35;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 40;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		// 상점 상태
		info.ShopInfo = SHOPINFO.E_MAP;
		// 100130 in the Grade 4 section reuses this ShopMap with ShopMapDefault 3.
		info.ShopMap = 31004023;
		info.ShopMapDefault = 1;
		info.ShopGold = 0x9c4;
		AddBaseZombieInfo(info);
		
		info = new ZBBaseZombieInfo();
		info.CharID		= 100058;
		info.DefSkillID	= 100058;
		info.HP			= ( 34f );
		info.Attack		= ( 15f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		info.Grade		= 2;
		info.MoveSpeed	= ( 4.3f );
		info.AttackSpeed= 1.3f;
		info.RunawaySpeed= 0f;
		info.AttackCheckDist= 30f;
		info.RunawayCheckDist = 0f;
		info.Lifespan	= ( 9.0f );
		info.InfectionChance	= 33.0f;
		info.Job		= 1;
		info.SizeRating	= ECharSizeRating.Small;
		info.SpriteName	= ( 100058 ).ToString();
		info.AtlasImgType	= 2;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 35;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 40;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		// 상점 상태
		info.ShopInfo = SHOPINFO.E_MAP;
		info.ShopMap = 31012036;
		info.ShopMapDefault = 2;
		info.ShopGold = 0x9c4;
		AddBaseZombieInfo(info);
		
		info = new ZBBaseZombieInfo();
		info.CharID		= 100137;
		info.DefSkillID	= 100137;
		info.HP			= ( 34f );
		info.Attack		= ( 18f );
		info.Armor		= ( 0f );
		// (0) is an int zero converted to float, the same as 0f.
		info.Dodge		= ( 0 );
		info.Grade		= 2;
		info.MoveSpeed	= ( 4.3f );
		info.AttackSpeed= 1.3f;
		info.RunawaySpeed= 0f;
		info.AttackCheckDist= 30f;
		info.RunawayCheckDist = 30f;
		info.Lifespan	= ( 9.0f );
		info.InfectionChance	= 33.0f;
		info.Job		= 2;
		info.SizeRating	= ECharSizeRating.Small;
		info.SpriteName	= ( 100137 ).ToString();
		info.AtlasImgType	= 5;
		info.AtlasIconType	= 1;
		// 100137 is Grade 2 but uses MaxLevel 40 and MaxMutationLevel 45, the limits otherwise
		// seen on Grade 3. Limits are typed per block and not looked up by grade.
		info.MaxLevel		= 40;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 45;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		// 상점 상태
		info.ShopInfo = SHOPINFO.E_MAP;
		info.ShopMap = 31008032;
		info.ShopMapDefault = 1;
		info.ShopGold = 0x9c4;
		AddBaseZombieInfo(info);
		
		info = new ZBBaseZombieInfo();
		info.CharID		= 100074;
		info.DefSkillID	= 100074;
		info.HP			= ( 35f );
		info.Attack		= ( 14f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		info.Grade		= 2;
		info.MoveSpeed	= ( 4.27f );
		info.AttackSpeed= 1.3f;
		info.RunawaySpeed= 0 ;
		info.AttackCheckDist= 30f;
		info.RunawayCheckDist = 0f;
		info.Lifespan	= ( 9.0f );
		info.InfectionChance	= 33.0f;
		info.Job		= 1;
		info.SizeRating	= ECharSizeRating.Small;
		info.SpriteName	= ( 100074 ).ToString();
		info.AtlasImgType	= 3;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 35;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 40;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		// 상점 상태
		info.ShopInfo = SHOPINFO.E_MAP;
		info.ShopMap = 31010034;
		info.ShopMapDefault = 1;
		info.ShopGold = 0x9c4;
		AddBaseZombieInfo(info);

		info = new ZBBaseZombieInfo();
		info.CharID		= 100075;
		info.DefSkillID	= 100075;
		info.HP			= ( 38f );
		info.Attack		= ( 13f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		info.Grade		= 2;
		info.MoveSpeed	= ( 4.2f );
		info.AttackSpeed= 1.3f;
		info.RunawaySpeed = 0;
		info.AttackCheckDist= 30f;
		info.RunawayCheckDist = 0f;
		info.Lifespan	= ( 9.0f );
		info.InfectionChance	= 33.0f;
		info.Job		= 1;
		info.SizeRating	= ECharSizeRating.Small;
		info.SpriteName	= ( 100075 ).ToString();
		info.AtlasImgType	= 3;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 35;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 40;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		// 상점 상태
		info.ShopInfo = SHOPINFO.E_MAP;
		info.ShopMap = 32029063;
		info.ShopMapDefault = 1;
		// 0xbb8 is 3000.
		info.ShopGold = 0xbb8;
		AddBaseZombieInfo(info);

		info = new ZBBaseZombieInfo();
		info.CharID		= 100044;
		info.DefSkillID	= 100044;
		info.HP			= ( 34f );
		info.Attack		= ( 18f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		info.Grade		= 2;
		info.MoveSpeed	= ( 4.17f );
		info.AttackSpeed= 1.3f;
		info.RunawaySpeed= 0;
		info.AttackCheckDist= 30f;
		info.RunawayCheckDist = 0f;
		info.Lifespan	= ( 9.0f );
		info.InfectionChance	= 33.0f;
		info.Job		= 1;
		info.SizeRating	= ECharSizeRating.Small;
		info.SpriteName	= ( 100044 ).ToString();
		info.AtlasImgType	= 2;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 35;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 40;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		// 상점 상태
		info.ShopInfo = SHOPINFO.E_MAP;
		info.ShopMap = 31014040;
		info.ShopMapDefault = 2;
		info.ShopGold = 0x9c4;
		AddBaseZombieInfo(info);

		info = new ZBBaseZombieInfo();
		info.CharID		= 100071;
		info.DefSkillID	= 100071;
		info.HP			= ( 35f );
		info.Attack		= ( 19f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		info.Grade		= 2;
		info.MoveSpeed	= ( 4.15f );
		info.AttackSpeed= 1.3f;
		info.RunawaySpeed= 0f;
		info.AttackCheckDist= 30f;
		info.RunawayCheckDist = 0f;
		info.Lifespan	= ( 9.0f );
		info.InfectionChance	= 33.0f;
		info.Job		= 1;
		info.SizeRating	= ECharSizeRating.Small;
		info.SpriteName	= ( 100071 ).ToString();
		info.AtlasImgType	= 2;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 35;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 40;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		// 상점 상태
		info.ShopInfo = SHOPINFO.E_MAP;
		info.ShopMap = 31015045;
		info.ShopMapDefault = 1;
		info.ShopGold = 0x9c4;
		AddBaseZombieInfo(info);

		info = new ZBBaseZombieInfo();
		info.CharID		= 100050;
		info.DefSkillID	= 100050;
		info.HP			= ( 35f );
		info.Attack		= ( 17f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		info.Grade		= 2;
		info.MoveSpeed	= ( 4.27f );
		info.AttackSpeed= 1.3f;
		info.RunawaySpeed= 0f;
		info.AttackCheckDist= 30f;
		info.RunawayCheckDist = 0f;
		info.Lifespan	= ( 9.0f );//실제 데이터는 6  +50%
		info.InfectionChance	= 33.0f;		// 감염확률은 좀 낮게
		info.Job		= 1;
		info.SizeRating	= ECharSizeRating.Small;
		info.SpriteName	= ( 100050 ).ToString();
		info.AtlasImgType	= 2;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 35;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 40;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		// 상점 상태
		info.ShopInfo = SHOPINFO.E_LABORATORY;
		info.ShopGold = 0x9c4;
		AddBaseZombieInfo(info);

		info = new ZBBaseZombieInfo();
		info.CharID		= 140002;
		info.DefSkillID	= 140002;
		info.HP			= ( 34f );
		info.Attack		= ( 18f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		info.Grade		= 2;
		info.MoveSpeed	= ( 4.3f );
		info.AttackSpeed= 1.3f;
		info.RunawaySpeed= 0f;
		info.AttackCheckDist= 30f;
		info.RunawayCheckDist = 30f;
		info.Lifespan	= ( 9.0f );
		info.InfectionChance	= 33.0f;
		info.Job		= 1;
		info.SizeRating	= ECharSizeRating.Small;
		info.SpriteName	= ( 140002 ).ToString();
		info.AtlasImgType	= 1;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 35;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 40;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		// 상점 상태
		info.ShopInfo = SHOPINFO.E_MAP;
		// 100079 further down uses this same ShopMap and the same ShopMapDefault 2, so even the
		// pair of map and default does not single out one record.
		info.ShopMap = 31004026;
		info.ShopMapDefault = 2;
		info.ShopGold = 0xbb8;
		AddBaseZombieInfo(info);
		
		info = new ZBBaseZombieInfo();
		info.CharID		= 100076;
		info.DefSkillID	= 100076;
		info.HP			= ( 35f );
		info.Attack		= ( 19f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		info.Grade		= 2;
		info.MoveSpeed	= ( 4.15f );
		info.AttackSpeed= 1.3f;
		info.RunawaySpeed= 0f;
		info.AttackCheckDist= 30f;
		info.RunawayCheckDist = 0f;
		info.Lifespan	= ( 9.0f );
		info.InfectionChance	= 33.0f;
		info.Job		= 1;
		info.SizeRating	= ECharSizeRating.Small;
		info.SpriteName	= ( 100076 ).ToString();
		info.AtlasImgType	= 3;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 35;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 40;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		// 상점 상태
		info.ShopInfo = SHOPINFO.E_MAP;
		info.ShopMap = 31007031;
		info.ShopMapDefault = 1;
		info.ShopGold = 0xbb8;
		AddBaseZombieInfo(info);

		info = new ZBBaseZombieInfo();
		info.CharID		= 100115;
		info.DefSkillID	= 100115;
		info.HP			= ( 43f );
		info.Attack		= ( 20f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		// The first Grade 3 record. HP for this grade runs from 39 to 50, and prices become a pair
		// of gold and gems.
		info.Grade		= 3;
		info.MoveSpeed	= ( 4.3f );
		info.AttackSpeed= 1.3f;
		info.RunawaySpeed= 0f;
		info.AttackCheckDist= 30f;
		info.RunawayCheckDist = 0f;
		info.Lifespan	= ( 9.0f );
		info.InfectionChance	= 33.0f;
		info.Job		= 1;
		info.SizeRating	= ECharSizeRating.Small;
		info.SpriteName	= ( 100115 ).ToString();
		info.AtlasImgType	= 4;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 40;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 45;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		// 상점 상태
		info.ShopInfo = SHOPINFO.E_MAP;
		info.ShopMap = 32036074;
		info.ShopMapDefault = 1;
		// 0x4e20 is 20000 gold, paired with the gem price on the next line; a record can carry
		// both.
		info.ShopGold = 0x4e20;
		// 0x28 is 40 gems.
		info.ShopGem = 0x28;
		AddBaseZombieInfo(info);
		
		info = new ZBBaseZombieInfo();
		info.CharID		= 100060;
		info.DefSkillID	= 100060;
		info.HP			= ( 39f );
		info.Attack		= ( 23f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		info.Grade		= 3;
		info.MoveSpeed	= ( 4.3f );
		info.AttackSpeed= 1.3f;
		info.RunawaySpeed= 0f;
		info.AttackCheckDist= 30f;
		info.RunawayCheckDist = 0f;
		info.Lifespan	= ( 9.0f );
		info.InfectionChance	= 33.0f;
		info.Job		= 1;
		info.SizeRating	= ECharSizeRating.Small;
		info.SpriteName	= ( 100060 ).ToString();
		info.AtlasImgType	= 2;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 40;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 45;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		// 상점 상태
		info.ShopInfo = SHOPINFO.E_MAP;
		info.ShopMap = 32039081;
		info.ShopMapDefault = 3;
		info.ShopGold = 0x4e20;
		info.ShopGem = 0x28;
		AddBaseZombieInfo(info);
		
		info = new ZBBaseZombieInfo();
		info.CharID		= 100053;
		info.DefSkillID	= 100053;
		info.HP			= ( 40f );
		info.Attack		= ( 0f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		info.Grade		= 3;
		info.MoveSpeed	= ( 4.0f );
		info.AttackSpeed= 1.3f;
		info.RunawaySpeed= 0f;
		info.AttackCheckDist= 30f;
		info.RunawayCheckDist = 0f;
		// Lifespan 12 instead of the usual 9.
		info.Lifespan	= 12f;
		info.InfectionChance = 0f;
		info.Job		= 1;
		info.SizeRating	= ECharSizeRating.Small;
		info.SpriteName	= ( 100053 ).ToString();
		info.AtlasImgType	= 2;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 40;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 45;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		// 상점 상태
		info.ShopInfo = SHOPINFO.E_LABORATORY;
		// 0x32 is 50 gems. No ShopGold is set, so this laboratory record has only a gem price.
		info.ShopGem = 0x32;
		AddBaseZombieInfo(info);
		
		info = new ZBBaseZombieInfo();
		info.CharID		= 100081;
		info.DefSkillID	= 100081;
		info.HP			= ( 39f );
		info.Attack		= ( 0f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		info.Grade		= 3;
		info.MoveSpeed	= ( 4.6f );
		info.AttackSpeed= 1.3f;
		info.RunawaySpeed= 0f;
		info.AttackCheckDist= 30f;
		info.RunawayCheckDist = 30;
		info.Lifespan	= ( 9.0f );
		info.InfectionChance	= 0f;
		info.Job		= 2;
		info.SizeRating	= ECharSizeRating.Small;
		info.SpriteName	= ( 100081 ).ToString();
		info.AtlasImgType	= 3;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 40;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 45;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		// 상점 상태
		info.ShopInfo = SHOPINFO.E_LABORATORY;
		info.ShopGem = 0x32;
		AddBaseZombieInfo(info);
		
		info = new ZBBaseZombieInfo();
		info.CharID		= 140001;
		info.DefSkillID	= 140001;
		info.HP			= ( 45f );
		info.Attack		= ( 20f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		info.Grade		= 3;
		info.MoveSpeed	= ( 4.1f );
		info.AttackSpeed= 1.3f;
		info.RunawaySpeed= 0f;
		info.AttackCheckDist= 30f;
		info.RunawayCheckDist = 30;
		info.Lifespan	= ( 9.0f );
		info.InfectionChance	= 33.0f;
		info.Job		= 1;
		info.SizeRating	= ECharSizeRating.Big;
		info.SpriteName	= ( 140001 ).ToString();
		info.AtlasImgType	= 1;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 40;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 45;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		// 상점 상태
		info.ShopInfo = SHOPINFO.E_LABORATORY;
		// 0x3a98 is 15000 gold and 0x1e on the next line is 30 gems. Both are below the 20000 and
		// 40 of the Grade 3 map records.
		info.ShopGold = 0x3a98;
		info.ShopGem = 0x1e;
		AddBaseZombieInfo(info);
		
		info = new ZBBaseZombieInfo();
		info.CharID		= 100086;
		info.DefSkillID	= 100086;
		info.HP			= ( 43f );
		info.Attack		= ( 20f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		info.Grade		= 3;
		info.MoveSpeed	= ( 4.3f );
		info.AttackSpeed= 1.3f;
		info.RunawaySpeed= 0f;
		info.AttackCheckDist= 30f;
		info.RunawayCheckDist = 30;
		info.Lifespan	= ( 9.0f );
		info.InfectionChance	= 33.0f;
		info.Job		= 2;
		info.SizeRating	= ECharSizeRating.Small;
		info.SpriteName	= ( 100086 ).ToString();
		info.AtlasImgType	= 3;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 40;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 45;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		// 상점 상태
		info.ShopInfo = SHOPINFO.E_MAP;
		info.ShopMap = 32033070;
		info.ShopMapDefault = 2;
		info.ShopGold = 0x4e20;
		info.ShopGem = 0x28;
		AddBaseZombieInfo(info);
		
		info = new ZBBaseZombieInfo();
		info.CharID		= 130014;
		info.DefSkillID	= 130014;
		info.HP			= ( 40f );
		info.Attack		= ( 22f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		info.Grade		= 3;
		info.MoveSpeed	= ( 4.3f );
		info.AttackSpeed= 1.3f;
		info.RunawaySpeed= 0f;
		info.AttackCheckDist= 30f;
		info.RunawayCheckDist = 30;
		info.Lifespan	= ( 9.0f );
		info.InfectionChance	= 33.0f;
		info.Job		= 2;
		info.SizeRating	= ECharSizeRating.Small;
		info.SpriteName	= ( 130014 ).ToString();
		info.AtlasImgType	= 3;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 40;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 45;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		// 상점 상태
		info.ShopInfo = SHOPINFO.E_MAP;
		info.ShopMap = 31004024;
		info.ShopMapDefault = 2;
		info.ShopGold = 0x4e20;
		info.ShopGem = 0x28;
		AddBaseZombieInfo(info);
		
		info = new ZBBaseZombieInfo();
		info.CharID		= 100082;
		info.DefSkillID	= 100082;
		info.HP			= ( 39f );
		info.Attack		= ( 23f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		info.Grade		= 3;
		info.MoveSpeed	= ( 4.3f );
		info.AttackSpeed= 1.3f;
		info.RunawaySpeed= 0f;
		info.AttackCheckDist= 30f;
		info.RunawayCheckDist = 30;
		info.Lifespan	= ( 9.0f );
		info.InfectionChance	= 33.0f;
		info.Job		= 2;
		info.SizeRating	= ECharSizeRating.Small;
		info.SpriteName	= ( 100082 ).ToString();
		info.AtlasImgType	= 3;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 40;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 45;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		// 상점 상태
		info.ShopInfo = SHOPINFO.E_MAP;
		info.ShopMap = 31021051;
		info.ShopMapDefault = 1;
		info.ShopGold = 0x4e20;
		info.ShopGem = 0x28;
		AddBaseZombieInfo(info);
		
		info = new ZBBaseZombieInfo();
		info.CharID		= 100077;
		info.DefSkillID	= 100077;
		info.HP			= ( 39f );
		info.Attack		= ( 24f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		info.Grade		= 3;
		info.MoveSpeed	= ( 4.3f );
		info.AttackSpeed= 1.3f;
		info.RunawaySpeed= 0f;
		info.AttackCheckDist= 30f;
		info.RunawayCheckDist = 0f;
		info.Lifespan	= ( 9.0f );
		info.InfectionChance	= 33.0f;
		info.Job		= 1;
		info.SizeRating	= ECharSizeRating.Small;
		info.SpriteName	= ( 100077 ).ToString();
		info.AtlasImgType	= 3;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 40;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 45;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		// 상점 상태
		info.ShopInfo = SHOPINFO.E_MAP;
		info.ShopMap = 32036075;
		info.ShopMapDefault = 1;
		info.ShopGold = 0x4e20;
		info.ShopGem = 0x28;
		AddBaseZombieInfo(info);

		info = new ZBBaseZombieInfo();
		info.CharID		= 100084;
		info.DefSkillID	= 100084;
		info.HP			= ( 40f );
		info.Attack		= ( 22f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		info.Grade		= 3;
		info.MoveSpeed	= ( 4.3f );
		info.AttackSpeed= 1.3f;
		info.RunawaySpeed= 0f;
		info.AttackCheckDist= 30f;
		info.RunawayCheckDist = 30;
		info.Lifespan	= ( 9.0f );
		info.InfectionChance	= 33.0f;
		info.Job		= 2;
		info.SizeRating	= ECharSizeRating.Small;
		info.SpriteName	= ( 100084 ).ToString();
		info.AtlasImgType	= 3;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 40;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 45;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		// 상점 상태
		info.ShopInfo = SHOPINFO.E_MAP;
		info.ShopMap = 31002014;
		info.ShopMapDefault = 3;
		// 0x3c is 60 gems. No gold is set, so ShopGold keeps the type's starting value for this
		// record.
		info.ShopGem = 0x3c;
		AddBaseZombieInfo(info);
		
		info = new ZBBaseZombieInfo();
		info.CharID		= 100054;
		info.DefSkillID	= 100054;
		info.HP			= ( 39f );
		// Attack 10 is about half the 20 to 24 typical of Grade 3, with the usual AttackSpeed of
		// 1.3.
		info.Attack		= ( 10f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		info.Grade		= 3;
		info.MoveSpeed	= ( 4.3f );
		info.AttackSpeed= 1.3f;
		info.RunawaySpeed= 0f;
		info.AttackCheckDist= 30f;
		info.RunawayCheckDist = 0f;
		info.Lifespan	= ( 9.0f );
		info.InfectionChance	= 33.0f;
		info.Job		= 1;
		info.SizeRating	= ECharSizeRating.Small;
		info.SpriteName	= ( 100054 ).ToString();
		info.AtlasImgType	= 2;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 40;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 45;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		info.ShopInfo = SHOPINFO.E_MAP;
		info.ShopMap = 31004021;
		info.ShopMapDefault = 2;
		info.ShopGold = 0x4e20;
		info.ShopGem = 0x28;
		AddBaseZombieInfo(info);
		
		info = new ZBBaseZombieInfo();
		info.CharID		= 100064;
		info.DefSkillID	= 100064;
		info.HP			= ( 39f );
		info.Attack		= ( 23f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		info.Grade		= 3;
		info.MoveSpeed	= ( 4.3f );
		info.AttackSpeed= 1.3f;
		info.RunawaySpeed= 0f;
		info.AttackCheckDist= 30f;
		info.RunawayCheckDist = 0f;
		info.Lifespan	= ( 9.0f );
		info.InfectionChance	= 33.0f;
		info.Job		= 1;
		info.SizeRating	= ECharSizeRating.Small;
		info.SpriteName	= ( 100064 ).ToString();
		info.AtlasImgType	= 2;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 40;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 45;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		info.ShopInfo = SHOPINFO.E_HIDDEN;
		AddBaseZombieInfo(info);
		
		info = new ZBBaseZombieInfo();
		info.CharID		= 100094;
		info.DefSkillID	= 100094;
		info.HP			= ( 43f );
		info.Attack		= ( 9f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		info.Grade		= 3;
		info.MoveSpeed	= ( 4.6f );
		// AttackSpeed 1.9 comes with the low Attack of 9. Stats in each block are typed by hand
		// and never checked against one another.
		info.AttackSpeed= 1.9f;
		info.RunawaySpeed= 0f;
		info.AttackCheckDist= 30f;
		info.RunawayCheckDist = 30;
		info.Lifespan	= ( 9.0f );
		info.InfectionChance	= 33.0f;
		info.Job		= 2;
		info.SizeRating	= ECharSizeRating.Small;
		info.SpriteName	= ( 100094 ).ToString();
		info.AtlasImgType	= 3;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 40;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 45;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		// 상점 상태
		info.ShopInfo = SHOPINFO.E_MAP;
		// 100128 further down reuses this ShopMap with ShopMapDefault 3.
		info.ShopMap = 32041087;
		info.ShopMapDefault = 1;
		info.ShopGold = 0x4e20;
		info.ShopGem = 0x28;
		AddBaseZombieInfo(info);
		
		info = new ZBBaseZombieInfo();
		info.CharID		= 100095;
		info.DefSkillID	= 100095;
		info.HP			= ( 39f );
		info.Attack		= ( 10f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0 );
		info.Grade		= 3;
		info.MoveSpeed	= ( 4.3f );
		info.AttackSpeed= 1.9f;
		info.RunawaySpeed= 0f;
		info.AttackCheckDist= 30f;
		info.RunawayCheckDist = 30;
		info.Lifespan	= ( 9.0f );
		info.InfectionChance	= 33.0f;
		info.Job		= 2;
		info.SizeRating	= ECharSizeRating.Small;
		info.SpriteName	= ( 100095 ).ToString();
		info.AtlasImgType	= 3;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 40;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 45;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		// 상점 상태
		info.ShopInfo = SHOPINFO.E_MAP;
		info.ShopMap = 32042091;
		info.ShopMapDefault = 1;
		info.ShopGold = 0x4e20;
		info.ShopGem = 0x28;
		AddBaseZombieInfo(info);
		
		info = new ZBBaseZombieInfo();
		info.CharID		= 100088;
		info.DefSkillID	= 100088;
		info.HP			= ( 39f );
		info.Attack		= ( 23f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		info.Grade		= 3;
		info.MoveSpeed	= ( 4.3f );
		info.AttackSpeed= 1.3f;
		info.RunawaySpeed= 0f;
		info.AttackCheckDist= 30f;
		info.RunawayCheckDist = 30;
		info.Lifespan	= ( 9.0f );
		info.InfectionChance	= 33.0f;
		info.Job		= 2;
		info.SizeRating	= ECharSizeRating.Normal;
		info.SpriteName	= ( 100088 ).ToString();
		info.AtlasImgType	= 3;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 40;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 45;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		// 상점 상태
		info.ShopInfo = SHOPINFO.E_MAP;
		info.ShopMap = 31006030;
		info.ShopMapDefault = 1;
		info.ShopGold = 0x4e20;
		info.ShopGem = 0x28;
		AddBaseZombieInfo(info);
		
		info = new ZBBaseZombieInfo();
		info.CharID		= 100087;
		info.DefSkillID	= 100087;
		info.HP			= ( 39f );
		info.Attack		= ( 24f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		info.Grade		= 3;
		info.MoveSpeed	= ( 4.3f );
		info.AttackSpeed= 1.3f;
		info.RunawaySpeed= 0f;
		info.AttackCheckDist= 30f;
		info.RunawayCheckDist = 30;
		info.Lifespan	= ( 9.0f );
		info.InfectionChance	= 33.0f;
		info.Job		= 2;
		info.SizeRating	= ECharSizeRating.Small;
		info.SpriteName	= ( 100087 ).ToString();
		info.AtlasImgType	= 3;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 40;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 45;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		info.ShopInfo = SHOPINFO.E_MAP;
		info.ShopMap = 31002016;
		info.ShopMapDefault = 3;
		info.ShopGold = 0x4e20;
		info.ShopGem = 0x28;
		AddBaseZombieInfo(info);
		
		info = new ZBBaseZombieInfo();
		info.CharID		= 100138;
		info.DefSkillID	= 100138;
		info.HP			= ( 39f );
		info.Attack		= ( 23f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		info.Grade		= 3;
		info.MoveSpeed	= ( 4.3f );
		info.AttackSpeed= 1.3f;
		info.RunawaySpeed= 0f;
		info.AttackCheckDist= 30f;
		info.RunawayCheckDist = 0f;
		info.Lifespan	= ( 9.0f );
		info.InfectionChance	= 33.0f;
		info.Job		= 1;
		info.SizeRating	= ECharSizeRating.Normal;
		info.SpriteName	= ( 100138 ).ToString();
		info.AtlasImgType	= 5;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 40;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 45;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		info.ShopInfo = SHOPINFO.E_HIDDEN;
		AddBaseZombieInfo(info);
		
		info = new ZBBaseZombieInfo();
		info.CharID		= 100098;
		info.DefSkillID	= 100098;
		info.HP			= ( 50f );
		info.Attack		= ( 20f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		info.Grade		= 3;
		info.MoveSpeed	= ( 4.3f );
		info.AttackSpeed= 1.3f;
		info.RunawaySpeed= 0f;
		info.AttackCheckDist= 30f;
		info.RunawayCheckDist = 30;
		// Lifespan 10 and InfectionChance 0 while Attack stays at 20, so a zero infection chance
		// is not tied to zero attack.
		info.Lifespan	= 10f;
		info.InfectionChance	= 0f;
		info.Job		= 2;
		info.SizeRating	= ECharSizeRating.Big;
		info.SpriteName	= ( 100098 ).ToString();
		info.AtlasImgType	= 4;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 40;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 45;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		// 상점 상태
		info.ShopInfo = SHOPINFO.E_MAP;
		info.ShopMap = 32036077;
		info.ShopMapDefault = 2;
		info.ShopGold = 0x4e20;
		info.ShopGem = 0x28;
		AddBaseZombieInfo(info);
		
		info = new ZBBaseZombieInfo();
		info.CharID		= 100079;
		info.DefSkillID	= 100079;
		info.HP			= ( 40f );
		info.Attack		= ( 21f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		info.Grade		= 3;
		info.MoveSpeed	= ( 4.3f );
		info.AttackSpeed= 1.3f;
		info.RunawaySpeed= 0f;
		info.AttackCheckDist= 30f;
		info.RunawayCheckDist = 30;
		info.Lifespan	= ( 9.0f );
		info.InfectionChance	= 33.0f;
		info.Job		= 2;
		info.SizeRating	= ECharSizeRating.Small;
		info.SpriteName	= ( 100079 ).ToString();
		info.AtlasImgType	= 3;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 40;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 45;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		// 상점 상태
		info.ShopInfo = SHOPINFO.E_MAP;
		info.ShopMap = 31004026;
		info.ShopMapDefault = 2;
		info.ShopGold = 0x4e20;
		info.ShopGem = 0x28;
		AddBaseZombieInfo(info);

		info = new ZBBaseZombieInfo();
		info.CharID		= 100132;
		info.DefSkillID	= 100132;
		info.HP			= ( 50f );
		info.Attack		= ( 20f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		info.Grade		= 3;
		info.MoveSpeed	= ( 4.3f );
		info.AttackSpeed= 1.3f;
		info.RunawaySpeed= 0f;
		info.AttackCheckDist= 30f;
		info.RunawayCheckDist = 30;
		info.Lifespan	= ( 9.0f );
		info.InfectionChance	= 33.0f;
		info.Job		= 2;
		info.SizeRating	= ECharSizeRating.Small;
		info.SpriteName	= ( 100132 ).ToString();
		info.AtlasImgType	= 5;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 40;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 45;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		// 상점 상태
		info.ShopInfo = SHOPINFO.E_MAP;
		// 140018 in the Grade 4 section shares this ShopMap with ShopMapDefault 3.
		info.ShopMap = 32034072;
		info.ShopMapDefault = 1;
		info.ShopGold = 0x4e20;
		info.ShopGem = 0x28;
		AddBaseZombieInfo(info);
		
		info = new ZBBaseZombieInfo();
		info.CharID		= 100099;
		info.DefSkillID	= 100099;
		info.HP			= ( 49f );
		info.Attack		= ( 20f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		info.Grade		= 3;
		info.MoveSpeed	= ( 4.3f );
		info.AttackSpeed= 1.3f;
		info.RunawaySpeed= 0f;
		info.AttackCheckDist= 30f;
		info.RunawayCheckDist = 30;
		info.Lifespan	= ( 9.0f );
		info.InfectionChance	= 33.0f;
		info.Job		= 2;
		info.SizeRating	= ECharSizeRating.Big;
		info.SpriteName	= ( 100099 ).ToString();
		info.AtlasImgType	= 4;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 40;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 45;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		info.ShopInfo = SHOPINFO.E_HIDDEN;
		AddBaseZombieInfo(info);

		info = new ZBBaseZombieInfo();
		info.CharID		= 100135;
		info.DefSkillID	= 100135;
		info.HP			= ( 39f );
		info.Attack		= ( 7f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		info.Grade		= 3;
		info.MoveSpeed	= ( 4.6f );
		// (2f) is 2.0, the AttackSpeed of this Attack 7 record.
		info.AttackSpeed= ( 2f);
		info.RunawaySpeed= 0f;
		info.AttackCheckDist= 30f;
		info.RunawayCheckDist = 30;
		info.Lifespan	= ( 9.0f );
		info.InfectionChance	= 33.0f;
		info.Job		= 2;
		info.SizeRating	= ECharSizeRating.Small;
		info.SpriteName	= ( 100135 ).ToString();
		info.AtlasImgType	= 5;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 40;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 45;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		// 상점 상태
		info.ShopInfo = SHOPINFO.E_MAP;
		// 100107 in the Grade 4 section shares this ShopMap with ShopMapDefault 3.
		info.ShopMap = 32031066;
		info.ShopMapDefault = 1;
		info.ShopGold = 0x4e20;
		info.ShopGem = 0x28;
		AddBaseZombieInfo(info);
		
		info = new ZBBaseZombieInfo();
		info.CharID		= 140007;
		info.DefSkillID	= 140007;
		info.HP			= ( 39f );
		info.Attack		= ( 24f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		info.Grade		= 3;
		info.MoveSpeed	= ( 4.3f );
		info.AttackSpeed= 1.3f;
		info.RunawaySpeed= 0f;
		info.AttackCheckDist= 30f;
		info.RunawayCheckDist = 0f;
		info.Lifespan	= ( 9.0f );
		info.InfectionChance	= 33.0f;
		info.Job		= 1;
		info.SizeRating	= ECharSizeRating.Small;
		info.SpriteName	= ( 140007 ).ToString();
		info.AtlasImgType	= 1;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 40;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 45;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		info.ShopInfo = SHOPINFO.E_HIDDEN;
		AddBaseZombieInfo(info);
		
		info = new ZBBaseZombieInfo();
		info.CharID		= 100065;
		info.DefSkillID	= 100065;
		info.HP			= ( 39f );
		info.Attack		= ( 23f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		info.Grade		= 3;
		info.MoveSpeed	= ( 4.3f );
		info.AttackSpeed= 1.3f;
		info.RunawaySpeed= 0f;
		info.AttackCheckDist= 30f;
		info.RunawayCheckDist = 0f;
		info.Lifespan	= ( 9.0f );
		info.InfectionChance	= 33.0f;
		info.Job		= 1;
		info.SizeRating	= ECharSizeRating.Small;
		info.SpriteName	= ( 100065 ).ToString();
		info.AtlasImgType	= 2;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 40;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 45;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		// 상점 상태
		info.ShopInfo = SHOPINFO.E_MAP;
		info.ShopMap = 31015044;
		info.ShopMapDefault = 1;
		info.ShopGold = 0x4e20;
		info.ShopGem = 0x28;
		AddBaseZombieInfo(info);
		
		info = new ZBBaseZombieInfo();
		info.CharID		= 100083;
		info.DefSkillID	= 100083;
		info.HP			= ( 39f );
		info.Attack		= ( 20f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		info.Grade		= 3;
		info.MoveSpeed	= ( 4.6f );
		info.AttackSpeed= 1.3f;
		info.RunawaySpeed= 0f;
		info.AttackCheckDist= 30f;
		info.RunawayCheckDist = 30;
		info.Lifespan	= ( 9.0f );
		info.InfectionChance	= 33.0f;
		info.Job		= 2;
		info.SizeRating	= ECharSizeRating.Small;
		info.SpriteName	= ( 100083 ).ToString();
		info.AtlasImgType	= 3;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 40;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 45;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		// 상점 상태
		info.ShopInfo = SHOPINFO.E_MAP;
		info.ShopMap = 32040085;
		info.ShopMapDefault = 1;
		info.ShopGold = 0x4e20;
		info.ShopGem = 0x28;
		AddBaseZombieInfo(info);
		
		info = new ZBBaseZombieInfo();
		info.CharID		= 100126;
		info.DefSkillID	= 100126;
		info.HP			= ( 46f );
		info.Attack		= ( 20f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		info.Grade		= 3;
		info.MoveSpeed	= ( 4.3f );
		info.AttackSpeed= 1.3f;
		info.RunawaySpeed= 0f;
		info.AttackCheckDist= 30f;
		info.RunawayCheckDist = 30;
		info.Lifespan	= ( 9.0f );
		info.InfectionChance	= 33.0f;
		info.Job		= 2;
		info.SizeRating	= ECharSizeRating.Small;
		info.SpriteName	= ( 100126 ).ToString();
		info.AtlasImgType	= 5;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 40;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 45;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		// 상점 상태
		info.ShopInfo = SHOPINFO.E_LABORATORY;
		info.ShopGold = 0x4e20;
		info.ShopGem = 0x28;
		AddBaseZombieInfo(info);

		info = new ZBBaseZombieInfo();
		info.CharID		= 140019;
		info.DefSkillID	= 140019;
		info.HP			= ( 40f );
		info.Attack		= ( 24f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		info.Grade		= 3;
		info.MoveSpeed	= ( 4.3f );
		info.AttackSpeed= 1.3f;
		info.RunawaySpeed= 0f;
		info.AttackCheckDist= 30f;
		info.RunawayCheckDist = 30;
		info.Lifespan	= ( 9.0f );
		info.InfectionChance	= 33.0f;
		info.Job		= 2;
		info.SizeRating	= ECharSizeRating.Small;
		info.SpriteName	= ( 140019 ).ToString();
		info.AtlasImgType	= 3;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 40;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 45;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		// 상점 상태
		info.ShopInfo = SHOPINFO.E_MAP;
		info.ShopMap = 32038079;
		info.ShopMapDefault = 1;
		// 0x61a8 is 25000 gold. The gem price on the next line is written as decimal 50, the same
		// value as 0x32 elsewhere.
		info.ShopGold = 0x61a8;
		info.ShopGem = 50;
		AddBaseZombieInfo(info);
		
		info = new ZBBaseZombieInfo();
		info.CharID		= 100128;
		info.DefSkillID	= 100128;
		info.HP			= ( 42f );
		info.Attack		= ( 21f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		info.Grade		= 3;
		info.MoveSpeed	= ( 4.3f );
		info.AttackSpeed= 1.3f;
		info.RunawaySpeed= 0f;
		info.AttackCheckDist= 30f;
		info.RunawayCheckDist = 0f;
		info.Lifespan	= ( 9.0f );
		info.InfectionChance	= 33.0f;
		info.Job		= 1;
		info.SizeRating	= ECharSizeRating.Small;
		info.SpriteName	= ( 100128 ).ToString();
		info.AtlasImgType	= 5;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 40;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 45;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		// 상점 상태
		info.ShopInfo = SHOPINFO.E_MAP;
		info.ShopMap = 32041087;
		info.ShopMapDefault = 3;
		info.ShopGold = 0x4e20;
		info.ShopGem = 0x28;
		AddBaseZombieInfo(info);
		
		info = new ZBBaseZombieInfo();
		info.CharID		= 140004;
		info.DefSkillID	= 140004;
		info.HP			= ( 49f );
		info.Attack		= ( 21f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		info.Grade		= 3;
		info.MoveSpeed	= ( 4.3f );
		info.AttackSpeed= 1.3f;
		info.RunawaySpeed= 0f;
		info.AttackCheckDist= 30f;
		info.RunawayCheckDist = 0f;
		info.Lifespan	= ( 9.0f );
		info.InfectionChance	= 33.0f;
		info.Job		= 1;
		info.SizeRating	= ECharSizeRating.Big;
		info.SpriteName	= ( 140004 ).ToString();
		info.AtlasImgType	= 1;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 40;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 45;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		info.ShopInfo = SHOPINFO.E_HIDDEN;
		AddBaseZombieInfo(info);
		
		info = new ZBBaseZombieInfo();
		info.CharID		= 100106;
		info.DefSkillID	= 100106;
		info.HP			= ( 40f );
		info.Attack		= ( 24f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		info.Grade		= 3;
		info.MoveSpeed	= ( 4.3f );
		info.AttackSpeed= 1.3f;
		info.RunawaySpeed= 0f;
		info.AttackCheckDist= 30f;
		info.RunawayCheckDist = 30f;
		info.Lifespan	= ( 9.0f );
		info.InfectionChance	= 33.0f;
		info.Job		= 1;
		info.SizeRating	= ECharSizeRating.Normal;
		info.SpriteName	= ( 100106 ).ToString();
		info.AtlasImgType	= 4;
		info.AtlasIconType	= 1;
		// 100106 is Grade 3 but uses MaxLevel 45 and MaxMutationLevel 50.
		info.MaxLevel		= 45;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 50;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		// Marked E_MAP, but no ShopMap, ShopMapDefault or price is assigned, so those fields keep
		// the type's starting values.
		info.ShopInfo = SHOPINFO.E_MAP;
		AddBaseZombieInfo( info );
		
		info = new ZBBaseZombieInfo();
		info.CharID		= 130015;
		info.DefSkillID	= 130015;
		info.HP			= ( 42f );
		info.Attack		= ( 21f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		info.Grade		= 3;
		info.MoveSpeed	= ( 4.3f );
		info.AttackSpeed= 1.3f;
		info.RunawaySpeed= 0f;
		info.AttackCheckDist= 30f;
		info.RunawayCheckDist = 30;
		info.Lifespan	= ( 9.0f );
		info.InfectionChance	= 33.0f;
		info.Job		= 2;
		info.SizeRating	= ECharSizeRating.Small;
		info.SpriteName	= ( 130015 ).ToString();
		info.AtlasImgType	= 3;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 40;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 45;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		info.ShopInfo = SHOPINFO.E_MAP;
		info.ShopMap = 32043095;
		info.ShopMapDefault = 1;
		info.ShopGold = 0x61a8;
		info.ShopGem = 0x32;
		AddBaseZombieInfo(info);
		
		info = new ZBBaseZombieInfo();
		info.CharID		= 130006;
		info.DefSkillID	= 130006;
		info.HP			= ( 42f );
		info.Attack		= ( 19f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		info.Grade		= 3;
		info.MoveSpeed	= ( 4.3f );
		info.AttackSpeed= 1.3f;
		info.RunawaySpeed= 0f;
		info.AttackCheckDist= 30f;
		info.RunawayCheckDist = 30;
		info.Lifespan	= ( 9.0f );
		info.InfectionChance	= 33.0f;
		info.Job		= 1;
		info.SizeRating	= ECharSizeRating.Small;
		info.SpriteName	= ( 130006 ).ToString();
		info.AtlasImgType	= 1;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 40;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 45;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		info.ShopInfo = SHOPINFO.E_HIDDEN;
		AddBaseZombieInfo(info);
		
		info = new ZBBaseZombieInfo();
		info.CharID		= 130008;
		info.DefSkillID	= 130008;
		info.HP			= ( 39f );
		info.Attack		= ( 22f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		info.Grade		= 3;
		info.MoveSpeed	= ( 4.3f );
		info.AttackSpeed= 1.3f;
		info.RunawaySpeed= 0f;
		info.AttackCheckDist= 30f;
		info.RunawayCheckDist = 30;
		info.Lifespan	= ( 9.0f );
		info.InfectionChance	= 33.0f;
		info.Job		= 2;
		info.SizeRating	= ECharSizeRating.Small;
		info.SpriteName	= ( 130008 ).ToString();
		info.AtlasImgType	= 1;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 40;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 45;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		// 상점 상태
		info.ShopInfo = SHOPINFO.E_MAP;
		info.ShopMap = 32042092;
		info.ShopMapDefault = 2;
		info.ShopGold = 0x4e20;
		info.ShopGem = 0x28;
		AddBaseZombieInfo(info);
		
		info = new ZBBaseZombieInfo();
		info.CharID		= 140012;
		info.DefSkillID	= 140012;
		info.HP			= ( 40f );
		info.Attack		= ( 23f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		info.Grade		= 3;
		info.MoveSpeed	= ( 4.3f );
		info.AttackSpeed= 1.3f;
		info.RunawaySpeed= 0f;
		info.AttackCheckDist= 30f;
		info.RunawayCheckDist = 0f;
		info.Lifespan	= ( 9.0f );
		info.InfectionChance	= 33.0f;
		info.Job		= 1;
		info.SizeRating	= ECharSizeRating.Small;
		info.SpriteName	= ( 140012 ).ToString();
		info.AtlasImgType	= 4;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 40;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 45;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		// 상점 상태
		info.ShopInfo = SHOPINFO.E_MAP;
		info.ShopMap = 31001009;
		info.ShopMapDefault = 3;
		info.ShopGold = 0x4e20;
		info.ShopGem = 0x28;
		AddBaseZombieInfo(info);
		
		info = new ZBBaseZombieInfo();
		info.CharID		= 130003;
		info.DefSkillID	= 130003;
		info.HP			= ( 42f );
		info.Attack		= ( 23f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		info.Grade		= 3;
		info.MoveSpeed	= ( 4.3f );
		info.AttackSpeed= 1.3f;
		info.RunawaySpeed= 0f;
		info.AttackCheckDist= 30f;
		info.RunawayCheckDist = 0f;
		info.Lifespan	= ( 9.0f );
		info.InfectionChance	= 33.0f;
		info.Job		= 1;
		info.SizeRating	= ECharSizeRating.Small;
		info.SpriteName	= ( 130003 ).ToString();
		info.AtlasImgType	= 1;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 40;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 45;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		// 상점 상태
		info.ShopInfo = SHOPINFO.E_MAP;
		info.ShopMap = 32043097;
		info.ShopMapDefault = 1;
		info.ShopGold = 0x61a8;
		info.ShopGem = 0x32;
		AddBaseZombieInfo(info);
		
		info = new ZBBaseZombieInfo();
		info.CharID		= 100140;
		info.DefSkillID	= 100140;
		info.HP			= ( 42f );
		info.Attack		= ( 19f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		info.Grade		= 3;
		info.MoveSpeed	= ( 4.3f );
		info.AttackSpeed= 1.3f;
		info.RunawaySpeed= 0f;
		info.AttackCheckDist= 30f;
		info.RunawayCheckDist = 30f;
		info.Lifespan	= ( 9.0f );
		info.InfectionChance	= 33.0f;
		info.Job		= 1;
		info.SizeRating	= ECharSizeRating.Small;
		info.SpriteName	= ( 100140 ).ToString();
		info.AtlasImgType	= 2;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 40;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 45;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		info.ShopInfo = SHOPINFO.E_HIDDEN;
		AddBaseZombieInfo(info);
		
		info = new ZBBaseZombieInfo();
		info.CharID		= 100141;
		info.DefSkillID	= 100141;
		info.HP			= ( 39f );
		info.Attack		= ( 23f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		info.Grade		= 3;
		info.MoveSpeed	= ( 4.3f );
		info.AttackSpeed= 1.3f;
		info.RunawaySpeed= 0f;
		info.AttackCheckDist= 30f;
		info.RunawayCheckDist = 0f;
		info.Lifespan	= ( 9.0f );
		info.InfectionChance	= 33.0f;
		info.Job		= 1;
		info.SizeRating	= ECharSizeRating.Small;
		info.SpriteName	= ( 100141 ).ToString();
		info.AtlasImgType	= 2;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 40;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 45;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		info.ShopInfo = SHOPINFO.E_HIDDEN;
		AddBaseZombieInfo(info);
		
		info = new ZBBaseZombieInfo();
		info.CharID		= 100097;
		info.DefSkillID	= 100097;
		// From this record on, every block in this method gives ExtSkillIDs a new two-element
		// array of 0 and 1, and earlier records never assign the field. Each record gets its own
		// array, so changing one record's array leaves the others unchanged.
		info.ExtSkillIDs= new int[] { 0, 1};
		info.HP			= ( 41f );
		info.Attack		= ( 28f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		// The first Grade 4 record. The grade uses MaxLevel 45 and MaxMutationLevel 50.
		info.Grade		= 4;
		info.MoveSpeed	= ( 4.3f );
		info.AttackSpeed= 1.3f;
		info.RunawaySpeed= 0f;
		info.AttackCheckDist= 30f;
		info.RunawayCheckDist = 30;
		info.Lifespan	= ( 9.0f );
		info.InfectionChance	= 33.0f;
		info.Job		= 2;
		info.SizeRating	= ECharSizeRating.Normal;
		info.SpriteName	= ( 100097 ).ToString();
		info.AtlasImgType	= 3;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 45;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 50;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		info.ShopInfo = SHOPINFO.E_HIDDEN;
		AddBaseZombieInfo(info);
		
		info = new ZBBaseZombieInfo();
		info.CharID		= 140015;
		info.DefSkillID	= 140015;
		info.ExtSkillIDs= new int[] { 0, 1};
		info.HP			= ( 43f );
		info.Attack		= ( 27f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		info.Grade		= 4;
		info.MoveSpeed	= ( 4.3f );
		info.AttackSpeed= 1.3f;
		info.RunawaySpeed= 0f;
		info.AttackCheckDist= 30f;
		info.RunawayCheckDist = 0f;
		info.Lifespan	= ( 9.0f );
		info.InfectionChance	= 33.0f;
		info.Job		= 1;
		info.SizeRating	= ECharSizeRating.Normal;
		info.SpriteName	= ( 140015 ).ToString();
		info.AtlasImgType	= 5;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 45;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 50;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		info.ShopInfo = SHOPINFO.E_HIDDEN;
		AddBaseZombieInfo(info);
		
		info = new ZBBaseZombieInfo();
		info.CharID		= 130007;
		info.DefSkillID	= 130007;
		info.ExtSkillIDs= new int[] { 0, 1};
		info.HP			= ( 40f );
		info.Attack		= ( 29f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		info.Grade		= 4;
		info.MoveSpeed	= ( 4.3f );
		info.AttackSpeed= 1.3f;
		info.RunawaySpeed= 0f;
		info.AttackCheckDist= 30f;
		info.RunawayCheckDist = 30;
		info.Lifespan	= ( 9.0f );
		info.InfectionChance	= 33.0f;
		info.Job		= 2;
		info.SizeRating	= ECharSizeRating.Small;
		info.SpriteName	= ( 130007 ).ToString();
		info.AtlasImgType	= 3;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 45;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 50;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		// 상점 상태
		info.ShopInfo = SHOPINFO.E_MAP;
		info.ShopMap = 32041089;
		info.ShopMapDefault = 3;
		// 0x2bf20 is 180000 gold and 0xfa on the next line is 250 gems.
		info.ShopGold = 0x2bf20;
		info.ShopGem = 0xfa;
		AddBaseZombieInfo(info);
		
		info = new ZBBaseZombieInfo();
		info.CharID		= 100101;
		info.DefSkillID	= 100101;
		info.ExtSkillIDs= new int[] { 0, 1};
		info.HP			= ( 43f );
		info.Attack		= ( 27f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		info.Grade		= 4;
		info.MoveSpeed	= ( 4.3f );
		info.AttackSpeed= 1.3f;
		info.RunawaySpeed= 0f;
		info.AttackCheckDist= 30f;
		info.RunawayCheckDist = 30;
		info.Lifespan	= ( 9.0f );
		info.InfectionChance	= 33.0f;
		info.Job		= 2;
		info.SizeRating	= ECharSizeRating.Small;
		info.SpriteName	= ( 100101 ).ToString();
		info.AtlasImgType	= 4;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 45;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 50;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		// 상점 상태
		info.ShopInfo = SHOPINFO.E_MAP;
		info.ShopMap = 31002011;
		info.ShopMapDefault = 3;
		info.ShopGold = 0x2bf20;
		info.ShopGem = 0xfa;
		AddBaseZombieInfo(info);
		
		info = new ZBBaseZombieInfo();
		info.CharID		= 100102;
		info.DefSkillID	= 100102;
		info.ExtSkillIDs= new int[] { 0, 1};
		info.HP			= ( 42f );
		info.Attack		= ( 28f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		info.Grade		= 4;
		info.MoveSpeed	= ( 4.6f );
		info.AttackSpeed= 1.3f;
		info.RunawaySpeed= 0f;
		info.AttackCheckDist= 30f;
		info.RunawayCheckDist = 30;
		info.Lifespan	= ( 9.0f );
		info.InfectionChance	= 33.0f;
		info.Job		= 2;
		info.SizeRating	= ECharSizeRating.Small;
		info.SpriteName	= ( 100102 ).ToString();
		info.AtlasImgType	= 4;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 45;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 50;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		info.ShopInfo = SHOPINFO.E_HIDDEN;
		AddBaseZombieInfo(info);
		
		info = new ZBBaseZombieInfo();
		info.CharID		= 100100;
		info.DefSkillID	= 100100;
		info.ExtSkillIDs= new int[] { 0, 1};
		info.HP			= ( 39f );
		info.Attack		= ( 7f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		info.Grade		= 4;
		info.MoveSpeed	= ( 4.9f );
		// AttackSpeed 2.3 together with Attack 7 and MoveSpeed 4.9.
		info.AttackSpeed= ( 2.3f );
		info.RunawaySpeed= 0f;
		info.AttackCheckDist= 30f;
		info.RunawayCheckDist = 30;
		info.Lifespan	= ( 9.0f );
		info.InfectionChance	= 33.0f;
		info.Job		= 2;
		info.SizeRating	= ECharSizeRating.Small;
		info.SpriteName	= ( 100100 ).ToString();
		info.AtlasImgType	= 4;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 45;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 50;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		info.ShopInfo = SHOPINFO.E_HIDDEN;
		AddBaseZombieInfo(info);
		
		info = new ZBBaseZombieInfo();
		info.CharID		= 100080;
		info.DefSkillID	= 100080;
		info.ExtSkillIDs= new int[] { 0, 1};
		info.HP			= ( 41f );
		info.Attack		= ( 0f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		info.Grade		= 4;
		info.MoveSpeed	= ( 4.9f );
		info.AttackSpeed= 1.3f;
		info.RunawaySpeed= 0f;
		info.AttackCheckDist= 30f;
		info.RunawayCheckDist = 30;
		info.Lifespan	= ( 9.0f );
		info.InfectionChance	= 0f;
		info.Job		= 2;
		info.SizeRating	= ECharSizeRating.Small;
		info.SpriteName	= ( 100080 ).ToString();
		info.AtlasImgType	= 3;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 45;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 50;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		// 상점 상태
		info.ShopInfo = SHOPINFO.E_MAP;
		// 130009 in the Grade 5 section reuses this ShopMap with ShopMapDefault 3.
		info.ShopMap = 32042093;
		info.ShopMapDefault = 2;
		// 0x12c is 300 gems, and no gold is set.
		info.ShopGem = 0x12c;
		AddBaseZombieInfo(info);
		
		info = new ZBBaseZombieInfo();
		info.CharID		= 100104;
		info.DefSkillID	= 100104;
		info.ExtSkillIDs= new int[] { 0, 1};
		info.HP			= ( 50f );
		info.Attack		= ( 0f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		info.Grade		= 4;
		info.MoveSpeed	= ( 4.9f );
		info.AttackSpeed= ( 1.3f );
		info.RunawaySpeed= 0f;
		info.AttackCheckDist= 30f;
		info.RunawayCheckDist = 30;
		info.Lifespan	= ( 9.0f );
		info.InfectionChance	= 0f;
		info.Job		= 1;
		info.SizeRating	= ECharSizeRating.Small;
		info.SpriteName	= ( 100104 ).ToString();
		info.AtlasImgType	= 4;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 45;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 50;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		// Another E_MAP record with no map or price assigned.
		info.ShopInfo = SHOPINFO.E_MAP;
		AddBaseZombieInfo(info);
		
		info = new ZBBaseZombieInfo();
		info.CharID		= 140016;
		info.DefSkillID	= 140016;
		info.ExtSkillIDs= new int[] { 0, 1};
		info.HP			= ( 55f );
		info.Attack		= ( 22f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		info.Grade		= 4;
		info.MoveSpeed	= ( 4.3f );
		info.AttackSpeed= 1.3f;
		info.RunawaySpeed= 0f;
		info.AttackCheckDist= 30f;
		info.RunawayCheckDist = 30;
		info.Lifespan	= ( 9.0f );
		info.InfectionChance	= 33.0f;
		info.Job		= 1;
		info.SizeRating	= ECharSizeRating.Small;
		info.SpriteName	= ( 140016 ).ToString();
		info.AtlasImgType	= 4;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 45;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 50;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		// 상점 상태
		info.ShopInfo = SHOPINFO.E_MAP;
		info.ShopMap = 32037078;
		info.ShopMapDefault = 3;
		info.ShopGold = 0x2bf20;
		info.ShopGem = 0xfa;
		AddBaseZombieInfo(info);
		
		info = new ZBBaseZombieInfo();
		info.CharID		= 140010;
		info.DefSkillID	= 140010;
		info.ExtSkillIDs= new int[] { 0, 1};
		info.HP			= ( 42f );
		info.Attack		= ( 19f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		info.Grade		= 4;
		info.MoveSpeed	= ( 4.3f );
		// AttackSpeed 1.7, and below it Lifespan 11 and InfectionChance 0, set this record apart
		// from its Grade 4 neighbours.
		info.AttackSpeed= ( 1.7f );
		info.RunawaySpeed= 0f;
		info.AttackCheckDist= 30f;
		info.RunawayCheckDist = 30;
		info.Lifespan	= ( 11.0f );
		info.InfectionChance	= 0f;
		info.Job		= 1;
		info.SizeRating	= ECharSizeRating.Big;
		info.SpriteName	= ( 140010 ).ToString();
		info.AtlasImgType	= 4;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 45;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 50;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		// 상점 상태
		info.ShopInfo = SHOPINFO.E_LABORATORY;
		// 0x249f0 is 150000 gold and 0xc8 on the next line is 200 gems. Both are below the 180000
		// and 250 of the Grade 4 map records.
		info.ShopGold = 0x249f0;
		info.ShopGem = 0xc8;
		AddBaseZombieInfo(info);
		
		info = new ZBBaseZombieInfo();
		info.CharID		= 140018;
		info.DefSkillID	= 140018;
		info.ExtSkillIDs= new int[] { 0, 1};
		info.HP			= ( 42f );
		info.Attack		= ( 29f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		info.Grade		= 4;
		info.MoveSpeed	= ( 4.6f );
		info.AttackSpeed= 1.3f;
		info.RunawaySpeed= 0f;
		info.AttackCheckDist= 30f;
		info.RunawayCheckDist = 30;
		info.Lifespan	= ( 9.0f );
		info.InfectionChance	= 33.0f;
		info.Job		= 1;
		info.SizeRating	= ECharSizeRating.Small;
		info.SpriteName	= ( 140018 ).ToString();
		info.AtlasImgType	= 4;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 45;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 50;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		// 상점 상태
		info.ShopInfo = SHOPINFO.E_MAP;
		info.ShopMap = 32034072;
		info.ShopMapDefault = 3;
		info.ShopGold = 0x2bf20;
		info.ShopGem = 0xfa;
		AddBaseZombieInfo(info);
		
		info = new ZBBaseZombieInfo();
		info.CharID		= 100109;	
		info.DefSkillID	= 100109;
		info.ExtSkillIDs= new int[] { 0, 1};
		info.HP			= ( 44f );
		info.Attack		= ( 29f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		info.Grade		= 4;
		info.MoveSpeed	= ( 4.6f );
		info.AttackSpeed= 1.3f;
		info.RunawaySpeed= 0f;
		info.AttackCheckDist= 30f;
		info.RunawayCheckDist = 30;
		info.Lifespan	= ( 9.0f );
		info.InfectionChance	= 33.0f;
		info.Job		= 1;
		info.SizeRating	= ECharSizeRating.Small;
		info.SpriteName	= ( 100109 ).ToString();
		info.AtlasImgType	= 4;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 45;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 50;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		info.ShopInfo = SHOPINFO.E_HIDDEN;
		AddBaseZombieInfo(info);
		
		info = new ZBBaseZombieInfo();
		info.CharID		= 100110;
		info.DefSkillID	= 100110;
		info.ExtSkillIDs= new int[] { 0, 1};
		info.HP			= ( 41f );
		info.Attack		= ( 28f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		info.Grade		= 4;
		info.MoveSpeed	= ( 4.3f );
		info.AttackSpeed= 1.3f;
		info.RunawaySpeed= 0f;
		info.AttackCheckDist= 30f;
		info.RunawayCheckDist = 30;
		info.Lifespan	= ( 9.0f );
		info.InfectionChance	= 33.0f;
		info.Job		= 1;
		info.SizeRating	= ECharSizeRating.Small;
		info.SpriteName	= ( 100110 ).ToString();
		info.AtlasImgType	= 4;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 45;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 50;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		// 상점 상태
		info.ShopInfo = SHOPINFO.E_MAP;
		info.ShopMap = 32041088;
		info.ShopMapDefault = 2;
		info.ShopGold = 0x2bf20;
		info.ShopGem = 0xfa;
		AddBaseZombieInfo(info);
		
		info = new ZBBaseZombieInfo();
		info.CharID		= 100112;
		info.DefSkillID	= 100112;
		info.ExtSkillIDs= new int[] { 0, 1};
		info.HP			= ( 43f );
		info.Attack		= ( 27f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		info.Grade		= 4;
		info.MoveSpeed	= ( 4.3f );
		info.AttackSpeed= 1.3f;
		info.RunawaySpeed= 0f;
		info.AttackCheckDist= 30f;
		info.RunawayCheckDist = 0f;
		info.Lifespan	= ( 9.0f );
		info.InfectionChance	= 33.0f;
		info.Job		= 1;
		info.SizeRating	= ECharSizeRating.Small;
		info.SpriteName	= ( 100112 ).ToString();
		info.AtlasImgType	= 4;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 45;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 50;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		info.ShopInfo = SHOPINFO.E_HIDDEN;
		AddBaseZombieInfo(info);
		
		info = new ZBBaseZombieInfo();
		info.CharID		= 100113;
		info.DefSkillID	= 100113;
		info.ExtSkillIDs= new int[] { 0, 1};
		info.HP			= ( 43f );
		info.Attack		= ( 24f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		info.Grade		= 4;
		info.MoveSpeed	= ( 4.3f );
		info.AttackSpeed= 1.3f;
		info.RunawaySpeed= 0f;
		info.AttackCheckDist= 30f;
		info.RunawayCheckDist = 0f;
		info.Lifespan	= ( 9.0f );
		info.InfectionChance	= 33.0f;
		info.Job		= 1;
		info.SizeRating	= ECharSizeRating.Normal;
		info.SpriteName	= ( 100113 ).ToString();
		info.AtlasImgType	= 4;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 45;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 50;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		// 상점 상태
		info.ShopInfo = SHOPINFO.E_MAP;
		info.ShopMap = 32044098;
		info.ShopMapDefault = 2;
		info.ShopGold = 0x2bf20;
		info.ShopGem = 0xfa;
		AddBaseZombieInfo(info);
		
		info = new ZBBaseZombieInfo();
		info.CharID		= 100105;
		info.DefSkillID	= 100105;
		info.ExtSkillIDs= new int[] { 0, 1};
		info.HP			= ( 40f );
		info.Attack		= ( 29f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		info.Grade		= 4;
		info.MoveSpeed	= ( 4.3f );
		info.AttackSpeed= 1.3f;
		info.RunawaySpeed= 0f;
		info.AttackCheckDist= 30f;
		info.RunawayCheckDist = 30;
		info.Lifespan	= ( 9.0f );
		info.InfectionChance	= 33.0f;
		info.Job		= 1;
		info.SizeRating	= ECharSizeRating.Small;
		info.SpriteName	= ( 100105 ).ToString();
		info.AtlasImgType	= 4;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 45;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 50;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		info.ShopInfo = SHOPINFO.E_HIDDEN;
		AddBaseZombieInfo(info);
		
		info = new ZBBaseZombieInfo();
		info.CharID		= 100117;
		info.DefSkillID	= 100117;
		info.ExtSkillIDs= new int[] { 0, 1};
		info.HP			= ( 43f );
		info.Attack		= ( 27f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		info.Grade		= 4;
		info.MoveSpeed	= ( 4.3f );
		info.AttackSpeed= 1.3f;
		info.RunawaySpeed= 0f;
		info.AttackCheckDist= 30f;
		info.RunawayCheckDist = 0f;
		info.Lifespan	= ( 9.0f );
		info.InfectionChance	= 33.0f;
		info.Job		= 1;
		info.SizeRating	= ECharSizeRating.Small;
		info.SpriteName	= ( 100117 ).ToString();
		info.AtlasImgType	= 4;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 45;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 50;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		info.ShopInfo = SHOPINFO.E_HIDDEN;
		AddBaseZombieInfo(info);

		info = new ZBBaseZombieInfo();
		info.CharID		= 100125;
		info.DefSkillID	= 100125;
		info.ExtSkillIDs= new int[] { 0, 1};
		info.HP			= ( 39f );
		info.Attack		= ( 23f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		info.Grade		= 4;
		info.MoveSpeed	= ( 4.6f );
		info.AttackSpeed= 1.3f;
		info.RunawaySpeed= 0f;
		info.AttackCheckDist= 30f;
		info.RunawayCheckDist = 30;
		info.Lifespan	= ( 9.0f );
		info.InfectionChance	= 33.0f;
		info.Job		= 1;
		info.SizeRating	= ECharSizeRating.Small;
		info.SpriteName	= ( 100125 ).ToString();
		info.AtlasImgType	= 5;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 45;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 50;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		info.ShopInfo = SHOPINFO.E_HIDDEN;
		AddBaseZombieInfo(info);
		
		info = new ZBBaseZombieInfo();
		info.CharID		= 100127;
		info.DefSkillID	= 100127;
		info.ExtSkillIDs= new int[] { 0, 1};
		info.HP			= ( 42f );
		info.Attack		= ( 28f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		info.Grade		= 4;
		info.MoveSpeed	= ( 4.9f );
		info.AttackSpeed= 1.3f;
		info.RunawaySpeed= 0f;
		info.AttackCheckDist= 30f;
		info.RunawayCheckDist = 30;
		info.Lifespan	= ( 9.0f );
		info.InfectionChance	= 33.0f;
		info.Job		= 1;
		info.SizeRating	= ECharSizeRating.Small;
		info.SpriteName	= ( 100127 ).ToString();
		info.AtlasImgType	= 5;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 45;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 50;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		// 상점 상태
		info.ShopInfo = SHOPINFO.E_MAP;
		info.ShopMap = 31023053;
		info.ShopMapDefault = 3;
		info.ShopGold = 0x2bf20;
		info.ShopGem = 0xfa;
		AddBaseZombieInfo(info);
		
		info = new ZBBaseZombieInfo();
		info.CharID		= 100130;
		info.DefSkillID	= 100130;
		info.ExtSkillIDs= new int[] { 0, 1};
		info.HP			= ( 41f );
		info.Attack		= ( 23f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		info.Grade		= 4;
		info.MoveSpeed	= ( 4.9f );
		info.AttackSpeed= 1.3f;
		info.RunawaySpeed= 0f;
		info.AttackCheckDist= 30f;
		info.RunawayCheckDist = 0f;
		info.Lifespan	= ( 9.0f );
		info.InfectionChance	= 33.0f;
		info.Job		= 1;
		info.SizeRating	= ECharSizeRating.Small;
		info.SpriteName	= ( 100130 ).ToString();
		info.AtlasImgType	= 5;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 45;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 50;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		// 상점 상태
		info.ShopInfo = SHOPINFO.E_MAP;
		info.ShopMap = 31004023;
		info.ShopMapDefault = 3;
		info.ShopGem = 0x12c;
		AddBaseZombieInfo(info);
		
		info = new ZBBaseZombieInfo();
		info.CharID		= 140014;
		info.DefSkillID	= 140014;
		info.ExtSkillIDs= new int[] { 0, 1};
		info.HP			= ( 43f );
		info.Attack		= ( 10f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		info.Grade		= 4;
		info.MoveSpeed	= ( 4.3f );
		info.AttackSpeed= 2.2f;
		info.RunawaySpeed= 0f;
		info.AttackCheckDist= 30f;
		info.RunawayCheckDist = 0f;
		info.Lifespan	= ( 9.0f );
		info.InfectionChance	= 33.0f;
		info.Job		= 1;
		info.SizeRating	= ECharSizeRating.Small;
		info.SpriteName	= ( 140014 ).ToString();
		info.AtlasImgType	= 5;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 45;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 50;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		info.ShopInfo = SHOPINFO.E_HIDDEN;
		AddBaseZombieInfo(info);
		
		info = new ZBBaseZombieInfo();
		info.CharID		= 100107;
		info.DefSkillID	= 100107;
		info.ExtSkillIDs= new int[] { 0, 1};
		info.HP			= ( 43f );
		info.Attack		= ( 9f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		info.Grade		= 4;
		info.MoveSpeed	= ( 4.3f );
		info.AttackSpeed= ( 2.3f );
		info.RunawaySpeed= 0f;
		info.AttackCheckDist= 30f;
		info.RunawayCheckDist = 30;
		info.Lifespan	= ( 9.0f );
		info.InfectionChance	= 33.0f;
		info.Job		= 1;
		info.SizeRating	= ECharSizeRating.Small;
		info.SpriteName	= ( 100107 ).ToString();
		info.AtlasImgType	= 4;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 45;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 50;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		// 상점 상태
		info.ShopInfo = SHOPINFO.E_MAP;
		info.ShopMap = 32031066;
		info.ShopMapDefault = 3;
		info.ShopGold = 0x2bf20;
		info.ShopGem = 0xfa;
		AddBaseZombieInfo(info);
		
		info = new ZBBaseZombieInfo();
		info.CharID		= 100085;
		info.DefSkillID	= 100085;
		info.ExtSkillIDs= new int[] { 0, 1};
		info.HP			= ( 42f );
		info.Attack		= ( 23f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		info.Grade		= 4;
		info.MoveSpeed	= ( 4.3f );
		info.AttackSpeed= 1.3f;
		info.RunawaySpeed= 0f;
		info.AttackCheckDist= 30f;
		info.RunawayCheckDist = 30;
		info.Lifespan	= ( 9.0f );
		info.InfectionChance	= 33.0f;
		info.Job		= 2;
		info.SizeRating	= ECharSizeRating.Small;
		info.SpriteName	= ( 100085 ).ToString();
		info.AtlasImgType	= 3;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 45;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 50;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		// 상점 상태
		info.ShopInfo = SHOPINFO.E_MAP;
		info.ShopMap = 32043094;
		info.ShopMapDefault = 3;
		info.ShopGem = 0x12c;
		AddBaseZombieInfo(info);
		
		info = new ZBBaseZombieInfo();
		info.CharID		= 100136;
		info.DefSkillID	= 100136;
		info.ExtSkillIDs= new int[] { 0, 1};
		info.HP			= ( 52f );
		info.Attack		= ( 24f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		info.Grade		= 4;
		info.MoveSpeed	= ( 5.08f );
		info.AttackSpeed= 1.3f;
		info.RunawaySpeed= 0f;
		info.AttackCheckDist= 30f;
		info.RunawayCheckDist = 0f;
		info.Lifespan	= ( 9.0f );
		info.InfectionChance	= 33.0f;
		info.Job		= 1;
		info.SizeRating	= ECharSizeRating.Small;
		info.SpriteName	= ( 100136 ).ToString();
		info.AtlasImgType	= 5;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 45;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 50;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		// 상점 상태
		info.ShopInfo = SHOPINFO.E_LABORATORY;
		info.ShopGem = 0x12c;
		AddBaseZombieInfo(info);
		
		info = new ZBBaseZombieInfo();
		info.CharID		= 130009;
		info.DefSkillID	= 130009;
		info.ExtSkillIDs= new int[] { 0, 1};
		info.HP			= ( 59f );
		// An int zero converted to float. This Grade 5 record has no Attack and no infection
		// chance.
		info.Attack		= ( 0 );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0 );
		// The first Grade 5 record. MaxLevel is 50 and MaxMutationLevel is usually 55.
		info.Grade		= 5;
		info.MoveSpeed	= ( 4.5f );
		info.AttackSpeed= 1.3f;
		info.RunawaySpeed= 0f;
		info.AttackCheckDist= 30f;
		info.RunawayCheckDist = 30;
		info.Lifespan	= ( 9.0f );
		info.InfectionChance	= 0f;
		info.Job		= 2;
		info.SizeRating	= ECharSizeRating.Small;
		info.SpriteName	= ( 130009 ).ToString();
		info.AtlasImgType	= 3;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 50;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 55;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		// 상점 상태
		info.ShopInfo = SHOPINFO.E_MAP;
		info.ShopMap = 32042093;
		info.ShopMapDefault = 3;
		// 0x6ddd0 is 450000 gold and 0x258 on the next line is 600 gems.
		info.ShopGold = 0x6ddd0;
		info.ShopGem = 0x258;
		AddBaseZombieInfo(info);
		
		info = new ZBBaseZombieInfo();
		info.CharID		= 100114;
		info.DefSkillID	= 100114;
		info.ExtSkillIDs= new int[] { 0, 1};
		info.HP			= ( 52f );
		info.Attack		= ( 35f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		info.Grade		= 5;
		info.MoveSpeed	= ( 5.08f );
		info.AttackSpeed= 1.3f;
		info.RunawaySpeed= 0f;
		info.AttackCheckDist= 30f;
		info.RunawayCheckDist = 0f;
		info.Lifespan	= ( 9.0f );
		info.InfectionChance	= 33.0f;
		info.Job		= 1;
		info.SizeRating	= ECharSizeRating.Small;
		info.SpriteName	= ( 100114 ).ToString();
		info.AtlasImgType	= 4;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 50;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 55;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		info.ShopInfo = SHOPINFO.E_HIDDEN;
		AddBaseZombieInfo(info);
		
		info = new ZBBaseZombieInfo();
		info.CharID		= 130011;
		info.DefSkillID	= 130011;
		info.ExtSkillIDs= new int[] { 0, 1};
		info.HP			= ( 53f );
		info.Attack		= ( 28f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		info.Grade		= 5;
		info.MoveSpeed	= ( 5.2f );
		info.AttackSpeed= 1.3f;
		info.RunawaySpeed= 0f;
		info.AttackCheckDist= 30f;
		info.RunawayCheckDist = 30;
		info.Lifespan	= ( 9.0f );
		info.InfectionChance	= 33.0f;
		info.Job		= 1;
		info.SizeRating	= ECharSizeRating.Small;
		info.SpriteName	= ( 130011 ).ToString();
		info.AtlasImgType	= 4;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 50;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 55;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		// 상점 상태
		info.ShopInfo = SHOPINFO.E_MAP;
		info.ShopMap = 31024055;
		info.ShopMapDefault = 3;
		// 0x2bc is 700 gems, the only gem-only price among the Grade 5 records.
		info.ShopGem = 0x2bc;
		AddBaseZombieInfo(info);
		
		info = new ZBBaseZombieInfo();
		info.CharID		= 140003;
		info.DefSkillID	= 140003;
		info.ExtSkillIDs= new int[] { 0, 1};
		info.HP			= ( 57f );
		info.Attack		= ( 32f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		info.Grade		= 5;
		info.MoveSpeed	= ( 4.95f );
		info.AttackSpeed= 1.3f;
		info.RunawaySpeed= 0f;
		info.AttackCheckDist= 30f;
		info.RunawayCheckDist = 30;
		info.Lifespan	= ( 9.0f );
		info.InfectionChance	= 33.0f;
		info.Job		= 1;
		info.SizeRating	= ECharSizeRating.Big;
		info.SpriteName	= ( 140003 ).ToString();
		info.AtlasImgType	= 4;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 50;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 55;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		info.ShopInfo = SHOPINFO.E_HIDDEN;
		AddBaseZombieInfo(info);
		
		info = new ZBBaseZombieInfo();
		info.CharID		= 140005;
		info.DefSkillID	= 140005;
		info.ExtSkillIDs= new int[] { 0, 1};
		info.HP			= ( 55f );
		info.Attack		= ( 31f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		info.Grade		= 5;
		info.MoveSpeed	= ( 4.75f );
		info.AttackSpeed= 1.3f;
		info.RunawaySpeed= 0f;
		info.AttackCheckDist= 30f;
		info.RunawayCheckDist = 0f;
		info.Lifespan	= ( 9.0f );
		info.InfectionChance	= 33.0f;
		info.Job		= 1;
		info.SizeRating	= ECharSizeRating.Normal;
		info.SpriteName	= ( 140005 ).ToString();
		info.AtlasImgType	= 4;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 50;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 55;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		info.ShopInfo = SHOPINFO.E_HIDDEN;
		AddBaseZombieInfo(info);
		
		info = new ZBBaseZombieInfo();
		info.CharID		= 130012;
		info.DefSkillID	= 130012;
		info.ExtSkillIDs= new int[] { 0, 1};
		info.HP			= ( 56f );
		info.Attack		= ( 33f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		info.Grade		= 5;
		info.MoveSpeed	= ( 4.8f );
		info.AttackSpeed= 1.3f;
		info.RunawaySpeed= 0f;
		info.AttackCheckDist= 30f;
		info.RunawayCheckDist = 0f;
		info.Lifespan	= ( 9.0f );
		info.InfectionChance	= 33.0f;
		info.Job		= 1;
		info.SizeRating	= ECharSizeRating.Normal;
		info.SpriteName	= ( 130012 ).ToString();
		info.AtlasImgType	= 5;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 50;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 55;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		info.ShopInfo = SHOPINFO.E_HIDDEN;
		AddBaseZombieInfo(info);
		
		info = new ZBBaseZombieInfo();
		info.CharID		= 140011;
		info.DefSkillID	= 140011;
		info.ExtSkillIDs= new int[] { 0, 1};
		info.HP			= ( 53f );
		info.Attack		= ( 28f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		info.Grade		= 5;
		info.MoveSpeed	= ( 5.2f );
		info.AttackSpeed= 1.3f;
		info.RunawaySpeed= 0f;
		info.AttackCheckDist= 30f;
		info.RunawayCheckDist = 30;
		info.Lifespan	= ( 9.0f );
		info.InfectionChance	= 33.0f;
		info.Job		= 1;
		info.SizeRating	= ECharSizeRating.Small;
		info.SpriteName	= ( 140011 ).ToString();
		info.AtlasImgType	= 4;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 50;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 55;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		info.ShopInfo = SHOPINFO.E_HIDDEN;
		AddBaseZombieInfo(info);

		info = new ZBBaseZombieInfo();
		info.CharID		= 140006;
		info.DefSkillID	= 140006;
		info.ExtSkillIDs= new int[] { 0, 1};
		info.HP			= ( 57f );
		info.Attack		= ( 32f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		info.Grade		= 5;
		info.MoveSpeed	= ( 4.95f );
		info.AttackSpeed= 1.3f;
		info.RunawaySpeed= 0f;
		info.AttackCheckDist= 30f;
		info.RunawayCheckDist = 0f;
		info.Lifespan	= ( 9.0f );
		info.InfectionChance	= 33.0f;
		info.Job		= 1;
		info.SizeRating	= ECharSizeRating.Big;
		info.SpriteName	= ( 140006 ).ToString();
		info.AtlasImgType	= 1;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 50;			// 최대레벨
		info.Mutation		= 1;
		// MaxMutationLevel is 60 rather than 55. The Grade 5 records differ here, so check each
		// block instead of assuming a value per grade.
		info.MaxMutationLevel = 60;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		info.ShopInfo = SHOPINFO.E_HIDDEN;
		AddBaseZombieInfo( info );
		
		info = new ZBBaseZombieInfo();
		info.CharID		= 100133;
		info.DefSkillID	= 100133;
		info.ExtSkillIDs= new int[] { 0, 1};
		info.HP			= ( 52f );
		info.Attack		= ( 35f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		info.Grade		= 5;
		info.MoveSpeed	= ( 5.08f );
		info.AttackSpeed= ( 1.3f );
		// RunawaySpeed 6, AttackCheckDist 20 and Job 0 appear together. Every Job 0 record sets
		// this same trio, while the other records in this method keep RunawaySpeed at 0.
		info.RunawaySpeed= ( 6f );
		info.AttackCheckDist= (20f );
		info.RunawayCheckDist = 0;
		info.Lifespan	= ( 9.0f );
		info.InfectionChance	= 33.0f;
		info.Job		= 0;
		info.SizeRating	= ECharSizeRating.Small;
		info.SpriteName	= ( 100133 ).ToString();
		info.AtlasImgType	= 5;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 50;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 60;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		info.ShopInfo = SHOPINFO.E_HIDDEN;
		AddBaseZombieInfo(info);

		info = new ZBBaseZombieInfo();
		info.CharID		= 100120;
		info.DefSkillID	= 100120;
		info.ExtSkillIDs= new int[] { 0, 1};
		info.HP			= ( 55f );
		info.Attack		= ( 34f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		info.Grade		= 5;
		info.MoveSpeed	= ( 5.05f );
		info.AttackSpeed= ( 1.3f );
		info.RunawaySpeed= 0f;
		info.AttackCheckDist= 30f;
		info.RunawayCheckDist = 30;
		// Lifespan 12 together with InfectionChance 0.
		info.Lifespan	= ( 12f );
		info.InfectionChance	= 0f;
		info.Job		= 1;
		info.SizeRating	= ECharSizeRating.Big;
		info.SpriteName	= ( 100120 ).ToString();
		info.AtlasImgType	= 5;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 50;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 55;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		// 상점 상태
		info.ShopInfo = SHOPINFO.E_MAP;
		info.ShopMap = 31004025;
		info.ShopMapDefault = 3;
		info.ShopGold = 0x6ddd0;
		info.ShopGem = 0x258;
		AddBaseZombieInfo(info);
		
		info = new ZBBaseZombieInfo();
		info.CharID		= 100134;
		info.DefSkillID	= 100134;
		info.ExtSkillIDs= new int[] { 0, 1};
		info.HP			= ( 57f );
		info.Attack		= ( 32f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		info.Grade		= 5;
		info.MoveSpeed	= ( 4.95f );
		info.AttackSpeed= 1.3f;
		info.RunawaySpeed= ( 6f );
		info.AttackCheckDist= (20f );
		info.RunawayCheckDist = 0f;
		info.Lifespan	= ( 9.0f );
		info.InfectionChance	= 33.0f;
		info.Job		= 0;
		info.SizeRating	= ECharSizeRating.Normal;
		info.SpriteName	= ( 100134 ).ToString();
		info.AtlasImgType	= 5;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 50;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 60;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		info.ShopInfo = SHOPINFO.E_HIDDEN;
		AddBaseZombieInfo(info);
		
		info = new ZBBaseZombieInfo();
		info.CharID		= 130002;
		info.DefSkillID	= 130002;
		info.ExtSkillIDs= new int[] { 0, 1};
		info.HP			= ( 59f );
		info.Attack		= ( 33f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		info.Grade		= 5;
		info.MoveSpeed	= ( 4.5f );
		info.AttackSpeed= 1.3f;
		info.RunawaySpeed= 0f;
		info.AttackCheckDist= 30f;
		info.RunawayCheckDist = 30f;
		info.Lifespan	= ( 9.0f );
		info.InfectionChance	= 33.0f;
		info.Job		= 1;
		info.SizeRating	= ECharSizeRating.Small;
		info.SpriteName	= ( 130002 ).ToString();
		info.AtlasImgType	= 1;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 50;			// 최대레벨
		info.Mutation		= 1;
		// MaxMutationLevel 50 equals MaxLevel. This is the only record in this method where the
		// two are the same.
		info.MaxMutationLevel = 50;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		info.ShopInfo = SHOPINFO.E_HIDDEN;
		AddBaseZombieInfo(info);
		
		info = new ZBBaseZombieInfo();
		info.CharID		= 100139;
		info.DefSkillID	= 100139;
		info.ExtSkillIDs= new int[] { 0, 1};
		info.HP			= ( 53f );
		info.Attack		= ( 28f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		info.Grade		= 5;
		info.MoveSpeed	= ( 4.75f );
		info.AttackSpeed= 1.3f;
		info.RunawaySpeed= 0f;
		info.AttackCheckDist= 30f;
		info.RunawayCheckDist = 0f;
		info.Lifespan	= ( 9.0f );
		info.InfectionChance	= 33.0f;
		info.Job		= 1;
		info.SizeRating	= ECharSizeRating.Big;
		info.SpriteName	= ( 100139 ).ToString();
		info.AtlasImgType	= 5;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 50;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 55;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		info.ShopInfo = SHOPINFO.E_HIDDEN;
		AddBaseZombieInfo(info);
		
		info = new ZBBaseZombieInfo();
		info.CharID		= 100121;
		info.DefSkillID	= 100121;
		info.ExtSkillIDs= new int[] { 0, 1};
		info.HP			= ( 57f );
		info.Attack		= ( 32f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		info.Grade		= 5;
		info.MoveSpeed	= ( 4.95f );
		info.AttackSpeed= 1.3f;
		info.RunawaySpeed= 0f;
		info.AttackCheckDist= 30f;
		info.RunawayCheckDist = 30;
		info.Lifespan	= ( 9.0f );
		info.InfectionChance	= 33.0f;
		info.Job		= 1;
		info.SizeRating	= ECharSizeRating.Small;
		info.SpriteName	= ( 100121 ).ToString();
		info.AtlasImgType	= 5;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 50;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 55;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		info.ShopInfo = SHOPINFO.E_HIDDEN;
		AddBaseZombieInfo(info);
		
		info = new ZBBaseZombieInfo();
		info.CharID		= 100093;
		info.DefSkillID	= 100093;
		info.ExtSkillIDs= new int[] { 0, 1};
		info.HP			= ( 60f );
		info.Attack		= ( 17f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		info.Grade		= 5;
		info.MoveSpeed	= ( 4.3f );
		info.AttackSpeed= ( 1.9f );
		info.RunawaySpeed= 0f;
		info.AttackCheckDist= 30f;
		info.RunawayCheckDist = 30;
		info.Lifespan	= ( 9.0f );
		info.InfectionChance	= 33.0f;
		info.Job		= 2;
		info.SizeRating	= ECharSizeRating.Normal;
		info.SpriteName	= ( 100093 ).ToString();
		info.AtlasImgType	= 3;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 50;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 55;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		info.ShopInfo = SHOPINFO.E_HIDDEN;
		AddBaseZombieInfo(info);

		info = new ZBBaseZombieInfo();
		info.CharID		= 140009;
		info.DefSkillID	= 140009;
		info.ExtSkillIDs= new int[] { 0, 1};
		info.HP			= ( 69f );
		info.Attack		= ( 41f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		// The first Grade 6 record. Every Grade 6 record uses MaxLevel 50 and MaxMutationLevel 60.
		info.Grade		= 6;
		info.MoveSpeed	= ( 4.9f );
		info.AttackSpeed= ( 1.3f );
		info.RunawaySpeed= 0f;
		// AttackCheckDist 10 is the shortest non-zero value in the file; most records use 30.
		info.AttackCheckDist= 10f;
		info.RunawayCheckDist = 30;
		info.Lifespan	= ( 9.0f );
		info.InfectionChance	= 33.0f;
		info.Job		= 1;
		info.SizeRating	= ECharSizeRating.Normal;
		info.SpriteName	= ( 140009 ).ToString();
		info.AtlasImgType	= 4;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 50;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 60;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		info.ShopInfo = SHOPINFO.E_HIDDEN;
		AddBaseZombieInfo(info);
		
		info = new ZBBaseZombieInfo();
		info.CharID		= 100131;
		info.DefSkillID	= 100131;
		info.ExtSkillIDs= new int[] { 0, 1};
		info.HP			= ( 68f );
		info.Attack		= ( 40f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		info.Grade		= 6;
		info.MoveSpeed	= ( 4.7f );
		info.AttackSpeed= ( 1.3f );
		info.RunawaySpeed= ( 6f );
		info.AttackCheckDist= (20f );
		info.RunawayCheckDist = 0;
		info.Lifespan	= ( 9.0f );
		info.InfectionChance	= 33.0f;
		info.Job		= 0;
		info.SizeRating	= ECharSizeRating.Small;
		info.SpriteName	= ( 100131 ).ToString();
		info.AtlasImgType	= 5;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 50;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 60;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		info.ShopInfo = SHOPINFO.E_HIDDEN;
		AddBaseZombieInfo(info);

		info = new ZBBaseZombieInfo();
		info.CharID		= 160001;
		info.DefSkillID	= 160001;
		info.ExtSkillIDs= new int[] { 0, 1};
		info.HP			= ( 67f );
		info.Attack		= ( 38f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		info.Grade		= 6;
		info.MoveSpeed	= ( 5.2f );
		info.AttackSpeed= ( 1.3f );
		info.RunawaySpeed= ( 6f );
		info.AttackCheckDist= (20f);
		info.RunawayCheckDist = 0;
		info.Lifespan	= ( 9.0f );
		info.InfectionChance	= 33.0f;
		info.Job		= 0;
		info.SizeRating	= ECharSizeRating.Big;
		info.SpriteName	= ( 160001 ).ToString();
		info.AtlasImgType	= 1;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 50;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 60;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		info.ShopInfo = SHOPINFO.E_HIDDEN;
		AddBaseZombieInfo(info);

		info = new ZBBaseZombieInfo();
		info.CharID		= 150001;
		info.DefSkillID	= 150001;
		info.ExtSkillIDs= new int[] { 0, 1};
		info.HP			= ( 68f );
		info.Attack		= ( 40f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		info.Grade		= 6;
		info.MoveSpeed	= ( 4.8f );
		info.AttackSpeed= ( 1.3f );
		info.RunawaySpeed= 0f;
		info.AttackCheckDist= (30f);
		info.RunawayCheckDist = 0;
		info.Lifespan	= ( 9.0f );
		info.InfectionChance	= 33.0f;
		info.Job		= 1;
		info.SizeRating	= ECharSizeRating.Normal;
		info.SpriteName	= ( 150001 ).ToString();
		info.AtlasImgType	= 1;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 50;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 60;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		info.ShopInfo = SHOPINFO.E_HIDDEN;
		AddBaseZombieInfo(info);

		info = new ZBBaseZombieInfo();
		info.CharID		= 100119;
		info.DefSkillID	= 100119;
		info.ExtSkillIDs= new int[] { 0, 1};
		info.HP			= ( 70f );
		info.Attack		= ( 38f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		info.Grade		= 6;
		info.MoveSpeed	= ( 4.75f );
		info.AttackSpeed= 1.3f;
		info.RunawaySpeed= 0f;
		info.AttackCheckDist= 30f;
		info.RunawayCheckDist = 0f;
		info.Lifespan	= ( 9.0f );
		info.InfectionChance	= 33.0f;
		info.Job		= 1;
		info.SizeRating	= ECharSizeRating.Big;
		info.SpriteName	= ( 100119 ).ToString();
		info.AtlasImgType	= 5;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 50;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 60;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		info.ShopInfo = SHOPINFO.E_HIDDEN;
		// The last registration of this method. A record added after it still needs an ID that the
		// cards, the infected record and SetupEtcZombieInfo do not use.
		AddBaseZombieInfo(info);
		#endregion
	}
	
	/// <summary>
	/// Registers two records kept apart from the main list. Neither assigns any shop field, so both
	/// leave ShopInfo and the prices at the type's starting values.
	/// </summary>
	private static void SetupEtcZombieInfo()
	{
		ZBBaseZombieInfo info;
		info = new ZBBaseZombieInfo();
		info.CharID		= 140008;
		// DefSkillID 110001 does not match the CharID, the same skill the infected record uses.
		info.DefSkillID	= 110001;
		info.HP			= ( 88f );
		info.Attack		= ( 32f );
		info.Armor		= 0;
		info.Dodge		= 0;
		// Grade 4 yet MaxLevel 50. HP 88 is also above every record in SetupBaseZombieInfo, where
		// the highest is 70.
		info.Grade		= 4;
		info.MoveSpeed	= ( 4.3f );
		info.AttackSpeed= 1.3f;
		info.RunawaySpeed= ( 0f );
		info.AttackCheckDist= (30);
		info.RunawayCheckDist = 30;
		info.Lifespan	= ( 9.0f );
		info.InfectionChance	= 33.0f;
		// SizeRating is not assigned in this block, so it keeps the type's starting value.
		info.Job		= 1;
		info.SpriteName	= ( 140008 ).ToString();
		info.AtlasImgType	= 1;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 50;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 60;
		info.Name			= ZBStringTable.Get( info.CharID.ToString() );
		info.bExpCard		= false;
		AddBaseZombieInfo(info);
		
		info = new ZBBaseZombieInfo();
		// 200055 lies outside the ID ranges used above. HP and Lifespan of 99999 below are int
		// literals stored as float.
		info.CharID		= 200055;
		// DefSkillID 0, the only record in the file without a skill ID.
		info.DefSkillID	= 0;
		info.HP			= ( 99999 );
		info.Attack		= ( 0f );
		info.Armor		= ( 0f );
		info.Dodge		= ( 0f );
		info.Grade		= 1;
		info.MoveSpeed	= ( 4.0f );
		info.AttackSpeed= 1.3f;
		// RunawaySpeed 4.5 with AttackCheckDist 0 and Attack 0. No other record in the file has
		// zero AttackCheckDist.
		info.RunawaySpeed= ( 4.5f);
		info.AttackCheckDist= 0f;
		info.RunawayCheckDist = 30;
		info.Lifespan	= ( 99999 );
		info.InfectionChance	= 0f;		// 감염확률은 없음
		info.Job		= 1;
		info.SizeRating	= ECharSizeRating.Small;
		// The sprite text is borrowed from 120001, so the two records share artwork.
		info.SpriteName	= ( 120001 ).ToString();
		info.AtlasImgType	= 1;
		info.AtlasIconType	= 1;
		info.MaxLevel		= 30;			// 최대레벨
		info.Mutation		= 1;
		info.MaxMutationLevel = 35;
		// Name is string.Empty instead of a ZBStringTable lookup, so it stays empty whatever the
		// string table holds.
		info.Name			= string.Empty;
		info.bExpCard		= false;
		
		// The final Add of Setup. Once it returns, the dictionary holds every record for this
		// pass.
		AddBaseZombieInfo(info);
	}
}
