/*
 * Collects game-wide tuning values: limits, tags, timers, speed and distance thresholds, prices,
 * asset bundle names, sort orders and depth bands. Most are const. The arrays, LAYER_GUI and the
 * RANK_INIT values are static fields, so their contents can be changed while the game runs.
 */
using UnityEngine;

public static class ZBGameDef {

    public const string GAME_VER = "1.0";

    public const int MAX_MAIL = 100;

    public const int MAX_USER_LEVEL = 100;

    public const int MAX_ITEM_LEVEL = 4;

    public const int MAX_SKILL_LEVEL = 3;

    public const int MAX_SOUL = 100;

    public const int MAX_ZOMBIE = 100;

    public const string TAG_HUMAN = "Human";

    public const string TAG_ZOMBIE = "Zombie";

    public const string TAG_BULLET = "Bullet";

    public const float COLLISION_CHECK_INT = 0.1f;

    public const float COLLIDER_MIN_RADIUS = 0.5f;

    public const float DRAG_FACTOR = 1f;

    public const float CAMERA_MOVE_FACTOR = 1f;

    public const float CAMERA_SIZE_FACTOR = 0.9f;

    public const float MIN_MOVE_SPEED = 0f;

    public const float MAX_MOVE_SPEED = 100f;

    public const float RUNAWAY_SPEED_TH = 0.1f;

    public const float RUNAWAY_HP_RATE_TH = 0.2f;

    public const int COIN_VALUE = 3;

    public const int COIN_VALUE_LIMITLESS = 1;

    public const float COIN_SPEED = 1f;

    public const float COIN_ACCEL = 200f;

    public const float REACH_THRESHOLD_SQ = 0.25f;

    public const float MOVE_SPEED_VS_ANIM_SPEED_RATE = 0.5f;

    public const float RUNAWAY_SPEED_VS_ANIM_SPEED_RATE = 0.2f;

    public const float ATTACK_SPEED_VS_ANIM_SPEED_RATE = 1f;

    public const float STOP_TIME_ON_GET_DAMAGE = 0.05f;

    public const float CHAR_MASS = 1f;

    /// <summary>
    /// Written as 3f * 3f so the stored value, 9, is the square of a 3-unit distance; the other _SQ
    /// values built the same way give 16 for 4f * 4f and 64 for 8f * 8f.
    /// </summary>
    public const float TARGET_FIND_DIST_THRESHOLD_SQ = 3f * 3f;

    public const string BUNDLE_NAME_CHARACTER = "characters";

    public const string BUNDLE_NAME_ITEM = "items";

    public const string BUNDLE_NAME_MAP = "maps";

    public const string BUNDLE_NAME_SOUND = "sounds";
    
    public const string BUNDLE_NAME_EFFECT = "effects";
    
    /// <summary>
    /// Looked up once, during the type's static initialization; Unity's LayerMask.NameToLayer gives
    /// -1 if no layer is named GUI.
    /// </summary>
    public static int LAYER_GUI = LayerMask.NameToLayer("GUI");

    public static float[] TILE_ANGLES = new float[] { 21.3f, 158.7f, 201.3f, 338.7f };

    /// <summary>
    /// Each vector pairs with the TILE_ANGLES entry at the same index, e.g. cos 21.3° ≈ 0.9316 and
    /// sin 21.3° ≈ 0.3632, and 158.7° flips the x sign, so editing one array needs the other edited
    /// too.
    /// </summary>
    public static Vector2[] TILE_DIRS = new Vector2[] {

        new Vector2( 0.9316f,  0.3632f ),
        new Vector2( -0.9316f,  0.3632f ),
        new Vector2( -0.9316f, -0.3632f ),
        new Vector2( 0.9316f, -0.3632f ) };
	
