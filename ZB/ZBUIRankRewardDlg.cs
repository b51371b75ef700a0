/*
 * Shows the result of the past weekly ranking and its rewards. On Activate it reads PastRankInfo
 * and closes itself if that info or its reward list is missing. The message gives the exact rank
 * for the top 100 and a percentage otherwise, and each reward slot is filled according to the
 * table code in the reward index. Disabling clears PastRankInfo, so a result is shown only once.
 */
using System;
using UnityEngine;

public class ZBUIRankRewardDlg : ZBUIDlg
{
	#region INSPECTOR FIELDS
	
	[SerializeField]	private	UILabel			_MsgLabel;
	[SerializeField]	private UIAtlas[]		_RewardAtlases;

	[SerializeField]	private GameObject[]	_RewardObjs;
	[SerializeField]	private UISprite[]		_RewardSprites;
	[SerializeField]	private UILabel[]		_RewardLabels;
	
	#endregion
	
	
	#region MONOBEHAVIOUR
	
	private void OnDisable()
	{
		ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.PastRankInfo = null;
	}
	
	#endregion
	
	
	#region PUBLIC METHODS
	
	public override void Activate(object param1, object param2)
	{
		base.Activate(param1, param2);
        
        ResetInfo();
	}
	
	private void ResetInfo()
	{
		ZBUserInfo.WeeklyRankInfo info = ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.PastRankInfo;
		if (info == null || info.RewardList == null)
		{
			OnClose();
			return;
		}
		
		if (info.Rank <= 100)
		{
			_MsgLabel.text = string.Format(ZBStringTable.Get("RANK_RWD_MSG2"), info.Rank);
		}
		else
		{
			// The percentage is rounded up, e.g. rank 200 of 600 gives 33.33 and so 34; a Total of
			// 0 counts as 100%.
			float rankRatio = info.Total > 0 ? (float)info.Rank / info.Total : 1.0f;
			int rank = ((int)Mathf.Ceil(rankRatio * 100));
			_MsgLabel.text = string.Format(ZBStringTable.Get("RANK_RWD_MSG"), rank);
		}
		
		// All slots are hidden first, so slots without a reward stay hidden.
		for (int i = 0; i < _RewardObjs.Length; ++i)
		{
			_RewardObjs[i].SetActive(false);
		}
        // Rewards beyond the number of slots are dropped, and null entries leave their slot
        // hidden.
        for (int i = 0; i < info.RewardList.Length; ++i)
        {
			if (i >= _RewardObjs.Length)
                break;
			if (info.RewardList[i] == null)
				continue;
			
			_RewardObjs[i].SetActive(true);
			
			// Clearing first means an unknown or failed lookup leaves the slot visible but blank.
			_RewardSprites[i].spriteName = string.Empty;
			_RewardLabels[i].text = string.Empty;
			
			int index		= info.RewardList[i].Index;
			int count		= info.RewardList[i].Count;
			// The digits above the last five select the table, e.g. 601005 / 100000 = 6; 1 is the
			// zombie table and 6 covers the item codes below.
			int tableCode	= index / 100000;

			switch (tableCode)
			{
			case 1:
				ZBBaseZombieInfo zombieInfo = ZBBaseZombieInfoTable.GetBaseZombieInfo(index);
				if (zombieInfo == null)
					break;
				
				_RewardSprites[i].atlas 	= ZBSingletonObj<ZBUIManager>.Instance.GetZombieImgAtlas(zombieInfo.AtlasImgType);
				_RewardSprites[i].spriteName= zombieInfo.SpriteName;
				_RewardLabels[i].text 		= zombieInfo.Name;
				break;
			case 6:
				string itemID	= index.ToString();
				// The first three digits pick the item kind, e.g. 601005 gives "601"; other codes
				// leave the slot blank.
				string code		= itemID.Substring(0, 3);
				
				if (code.Equals("601"))
				{
					_RewardSprites[i].atlas 	=_RewardAtlases[0];
					_RewardSprites[i].spriteName=itemID;
					_RewardLabels[i].text 		= string.Concat(count.ToString()," ",ZBStringTable.Get("GOLD"));
				}
				else if (code.Equals("602"))
				{
					_RewardSprites[i].atlas 	=_RewardAtlases[0];
					_RewardSprites[i].spriteName=itemID;
					_RewardLabels[i].text 		= string.Concat(count.ToString()," ",ZBStringTable.Get("GEM"));
				}				
				else	if (code.Equals("606"))
				{
					_RewardSprites[i].atlas 	=_RewardAtlases[0];
					_RewardSprites[i].spriteName=itemID;
					int nGrade = 0;
					// The fourth digit is the grade, e.g. 606305 gives 3; if it fails to parse,
					// nGrade stays 0.
					int.TryParse(itemID.Substring(3,1) , out nGrade);
					_RewardLabels[i].text 		= string.Format(ZBStringTable.Get("RAID_REWARD_DNA"), ZBSoulInfo.GradeToStr(nGrade));
				}
				else if (code.Equals("607"))
				{
					_RewardSprites[i].atlas 	=_RewardAtlases[1];
					_RewardSprites[i].spriteName=itemID;
					_RewardLabels[i].text 		=ZBStringTable.Get(itemID);
				}
				break;
			}           
        }
	}
	public void OnClose()
	{
		HideSelf();
	}
	public override void OnABB()
	{
		OnClose();
	}
	#endregion
}
