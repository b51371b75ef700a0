public static class ZBMsgID {
	/// <summary>
	/// These are plain int constants, not an enum, so the compiler will not reject two names with
	/// the same value. Check the numbering before adding a code.
	/// </summary>
	public const int
		UPDATE_ZOMBIE_DECK = 103,
		UPGRADE_ZOMBIE = 104,
		INSTALL_DNA = 105,
		UPGRADE_DNA = 106,
		ITEMBUY = 107,
		LOGINSUCESS = 108,
		END_GAME = 109,
		GACHA_ZOMBIE = 110,
		TOPINFO = 111,
		ACHIEVEREWARD = 112,
		MAIL_REWARD = 113,
		MAIL_OPEN = 114,
		FRIEND_FIND = 115,
		NEW_ACCOUNT = 116,
		FRIEND_LIST = 117,
		FRIEND_REQUEST = 118,
		FRIEND_REQUEST_LIST = 119,
		SEND_PILL = 120,
		FRIEND_ACCEPT = 121,
		FRIEND_DELETE = 122,
		FRIEND_GAME_SELECT = 123,
		GAME_START_FRIEND = 124,
		RAID_HELP = 125,
		RAID_HELP_OK = 126,
		ZOMBIEINFO_SET = 127,
		NEWCHECK = 128,
		ITEM_UPGRADE = 129,
		SKILL_UPGRADE = 130, 
		UNINSTALL_DNA = 131,
		ZOMBIE_DISMANTLE = 132, 
		PILL_BOOST = 133,
		UPDATE_DNA = 134,
		RANKING_INFO_RECV = 135,
		RANKING_RATIO_RECV = 136,
		EVENT_SHOW = 137,
		EVENT_LOBBY = 138,
		RANKING_RESETTIME = 139,
		GAME_START = 140,
		MAIL_DELETE = 142,
		GET_ITEM = 143,
		LOBBY_RAIDRESETTIME = 144,
		RE_MAPPING = 145, 
		DNA_POW_DONE = 146,
		MAPPING_SUCCESS = 147, 
		HSP_TRMS = 148,
		RAID_HELP_NO = 149,
		NOTIFICATION = 150,
		HIDE_EVENT_DLG = 151,
		READY_MAIL_REWARD = 152,
		LOGIN_FAIL = 153,
		NOTICEPOPUP_SHOW = 154,
		LOBBY_MAPSELECT = 201;
 
	
	/// <summary>
	/// This block starts at 10000, apart from the 100-201 codes above. 10001-10003 equal
	/// ZBRS.STATUS_RUNNING and its neighbours, so never switch on both sets together.
	/// </summary>
	public const int
		TASK_DONE								= 10000,
		CHALLENGE_SUCCEEDED						= 10001,
		CHALLENGE_FAILED						= 10002,
		MISSION_COMPLETED						= 10003,
		PAUSE_WORLD								= 10004,
		RESUME_WORLD							= 10005,
		WORLD_PAUSED							= 10006,
		WORLD_RESUMED							= 10007,
		BOSS_SPAWNED							= 10008,
		ITEM_DIED								= 10009,
		ZOMBIE_OPEN								= 10011;
	//	IN_GAME
	public const int
		TT_DONE_RES_RECV						= 30000,
		TT_ITEM_RECV							= 30001;
	//	NET	
	public const int
		NET_PROCESSING							= 70000,
		NET_PROCESS_DONE						= 70001,
		NET_WWW_START							= 70002, 
		NET_WWW_DONE							= 70003,
		NET_ERROR								= 80000,
		NET_REQ_ERROR							= 80001,
		NET_CRITICAL_ERROR						= 88888;
}
