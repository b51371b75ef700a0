/*
 * Ranking data held in memory. ZBRankerList collects rows added one at a time, sorts them and
 * returns them by index. ZBRankingRewardList holds reward tiers, each a rank range with its reward
 * items. Index lookups on both lists return null instead of throwing when the index is out of
 * range. The string overload of AddReward parses the range bounds and then passes them to the
 * float overload.
 */
using System.Collections.Generic;
using UnityEngine;

public class ZBRankerInfo
{
	public int Rank;
	public string Nickname = string.Empty;
	public int KillCount;
	public int ZombieID;
}

public class ZBRankerList
{
	public ZBRankerList()
	{
	}

	private List<ZBRankerInfo> _RankerList = new List<ZBRankerInfo>();
	public List<ZBRankerInfo> RankerList
	{
		get { return _RankerList; }
	}

	public void Clear()
	{
		_RankerList.Clear();
	}

    public void AddRanker(int rank, string nickName, int killCount, int zombieID)
    {
        ZBRankerInfo ri = new ZBRankerInfo();
        ri.Rank = rank;
        ri.Nickname = nickName;
        ri.KillCount = killCount;
        ri.ZombieID = zombieID;

        _RankerList.Add(ri);
    }

	public void Sort()
	{
		// Rows are ordered by ascending Rank, and ties fall back to a culture-sensitive
		// String.Compare on Nickname. For example, two rank-3 rows named "Bo" and "Al" end up in
		// the order Al, Bo.
		_RankerList.Sort(delegate(ZBRankerInfo x, ZBRankerInfo y)
			{
				if (x.Rank > y.Rank)
				{
					return 1;
				}
				else if (x.Rank < y.Rank)
				{
					return -1;
				}

				return System.String.Compare(x.Nickname, y.Nickname);
			}
		);
	}

	public int GetCount()
	{
		return _RankerList.Count;
	}

	public ZBRankerInfo GetRankerInfo(int index)
	{
		// A negative or too-large index gives null.
		if (index >= 0 && index < _RankerList.Count)
		{
			return _RankerList[index];
		}
		return null;
	}
}

public class ZBRankingRewardInfo
{
	public class RewardItemInfo
	{
		public int Type;
		public int Index;
		public int Value;
		public int Count;
	}

	public int RankType;
	public float RankRange0;
	public float RankRange1;
	public RewardItemInfo[] RewardItems;
}

public class ZBRankingRewardList
{
	public ZBRankingRewardList()
	{
	}

    private List<ZBRankingRewardInfo> _RewardList = new List<ZBRankingRewardInfo>();
	public List<ZBRankingRewardInfo> RewardList
	{
		get { return _RewardList; }
	}

	/// <summary> Clear </summary>
	public void Clear()
	{
		_RewardList.Clear();
	}

    public void AddReward(int rankType, float rankRange0, float rankRange1, ZBRankingRewardInfo.RewardItemInfo[] rewardItems)
    {
        ZBRankingRewardInfo ri = new ZBRankingRewardInfo();
		ri.RankType = rankType;
		ri.RankRange0 = rankRange0;
		ri.RankRange1 = rankRange1;
		ri.RewardItems = rewardItems;

		_RewardList.Add(ri);
    }

    /// <summary>
    /// TryParse leaves 0 in its output when parsing fails, so a null or unparsable string such as
    /// "abc" becomes a range bound of 0 instead of raising an error.
    /// </summary>
    public void AddReward(int rankType, string rankRange0, string rankRange1, ZBRankingRewardInfo.RewardItemInfo[] rewardItems)
    {
		float tmpRankRange0;
		float.TryParse(rankRange0, out tmpRankRange0);

		float tmpRankRange1;
		float.TryParse(rankRange1, out tmpRankRange1);

		AddReward(rankType, tmpRankRange0, tmpRankRange1, rewardItems);
    }

	public int GetCount()
	{
		return _RewardList.Count;
	}

	/// <summary>
	/// Uses the same bounds rule as GetRankerInfo: an out-of-range index returns null.
	/// </summary>
	public ZBRankingRewardInfo GetRewardInfo(int index)
	{
		if (index >= 0 && index < _RewardList.Count)
		{
			return _RewardList[index];
		}
		return null;
	}
}
