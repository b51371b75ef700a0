/*
 * Builds the ranking-reward and weekly-reward lists, each sized by its game-data list. Each row
 * reads its reward entry by index, writes a rank or kill label, then fills up to one icon and
 * caption per reward slot. Rewards are sorted by index / 100000: 1 looks up a zombie, 6 picks an
 * atlas and caption from the index's first three digits, and any other value leaves the slot
 * blank. The two row types share this reward logic and differ only in the rank label.
 */
using UnityEngine;

public class ZBUIRankingRewardList : ZBUIList
{
	public override int InfoCount
	{
		get { return ZBSingletonObj<ZBApp>.Instance.GameData.RankingRewardList.GetCount(); }
	}

	protected override void ResetItemsInfo()
	{
		ZBRankingRewardList RankingRewardList = ZBSingletonObj<ZBApp>.Instance.GameData.RankingRewardList;

		// Only rows that have both a widget and data are refreshed; widgets past the data count
		// are not touched here.
		for (int i = 0, nMax = Mathf.Min(RankingRewardList.GetCount(), this._ItemList.Count); i < nMax; ++i)
		{
			this._ItemList[i].ResetInfo(i);
		}
	}
}

public class ZBUIRankingRewardListItem : ZBUIListItem
{
	[SerializeField]
	private UILabel _RankLabel;
	[SerializeField]
	private UISprite[] _RewardSprites;
	[SerializeField]
	private UILabel[] _RewardLabels;
	[SerializeField]
	private UIAtlas[] _RewardAtlases;

	protected override void InitInfo()
	{
		base.InitInfo();

		this._RankLabel.text = string.Empty;

		for (int i = 0; i < this._RewardSprites.Length; i++)
		{
			this._RewardSprites[i].spriteName = string.Empty;
		}

		for (int i = 0; i < this._RewardLabels.Length; i++)
		{
			this._RewardLabels[i].text = string.Empty;
		}
	}

