/*
 * Holds the game's achievement definitions in memory and tracks each one's progress and reward
 * state. Setup rebuilds everything: it empties both static lists, creates each entry in a fixed
 * order, adds it both to its group and to a flat list, and derives each group's number from the
 * group's last ID. IDs have the form 7GGNNN. GG is the group number that GetCurrentAchieveInfo
 * takes, NNN is the index that SetAchieveInfo takes, and the other lookups take the full ID. Setup
 * must run before saved records are applied through SetAchieveInfo, because it replaces every
 * entry with a fresh one. The queries then read the flags and counts those setters leave.
 */
using System.Collections.Generic;

// --업적 정보 테이블
public static class ZBAchievementInfoTable {
	/// <summary>
	/// Groups in the order Setup adds them. Every query walks this list from the front, so a
	/// group's position here and an entry's position in its AchieveList decide which match is found
	/// first. After Setup it holds 13 groups.
	/// </summary>
	private static List<ZBAchievementInfoList> _AchievList = new List<ZBAchievementInfoList>();
    /// <summary>
    /// Every entry from every group, in creation order. It holds the same objects the groups hold,
    /// so a flag set through one list shows in the other. After Setup it holds 58 entries.
    /// </summary>
    private static List<ZBAchievementInfo> _TotalAchievList = new List<ZBAchievementInfo>();

	/// <summary>
	/// Counts groups, not entries. It returns 13 after Setup, and 0 before Setup or right after
	/// Init.
	/// </summary>
	public static int GetAchieveCount() {
		return _AchievList.Count;
	}

	/// <summary>
	/// Takes a full ID such as 712057 and returns the size of the group holding it, here 2; the
	/// scan stops at the first hit. An ID found in no group gives 0, and so does an index-only
	/// number such as 57.
	/// </summary>
	public static int GetGrpAchieveCount(int idx) {
		foreach(ZBAchievementInfoList _achiev in _AchievList) {
			foreach(ZBAchievementInfo _info in _achiev.AchieveList) {
				// Equals compares the whole six-digit ID, unlike the three-digit index that
				// SetAchieveInfo matches on.
				if(_info.ID.Equals(idx)) {
					return _achiev.AchieveList.Count;
				}
			}
		}

		return 0;
	}

	/// <summary>
	/// Builds an "achieved / total" label in one pass over every group. An entry counts as achieved
	/// only once its reward is taken, not merely when it is cleared. With all 58 entries loaded and
	/// three rewards taken, it returns "3 / 58"; before Setup it returns "0 / 0".
	/// </summary>
	public static string GetAchieveCountInfo() {
		int TotalAchiev = 0;
		int AchieveCount = 0;

		foreach(ZBAchievementInfoList _achiev in _AchievList) {
			foreach(ZBAchievementInfo _info in _achiev.AchieveList) {
				TotalAchiev ++;

				// A cleared entry whose reward is still unclaimed is not counted here;
				// GetAchieveRewardCount is the count that covers those.
				if(_info.IsGetReward) {
					AchieveCount ++;
				}
			}
		}

		return AchieveCount + " / " + TotalAchiev;

	}

    /// <summary>
    /// Returns the entry to show for a group: the first one, in AchieveList order, whose reward is
    /// not yet taken. GrpIdx is the two-digit group number, for example 3 for IDs 703xxx, not a
    /// full ID. A group number that no group has gives null, and so does a group with no entries.
    /// </summary>
    public static ZBAchievementInfo GetCurrentAchieveInfo(int GrpIdx) {
        foreach(ZBAchievementInfoList _achiev in _AchievList) {
            // GrpID is the number set at the end of each group block in Setup; the first group
            // with that number wins.
            if(_achiev.GrpID.Equals(GrpIdx)) {
                int Idx = 0;
                ZBAchievementInfo FirstAchieve = null;

                foreach(ZBAchievementInfo _info in _achiev.AchieveList) {
                    Idx ++;
                    // Order is written as a side effect and counts from 1. Only the entries
                    // visited before the early return get renumbered, so the entries after the
                    // returned one keep whatever Order they had before.
                    _info.Order = Idx;

                    // The entry returned here may still be uncleared, because only reward state
                    // decides it and IsClear is not checked.
                    if(!_info.IsGetReward) {
                        return _info;
                    }

                    // FirstAchieve is overwritten by every rewarded entry, so despite its name it
                    // ends up holding the last entry visited.
                    FirstAchieve = _info;
                }

                // Reached only when every reward in the group is taken. It then returns the
                // group's last entry; for group 1 that is 701005.
                return FirstAchieve;
            }
        }

        return null;
    }

	/// <summary>
	/// Counts entries that are cleared but whose reward is still unclaimed. In this table's code,
	/// that state comes only from a SetAchieveInfo record of 1 that no SetAchieveReward call has
	/// followed.
	/// </summary>
	public static int GetAchieveRewardCount() {
		int Count = 0;

		foreach(ZBAchievementInfoList _achiev in _AchievList) {
			foreach(ZBAchievementInfo _info in _achiev.AchieveList) {
				if(_info.IsClear && !_info.IsGetReward) {
					Count++;
				}
			}
		}

		return Count;
	}

	/// <summary>
	/// Marks the reward of the entry with this full ID as taken and stops at the first match.
	/// IsClear is left as it is, so GetAchieveCountInfo counts the entry even if it was never
	/// cleared. An unknown ID changes nothing and reports nothing.
	/// </summary>
	public static void SetAchieveReward(int id) {
		foreach(ZBAchievementInfoList _achiev in _AchievList) {
			foreach(ZBAchievementInfo _info in _achiev.AchieveList) {
				if(_info.ID.Equals(id)) {
					_info.IsGetReward = true;
					return;
				}
			}
		}
	}

	/// <summary>
	/// Applies one saved record to the entry whose three-digit index matches. Index 12 finds
	/// 703012, because Substring(3, 3) of "703012" is "012", which parses to 12. Indexes are unique
	/// across groups (1-30, 36-57, 61-66), so the caller never needs the group digits. An index
	/// that no entry has changes nothing.
	/// </summary>
	public static void SetAchieveInfo(int index, int count, int ClearReward) {
		foreach(ZBAchievementInfoList _achiev in _AchievList) {
			foreach(ZBAchievementInfo _info in _achiev.AchieveList) {
				// The ID is turned into text and parsed again on every comparison. This needs
				// every ID to have at least six digits, as all Setup IDs do, because Substring(3,
				// 3) throws on a shorter string.
				if(int.Parse(_info.ID.ToString().Substring(3, 3)).Equals(index)) {
					// count is stored as given, with no check against MaxCount and no effect on
					// IsClear.
					_info.CurrentCount = count;
					// Both flags are reset before ClearReward is read, so a saved record can also
					// take an entry back to uncleared; flags set in Setup never survive this
					// call.
					_info.IsGetReward = false;
					_info.IsClear = false;

					// ClearReward works as two separate thresholds. A value of 0 or less leaves
					// both flags false. A value of 1 sets only IsClear. A value of 2 or more also
					// passes the next check, which marks the reward taken.
					if(ClearReward > 0) {
						_info.IsClear = true;
					}

					// The platform unlock is requested every time a record of 2 or more is
					// applied, for example on each load, and not only the first time the entry is
					// cleared. It uses the entry's GoogleID.
					if(ClearReward > 1) {
						//구글 플레이에 전송
						ZBSingletonObj<ZBPlatformManager>.Instance.AchievementsUnLock(_info.GoogleID);
						_info.IsGetReward = true;
					}

					// Only the first entry with a matching index is updated; the remaining groups
					// are not scanned.
					return;
				}
			}
		}
	}

