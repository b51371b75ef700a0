/*
 * Fills one row of the ranker list from the ranker entry at the row's index, or blanks every field
 * when there is no entry at that index.
 */
using UnityEngine;

public class ZBUIRankerListItem : ZBUIListItem
{
	[SerializeField]
	private UISprite _ZombieIcon;
	[SerializeField]
	private UILabel _NickNameLabel;
	[SerializeField]
	private UILabel _RankLabel;
	[SerializeField]
	private UILabel _KillCountLabel;

	protected override void InitInfo()
	{
		base.InitInfo();

		this._ZombieIcon.spriteName = string.Empty;
		this._NickNameLabel.text = string.Empty;
		this._RankLabel.text = string.Empty;
		this._KillCountLabel.text = string.Empty;
	}

	public override void ResetInfo(int index)
	{
		ZBRankerInfo rankerInfo = ZBSingletonObj<ZBApp>.Instance.GameData.RankerList.GetRankerInfo(index);
		
		// With no entry the row is blanked and the method returns before base.ResetInfo, so the
		// base class never sees this index.
		if (rankerInfo == null)
		{
			this.InitInfo();
			return;
		}

		base.ResetInfo(index);

		ZBBaseZombieInfo BaseZombieInfo = ZBBaseZombieInfoTable.GetBaseZombieInfo(rankerInfo.ZombieID);

		// A zombie ID that is not in the table leaves the icon blank instead of failing.
		this._ZombieIcon.spriteName = (BaseZombieInfo != null) ? BaseZombieInfo.SpriteName : string.Empty;
		this._NickNameLabel.text = rankerInfo.Nickname;
		this._RankLabel.text = string.Format(ZBStringTable.Get("RANK"), rankerInfo.Rank);
		this._KillCountLabel.text = string.Format(ZBStringTable.Get("HUMAN_COUNT"), rankerInfo.KillCount);
	}
}
