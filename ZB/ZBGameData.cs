/*
 * Holds per-session game state: raid timing values, the previous map ID, a same-map failure count
 * and the server language. It also holds five sub-objects that are created once and handed out
 * through get-only properties, so callers change them in place.
 */
using System.Collections;



public class ZBGameData {

    public long RaidTickTime;
    public long RaidResetTime;
	public int PrevMapID { get; set; }
	public int ContSameMapFailedCount { get; set;	}
    public int ServerLang;

    ZBGameInfo      _CurGameInfo    = new ZBGameInfo();
    ZBGameResult    _GameResult        = new ZBGameResult();
    ZBRankerList    _RankerList        = new ZBRankerList();
    ZBRankingRewardList _RankingRewardList = new ZBRankingRewardList();
    ZBWeeklyRewardList  _WeeklyRewardList  = new ZBWeeklyRewardList();

    /// <summary>
    /// An ArrayList, so entries come back as object and need casting.
    /// </summary>
    ArrayList _NotificationArray = new ArrayList();

    public ZBGameInfo CurGameInfo {

        get { return _CurGameInfo; }
    }

    public ZBGameResult GameResult {

        get { return _GameResult; }
    }

    public ZBRankerList RankerList {
        get { return _RankerList; }
    }

    public ZBRankingRewardList RankingRewardList {
        get { return _RankingRewardList; }
    }

    public ZBWeeklyRewardList WeeklyRewardList {
        get { return _WeeklyRewardList; }
    }

    public ArrayList NotificationArray {
        get { return _NotificationArray; }
    }
}
