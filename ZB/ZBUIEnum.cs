public enum UISTATE
{
	E_LOBBY,
	E_MAPSELECT,
	E_READY,
	E_GAME,
	E_RESULT,
	E_CHARACTER,
	E_CHARACTER_UPGRADE,
	E_SOUL,
	E_CHOOSE,
	E_MAILCHOOSE,
	E_SHOP,
	E_ZOMBIESHOP,
	E_FREIND,
	E_BOOK,
	E_ACHIEVE,
	E_RANK,
}

public enum UISHOPSTATE
{
	E_GEM,
	E_GOLD,
	E_PILL,
	E_DNA,
	E_ZOMBIE,
}

/// <summary>
/// Where a zombie is sold. The zombie table leaves most entries unset, so E_DEFAULT must be 0. The table names the
/// laboratory E_LABORATORY, the shop's screens E_DEFAULT: one value.
/// </summary>
public enum SHOPINFO
{
	E_DEFAULT = 0,
	E_MAP,
	E_HIDDEN,
	E_LABORATORY = E_DEFAULT,
}

/// <summary>
/// The message list's "type": 2 gift, 3 pill, 4 raid help (5, raid reward, goes to the gift box).
/// </summary>
public enum MAILTYPE
{
	GIFT = 2,
	PILL = 3,
	HELP = 4,
}

/// <summary>
/// A challenge reward id divided by 100000: zombies are 1xxxxx, gold and souls 601xxx and 606xxx.
/// </summary>
public enum ETYPEZT
{
	ZOMBIE = 1,
	MATERIAL = 6,
}

/// <summary>
/// The number of item slots in ZBItemSlot.
/// </summary>
public enum EConsts
{
	MAX_ITEM_CNT = 3,
}

/// <summary>
/// ZBEventInfo.Type picks the event dialog's layout; 2, the notice, is the one with the link.
/// </summary>
public enum EUIType
{
	UI_NOTICE_POPUP = 2,
}

/// <summary>
/// The user data that a message box hands back when nothing rides on it.
/// </summary>
public enum ZBEnumMessageType
{
	E_NONE = 0,
}

/// <summary>
/// The event list's server "type" (ZBEventInfo.EventCheckType).
/// </summary>
public enum ZBEventCheckType
{
	Time = 2,
	EventCheckType_StartPak = 7,
}

/// <summary>
/// The "type" of a game friend list request (see ZBServerManager.SendGetGameFriendList: 0 in game,
/// 1 pill, 3 invite, 4 refresh). The result screen's raid-help invite is 3: its reply is answered
/// with RAID_HELP or RAID_HELP_NO, which the result screen listens to.
/// </summary>
public static class ZBEventFriendType
{
	public const int E_JOB_RAID_TICKET_INVITE = 3;
}

public static class ZBUIDefine
{
	/// <summary>
	/// Tab index of ZBUIRankRewardTab: the first button shows the badge rewards, the second the raid's.
	/// </summary>
	public enum RankRwdTab
	{
		BAGET = 0,
		RAID = 1,
	}
}
