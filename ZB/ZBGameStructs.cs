/*
 * Plain data holders: one achievement's text, progress counts, reward fields and state flags, and
 * a group ID paired with its achievements, whose list starts empty rather than null.
 */
using System.Collections.Generic;

public class ZBAchievementInfo
{
    public int ID;
    public string GoogleID = string.Empty;
    public string Title;
    public string Desc;
    public string ClearTitle;
    public int CurrentCount;
    public int MaxCount;
    public int RewardID;
    public int RewardValue;
    public int RewardCount;
    public bool IsGetReward;
    public bool IsClear;
    public int Order;
}

public class ZBAchievementInfoList
{
    public int GrpID;
    public List<ZBAchievementInfo> AchieveList = new List<ZBAchievementInfo>();
}
