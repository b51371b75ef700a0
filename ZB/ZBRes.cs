/*
 * Groups identifiers in one static class: dialog IDs, dialog kinds, currency codes and message-box
 * kinds.
 */
using UnityEngine;

public static class ZBRes {
	public enum EDlgID {
		//	탭모드	
		ZombieInfo, ZombiePowResult, SoulPowResult, 
		//	일반모드
		RewardResult, 
		Shop, SoulMessage, MapQuestInfo, NationInfo, 
		Mail, FriendSelect, Option, QUIT, ItemUpgrade,
		EventInfo, RankReward,
		
		/// <summary>
		/// The GM entries take explicit values 200 to 204. This keeps them apart from the dialog
		/// IDs above, which count up from zero to RankReward.
		/// </summary>
		GM_MissionState = 200, 
		GM_MissionList = 201, 
		GM_Scenario = 202,
		GM_MapName = 203,
		GM_Zombie_Open = 204
	}
	
	public enum EDlgType {
		Modal,
		Volatile
	}
	
	/// <summary>
	/// ZBItemInfo.MoneyType values; they index ZBGameDef.MONEY_ICON_NAMES.
	/// </summary>
	public static class ECurrencyType {
		public const int
			Gold	= 1,
			Gem		= 2;
	}
	
	public enum EMsgBoxType {
		MB_Unknown,
		MB_OK,
		MB_YesNo,
		MB_AutoHide
	}
}
