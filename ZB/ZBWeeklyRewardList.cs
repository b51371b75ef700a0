/*
 * Stores weekly ranking reward tiers as a list, each entry pairing a rank type and two range
 * bounds with an array of reward items. Entries keep the order they were added in and are read
 * back by index.
 */
using UnityEngine;
using System.Collections.Generic;

public class ZBWeeklyRewardInfo
{
	public int RankType;
	public float RankRange0;
	public float RankRange1;
	public RewardItemInfo[] RewardItems;

	public class RewardItemInfo
	{
		public int Type;
		public int Index;
		public int Value;
		public int Count;
	}
}

public class ZBWeeklyRewardList
{
	private List<ZBWeeklyRewardInfo> _RewardList = new List<ZBWeeklyRewardInfo>();

	public List<ZBWeeklyRewardInfo> RewardList
	{
		get { return _RewardList; }
	}

	public void Clear()
	{
		_RewardList.Clear();
	}

	public void AddReward(int rankType, float rankRange0, float rankRange1, ZBWeeklyRewardInfo.RewardItemInfo[] rewardItems)
	{
		ZBWeeklyRewardInfo info = new ZBWeeklyRewardInfo();
		info.RankType = rankType;
		info.RankRange0 = rankRange0;
		info.RankRange1 = rankRange1;
		// The array is stored by reference, so later changes the caller makes to it show up in
		// this entry.
		info.RewardItems = rewardItems;
		_RewardList.Add(info);
	}

	/// <summary>
	/// A string that fails float.TryParse, including null, becomes 0, so "abc" gives a bound of 0;
	/// the two bounds are not compared with each other.
	/// </summary>
	public void AddReward(int rankType, string rankRange0, string rankRange1, ZBWeeklyRewardInfo.RewardItemInfo[] rewardItems)
	{
		float rankRange0Value = 0f;
		float.TryParse(rankRange0, out rankRange0Value);

		float rankRange1Value = 0f;
		float.TryParse(rankRange1, out rankRange1Value);

		AddReward(rankType, rankRange0Value, rankRange1Value, rewardItems);
	}

	public int GetCount()
	{
		return _RewardList.Count;
	}

	public ZBWeeklyRewardInfo GetRewardInfo(int index)
	{
		// An index outside the list, such as -1 or the value of GetCount(), returns null instead
		// of throwing.
		if (index >= 0 && index < _RewardList.Count)
			return _RewardList[index];
		return null;
	}
}