	/// <summary>
	/// Empties both lists. Progress recorded in the old entry objects can then no longer be reached
	/// through this table.
	/// </summary>
	private static void Init() {
		_AchievList.Clear();
        _TotalAchievList.Clear();
	}

	/// <summary>
	/// Rebuilds the whole table from the fixed definitions below. It starts with Init, so a second
	/// call replaces the data instead of appending duplicate groups. Every entry is a fresh object
	/// with a zero count and both flags false, so saved progress has to be applied again through
	/// SetAchieveInfo afterwards. Each group block follows the same steps: create a list, add its
	/// entries in progression order, set GrpID from the last entry, then add the list to
	/// _AchievList.
	/// </summary>
	public static void Setup() {
		Init();
		// Both locals are reused for every entry and group. Each block must start with a new
		// object, because the lists hold references: writing fields onto an object that was
		// already added would change that earlier entry instead of creating another.
		ZBAchievementInfo _info = null;
		ZBAchievementInfoList _list = null;

		//---------------------------------------------------------------------------------
		// 그룹 : 처치의 권능
		//---------------------------------------------------------------------------------
		_list = new ZBAchievementInfoList();

		// First entry of group 1. Its position at the head of AchieveList makes it the first entry
		// GetCurrentAchieveInfo offers for this group.
		_info = new ZBAchievementInfo();

		_info.ID = 701001;
		// Title and Desc are looked up once here, with keys built from the ID such as
		// "701001_Title". The text is fixed at the moment Setup runs.
		_info.Title = ZBStringTable.Get(_info.ID.ToString() + "_Title");
		_info.Desc = ZBStringTable.Get(_info.ID.ToString() + "_Desc");
		_info.CurrentCount = 0;
		// MaxCount is the target stored for the entry. Nothing in this table compares CurrentCount
		// against it, because clearing comes only from SetAchieveInfo.
		_info.MaxCount = 10;
		// RewardID and RewardCount are only stored here; no code in this table reads them again.
		// Two different reward IDs appear across the entries.
		_info.RewardID = 601001;
		_info.RewardCount = 500;
		_info.IsGetReward = false;
		_info.IsClear = false;
		// GoogleID is what SetAchieveInfo passes to the platform manager when it applies a record
		// of 2 or more.
		_info.GoogleID = "GOOGLE_ACHIEVEMENT_ID_001";

		_list.AchieveList.Add(_info);
        // Adding the same object to both lists keeps them in step, so a later flag change made
        // through either list is seen through both.
        _TotalAchievList.Add(_info);

		_info = new ZBAchievementInfo();

		_info.ID = 701002;
		_info.Title = ZBStringTable.Get(_info.ID.ToString() + "_Title");
		_info.Desc = ZBStringTable.Get(_info.ID.ToString() + "_Desc");
		_info.CurrentCount = 0;
		_info.MaxCount = 100;
		_info.RewardID = 601001;
		_info.RewardCount = 5000;
		_info.IsGetReward = false;
		_info.IsClear = false;
		_info.GoogleID = "GOOGLE_ACHIEVEMENT_ID_002";

		_list.AchieveList.Add(_info);
        _TotalAchievList.Add(_info);

		_info = new ZBAchievementInfo();

		_info.ID = 701003;
		_info.Title = ZBStringTable.Get(_info.ID.ToString() + "_Title");
		_info.Desc = ZBStringTable.Get(_info.ID.ToString() + "_Desc");
		_info.CurrentCount = 0;
		_info.MaxCount = 500;
		_info.RewardID = 602001;
		_info.RewardCount = 10;
		_info.IsGetReward = false;
		// Like every other entry, this one starts uncleared until a saved record for index 3
		// sets the flag.
		_info.IsClear = false;
		_info.GoogleID = "GOOGLE_ACHIEVEMENT_ID_003";

		_list.AchieveList.Add(_info);
        _TotalAchievList.Add(_info);

		_info = new ZBAchievementInfo();

		_info.ID = 701004;
		_info.Title = ZBStringTable.Get(_info.ID.ToString() + "_Title");
		_info.Desc = ZBStringTable.Get(_info.ID.ToString() + "_Desc");
		_info.CurrentCount = 0;
		_info.MaxCount = 5000;
		_info.RewardID = 601001;
		_info.RewardCount = 25000;
		_info.IsGetReward = false;
		_info.IsClear = false;
		_info.GoogleID = "GOOGLE_ACHIEVEMENT_ID_004";

		_list.AchieveList.Add(_info);
        _TotalAchievList.Add(_info);

		_info = new ZBAchievementInfo();

		_info.ID = 701005;
		_info.Title = ZBStringTable.Get(_info.ID.ToString() + "_Title");
		_info.Desc = ZBStringTable.Get(_info.ID.ToString() + "_Desc");
		// Only the last entry of each group gets a ClearTitle, read from an ACHIEVE_CLEAR key
		// numbered like the group; the other entries leave it unset.
		_info.ClearTitle = ZBStringTable.Get("ACHIEVE_CLEAR_01");
		_info.CurrentCount = 0;
		_info.MaxCount = 20000;
		_info.RewardID = 602001;
		_info.RewardCount = 100;
		_info.IsGetReward = false;
		_info.IsClear = false;
		_info.GoogleID = "GOOGLE_ACHIEVEMENT_ID_005";

		_list.AchieveList.Add(_info);
        _TotalAchievList.Add(_info);

		//그룹 ID
		_list.GrpID = int.Parse(_info.ID.ToString().Substring(1, 2));

		// The finished group is added once. The next block assigns a new object to _list, so this
		// group is not touched again.
		_AchievList.Add(_list);

		//---------------------------------------------------------------------------------
		// 그룹 : 첫 번째 합성 마스터
		//---------------------------------------------------------------------------------
		_list = new ZBAchievementInfoList();

		_info = new ZBAchievementInfo();

		// Group 2 starts at index 006. Indexes continue from the previous group instead of
		// restarting, which keeps them unique for SetAchieveInfo.
		_info.ID = 702006;
		_info.Title = ZBStringTable.Get(_info.ID.ToString() + "_Title");
		_info.Desc = ZBStringTable.Get(_info.ID.ToString() + "_Desc");
		_info.CurrentCount = 0;
		_info.MaxCount = 5;
		_info.RewardID = 601001;
		_info.RewardCount = 1000;
		_info.IsGetReward = false;
		_info.IsClear = false;
		_info.GoogleID = "GOOGLE_ACHIEVEMENT_ID_006";

		_list.AchieveList.Add(_info);
        _TotalAchievList.Add(_info);

		_info = new ZBAchievementInfo();

		_info.ID = 702007;
		_info.Title = ZBStringTable.Get(_info.ID.ToString() + "_Title");
		_info.Desc = ZBStringTable.Get(_info.ID.ToString() + "_Desc");
		_info.CurrentCount = 0;
		_info.MaxCount = 15;
		_info.RewardID = 601001;
		_info.RewardCount = 3000;
		_info.IsGetReward = false;
		_info.IsClear = false;
		_info.GoogleID = "GOOGLE_ACHIEVEMENT_ID_007";

		_list.AchieveList.Add(_info);
        _TotalAchievList.Add(_info);

		_info = new ZBAchievementInfo();

		_info.ID = 702008;
		_info.Title = ZBStringTable.Get(_info.ID.ToString() + "_Title");
		_info.Desc = ZBStringTable.Get(_info.ID.ToString() + "_Desc");
		_info.CurrentCount = 0;
		_info.MaxCount = 31;
		_info.RewardID = 602001;
		_info.RewardCount = 10;
		_info.IsGetReward = false;
		_info.IsClear = false;
		_info.GoogleID = "GOOGLE_ACHIEVEMENT_ID_008";

		_list.AchieveList.Add(_info);
        _TotalAchievList.Add(_info);

		_info = new ZBAchievementInfo();

		_info.ID = 702009;
		_info.Title = ZBStringTable.Get(_info.ID.ToString() + "_Title");
		_info.Desc = ZBStringTable.Get(_info.ID.ToString() + "_Desc");
		_info.CurrentCount = 0;
		_info.MaxCount = 63;
		_info.RewardID = 601001;
		_info.RewardCount = 12000;
		_info.IsGetReward = false;
		_info.IsClear = false;
		_info.GoogleID = "GOOGLE_ACHIEVEMENT_ID_009";

		_list.AchieveList.Add(_info);
        _TotalAchievList.Add(_info);

		_info = new ZBAchievementInfo();

		_info.ID = 702010;
		_info.Title = ZBStringTable.Get(_info.ID.ToString() + "_Title");
		_info.Desc = ZBStringTable.Get(_info.ID.ToString() + "_Desc");
		_info.ClearTitle = ZBStringTable.Get("ACHIEVE_CLEAR_02");
		_info.CurrentCount = 0;
		_info.MaxCount = 99;
		_info.RewardID = 602001;
		_info.RewardCount = 100;
		_info.IsGetReward = false;
		_info.IsClear = false;
		_info.GoogleID = "GOOGLE_ACHIEVEMENT_ID_010";

		_list.AchieveList.Add(_info);
        _TotalAchievList.Add(_info);

		// Gives group number 2, from "702010".
		_list.GrpID = int.Parse(_info.ID.ToString().Substring(1, 2));

		_AchievList.Add(_list);

		//---------------------------------------------------------------------------------
		// 그룹 : 성장의 권능
		//---------------------------------------------------------------------------------
		_list = new ZBAchievementInfoList();

		//v011 - v015 유닛 업그레이드 횟수
		_info = new ZBAchievementInfo();

		// Within this group MaxCount rises with each entry, so each entry GetCurrentAchieveInfo
		// offers next has a higher target than the one before.
		_info.ID = 703011;
		_info.Title = ZBStringTable.Get(_info.ID.ToString() + "_Title");
		_info.Desc = ZBStringTable.Get(_info.ID.ToString() + "_Desc");
		_info.CurrentCount = 0;
		_info.MaxCount = 10000;
		_info.RewardID = 601001;
		_info.RewardCount = 1000;
		_info.IsGetReward = false;
		_info.IsClear = false;
		_info.GoogleID = "GOOGLE_ACHIEVEMENT_ID_011";

		_list.AchieveList.Add(_info);
        _TotalAchievList.Add(_info);

		_info = new ZBAchievementInfo();

		_info.ID = 703012;
		_info.Title = ZBStringTable.Get(_info.ID.ToString() + "_Title");
		_info.Desc = ZBStringTable.Get(_info.ID.ToString() + "_Desc");
		_info.CurrentCount = 0;
		_info.MaxCount = 50000;
		_info.RewardID = 601001;
		_info.RewardCount = 5000;
		_info.IsGetReward = false;
		_info.IsClear = false;
		_info.GoogleID = "GOOGLE_ACHIEVEMENT_ID_012";

		_list.AchieveList.Add(_info);
        _TotalAchievList.Add(_info);

		_info = new ZBAchievementInfo();

		_info.ID = 703013;
		_info.Title = ZBStringTable.Get(_info.ID.ToString() + "_Title");
		_info.Desc = ZBStringTable.Get(_info.ID.ToString() + "_Desc");
		_info.CurrentCount = 0;
		_info.MaxCount = 200000;
		_info.RewardID = 602001;
		_info.RewardCount = 10;
		_info.IsGetReward = false;
		_info.IsClear = false;
		_info.GoogleID = "GOOGLE_ACHIEVEMENT_ID_013";

		_list.AchieveList.Add(_info);
        _TotalAchievList.Add(_info);

		_info = new ZBAchievementInfo();

		_info.ID = 703014;
		_info.Title = ZBStringTable.Get(_info.ID.ToString() + "_Title");
		_info.Desc = ZBStringTable.Get(_info.ID.ToString() + "_Desc");
		_info.CurrentCount = 0;
		_info.MaxCount = 600000;
		_info.RewardID = 601001;
		_info.RewardCount = 60000;
		_info.IsGetReward = false;
		_info.IsClear = false;
		_info.GoogleID = "GOOGLE_ACHIEVEMENT_ID_014";

		_list.AchieveList.Add(_info);
        _TotalAchievList.Add(_info);

		_info = new ZBAchievementInfo();

		_info.ID = 703015;
		_info.Title = ZBStringTable.Get(_info.ID.ToString() + "_Title");
		_info.Desc = ZBStringTable.Get(_info.ID.ToString() + "_Desc");
		_info.ClearTitle = ZBStringTable.Get("ACHIEVE_CLEAR_03");
		_info.CurrentCount = 0;
		_info.MaxCount = 1200000;
		_info.RewardID = 602001;
		_info.RewardCount = 100;
		_info.IsGetReward = false;
		_info.IsClear = false;
		_info.GoogleID = "GOOGLE_ACHIEVEMENT_ID_015";

		_list.AchieveList.Add(_info);
        _TotalAchievList.Add(_info);

		// Gives 3, from "703015"; this is the number to pass to GetCurrentAchieveInfo for this
		// group.
		_list.GrpID = int.Parse(_info.ID.ToString().Substring(1, 2));

		_AchievList.Add(_list);

		//---------------------------------------------------------------------------------
		// 그룹 : 문명 확장
		//---------------------------------------------------------------------------------
		_list = new ZBAchievementInfoList();

		_info = new ZBAchievementInfo();

		// Group 4 follows the same five-entry pattern, with indexes 016 to 020.
		_info.ID = 704016;
		_info.Title = ZBStringTable.Get(_info.ID.ToString() + "_Title");
		_info.Desc = ZBStringTable.Get(_info.ID.ToString() + "_Desc");
		_info.CurrentCount = 0;
		_info.MaxCount = 10;
		_info.RewardID = 601001;
		_info.RewardCount = 500;
		_info.IsGetReward = false;
		_info.IsClear = false;
		_info.GoogleID = "GOOGLE_ACHIEVEMENT_ID_016";

		_list.AchieveList.Add(_info);
        _TotalAchievList.Add(_info);

		_info = new ZBAchievementInfo();

		_info.ID = 704017;
		_info.Title = ZBStringTable.Get(_info.ID.ToString() + "_Title");
		_info.Desc = ZBStringTable.Get(_info.ID.ToString() + "_Desc");
		_info.CurrentCount = 0;
		_info.MaxCount = 50;
		_info.RewardID = 601001;
		_info.RewardCount = 2500;
		_info.IsGetReward = false;
		_info.IsClear = false;
		_info.GoogleID = "GOOGLE_ACHIEVEMENT_ID_017";

		_list.AchieveList.Add(_info);
        _TotalAchievList.Add(_info);

		_info = new ZBAchievementInfo();

		_info.ID = 704018;
		_info.Title = ZBStringTable.Get(_info.ID.ToString() + "_Title");
		_info.Desc = ZBStringTable.Get(_info.ID.ToString() + "_Desc");
		_info.CurrentCount = 0;
		_info.MaxCount = 150;
		_info.RewardID = 602001;
		_info.RewardCount = 5;
		_info.IsGetReward = false;
		_info.IsClear = false;
		_info.GoogleID = "GOOGLE_ACHIEVEMENT_ID_018";

		_list.AchieveList.Add(_info);
        _TotalAchievList.Add(_info);

		_info = new ZBAchievementInfo();

		_info.ID = 704019;
		_info.Title = ZBStringTable.Get(_info.ID.ToString() + "_Title");
		_info.Desc = ZBStringTable.Get(_info.ID.ToString() + "_Desc");
		_info.CurrentCount = 0;
		_info.MaxCount = 500;
		_info.RewardID = 601001;
		_info.RewardCount = 25000;
		_info.IsGetReward = false;
		_info.IsClear = false;
		_info.GoogleID = "GOOGLE_ACHIEVEMENT_ID_019";

		_list.AchieveList.Add(_info);
        _TotalAchievList.Add(_info);

		_info = new ZBAchievementInfo();

		_info.ID = 704020;
		_info.Title = ZBStringTable.Get(_info.ID.ToString() + "_Title");
		_info.Desc = ZBStringTable.Get(_info.ID.ToString() + "_Desc");
		_info.ClearTitle = ZBStringTable.Get("ACHIEVE_CLEAR_04");
		_info.CurrentCount = 0;
		_info.MaxCount = 1000;
		_info.RewardID = 602001;
		_info.RewardCount = 30;
		_info.IsGetReward = false;
		_info.IsClear = false;
		_info.GoogleID = "GOOGLE_ACHIEVEMENT_ID_020";

		_list.AchieveList.Add(_info);
        _TotalAchievList.Add(_info);

		// Gives 4, from "704020".
		_list.GrpID = int.Parse(_info.ID.ToString().Substring(1, 2));

		_AchievList.Add(_list);
		
		//---------------------------------------------------------------------------------
		// 그룹 : 일곱 개의 서(계)원
		//---------------------------------------------------------------------------------
		_list = new ZBAchievementInfoList();

		//021 - 025 마법서 수
		_info = new ZBAchievementInfo();

		// Group 5 covers indexes 021 to 025.
		_info.ID = 705021;
		_info.Title = ZBStringTable.Get(_info.ID.ToString() + "_Title");
		_info.Desc = ZBStringTable.Get(_info.ID.ToString() + "_Desc");
		_info.CurrentCount = 0;
		_info.MaxCount = 3;
		_info.RewardID = 601001;
		_info.RewardCount = 100;
		_info.IsGetReward = false;
		_info.IsClear = false;
		_info.GoogleID = "GOOGLE_ACHIEVEMENT_ID_021";

		_list.AchieveList.Add(_info);
        _TotalAchievList.Add(_info);

		_info = new ZBAchievementInfo();

		_info.ID = 705022;
		_info.Title = ZBStringTable.Get(_info.ID.ToString() + "_Title");
		_info.Desc = ZBStringTable.Get(_info.ID.ToString() + "_Desc");
		_info.CurrentCount = 0;
		_info.MaxCount = 200;
		_info.RewardID = 601001;
		_info.RewardCount = 300;
		_info.IsGetReward = false;
		_info.IsClear = false;
		_info.GoogleID = "GOOGLE_ACHIEVEMENT_ID_022";

		_list.AchieveList.Add(_info);
        _TotalAchievList.Add(_info);

		_info = new ZBAchievementInfo();

		_info.ID = 705023;
		_info.Title = ZBStringTable.Get(_info.ID.ToString() + "_Title");
		_info.Desc = ZBStringTable.Get(_info.ID.ToString() + "_Desc");
		_info.CurrentCount = 0;
		_info.MaxCount = 500;
		_info.RewardID = 602001;
		_info.RewardCount = 5;
		_info.IsGetReward = false;
		_info.IsClear = false;
		_info.GoogleID = "GOOGLE_ACHIEVEMENT_ID_023";

		_list.AchieveList.Add(_info);
        _TotalAchievList.Add(_info);

		_info = new ZBAchievementInfo();

		_info.ID = 705024;
		_info.Title = ZBStringTable.Get(_info.ID.ToString() + "_Title");
		_info.Desc = ZBStringTable.Get(_info.ID.ToString() + "_Desc");
		_info.CurrentCount = 0;
		_info.MaxCount = 1000;
		_info.RewardID = 601001;
		_info.RewardCount = 1000;
		_info.IsGetReward = false;
		_info.IsClear = false;
		_info.GoogleID = "GOOGLE_ACHIEVEMENT_ID_024";

		_list.AchieveList.Add(_info);
        _TotalAchievList.Add(_info);

		_info = new ZBAchievementInfo();

		_info.ID = 705025;
		_info.Title = ZBStringTable.Get(_info.ID.ToString() + "_Title");
		_info.Desc = ZBStringTable.Get(_info.ID.ToString() + "_Desc");
		_info.ClearTitle = ZBStringTable.Get("ACHIEVE_CLEAR_05");
		_info.CurrentCount = 0;
		_info.MaxCount = 5000;
		_info.RewardID = 602001;
		_info.RewardCount = 30;
		_info.IsGetReward = false;
		_info.IsClear = false;
		_info.GoogleID = "GOOGLE_ACHIEVEMENT_ID_025";

		_list.AchieveList.Add(_info);
        _TotalAchievList.Add(_info);

		// Gives 5, from "705025".
		_list.GrpID = int.Parse(_info.ID.ToString().Substring(1, 2));

		_AchievList.Add(_list);

		//---------------------------------------------------------------------------------
		// 그룹 : 신의 축복
		//---------------------------------------------------------------------------------
		_list = new ZBAchievementInfoList();

		//026 - 030 문명의 신을 성장 시켜보자
		_info = new ZBAchievementInfo();

		// Group 6 covers indexes 026 to 030. The next group defined is 8, so no group has the
		// number 7, and GetCurrentAchieveInfo(7) returns null.
		_info.ID = 706026;
		_info.Title = ZBStringTable.Get(_info.ID.ToString() + "_Title");
		_info.Desc = ZBStringTable.Get(_info.ID.ToString() + "_Desc");
		_info.CurrentCount = 0;
		_info.MaxCount = 1000;
		_info.RewardID = 601001;
		_info.RewardCount = 1000;
		_info.IsGetReward = false;
		_info.IsClear = false;
		_info.GoogleID = "GOOGLE_ACHIEVEMENT_ID_026";

		_list.AchieveList.Add(_info);
        _TotalAchievList.Add(_info);

		_info = new ZBAchievementInfo();

		_info.ID = 706027;
		_info.Title = ZBStringTable.Get(_info.ID.ToString() + "_Title");
		_info.Desc = ZBStringTable.Get(_info.ID.ToString() + "_Desc");
		_info.CurrentCount = 0;
		_info.MaxCount = 3000;
		_info.RewardID = 601001;
		_info.RewardCount = 3000;
		_info.IsGetReward = false;
		_info.IsClear = false;
		_info.GoogleID = "GOOGLE_ACHIEVEMENT_ID_027";

		_list.AchieveList.Add(_info);
        _TotalAchievList.Add(_info);

		_info = new ZBAchievementInfo();

		_info.ID = 706028;
		_info.Title = ZBStringTable.Get(_info.ID.ToString() + "_Title");
		_info.Desc = ZBStringTable.Get(_info.ID.ToString() + "_Desc");
		_info.CurrentCount = 0;
		_info.MaxCount = 10000;
		_info.RewardID = 602001;
		_info.RewardCount = 10;
		_info.IsGetReward = false;
		_info.IsClear = false;
		_info.GoogleID = "GOOGLE_ACHIEVEMENT_ID_028";

		_list.AchieveList.Add(_info);
        _TotalAchievList.Add(_info);

		_info = new ZBAchievementInfo();

		_info.ID = 706029;
		_info.Title = ZBStringTable.Get(_info.ID.ToString() + "_Title");
		_info.Desc = ZBStringTable.Get(_info.ID.ToString() + "_Desc");
		_info.CurrentCount = 0;
		_info.MaxCount = 20000;
		_info.RewardID = 601001;
		_info.RewardCount = 20000;
		_info.IsGetReward = false;
		_info.IsClear = false;
		_info.GoogleID = "GOOGLE_ACHIEVEMENT_ID_029";

		_list.AchieveList.Add(_info);
        _TotalAchievList.Add(_info);

		_info = new ZBAchievementInfo();

		_info.ID = 706030;
		_info.Title = ZBStringTable.Get(_info.ID.ToString() + "_Title");
		_info.Desc = ZBStringTable.Get(_info.ID.ToString() + "_Desc");
		_info.ClearTitle = ZBStringTable.Get("ACHIEVE_CLEAR_06");
		_info.CurrentCount = 0;
		_info.MaxCount = 50000;
		_info.RewardID = 602001;
		_info.RewardCount = 30;
		_info.IsGetReward = false;
		_info.IsClear = false;
		_info.GoogleID = "GOOGLE_ACHIEVEMENT_ID_030";

		_list.AchieveList.Add(_info);
        _TotalAchievList.Add(_info);

		// Gives 6, from "706030".
		_list.GrpID = int.Parse(_info.ID.ToString().Substring(1, 2));

		_AchievList.Add(_list);

		//---------------------------------------------------------------------------------
		// 그룹 : 영웅전
		//---------------------------------------------------------------------------------
		_list = new ZBAchievementInfoList();

		//036 - 040 영웅 레벨 업
		_info = new ZBAchievementInfo();

		// Group 8 begins at index 036. Indexes 031 to 035 belong to no entry, so SetAchieveInfo
		// calls with those numbers change nothing.
		_info.ID = 708036;
		_info.Title = ZBStringTable.Get(_info.ID.ToString() + "_Title");
		_info.Desc = ZBStringTable.Get(_info.ID.ToString() + "_Desc");
		_info.CurrentCount = 0;
		_info.MaxCount = 1;
		_info.RewardID = 602001;
		_info.RewardCount = 1;
		_info.IsGetReward = false;
		_info.IsClear = false;
		_info.GoogleID = "GOOGLE_ACHIEVEMENT_ID_036";

		_list.AchieveList.Add(_info);
        _TotalAchievList.Add(_info);

		_info = new ZBAchievementInfo();

		_info.ID = 708037;
		_info.Title = ZBStringTable.Get(_info.ID.ToString() + "_Title");
		_info.Desc = ZBStringTable.Get(_info.ID.ToString() + "_Desc");
		_info.CurrentCount = 0;
		_info.MaxCount = 10;
		_info.RewardID = 602001;
		_info.RewardCount = 3;
		_info.IsGetReward = false;
		_info.IsClear = false;
		_info.GoogleID = "GOOGLE_ACHIEVEMENT_ID_037";

		_list.AchieveList.Add(_info);
        _TotalAchievList.Add(_info);

		_info = new ZBAchievementInfo();

		_info.ID = 708038;
		_info.Title = ZBStringTable.Get(_info.ID.ToString() + "_Title");
		_info.Desc = ZBStringTable.Get(_info.ID.ToString() + "_Desc");
		_info.CurrentCount = 0;
		_info.MaxCount = 30;
		_info.RewardID = 602001;
		_info.RewardCount = 5;
		_info.IsGetReward = false;
		_info.IsClear = false;
		_info.GoogleID = "GOOGLE_ACHIEVEMENT_ID_038";

		_list.AchieveList.Add(_info);
        _TotalAchievList.Add(_info);

		_info = new ZBAchievementInfo();

		_info.ID = 708039;
		_info.Title = ZBStringTable.Get(_info.ID.ToString() + "_Title");
		_info.Desc = ZBStringTable.Get(_info.ID.ToString() + "_Desc");
		_info.CurrentCount = 0;
		_info.MaxCount = 100;
		_info.RewardID = 602001;
		_info.RewardCount = 10;
		_info.IsGetReward = false;
		_info.IsClear = false;
		_info.GoogleID = "GOOGLE_ACHIEVEMENT_ID_039";

		_list.AchieveList.Add(_info);
        _TotalAchievList.Add(_info);

		_info = new ZBAchievementInfo();

		_info.ID = 708040;
		_info.Title = ZBStringTable.Get(_info.ID.ToString() + "_Title");
		_info.Desc = ZBStringTable.Get(_info.ID.ToString() + "_Desc");
		// The key number here is 08, matching group number 8, not the group's position in the
		// list.
		_info.ClearTitle = ZBStringTable.Get("ACHIEVE_CLEAR_08");
		_info.CurrentCount = 0;
		_info.MaxCount = 300;
		_info.RewardID = 602001;
		_info.RewardCount = 20;
		_info.IsGetReward = false;
		_info.IsClear = false;
		_info.GoogleID = "GOOGLE_ACHIEVEMENT_ID_040";

		_list.AchieveList.Add(_info);
        _TotalAchievList.Add(_info);

		// Gives 8, from "708040".
		_list.GrpID = int.Parse(_info.ID.ToString().Substring(1, 2));

		_AchievList.Add(_list);

		//---------------------------------------------------------------------------------
		// 그룹 : 마음의 벽
		//---------------------------------------------------------------------------------
		_list = new ZBAchievementInfoList();

		//041 - 045 AP 소모
		_info = new ZBAchievementInfo();

		// Group 9 covers indexes 041 to 045.
		_info.ID = 709041;
		_info.Title = ZBStringTable.Get(_info.ID.ToString() + "_Title");
		_info.Desc = ZBStringTable.Get(_info.ID.ToString() + "_Desc");
		_info.CurrentCount = 0;
		_info.MaxCount = 10;
		_info.RewardID = 601001;
		_info.RewardCount = 200;
		_info.IsGetReward = false;
		_info.IsClear = false;
		_info.GoogleID = "GOOGLE_ACHIEVEMENT_ID_041";

		_list.AchieveList.Add(_info);
        _TotalAchievList.Add(_info);

		_info = new ZBAchievementInfo();

		_info.ID = 709042;
		_info.Title = ZBStringTable.Get(_info.ID.ToString() + "_Title");
		_info.Desc = ZBStringTable.Get(_info.ID.ToString() + "_Desc");
		_info.CurrentCount = 0;
		_info.MaxCount = 30;
		_info.RewardID = 601001;
		_info.RewardCount = 600;
		_info.IsGetReward = false;
		_info.IsClear = false;
		_info.GoogleID = "GOOGLE_ACHIEVEMENT_ID_042";

		_list.AchieveList.Add(_info);
        _TotalAchievList.Add(_info);

		_info = new ZBAchievementInfo();

		_info.ID = 709043;
		_info.Title = ZBStringTable.Get(_info.ID.ToString() + "_Title");
		_info.Desc = ZBStringTable.Get(_info.ID.ToString() + "_Desc");
		_info.CurrentCount = 0;
		_info.MaxCount = 100;
		_info.RewardID = 601001;
		_info.RewardCount = 2000;
		_info.IsGetReward = false;
		_info.IsClear = false;
		_info.GoogleID = "GOOGLE_ACHIEVEMENT_ID_043";

		_list.AchieveList.Add(_info);
        _TotalAchievList.Add(_info);

		_info = new ZBAchievementInfo();

		_info.ID = 709044;
		_info.Title = ZBStringTable.Get(_info.ID.ToString() + "_Title");
		_info.Desc = ZBStringTable.Get(_info.ID.ToString() + "_Desc");
		_info.CurrentCount = 0;
		_info.MaxCount = 300;
		_info.RewardID = 601001;
		_info.RewardCount = 6000;
		_info.IsGetReward = false;
		_info.IsClear = false;
		_info.GoogleID = "GOOGLE_ACHIEVEMENT_ID_044";

		_list.AchieveList.Add(_info);
        _TotalAchievList.Add(_info);

		_info = new ZBAchievementInfo();

		_info.ID = 709045;
		_info.Title = ZBStringTable.Get(_info.ID.ToString() + "_Title");
		_info.Desc = ZBStringTable.Get(_info.ID.ToString() + "_Desc");
		_info.ClearTitle = ZBStringTable.Get("ACHIEVE_CLEAR_09");
		_info.CurrentCount = 0;
		_info.MaxCount = 1000;
		_info.RewardID = 601001;
		_info.RewardCount = 20000;
		_info.IsGetReward = false;
		_info.IsClear = false;
		_info.GoogleID = "GOOGLE_ACHIEVEMENT_ID_045";

		_list.AchieveList.Add(_info);
        _TotalAchievList.Add(_info);

		// Gives 9, from "709045".
		_list.GrpID = int.Parse(_info.ID.ToString().Substring(1, 2));

		_AchievList.Add(_list);

		//---------------------------------------------------------------------------------
		// 그룹 : 지식을 탐하는 자
		//---------------------------------------------------------------------------------
		_list = new ZBAchievementInfoList();

		//046 - 050 AP 획득
		_info = new ZBAchievementInfo();

		// From group 10 on, the two digits after the leading 7 have no leading zero; Substring(1,
		// 2) of "710046" still gives "10".
		_info.ID = 710046;
		_info.Title = ZBStringTable.Get(_info.ID.ToString() + "_Title");
		_info.Desc = ZBStringTable.Get(_info.ID.ToString() + "_Desc");
		_info.CurrentCount = 0;
		_info.MaxCount = 10;
		_info.RewardID = 601001;
		_info.RewardCount = 1500;
		_info.IsGetReward = false;
		_info.IsClear = false;
		_info.GoogleID = "GOOGLE_ACHIEVEMENT_ID_046";

		_list.AchieveList.Add(_info);
        _TotalAchievList.Add(_info);

		_info = new ZBAchievementInfo();

		_info.ID = 710047;
		_info.Title = ZBStringTable.Get(_info.ID.ToString() + "_Title");
		_info.Desc = ZBStringTable.Get(_info.ID.ToString() + "_Desc");
		_info.CurrentCount = 0;
		_info.MaxCount = 20;
		_info.RewardID = 601001;
		_info.RewardCount = 6000;
		_info.IsGetReward = false;
		_info.IsClear = false;
		_info.GoogleID = "GOOGLE_ACHIEVEMENT_ID_047";

		_list.AchieveList.Add(_info);
        _TotalAchievList.Add(_info);

		_info = new ZBAchievementInfo();

		_info.ID = 710048;
		_info.Title = ZBStringTable.Get(_info.ID.ToString() + "_Title");
		_info.Desc = ZBStringTable.Get(_info.ID.ToString() + "_Desc");
		_info.CurrentCount = 0;
		_info.MaxCount = 50;
		_info.RewardID = 602001;
		_info.RewardCount = 30;
		_info.IsGetReward = false;
		_info.IsClear = false;
		_info.GoogleID = "GOOGLE_ACHIEVEMENT_ID_048";

		_list.AchieveList.Add(_info);
        _TotalAchievList.Add(_info);

		_info = new ZBAchievementInfo();

		_info.ID = 710049;
		_info.Title = ZBStringTable.Get(_info.ID.ToString() + "_Title");
		_info.Desc = ZBStringTable.Get(_info.ID.ToString() + "_Desc");
		_info.CurrentCount = 0;
		_info.MaxCount = 100;
		_info.RewardID = 602001;
		_info.RewardCount = 200;
		_info.IsGetReward = false;
		_info.IsClear = false;
		_info.GoogleID = "GOOGLE_ACHIEVEMENT_ID_049";

		_list.AchieveList.Add(_info);
        _TotalAchievList.Add(_info);

		_info = new ZBAchievementInfo();

		_info.ID = 710050;
		_info.Title = ZBStringTable.Get(_info.ID.ToString() + "_Title");
		_info.Desc = ZBStringTable.Get(_info.ID.ToString() + "_Desc");
		_info.ClearTitle = ZBStringTable.Get("ACHIEVE_CLEAR_10");
		_info.CurrentCount = 0;
		_info.MaxCount = 200;
		_info.RewardID = 602001;
		_info.RewardCount = 10000;
		_info.IsGetReward = false;
		_info.IsClear = false;
		_info.GoogleID = "GOOGLE_ACHIEVEMENT_ID_050";

		_list.AchieveList.Add(_info);
        _TotalAchievList.Add(_info);

		// Gives 10, from "710050".
		_list.GrpID = int.Parse(_info.ID.ToString().Substring(1, 2));

		_AchievList.Add(_list);
		
		//---------------------------------------------------------------------------------
		// 그룹 : 신탁
		//---------------------------------------------------------------------------------
		_list = new ZBAchievementInfoList();

		_info = new ZBAchievementInfo();

		// All five entries in group 11 have a MaxCount of 1. GetCurrentAchieveInfo still walks
		// them in this order, by reward state alone.
		_info.ID = 711051;
		_info.Title = ZBStringTable.Get(_info.ID.ToString() + "_Title");
		_info.Desc = ZBStringTable.Get(_info.ID.ToString() + "_Desc");
		_info.CurrentCount = 0;
		_info.MaxCount = 1;
		_info.RewardID = 601001;
		_info.RewardCount = 2000;
		_info.IsGetReward = false;
		_info.IsClear = false;
		_info.GoogleID = "GOOGLE_ACHIEVEMENT_ID_051";

		_list.AchieveList.Add(_info);
        _TotalAchievList.Add(_info);

		_info = new ZBAchievementInfo();

		_info.ID = 711052;
		_info.Title = ZBStringTable.Get(_info.ID.ToString() + "_Title");
		_info.Desc = ZBStringTable.Get(_info.ID.ToString() + "_Desc");
		_info.CurrentCount = 0;
		_info.MaxCount = 1;
		_info.RewardID = 601001;
		_info.RewardCount = 3000;
		_info.IsGetReward = false;
		_info.IsClear = false;
		_info.GoogleID = "GOOGLE_ACHIEVEMENT_ID_052";

		_list.AchieveList.Add(_info);
        _TotalAchievList.Add(_info);

		_info = new ZBAchievementInfo();

		_info.ID = 711053;
		_info.Title = ZBStringTable.Get(_info.ID.ToString() + "_Title");
		_info.Desc = ZBStringTable.Get(_info.ID.ToString() + "_Desc");
		_info.CurrentCount = 0;
		_info.MaxCount = 1;
		_info.RewardID = 602001;
		_info.RewardCount = 3;
		_info.IsGetReward = false;
		_info.IsClear = false;
		_info.GoogleID = "GOOGLE_ACHIEVEMENT_ID_053";

		_list.AchieveList.Add(_info);
        _TotalAchievList.Add(_info);

		_info = new ZBAchievementInfo();

		_info.ID = 711054;
		_info.Title = ZBStringTable.Get(_info.ID.ToString() + "_Title");
		_info.Desc = ZBStringTable.Get(_info.ID.ToString() + "_Desc");
		_info.CurrentCount = 0;
		_info.MaxCount = 1;
		_info.RewardID = 602001;
		_info.RewardCount = 5;
		_info.IsGetReward = false;
		_info.IsClear = false;
		_info.GoogleID = "GOOGLE_ACHIEVEMENT_ID_054";

		_list.AchieveList.Add(_info);
        _TotalAchievList.Add(_info);

		_info = new ZBAchievementInfo();

		_info.ID = 711055;
		_info.Title = ZBStringTable.Get(_info.ID.ToString() + "_Title");
		_info.Desc = ZBStringTable.Get(_info.ID.ToString() + "_Desc");
		_info.ClearTitle = ZBStringTable.Get("ACHIEVE_CLEAR_11");
		_info.CurrentCount = 0;
		_info.MaxCount = 1;
		_info.RewardID = 602001;
		_info.RewardCount = 10;
		_info.IsGetReward = false;
		_info.IsClear = false;
		_info.GoogleID = "GOOGLE_ACHIEVEMENT_ID_055";

		_list.AchieveList.Add(_info);
        _TotalAchievList.Add(_info);

		// Gives 11, from "711055".
		_list.GrpID = int.Parse(_info.ID.ToString().Substring(1, 2));

		_AchievList.Add(_list);

		//---------------------------------------------------------------------------------
		// 그룹 : 신들의 길
		//---------------------------------------------------------------------------------
		_list = new ZBAchievementInfoList();

		_info = new ZBAchievementInfo();

		// Group 12 has only two entries, so GetGrpAchieveCount returns 2 for either of its IDs.
		_info.ID = 712056;
		_info.Title = ZBStringTable.Get(_info.ID.ToString() + "_Title");
		_info.Desc = ZBStringTable.Get(_info.ID.ToString() + "_Desc");
		_info.CurrentCount = 0;
		_info.MaxCount = 1;
		_info.RewardID = 602001;
		_info.RewardCount = 15;
		_info.IsGetReward = false;
		_info.IsClear = false;
		_info.GoogleID = "GOOGLE_ACHIEVEMENT_ID_056";

		_list.AchieveList.Add(_info);
        _TotalAchievList.Add(_info);

		_info = new ZBAchievementInfo();

		_info.ID = 712057;
		_info.Title = ZBStringTable.Get(_info.ID.ToString() + "_Title");
		_info.Desc = ZBStringTable.Get(_info.ID.ToString() + "_Desc");
		_info.ClearTitle = ZBStringTable.Get("ACHIEVE_CLEAR_12");
		_info.CurrentCount = 0;
		_info.MaxCount = 1;
		_info.RewardID = 602001;
		_info.RewardCount = 30;
		_info.IsGetReward = false;
		_info.IsClear = false;
		_info.GoogleID = "GOOGLE_ACHIEVEMENT_ID_057";

		_list.AchieveList.Add(_info);
        _TotalAchievList.Add(_info);

		// Gives 12, from "712057".
		_list.GrpID = int.Parse(_info.ID.ToString().Substring(1, 2));

		_AchievList.Add(_list);

		//---------------------------------------------------------------------------------
		// 그룹 : 개미도 밟으면 뤼베르 아야...
		//---------------------------------------------------------------------------------
		_list = new ZBAchievementInfoList();

		_info = new ZBAchievementInfo();

		// Group 13 starts at index 061. Indexes 058 to 060 belong to no entry.
		_info.ID = 713061;
		_info.Title = ZBStringTable.Get(_info.ID.ToString() + "_Title");
		_info.Desc = ZBStringTable.Get(_info.ID.ToString() + "_Desc");
		_info.CurrentCount = 0;
		_info.MaxCount = 3;
		_info.RewardID = 601001;
		_info.RewardCount = 100;
		_info.IsGetReward = false;
		_info.IsClear = false;
		_info.GoogleID = "GOOGLE_ACHIEVEMENT_ID_061";

		_list.AchieveList.Add(_info);
        _TotalAchievList.Add(_info);

		_info = new ZBAchievementInfo();

		_info.ID = 713062;
		_info.Title = ZBStringTable.Get(_info.ID.ToString() + "_Title");
		_info.Desc = ZBStringTable.Get(_info.ID.ToString() + "_Desc");
		_info.CurrentCount = 0;
		_info.MaxCount = 5;
		_info.RewardID = 601001;
		_info.RewardCount = 500;
		_info.IsGetReward = false;
		_info.IsClear = false;
		_info.GoogleID = "GOOGLE_ACHIEVEMENT_ID_062";

		_list.AchieveList.Add(_info);
        _TotalAchievList.Add(_info);

		_info = new ZBAchievementInfo();

		_info.ID = 713063;
		_info.Title = ZBStringTable.Get(_info.ID.ToString() + "_Title");
		_info.Desc = ZBStringTable.Get(_info.ID.ToString() + "_Desc");
		_info.CurrentCount = 0;
		_info.MaxCount = 10;
		_info.RewardID = 602001;
		_info.RewardCount = 2;
		_info.IsGetReward = false;
		_info.IsClear = false;
		_info.GoogleID = "GOOGLE_ACHIEVEMENT_ID_063";

		_list.AchieveList.Add(_info);
        _TotalAchievList.Add(_info);

		_info = new ZBAchievementInfo();

		_info.ID = 713064;
		_info.Title = ZBStringTable.Get(_info.ID.ToString() + "_Title");
		_info.Desc = ZBStringTable.Get(_info.ID.ToString() + "_Desc");
		_info.CurrentCount = 0;
		_info.MaxCount = 50;
		_info.RewardID = 601001;
		_info.RewardCount = 5000;
		_info.IsGetReward = false;
		_info.IsClear = false;
		_info.GoogleID = "GOOGLE_ACHIEVEMENT_ID_064";

		_list.AchieveList.Add(_info);
        _TotalAchievList.Add(_info);

		_info = new ZBAchievementInfo();

		_info.ID = 713065;
		_info.Title = ZBStringTable.Get(_info.ID.ToString() + "_Title");
		_info.Desc = ZBStringTable.Get(_info.ID.ToString() + "_Desc");
		_info.ClearTitle = ZBStringTable.Get("ACHIEVE_CLEAR_13");
		_info.CurrentCount = 0;
		_info.MaxCount = 100;
		_info.RewardID = 602001;
		_info.RewardCount = 20;
		_info.IsGetReward = false;
		_info.IsClear = false;
		_info.GoogleID = "GOOGLE_ACHIEVEMENT_ID_065";

		_list.AchieveList.Add(_info);
        _TotalAchievList.Add(_info);

		// Gives 13, from "713065".
		_list.GrpID = int.Parse(_info.ID.ToString().Substring(1, 2));

		_AchievList.Add(_list);

		//---------------------------------------------------------------------------------
		// 그룹 : 신들은 게으르다.
		//---------------------------------------------------------------------------------
		_list = new ZBAchievementInfoList();

		//w01 한 턴 종료를 1회 진행한 상태로 12시간이 지남
		_info = new ZBAchievementInfo();

		// Group 14 holds a single entry, which is both its first and last. It carries the
		// ClearTitle, GetGrpAchieveCount returns 1 for it, and GetCurrentAchieveInfo(14) returns
		// it whether or not its reward is taken.
		_info.ID = 714066;
		_info.Title = ZBStringTable.Get(_info.ID.ToString() + "_Title");
		_info.Desc = ZBStringTable.Get(_info.ID.ToString() + "_Desc");
		_info.ClearTitle = ZBStringTable.Get("ACHIEVE_CLEAR_14");
		_info.CurrentCount = 0;
		_info.MaxCount = 1;
		_info.RewardID = 602001;
		_info.RewardCount = 20;
		_info.IsGetReward = false;
		_info.IsClear = false;
		_info.GoogleID = "GOOGLE_ACHIEVEMENT_ID_066";

		_list.AchieveList.Add(_info);
        _TotalAchievList.Add(_info);

		// Gives 14, from "714066", the highest group number.
		_list.GrpID = int.Parse(_info.ID.ToString().Substring(1, 2));

		// The last group added. After this, _AchievList holds 13 groups and _TotalAchievList holds
		// 58 entries; these are the totals that GetAchieveCount and GetAchieveCountInfo report.
		_AchievList.Add(_list);
	}
}
