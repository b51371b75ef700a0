/*
 * Fills the map screen's area panel for either a regular city map or a raid map, and turns its
 * Ready button into game setup. SetAreaInfo(ZBMapInfo) shows shop zombies, difficulty buttons and
 * challenges. It then caps the shared ZBUIManager difficulty and replays it through DifficultCheck
 * into OnEasy, OnNormal or OnHard; each stores the difficulty and refreshes the mission text and
 * quest rows. SetRaidAreaInfo(ZBMapRaidInfo) instead shows the raid group and one reward slot per
 * mission. OnReady reads the game mode and CurrentCityID and writes the chosen map into the
 * current game info before moving on.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class ZBUIMapAeraInfo : ZBUIHUD {

	[SerializeField]
	private UILabel 		_CityName;
	[SerializeField]
	private UILabel 		_HumanCount;
	[SerializeField]
	private UILabel 		_MissionDesc;

	[SerializeField]
	private UILabel[] 		_QuestLabels;
	[SerializeField]
	private GameObject[] 	_QuestChecks;
	[SerializeField]
	private GameObject[]	_QuestObj;
	[SerializeField]
	private UISprite[] 		_DifficultSprites;
	
	[SerializeField]
	private GameObject 		_Level;
	[SerializeField]
	private GameObject 		_Quest;
	[SerializeField]
	private GameObject		_Raid;
	
	[SerializeField]
	private GameObject[] 	_MissionRewardObjs;
	/// <summary>
	/// These two arrays are built on the first SetRaidAreaInfo call from the "Label" and
	/// "ico_reward" children of each _MissionRewardObjs entry, and share its indexes.
	/// </summary>
	private UILabel[] 		_MissionRewardLabels;
	private UISprite[] 		_MissionRewardSprites; 

	[SerializeField]
	private UIAtlas			_RewardGold;
	[SerializeField]
	private UIAtlas			_RewardSoul;

	[SerializeField]
	private ZBUIZombieShopInfo	_ShopZombieInfo1;
	[SerializeField]
	private ZBUIZombieShopInfo	_ShopZombieInfo2;
	
	/// <summary>
	/// Both objects are found by child name on the first call of either public setter; one is shown
	/// when play can start and the other when it can't.
	/// </summary>
	private GameObject 		_ReadyObj;
	private GameObject 		_ReadyDisableObj;
	
	/// <summary>
	/// Only SetAreaInfo sets _MapInfo and only SetRaidAreaInfo sets _MapRaidInfo; the difficulty
	/// handlers and OnQuestInfo do nothing while _MapInfo is null.
	/// </summary>
	private ZBMapInfo 		_MapInfo;
	private ZBMapRaidInfo 	_MapRaidInfo;
	
	protected override void Awake () {
		base.Awake();
	}
	
	protected override void Start () {
		base.Start();
	}
	
	protected override void Update () {
		base.Update();	
	}
	
	void OnEnable() {

	}
	
	/// <summary>
	/// Replays the difficulty stored in ZBUIManager through its button handler, so the sprites,
	/// quest rows and text match it; a value outside 1 to 3 changes nothing.
	/// </summary>
	private void DifficultCheck() {
		switch( ZBSingletonObj<ZBUIManager>.Instance.CurrentDifficult ) {
			case 1:	OnEasy(); break;
			case 2:	OnNormal(); break;
			case 3:	OnHard(); break;
		}
	}
	
	public void SetRaidAreaInfo(ZBMapRaidInfo info) {

		if( _ReadyObj == null ) {
			_ReadyObj = transform.FindChild("btn_leady").gameObject;
		}
		if( _ReadyDisableObj == null ) {
			_ReadyDisableObj = transform.FindChild("btn_leady_disable").gameObject;
		}

		_ShopZombieInfo1.gameObject.SetActive(false);
		_ShopZombieInfo2.gameObject.SetActive(false);
		// The null check makes the child lookup run once, and later calls reuse the cached
		// widgets.
		if( _MissionRewardLabels == null ) {
			_MissionRewardLabels = new UILabel[_MissionRewardObjs.Length];
			_MissionRewardSprites = new UISprite[_MissionRewardObjs.Length];

			for(int i=0; i<_MissionRewardObjs.Length; i++) {
				_MissionRewardSprites[i] = _MissionRewardObjs[i].transform.FindChild("ico_reward").GetComponent<UISprite>();
				_MissionRewardLabels[i] = _MissionRewardObjs[i].transform.FindChild("Label").GetComponent<UILabel>();
			}
		}
		
		_MapRaidInfo = info;
		
		_CityName.text = ZBStringTable.Get( _MapRaidInfo.MapRaidID.ToString() );
		// A cleared raid gets the disabled Ready button; OnReady also turns a cleared raid away by
		// looking it up again.
		if( _MapRaidInfo.IsClear ) {
			_ReadyDisableObj.SetActive(true);
			_ReadyObj.SetActive(false);
		} else {
			_ReadyDisableObj.SetActive(false);
			_ReadyObj.SetActive(true);
		}
		
		_Level.SetActive(false);
		_Quest.SetActive(false);
		_Raid.SetActive(true);

		// Each reward slot reads MissionsCompletes at the same index, so that array must be at
		// least as long as _MissionRewardObjs. A zero entry hides the slot; otherwise the ID
		// divided by 100000 picks the reward kind, and any other quotient leaves the slot visible
		// with its previous sprite and text.
		for(int i=0; i<_MissionRewardObjs.Length; i++) {
			if( _MapRaidInfo.MissionsCompletes[i].Equals(0) ) {
				_MissionRewardObjs[i].SetActive(false);
			} else {
				_MissionRewardObjs[i].SetActive(true);
				
				// Example: 606312 / 100000 is 6. Its first three digits "606" choose the soul
				// atlas, and the fourth digit, 3, is parsed as the grade passed to
				// ZBSoulInfo.GradeToStr. An ID whose quotient is 1 is looked up in the zombie
				// table for its atlas, sprite and name.
				switch( _MapRaidInfo.MissionsCompletes[i] / 100000 ) {
				case 1:
					ZBBaseZombieInfo zInfo = ZBBaseZombieInfoTable.GetBaseZombieInfo(_MapRaidInfo.MissionsCompletes[i]);
					_MissionRewardSprites[i].atlas = ZBSingletonObj<ZBUIManager>.Instance.GetZombieImgAtlas(zInfo.AtlasImgType);
					_MissionRewardSprites[i].spriteName = zInfo.SpriteName;
					_MissionRewardLabels[i].text = zInfo.Name;
					break;
				case 6:
					if( _MapRaidInfo.MissionsCompletes[i].ToString().Substring(0, 3).Equals("601") ) {
						_MissionRewardSprites[i].atlas = _RewardGold;
						_MissionRewardSprites[i].spriteName = _MapRaidInfo.MissionsCompletes[i].ToString();
						_MissionRewardLabels[i].text = "1000 " + ZBStringTable.Get("GOLD");
					}
					if( _MapRaidInfo.MissionsCompletes[i].ToString().Substring(0, 3).Equals("602") ) {
						_MissionRewardSprites[i].atlas = _RewardGold;
						_MissionRewardSprites[i].spriteName = _MapRaidInfo.MissionsCompletes[i].ToString();
						_MissionRewardLabels[i].text = "1~10 " + ZBStringTable.Get("GEM");
					}else if( _MapRaidInfo.MissionsCompletes[i].ToString().Substring(0, 3).Equals("606") ) {
						_MissionRewardSprites[i].atlas = _RewardSoul;
						_MissionRewardSprites[i].spriteName = _MapRaidInfo.MissionsCompletes[i].ToString();
						int grade = 0;
						int.TryParse(_MapRaidInfo.MissionsCompletes[i].ToString().Substring(3,1), out grade);
						_MissionRewardLabels[i].text = string.Format(ZBStringTable.Get("RAID_REWARD_DNA"), ZBSoulInfo.GradeToStr(grade));
					} else if( _MapRaidInfo.MissionsCompletes[i].ToString().Substring(0, 3).Equals("607") ) {
						_MissionRewardSprites[i].atlas = _RewardSoul;
						_MissionRewardSprites[i].spriteName = _MapRaidInfo.MissionsCompletes[i].ToString();
						_MissionRewardLabels[i].text = ZBStringTable.Get("RAID_REWARD_ZOMBIE_LOTTERY");
					}
					break;
				}
			}
		}
		
		// Fills the head count and the boss mission text from _MapRaidInfo, which is assigned
		// above.
		SetRaidAreaInfo();
	}
	
	public void SetAreaInfo(ZBMapInfo info) {
		
		if( _ReadyObj == null ) {
			_ReadyObj = transform.FindChild("btn_leady").gameObject;
		}
		if( _ReadyDisableObj == null ) {
			_ReadyDisableObj = transform.FindChild("btn_leady_disable").gameObject;
		}
		
		// The Ready objects are resolved before this check, so a null info still caches them but
		// changes nothing else.
		if( info == null ) return;
		_MapInfo = info;
		
		_CityName.text = ZBStringTable.Get( _MapInfo.MapID.ToString() );
		
		_ShopZombieInfo1.gameObject.SetActive(false);
		_ShopZombieInfo2.gameObject.SetActive(false);
		// Walks the whole zombie table and shows at most two zombies sold on this map, in
		// dictionary order. index counts only matches, so the first match fills slot 1 and the
		// second fills slot 2.
		int index = 0;
		foreach(KeyValuePair<int, ZBBaseZombieInfo> item in ZBBaseZombieInfoTable.BaseZombieInfoDic ) {
			if( index.Equals(2) ) break;
			
			if( item.Value.ShopInfo == SHOPINFO.E_MAP && item.Value.ShopMap == info.MapID  ) {
				if( index == 0 ) {
					_ShopZombieInfo1.gameObject.SetActive(true);
					_ShopZombieInfo1.SetZombieInfo(item.Value, info);
				} else if( index == 1 ) {
					_ShopZombieInfo2.gameObject.SetActive(true);
					_ShopZombieInfo2.SetZombieInfo(item.Value, info);
				}
				index++;
			}
		}
		
		_Level.SetActive(true);
		_Quest.SetActive(true);
		_Raid.SetActive(false);
		
		_ReadyObj.SetActive(true);
		_ReadyDisableObj.SetActive(false);
		
		// Buttons 1 and 2 are Normal and Hard; each stays disabled until DiffiultClear reaches 1
		// or 2. Button 0 is set later by OnEasy.
		_DifficultSprites[1].spriteName = "btn_level_normal";
		_DifficultSprites[2].spriteName = "btn_level_normal";
		
		if( _MapInfo.DiffiultClear < 1 ) {
			_DifficultSprites[1].spriteName = "btn_level_disable";
		}
		if( _MapInfo.DiffiultClear < 2 ) {
			_DifficultSprites[2].spriteName = "btn_level_disable";
		}
		
		// Caps the shared difficulty at one above the highest cleared level. Example:
		// DiffiultClear 0 with a stored difficulty of 3 gives min(1, 3) = 1, so Easy is selected.
		ZBSingletonObj<ZBUIManager>.Instance.CurrentDifficult = Mathf.Min(_MapInfo.DiffiultClear+1, ZBSingletonObj<ZBUIManager>.Instance.CurrentDifficult);
		
		// SetAreaInfo() runs here and again inside the handler that DifficultCheck calls; that
		// second run uses the final difficulty.
		SetAreaInfo();
		DifficultCheck();
	}
	
	private void SetRaidAreaInfo() {
		_HumanCount.text = string.Format("{0:#,##0}", _MapRaidInfo.HumanCount);
		_MissionDesc.text = string.Format(ZBStringTable.Get("KILL"), _MapRaidInfo.BossName);
	}
	
	private void SetAreaInfo() {
		_HumanCount.text = string.Format("{0:#,##0}", _MapInfo.HumanCount);
		// Missions is indexed by difficulty minus one, so Easy reads element 0 and Hard reads
		// element 2; CurrentDifficult must be between 1 and 3 here.
		_MissionDesc.text = string.Format(ZBStringTable.Get("MISSION_DESC"), _MapInfo.Missions[ZBSingletonObj<ZBUIManager>.Instance.CurrentDifficult-1].ToString() );
		QuestCheck();
	}
	
	/// <summary>
	/// Commits the selection for the current game mode; any other mode does nothing.
	/// </summary>
	public void OnReady() {
		
		if( ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.GameMode.Equals( EZBGAMEMODE.E_RAID ) ) {
			
			ZBMapRaidInfo mapRaidInfo = ZBMapInfoTable.GetMapRaidInfo( ZBSingletonObj<ZBUIManager>.Instance.CurrentCityID );
			// A cleared raid shows the MAP_CLEAR_ERROR message and sends nothing to the server.
			if( mapRaidInfo.IsClear ) {
				ZBSingletonObj<ZBUIManager>.Instance.ShowMessageOk(ZBStringTable.Get("MAP_CLEAR_ERROR"));
				return;
			}
			
			ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.MapID = mapRaidInfo.MapRaidID;
			ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.MapNationID = ZBSingletonObj<ZBUIManager>.Instance.CurrentNationID;
			ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.MapMode = 0;
			ZBSingletonObj<ZBServerManager>.Instance.SendReadyRaid();
		} else if( ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.GameMode.Equals( EZBGAMEMODE.E_NORMAL ) ) {
			ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.MapID = ZBMapInfoTable.GetMapInfo(ZBSingletonObj<ZBUIManager>.Instance.CurrentCityID).MapID;
			ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.MapNationID = ZBSingletonObj<ZBUIManager>.Instance.CurrentNationID;
			// MapMode is zero-based: Easy (1) stores 0 and Hard (3) stores 2. Raid mode always
			// stores 0.
			ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.MapMode = ZBSingletonObj<ZBUIManager>.Instance.CurrentDifficult-1;
			
			ZBSingletonObj<ZBUIManager>.Instance.GotoReady();
		}
	}
	
	/// <summary>
	/// Easy is always available. Quest rows 0 and 1 are shown and rows 2 and 3 hidden; Normal adds
	/// row 2 and Hard adds row 3.
	/// </summary>
	public void OnEasy() {//1
		if( _MapInfo == null ) return;
		
		_DifficultSprites[0].spriteName = "btn_level_select";
		if( _MapInfo.DiffiultClear < 1 ) {
			_DifficultSprites[1].spriteName = "btn_level_disable";
		} else {
			_DifficultSprites[1].spriteName = "btn_level_normal";
		}
		
		if( _MapInfo.DiffiultClear < 2 ) {
			_DifficultSprites[2].spriteName = "btn_level_disable";
		} else {
			_DifficultSprites[2].spriteName = "btn_level_normal";
		}
		
		_QuestObj[0].SetActive(true);
		_QuestObj[1].SetActive(true);
		_QuestObj[2].SetActive(false);
		_QuestObj[3].SetActive(false);
		
		ZBSingletonObj<ZBUIManager>.Instance.CurrentDifficult = 1;
		SetAreaInfo();
	}
	public void OnNormal() {//2
		if( _MapInfo == null ) return;
		
		// Returns before changing anything when Normal is locked, so a click on its disabled
		// button keeps the current selection.
		if( _MapInfo.DiffiultClear < 1 ) {
			return;
		}
		
		_DifficultSprites[0].spriteName = "btn_level_normal";
		_DifficultSprites[1].spriteName = "btn_level_select";
		
		if( _MapInfo.DiffiultClear < 2 ) {
			_DifficultSprites[2].spriteName = "btn_level_disable";
		} else {
			_DifficultSprites[2].spriteName = "btn_level_normal";
		}
		
		// Rows 0 and 1 are not touched here; they keep whatever state they already had.
		_QuestObj[2].SetActive(true);
		_QuestObj[3].SetActive(false);

		ZBSingletonObj<ZBUIManager>.Instance.CurrentDifficult = 2;
		SetAreaInfo();
	}
	public void OnHard() {//3
		if( _MapInfo == null ) return;
		
		// Hard needs DiffiultClear of at least 2; otherwise nothing changes.
		if( _MapInfo.DiffiultClear < 2 ) {
			return;
		}
		
		_DifficultSprites[0].spriteName = "btn_level_normal";
		_DifficultSprites[1].spriteName = "btn_level_normal";
		_DifficultSprites[2].spriteName = "btn_level_select";
		
		_QuestObj[2].SetActive(true);
		_QuestObj[3].SetActive(true);
		
		ZBSingletonObj<ZBUIManager>.Instance.CurrentDifficult = 3;
		SetAreaInfo();
	}
	
	/// <summary>
	/// Row i shows challenge i, so _QuestLabels and _QuestChecks must be at least as long as
	/// Challenges. A positive ID is looked up for its text and cleared flag; zero or a negative ID
	/// empties the row.
	/// </summary>
	private void QuestCheck() {
		for(int i=0; i<_MapInfo.Challenges.Length; i++) {
			if( _MapInfo.Challenges[i] > 0 ) {
				ZBChallengeInfo info = ZBChallengeInfoTable.GetChallengeInfo( _MapInfo.Challenges[i] );
				_QuestLabels[i].text = info.ChallengeDesc;
				
				if( info.bClear ) {
					NGUITools.SetActive( _QuestChecks[i], true );
					// A cleared challenge gets its check mark and a warm tint instead of white.
					_QuestLabels[i].color = new Color(1.0f, 0.7490196f, 0.39215687f);
				} else {
					NGUITools.SetActive( _QuestChecks[i], false );
					_QuestLabels[i].color = Color.white;
				}
			} else {
				_QuestLabels[i].text = string.Empty;
				_QuestLabels[i].color = Color.white;
				NGUITools.SetActive( _QuestChecks[i], false );
			}
		}
	}
	
	/// <summary>
	/// Opens the quest dialog with the map info as its first parameter, which
	/// ZBUIMapDlgQuest.Activate reads back as a ZBMapInfo.
	/// </summary>
	public void OnQuestInfo() {
		if( _MapInfo != null ) {
			ShowDlg( ZBRes.EDlgID.MapQuestInfo, _MapInfo, null );
		}
	}
}
