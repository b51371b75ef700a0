/// <summary>
/// Holds integer event codes grouped by range. Codes 1 to 10 cover tutorial steps, open and close
/// pairs, and kill and death events. Codes 100 to 109 mark entering screens. The 200s cover
/// choosing, power-up and equip results and closing or opening dialogs, with 204 and 205 skipped.
/// Codes 250 to 255 are begin and end drag pairs for three item kinds. Codes 300 and 301 mark a
/// message box opening and closing.
/// </summary>
public static class ZBTTID {
	//	게임 리셋 관련
	public const int
		TUTORIAL_COMPLETE					= 1,
		TUTORIAL_GAME_START					= 2,
		TUTORIAL_SCREEN_TOUCH				= 3,
		TUTORIAL_RECT_TOUCH					= 4,
		
		DOCTOR_OPENED						= 5,
		DOCTOR_CLOSED						= 6,
		
		LALA_OPENED							= 7,
		LALA_CLOSED							= 8,
		
		KILL_HUMAN							= 9,
		ZOMBIE_DIED							= 10,
	//	버틀러 멘트 관련
		ENTER_LOBBY							= 100,
		ENTER_MAP_SELECT					= 101,
		ENTER_READY							= 102,
		ENTER_CHARACTER						= 103,
		ENTER_MAIL							= 104,
		ENTER_GAME							= 105,
		ENTER_CHOOSE						= 106,
		ENTER_ZOMBIE_INFO					= 107,
		ENTER_SOUL							= 108,
		ENTER_ZOMBIE_SHOP					= 109,
		
		CHOOSE_READY						= 200,
		CHOOSE_DONE							= 201,
		ZOMBIE_POW_DONE						= 202,
		SOUL_EQUIP_DONE						= 203,
		
		SOUL_POW_DONE						= 206,
		
		LOBBY_REPORTER_CLOSED				= 207,
		FRIEND_ZOMBIE_DLG_OPEN				= 208,
		RAID_OPEN							= 209,
		SOUL_EQUIP_SUCCESS					= 210,
		SOUL_EQUIP_CANCEL					= 211,
		FRIENDS_LIST_CLOSED					= 212,
		
		INVEN_ITEM_BEGIN_DRAG				= 250,
		INVEN_ITEM_END_DRAG					= 251,
		SOUL_ITEM_BEGIN_DRAG				= 252,
		SOUL_ITEM_END_DRAG					= 253,
		SOUL_POW_ITEM_BEGIN_DRAG			= 254,
		SOUL_POW_ITEM_END_DRAG				= 255,
		
		MSG_BOX_OPENED						= 300,
		MSG_BOX_CLOSED						= 301;
}
