/*
 * Holds the user's profile, currencies and counters in memory. The property setters enforce a few
 * limits: Gold and Gem never go below zero, and Level is clamped between 1 and
 * ZBGameDef.MAX_USER_LEVEL. Most counters are stored in sec_int wrappers that are read and written
 * through .val. Init sets the fields back to the same starting values as the field initializers,
 * but it does not assign PillRemainTime.
 */
using System;
using UnityEngine;

public class ZBUserInfo
{
	/// <summary>
	/// A past week's ranking result: the total, the rank and the reward items granted.
	/// </summary>
	public class WeeklyRankInfo
	{
		public int Total;
		public int Rank;
		public ZBRankingRewardInfo.RewardItemInfo[] RewardList;
	}

	public ZBUserInfo()
	{
	}

	private long _HSPMemberID = 0;
	public long HSPMemberID
	{
		get { return _HSPMemberID; }
		set { _HSPMemberID = value; }
	}

	private int _UserIndex = 0;
	public int UserIndex
	{
		get { return _UserIndex; }
		set { _UserIndex = value; }
	}

	private string _UserNickName = string.Empty;
	public string UserNickName
	{
		get { return _UserNickName; }
		set { _UserNickName = value; }
	}

	private int _FriendRecommendCnt = 0;
	public int FriendRecommendCnt
	{
		get { return _FriendRecommendCnt; }
		set { _FriendRecommendCnt = value; }
	}

	private sec_int _Gold = new sec_int();
	public int Gold
	{
		get { return _Gold.val; }
		// A negative amount is stored as 0. For example, taking a cost of 500 when only 200 is
		// held stores 0 rather than -300.
		set { _Gold.val = Mathf.Max(0, value); }
	}

	private sec_int _Gem = new sec_int();
	public int Gem
	{
		get { return _Gem.val; }
		set { _Gem.val = Mathf.Max(0, value); }
	}

	private sec_int _Pill = new sec_int();
	public int Pill
	{
		get { return _Pill.val; }
		// Unlike Gold and Gem, the Pill, RaidTicket, RP and kill-count setters accept negative
		// values.
		set { _Pill.val = value; }
	}

	/// <summary>
	/// Starts at 3, the same value Init restores.
	/// </summary>
	private sec_int _RaidTicket = new sec_int(3);
	public int RaidTicket
	{
		get { return _RaidTicket.val; }
		set { _RaidTicket.val = value; }
	}

    // 보유 RP
	private sec_int _RelationshipPoint = new sec_int();
	public int RP
	{
		get { return _RelationshipPoint.val; }
		set { _RelationshipPoint.val = value; }
	}

	//보유 좀비포인트(킬 포인트)
	private sec_int _KillCnt = new sec_int();
	public int KillCnt
	{
		get { return _KillCnt.val; }
		set { _KillCnt.val = value; }
	}

	private sec_int _KillCntInLimitless = new sec_int();
	public int KillCntInLimitless
	{
		get { return _KillCntInLimitless.val; }
		set { _KillCntInLimitless.val = value; }
	}

	private bool _IsBlocked = false;
	public bool IsBlocked
	{
		get { return _IsBlocked; }
		set { _IsBlocked = value; }
	}

	private sec_int _Level = new sec_int(1);
	public int Level
	{
		get { return _Level.val; }
		// Clamped, so 0 becomes 1 and any value above ZBGameDef.MAX_USER_LEVEL becomes that
		// maximum.
		set { _Level.val = Mathf.Clamp(value, 1, ZBGameDef.MAX_USER_LEVEL); }
	}

	private int _Rank = 0;
	public int Rank
	{
		get { return _Rank; }
		set { _Rank = value; }
	}

	private float _RankRatio = 0.0f;
	public float RankRatio
	{
		get { return _RankRatio; }
		set { _RankRatio = value; }
	}

	/// <summary>
	/// Null until a value is assigned, and Init sets it back to null.
	/// </summary>
	private WeeklyRankInfo _PastRankInfo = null;
	public WeeklyRankInfo PastRankInfo	{
		get { return _PastRankInfo; }
		set { _PastRankInfo = value; }
	}

	//영약 관련
	private DateTime _PillLastTime = DateTime.Now;
	/// <summary>
	/// Defaults to the local time (DateTime.Now) when the object is created.
	/// </summary>
	private DateTime _PillRemainTime = DateTime.Now;
	public DateTime PillLastTime
	{
		get { return _PillLastTime; }
		set { _PillLastTime = value; }
	}
	public DateTime PillRemainTime
	{
		get { return _PillRemainTime; }
		set { _PillRemainTime = value; }
	}
	private bool _IsPillBoost = false;
	public bool IsPillBoost
	{
		get { return _IsPillBoost; }
		set { _IsPillBoost = value; }
	}

	// 좀비선택 무료 처리
	private int _ChooseGemCnt = 0;
	public int ChooseGemCnt {
		get { return _ChooseGemCnt; }
		set { _ChooseGemCnt = value;	}
	}

	public void Init()
	{
		// Init assigns through the properties, so the setter rules (the floor on Gold and Gem and
		// the clamp on Level) also apply here.
		HSPMemberID = 0;
		UserIndex = 0;
		UserNickName = string.Empty;
		FriendRecommendCnt = 0;
		Gold = 0;
		Gem = 0;
		Pill = 0;
		RaidTicket = 3;
		RP = 0;
		KillCnt = 0;
		KillCntInLimitless = 0;
		IsBlocked = false;
		Level = 1;
		Rank = 0;
		RankRatio = 0.0f;
		PastRankInfo = null;
		PillLastTime = DateTime.Now;
		IsPillBoost = false;
		ChooseGemCnt = 0;
	}
}