	public override void ResetInfo(int index)
	{
		ZBRankingRewardInfo rewardInfo = ZBSingletonObj<ZBApp>.Instance.GameData.RankingRewardList.GetRewardInfo(index);

		if (rewardInfo == null)
		{
			this.InitInfo();
			return;
		}

		base.ResetInfo(index);

		string rankString = string.Empty;

		// Two positive bounds give a span, e.g. 1 and 10 gives "1 ~ 10"; if either bound is zero
		// or less, only RankRange1 is shown.
		if (rewardInfo.RankRange0 > 0 && rewardInfo.RankRange1 > 0)
		{
			rankString = rewardInfo.RankRange0.ToString() + " ~ " + rewardInfo.RankRange1.ToString();
		}
		else
		{
			rankString = rewardInfo.RankRange1.ToString();
		}

		// Type 1 appends the RANK2 suffix, and type 2 turns the value into a percentage, e.g.
		// RankRange1 5 gives HIGHER_RANK followed by "5%". Other types keep the bare number.
		if (rewardInfo.RankType == 1)
		{
			rankString += ZBStringTable.Get("RANK2");		// 위
		}
		else if (rewardInfo.RankType == 2)
		{
			rankString = ZBStringTable.Get("HIGHER_RANK") + " " + rankString + "%";		// 상위 X%
		}

		this._RankLabel.text = rankString;

		// Slots are blanked before filling so an earlier index's rewards do not linger. This loop
		// indexes _RewardLabels by the sprite count, so the labels array must be at least as long
		// as the sprites array.
		for (int i = 0; i < this._RewardSprites.Length; i++)
		{
			this._RewardSprites[i].spriteName = string.Empty;
			this._RewardLabels[i].text = string.Empty;
		}

		if (rewardInfo.RewardItems != null)
		{
			for (int i = 0; i < rewardInfo.RewardItems.Length; i++)
			{
				// Rewards beyond the available slots are dropped.
				if (i >= this._RewardSprites.Length)
					break;

				ZBRankingRewardInfo.RewardItemInfo RewordItemInfo = rewardInfo.RewardItems[i];

				if (RewordItemInfo == null)
					continue;

				int nItemIndex = RewordItemInfo.Index;
				// Integer division picks the category, e.g. an index of 123456 gives 1.
				int nTypeIndex = nItemIndex / 100000;

				switch (nTypeIndex)
				{
				case 1:
					{
						ZBBaseZombieInfo BaseZombieInfo = ZBBaseZombieInfoTable.GetBaseZombieInfo(nItemIndex);

						if (BaseZombieInfo == null)
							continue;

						this._RewardSprites[i].atlas = ZBSingletonObj<ZBUIManager>.Instance.GetZombieImgAtlas(BaseZombieInfo.AtlasImgType);
						this._RewardSprites[i].spriteName = BaseZombieInfo.SpriteName;
						this._RewardLabels[i].text = BaseZombieInfo.Name;
					}
					break;
				case 6:
					{
						string strSpriteName = nItemIndex.ToString();
						// Case 6 means the index lies between 600000 and 699999, a six-digit
						// string, so Substring(0, 3) and the digit at position 3 always exist.
						string strGroupTypeIndex = strSpriteName.Substring(0, 3);

						if (strGroupTypeIndex.Equals("601"))
						{
							// Gold and gem entries use the first atlas and show the reward count
							// before the currency word.
							this._RewardSprites[i].atlas = this._RewardAtlases[0];
							this._RewardSprites[i].spriteName = strSpriteName;
							this._RewardLabels[i].text = RewordItemInfo.Count.ToString() + " " + ZBStringTable.Get("GOLD");
						}
						else if (strGroupTypeIndex.Equals("602"))
						{
							this._RewardSprites[i].atlas = this._RewardAtlases[0];
							this._RewardSprites[i].spriteName = strSpriteName;
							this._RewardLabels[i].text = RewordItemInfo.Count.ToString() + " " + ZBStringTable.Get("GEM");
						}
						else if (strGroupTypeIndex.Equals("606"))
						{
							this._RewardSprites[i].atlas = this._RewardAtlases[0];
							this._RewardSprites[i].spriteName = strSpriteName;

							int nGrade = 0;
							// The fourth digit is parsed as the grade, e.g. a 606 index whose
							// fourth digit is 3 passes 3 to GradeToStr.
							int.TryParse(strSpriteName.Substring(3, 1), out nGrade);
							this._RewardLabels[i].text = string.Format(ZBStringTable.Get("RAID_REWARD_DNA"),
								ZBSoulInfo.GradeToStr(nGrade));
						}
						else if (strGroupTypeIndex.Equals("607"))
						{
							this._RewardSprites[i].atlas = this._RewardAtlases[1];
							this._RewardSprites[i].spriteName = strSpriteName;
							// The index string is both the sprite name and the string-table key
							// for the caption.
							this._RewardLabels[i].text = ZBStringTable.Get(strSpriteName);
						}
					}
					break;
				}
			}
		}
	}
}

public class ZBUIWeeklyRewardList : ZBUIList
{
	public override int InfoCount
	{
		get { return ZBSingletonObj<ZBApp>.Instance.GameData.WeeklyRewardList.GetCount(); }
	}

	protected override void ResetItemsInfo()
	{
		ZBWeeklyRewardList WeeklyRewardList = ZBSingletonObj<ZBApp>.Instance.GameData.WeeklyRewardList;

		for (int i = 0, nMax = Mathf.Min(WeeklyRewardList.GetCount(), this._ItemList.Count); i < nMax; ++i)
		{
			this._ItemList[i].ResetInfo(i);
		}
	}
}

public class ZBUIWeeklyRewardListItem : ZBUIListItem
{
	[SerializeField]
	private UILabel _RankLabel;
	[SerializeField]
	private UISprite[] _RewardSprites;
	[SerializeField]
	private UILabel[] _RewardLabels;
	[SerializeField]
	private UIAtlas[] _RewardAtlases;

