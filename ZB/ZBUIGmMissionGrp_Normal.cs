/*
 * Fills a mission panel for normal-mode games. Init blanks every label, check mark and reward
 * sprite. ResetInfo reads the current game from the app singleton, looks up its map, and draws the
 * map name, the mode markers and the challenges picked for its map mode together with their
 * rewards. ResetInfo first repeats Init's clearing, so values from an earlier map never remain,
 * and then writes only the challenges that resolve to a table entry.
 */
using UnityEngine;

public class ZBUIGmMissionGrp_Normal : ZBUIGmMissionGrp
{
	[SerializeField]
	private UILabel _MapNameLabel;
	[SerializeField]
	private GameObject[] _ModeObjs;
	[SerializeField]
	private UILabel[] _ChallengeLabels;
	[SerializeField]
	private GameObject[] _ChallengeChks;
	[SerializeField]
	private UISprite[] _RewardSprites;
	[SerializeField]
	private UILabel[] _RewardLabels;
	[SerializeField]
	private UIAtlas[] _RewardAtlases;
	[SerializeField]
	private Color[] _ChallengeLabelColor;
	
	public override void Init()
	{
		base.Init();
		
		_MapNameLabel.text = string.Empty;
		
		for(int i=0; i<_ModeObjs.Length; i++)
		{
			_ModeObjs[i].SetActive(false);
		}
		
		// Assumes _ChallengeChks, _RewardSprites and _RewardLabels are at least as long as
		// _ChallengeLabels; color 0 is the not-cleared color and color 1 marks a cleared
		// challenge.
		for(int i=0; i<_ChallengeLabels.Length; i++)
		{
			_ChallengeLabels[i].text = string.Empty;
			_ChallengeLabels[i].color = _ChallengeLabelColor[0];
			_ChallengeChks[i].SetActive(false);
			_RewardSprites[i].spriteName = string.Empty;
			_RewardLabels[i].text = string.Empty;
		}
	}

	public override void ResetInfo()
	{
		base.ResetInfo();
		
		ZBGameInfo info = ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo;
		// When the game is not normal mode, or the map ID has no table entry, the panel keeps the
		// blank state from Init or whatever the previous fill left.
		if(info.GameMode != EZBGAMEMODE.E_NORMAL) return;
			
		ZBMapInfo mapInfo = ZBMapInfoTable.GetMapInfo(info.MapID);
		if(mapInfo == null) return;

		_MapNameLabel.text = mapInfo.CityName;
		
		for(int i=0; i<_ModeObjs.Length; i++)
		{
			// Markers up to and including the map mode are shown, so MapMode 1 turns on objects 0
			// and 1.
			_ModeObjs[i].SetActive(i <= info.MapMode);
		}
		
		for(int i=0; i<_ChallengeLabels.Length; i++)
		{
			_ChallengeLabels[i].text = string.Empty;
			_ChallengeLabels[i].color = _ChallengeLabelColor[0];
			_ChallengeChks[i].SetActive(false);
			_RewardSprites[i].spriteName = string.Empty;
			_RewardLabels[i].text = string.Empty;
		}

		// CHALLENGE_LIST, indexed by map mode, names which slots of mapInfo.Challenges are used;
		// an ID of zero or less, or one missing from the table, leaves that slot blank.
		for(int i=0; i<ZBGameDef.CHALLENGE_LIST[info.MapMode].Length; i++)
		{
			int challengeIndex = ZBGameDef.CHALLENGE_LIST[info.MapMode][i];
			int challengeID = mapInfo.Challenges[challengeIndex];
			if(challengeID <= 0) continue;
			
			ZBChallengeInfo challenge = ZBChallengeInfoTable.GetChallengeInfo(challengeID);
			if(challenge == null) continue;
			
			_ChallengeLabels[challengeIndex].text = challenge.ChallengeDesc;
			if(challenge.bClear)
			{
				_ChallengeChks[challengeIndex].SetActive(true);
				_ChallengeLabels[challengeIndex].color = _ChallengeLabelColor[1];
			}
			
			// Integer division by 100000 gives the reward category, so 601234 gives 6; the reward
			// sprite and label use loop position i, while the challenge text and check mark use
			// challengeIndex.
			int rewardType = challenge.RewardID / 100000;
			switch(rewardType)
			{
			case (int)ETYPEZT.ZOMBIE:		//Zombie	
				ZBBaseZombieInfo zombieInfo = ZBBaseZombieInfoTable.GetBaseZombieInfo(challenge.RewardID);
				if(zombieInfo == null) break;
				
				_RewardSprites[i].atlas = ZBSingletonObj<ZBUIManager>.Instance.GetZombieImgAtlas(zombieInfo.AtlasImgType);
				_RewardSprites[i].spriteName = zombieInfo.SpriteName;
				_RewardLabels[i].text = string.Format(ZBStringTable.Get("CHALLENGE_REWARD_ZOMBIE"), zombieInfo.Name, challenge.RewardCount);
				break;
			case (int)ETYPEZT.MATERIAL:		//Item
				string rewardID = challenge.RewardID.ToString();
				// The first three digits pick the kind within items, so 601234 gives "601".
				string rewardIDClsPart = rewardID.Substring(0, 3);
				if(rewardIDClsPart.Equals("601"))	//Gold
				{
					_RewardSprites[i].atlas = _RewardAtlases[0];
					_RewardSprites[i].spriteName = rewardID;
					_RewardLabels[i].text = string.Format(ZBStringTable.Get("CHALLENGE_REWARD_GOLD"), challenge.RewardCount);
				}
				else if(rewardIDClsPart.Equals("606"))	//Soul
				{
					ZBPowSoulInfo soulInfo;
					ZBBaseSoulInfoTable.GetPowSoulInfo(challenge.RewardID, challenge.RewardValue, out soulInfo);
					
					_RewardSprites[i].atlas = _RewardAtlases[0];
					_RewardSprites[i].spriteName = soulInfo.SoulSprite;
					float val = soulInfo.SoulValue;
					// Soul values are scaled by ten for display except for SOUL_INFECTION, so a
					// SoulValue of 1.5 shows as 15.
					if(!challenge.RewardID.Equals(ZBID.SOUL_INFECTION)) val *= 10f;
					_RewardLabels[i].text = string.Format(ZBStringTable.Get("CHALLENGE_REWARD_SOUL"), soulInfo.Grade, ZBStringTable.Get(rewardID), val, challenge.RewardCount);
				}
				break;
			}
		}
	}
}
