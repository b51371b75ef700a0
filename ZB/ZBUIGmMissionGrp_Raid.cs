/*
 * Fills the raid mission panel. Init blanks the map name, mission text, boss image and reward
 * slots. For raid games only, ResetInfo looks up the raid map and shows its name, boss sprite,
 * kill mission text and one reward per slot. A reward slot is hidden when its mission ID is zero;
 * otherwise it is shown and filled according to the ID's leading digits.
 */
using UnityEngine;

public class ZBUIGmMissionGrp_Raid : ZBUIGmMissionGrp
{
	[SerializeField]
	private UILabel _MapNameLabel;
	[SerializeField]
	private UILabel _MissionLabel;
	[SerializeField]
	private UISprite _BossImage;
	[SerializeField]
	private UISprite[] _RewardSprites;
	[SerializeField]
	private UILabel[] _RewardLabels;
	[SerializeField]
	private UIAtlas[] _RewardAtlases;
			
	public override void Init()
	{
		base.Init();
		
		_MapNameLabel.text = string.Empty;
		_MissionLabel.text = string.Empty;
		
		_BossImage.spriteName = string.Empty;
		
		for(int i=0; i<_RewardLabels.Length; i++)
		{
			_RewardSprites[i].spriteName = string.Empty;
			_RewardLabels[i].text = string.Empty;
		}
	}

	public override void ResetInfo()
	{
		base.ResetInfo();
		
		ZBGameInfo info = ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo;
		if(info.GameMode != EZBGAMEMODE.E_RAID) return;
		
		ZBMapRaidInfo mapRaidInfo = ZBMapInfoTable.GetMapRaidInfo(info.MapID);
		if(mapRaidInfo == null) return;
		
		// The map name comes from the string table, keyed by the raid map ID as text.
		_MapNameLabel.text = ZBStringTable.Get(mapRaidInfo.MapRaidID.ToString());
		
		_BossImage.spriteName = mapRaidInfo.BossResultSpriteName;
		
		_MissionLabel.text = string.Format(ZBStringTable.Get("KILL_RESULT"), mapRaidInfo.BossName);
		
		for(int i=0; i<_RewardSprites.Length; i++)
		{
			// MissionsCompletes must hold at least as many entries as there are reward sprites.
			int missionID = mapRaidInfo.MissionsCompletes[i];
			if(missionID == 0)
			{
				ActivateRewardObj(i, false);
				continue;
			}
			
			ActivateRewardObj(i, true);
			
			// Integer division by 100000 picks the category: 606312 gives 6, an item, and IDs from
			// 100000 to 199999 give 1, a zombie.
			int reward = missionID / 100000;
			switch(reward)
			{
			case 1:	//Zombie
				ZBBaseZombieInfo zombieInfo = ZBBaseZombieInfoTable.GetBaseZombieInfo(missionID);
				if(zombieInfo == null) break;
				
				_RewardSprites[i].atlas = ZBSingletonObj<ZBUIManager>.Instance.GetZombieImgAtlas(zombieInfo.AtlasImgType);
				_RewardSprites[i].spriteName = zombieInfo.SpriteName;
				_RewardLabels[i].text = zombieInfo.Name;
				break;
			case 6:	//Item
				string strMissionID = missionID.ToString();
				string missionID_ClsPart = strMissionID.Substring(0, 3);
				if(missionID_ClsPart.Equals("601"))	//Gold
				{
					_RewardSprites[i].atlas = _RewardAtlases[0];
					_RewardSprites[i].spriteName = strMissionID;
					// Gold and gem rewards show fixed amounts rather than a count from data.
					_RewardLabels[i].text = "1000 " + ZBStringTable.Get("GOLD");
				}
				else if(missionID_ClsPart.Equals("602"))	//Gem
				{
					_RewardSprites[i].atlas = _RewardAtlases[0];
					_RewardSprites[i].spriteName = strMissionID;
					_RewardLabels[i].text = "10 " + ZBStringTable.Get("GEM");
				}
				else if(missionID_ClsPart.Equals("606"))	//Soul
				{
					_RewardSprites[i].atlas = _RewardAtlases[0];
					_RewardSprites[i].spriteName = strMissionID;
					
					int grade = 0;
					// The fourth digit is the grade, so 606312 yields 3; if that character does
					// not parse, grade stays 0.
					int.TryParse(strMissionID.Substring(3, 1), out grade);
					_RewardLabels[i].text = string.Format(ZBStringTable.Get("RAID_REWARD_DNA"), ZBSoulInfo.GradeToStr(grade));
				}
				else if(missionID_ClsPart.Equals("607"))	//Lottery
				{
					// Lottery icons use the second atlas; every other item kind uses the first.
					_RewardSprites[i].atlas = _RewardAtlases[1];
					_RewardSprites[i].spriteName = strMissionID;
					_RewardLabels[i].text = ZBStringTable.Get("RAID_REWARD_ZOMBIE_LOTTERY");
				}
				break;
			}
		}
	}
	
	void ActivateRewardObj(int idx, bool bActive)
	{
		// Out-of-range indices are ignored, and the label array is indexed with the same bound as
		// the sprite array.
		if(idx < 0 || idx >= _RewardSprites.Length) return;

		_RewardSprites[idx].gameObject.SetActive(bActive);
		_RewardLabels[idx].gameObject.SetActive(bActive);
	}
}