	protected override void InitInfo()
	{
		base.InitInfo();

		this._RankLabel.text = string.Empty;

		for (int i = 0; i < this._RewardSprites.Length; i++)
		{
			this._RewardSprites[i].spriteName = string.Empty;
		}

		for (int i = 0; i < this._RewardLabels.Length; i++)
		{
			this._RewardLabels[i].text = string.Empty;
		}
	}

	public override void ResetInfo(int index)
	{
		ZBWeeklyRewardInfo rewardInfo = ZBSingletonObj<ZBApp>.Instance.GameData.WeeklyRewardList.GetRewardInfo(index);

		if (rewardInfo == null)
		{
			this.InitInfo();
			return;
		}

		base.ResetInfo(index);

		// Weekly rows show RankRange0 with the KILL2 suffix instead of a rank span; the reward
		// slots below are filled exactly as in the ranking rows.
		this._RankLabel.text = rewardInfo.RankRange0.ToString() + ZBStringTable.Get("KILL2");

		for (int i = 0; i < this._RewardSprites.Length; i++)
		{
			this._RewardSprites[i].spriteName = string.Empty;
			this._RewardLabels[i].text = string.Empty;
		}

		if (rewardInfo.RewardItems != null)
		{
			for (int i = 0; i < rewardInfo.RewardItems.Length; i++)
			{
				if (i >= this._RewardSprites.Length)
					break;

				ZBWeeklyRewardInfo.RewardItemInfo RewordItemInfo = rewardInfo.RewardItems[i];

				if (RewordItemInfo == null)
					continue;

				int nItemIndex = RewordItemInfo.Index;
				int nTypeIndex = nItemIndex / 100000;

				switch (nTypeIndex)
				{
				case 1:
					{
						ZBBaseZombieInfo BaseZombieInfo = ZBBaseZombieInfoTable.GetBaseZombieInfo(nItemIndex);

						if (BaseZombieInfo == null)
							continue;

						this._RewardSprites[i].atlas = ZBSingletonObj<ZBUIManager>.Instance.GetZombieImgAtlas(
							BaseZombieInfo.AtlasImgType);
						this._RewardSprites[i].spriteName = BaseZombieInfo.SpriteName;
						this._RewardLabels[i].text = BaseZombieInfo.Name;
					}
					break;
				case 6:
					{
						string strSpriteName = nItemIndex.ToString();
						string strGroupTypeIndex = strSpriteName.Substring(0, 3);

						if (strGroupTypeIndex.Equals("601"))
						{
							this._RewardSprites[i].atlas = this._RewardAtlases[0];
							this._RewardSprites[i].spriteName = strSpriteName;
							this._RewardLabels[i].text = RewordItemInfo.Count.ToString() + " " + ZBStringTable.Get("GOLD");
						}
						else if (strGroupTypeIndex.Equals("602"))
						{
							this._RewardSprites[i].atlas = this._RewardAtlases[0];
							this._RewardSprites[i].spriteName = strSpriteName;
							this._RewardLabels[i].text = RewordItemInfo.Count.ToString() + " " + ZBStringTable.Get("GEM");
						}
						else if (strGroupTypeIndex.Equals("606"))
						{
							this._RewardSprites[i].atlas = this._RewardAtlases[0];
							this._RewardSprites[i].spriteName = strSpriteName;

							int nGrade = 0;
							int.TryParse(strSpriteName.Substring(3, 1), out nGrade);
							this._RewardLabels[i].text = string.Format(ZBStringTable.Get("RAID_REWARD_DNA"),
								ZBSoulInfo.GradeToStr(nGrade));
						}
						else if (strGroupTypeIndex.Equals("607"))
						{
							this._RewardSprites[i].atlas = this._RewardAtlases[1];
							this._RewardSprites[i].spriteName = strSpriteName;
							this._RewardLabels[i].text = ZBStringTable.Get(strSpriteName);
						}
					}
					break;
				}
			}
		}
	}
}
