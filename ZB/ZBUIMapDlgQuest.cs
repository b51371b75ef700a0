/*
 * Dialog that lists a map's challenges with their cleared state and reward. Activate takes the
 * ZBMapInfo passed as its first parameter and hides the dialog when there is none; UpdateInfo then
 * fills one row per challenge.
 */
using UnityEngine;

public class ZBUIMapDlgQuest : ZBUIDlg {
	
	[SerializeField]
	private UILabel[] 			_QuestLabels;
	[SerializeField]
	private GameObject[]		_QuestCheckObjs;

	[SerializeField]
	private UISprite[]			_QuestRewardSprites;
	[SerializeField]
	private UILabel[]			_QuestRewardLabel;
	
	[SerializeField]
	private UIAtlas					_RewardGold;
	[SerializeField]
	private UIAtlas					_RewardZombie;
	[SerializeField]
	private UIAtlas					_RewardSoul;
	
	protected ZBUIHUD 			_HUD;
	/// <summary>
	/// Setting the owner also keeps a copy in _HUD.
	/// </summary>
	public override ZBUIHUD OwnerHUD { set{ base.OwnerHUD = value; _HUD = value; } }
	
	private ZBMapInfo 			_MapInfo;
	
	protected override void Awake() {
		base.Awake();
	}
	
	public override void Activate(object param1, object param2) {
		_MapInfo = param1 as ZBMapInfo;
		// The as-cast yields null for a missing or wrong-typed parameter, so the dialog hides
		// before base activation runs.
		if( _MapInfo == null ) {
			HideSelf();
			return;
		}
		
		base.Activate(param1, param2);
		
		UpdateInfo();
	}
	
	public override void Deactivate() {
		base.Deactivate();
	}
	
	private void UpdateInfo() {
		// Row i shows challenge i, so every row array must be at least as long as Challenges.
		for(int i=0; i<_MapInfo.Challenges.Length; i++) {
			if( _MapInfo.Challenges[i] > 0 ) {
				ZBChallengeInfo info = ZBChallengeInfoTable.GetChallengeInfo( _MapInfo.Challenges[i] );
				_QuestLabels[i].text = info.ChallengeDesc;
				
				if( info.bClear ) {
					NGUITools.SetActive(_QuestCheckObjs[i], true);
					_QuestLabels[i].color = new Color(1.0f, 0.7490196f, 0.39215687f);
				} else {
					NGUITools.SetActive(_QuestCheckObjs[i], false);
					_QuestLabels[i].color = Color.white;
				}
				
				// The reward ID divided by 100000 picks the kind. Material rewards are then told
				// apart by their first three digits: "601" for gold, and "606" for a soul whose
				// sprite and grade come from GetPowSoulInfo with RewardValue. Other kinds or
				// prefixes leave the row's previous sprite and label.
				switch( info.RewardID/100000 ) {
				case (int)ETYPEZT.ZOMBIE:
					ZBBaseZombieInfo baseInfo = ZBBaseZombieInfoTable.GetBaseZombieInfo(info.RewardID);
					_QuestRewardSprites[i].atlas = ZBSingletonObj<ZBUIManager>.Instance.GetZombieImgAtlas(baseInfo.AtlasImgType);
					_QuestRewardSprites[i].spriteName = baseInfo.SpriteName;
					_QuestRewardLabel[i].text = baseInfo.Name + "\n" + info.RewardCount + ZBStringTable.Get("UNIT");
					break;
				case (int)ETYPEZT.MATERIAL:
					if( info.RewardID.ToString().Substring(0, 3).Equals("601") ) {
						_QuestRewardSprites[i].atlas = _RewardGold;
						_QuestRewardSprites[i].spriteName = info.RewardID.ToString();
						_QuestRewardLabel[i].text = info.RewardCount + ZBStringTable.Get("GOLD");
					}
					else if( info.RewardID.ToString().Substring(0, 3).Equals("606") ) {
						ZBPowSoulInfo powInfo;
						ZBBaseSoulInfoTable.GetPowSoulInfo( info.RewardID, info.RewardValue, out powInfo );
						_QuestRewardSprites[i].atlas = _RewardSoul;
						_QuestRewardSprites[i].spriteName = powInfo.SoulSprite;
						_QuestRewardLabel[i].text = ZBSoulInfo.GetGradeStr(powInfo) + "\n" + ZBStringTable.Get( info.RewardID.ToString() ) + " + " + info.RewardCount + ZBStringTable.Get("UNIT");
					}
					break;
				}
				
			} else {
				// A zero or negative ID marks an unused slot, and every widget in that row is
				// blanked.
				_QuestLabels[i].text = string.Empty;
				_QuestLabels[i].color = Color.white;
				NGUITools.SetActive(_QuestCheckObjs[i], false);
				_QuestRewardSprites[i].spriteName = string.Empty;
				_QuestRewardLabel[i].text = string.Empty;
			}
		}
	}

	public override void OnABB () {
		HideSelf();
	}
}