    /// <summary>
    /// Rows grow from 2 to 4 entries; there are three rows, the value of MAX_NUM_MAP_MODES, and the
    /// longest holds MAX_NUM_CHALLENGES entries.
    /// </summary>
    public static int[][] CHALLENGE_LIST = new int[][] {
        new int[]{0, 1},
        new int[]{0, 1, 2},
        new int[]{0, 1, 2, 3} };
        
    public const int SIT_UNKNOWN = -1;
    public const int SIT_ZOMBIE = 0;
    public const int SIT_ITEM = 1;
    /// <summary>
    /// Indexed by the SIT_ values: SIT_ZOMBIE (0) gives the characters bundle, SIT_ITEM (1) gives
    /// the items bundle, and SIT_UNKNOWN (-1) has no entry.
    /// </summary>
    public static string[] SIT_BUNDLE_NAME = new string[]{ BUNDLE_NAME_CHARACTER, BUNDLE_NAME_ITEM };

	public const int MAX_NUM_CHALLENGES = 4;
	public const int MAX_NUM_MAP_MODES = 3;
	public const int MAX_NUM_RESULT_LALA = 2;
	public const int MAX_NUM_LOBBYEFFECT = 5;

    public static string[] MONEY_ICON_NAMES = new string[] { string.Empty, "ico_gold", "ico_gem",  "ico_fpoint" };

    public const int GOLD_CHOOSE_PRICE = 2000;
    public const int RP_CHOOSE_PRICE = 50;
    public const int GEM_CHOOSE_PRICE = 30;
    public const int GEM_FIRST_CHOOSE_PRICE = 10;

    public const float CHAR_MAX_HP = 9999999f;

    public const float CHAR_ROAM_MIN_DIST = 10f;

    public const float CHAR_ROAM_MAX_DIST = 20f;
    
    public const float CHAR_ROAM_REPATHFIND_DIST_TH_SQ = 1f;

    public const float CHAR_RA_RNDDIR_DIST_TH_SQ = 4f * 4f;

    public const float CHAR_THINK_INT = 0.3f;

    public const float CHAR_TRACE_TARGET_FIND_INT = 1f;

    public const float CHAR_TRACE_PATH_FIND_INT = 0.5f;

    public const float CHAR_CHAT_RATE = 0.3f;

    public const int CHAR_MAX_BALLOON_COUNT = 5;

    public const float CHAR_BALLOON_COOL_TIME = 3f;

    public const float HUMAN_MIN_IDLE_TIME = 0.5f;

    public const float HUMAN_MAX_IDLE_TIME = 2f;

    public const float HUMAN_SPAWN_CHECK_INT = 0.2f;

    public const float ZOMBIE_MIN_IDLE_TIME = 0.1f;

    public const float ZOMBIE_MAX_IDLE_TIME = 0.5f;

    public const float ZOMBIE_MEAT_FIND_DIST_TH_SQ = 8f * 8f;

    public const float ZOMBIE_MEAT_REACH_TH_SQ = 4f * 4f;

    public const float ZOMBIE_ATTRACTOR_REACH_TH_SQ = 4f * 4f;

    public const float ZOMBIE_MTA_PATH_FIND_INT = 1f;

    /// <summary>
    /// Members run from 0 to 6, in the same order as the seven labeled rows of
    /// ZOMBIE_ABILITY_DEC_RATE_TABLE.
    /// </summary>
    public enum EADRT
    {
        MaxHP = 0,
        Attack,
        MoveSpeed,
        AttackSpeed,
        Lifespan,
        InfectionChance,
        AttackCheckDist,
    }

    /// <summary>
    /// Seven rows of ten factors each. The MoveSpeed and AttackCheckDist rows are all 1f; every
    /// other row has 1f in its first four columns and its last column, with 0.95f falling to 0.8f
    /// between them.
    /// </summary>
    public static float[][] ZOMBIE_ABILITY_DEC_RATE_TABLE = new float[][] {

        // MaxHP, Attack, Speed, AS, LS, IC, ACD
        new float[]{1f, 1f, 1f, 1f, 0.95f,  0.94f, 0.9f, 0.88f, 0.8f, 1f},    // 체력
        new float[]{1f, 1f, 1f, 1f, 0.95f,  0.94f, 0.9f, 0.88f, 0.8f, 1f},    // 공격력
        new float[]{1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f}, // 이동 속도
        new float[]{1f, 1f, 1f, 1f, 0.95f,  0.94f, 0.9f, 0.88f, 0.8f, 1f},    // 공격 속도
        new float[]{1f, 1f, 1f, 1f, 0.95f,  0.94f, 0.9f, 0.88f, 0.8f, 1f},    // 수명
        new float[]{1f, 1f, 1f, 1f, 0.95f,  0.94f, 0.9f, 0.88f, 0.8f, 1f},    // 감염 확율
        new float[]{1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f}, // 공격 체크 거리
    };

    public const int SORT_ORDER_GROUND = 1;
    public const int SORT_ORDER_DUMMY  = 2;
    public const int SORT_ORDER_RANGE  = 3;
    public const int SORT_ORDER_GAME_OBJ = 10;
    public const int SORT_ORDER_ITEM   = 14;
    public const int SORT_ORDER_BULLET   = 15;
    public const int SORT_ORDER_BULLET_1 = 16;
    /// <summary>
    /// Balloons get a span from 20 to 29 instead of a single value.
    /// </summary>
    public const int SORT_ORDER_BALLOON_MIN = 20;
    public const int SORT_ORDER_BALLOON_MAX = 29;
    public const int SORT_ORDER_FLY_OBJ = 40;
    public const int SORT_ORDER_GOLD   = 50;
    public const int SORT_ORDER_CURSOR = 100;

    /// <summary>
    /// Each depth band runs from its MAX to its MIN, so blood (-10 to -19) and bodies (-20 to -29)
    /// never overlap. Across categories, the Z values grow more negative in the same order in which
    /// the SORT_ORDER values rise, from range at -50.2 to cursor at -900.
    /// </summary>
    public const float BLOOD_MAX_Z = -10f;
    public const float BLOOD_MIN_Z = -19f;

    public const float BODY_MAX_Z  = -20f;
    public const float BODY_MIN_Z  = -29f;

    public const float RANGE_Z = -50.2f;
    public const float RANGE_Z_SCALE_FACTOR = 10f;

    // 캐릭터
    public const float GAMEOBJ_Z = -100f;
    public const float GAMEOBJ_Z_SCALE_FACTOR = 100f;

    // 아이템
    public const float ITEM_Z = -200f;
    public const float ITEM_Z_SCALE_FACTOR = 10f;

    // 총알
    public const float BULLET_Z = -220f;
    public const float BULLET_Z_SCALE_FACTOR = 10f;

    public const float BALLOON_Z = -250f;

    public const float GOLD_Z = -300f;
    public const float GOLD_Z_SCALE_FACTOR = 10f;

    public const float CURSOR_Z = -900f;

    /// <summary>
    /// Each _2 cost doubles its _1 cost, and each level's _1 repeats the previous level's _2:
    /// 40000, 80000, 160000, 320000.
    /// </summary>
    public const int SKILL_UPGRADE_4_1 = 40000;
    public const int SKILL_UPGRADE_4_2 = 80000;

    public const int SKILL_UPGRADE_5_1 = 80000;
    public const int SKILL_UPGRADE_5_2 = 160000;

    public const int SKILL_UPGRADE_6_1 = 160000;
    public const int SKILL_UPGRADE_6_2 = 320000;

    public const float HUMAN_ABILITY_FACTOR = 1f;

    public const int PILL_MAX = 15;

    /// <summary>
    /// Static rather than const, so these can be reassigned at runtime.
    /// </summary>
    public static int RANK_INIT_DAY = 1;
    public static int RANK_INIT_HOUR = 14;
    public static int RANK_INIT_MINUTE = 0;
}
