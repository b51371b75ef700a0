/*
 * Fills and drives the info panel of the result screen. SetResultInfo writes the play time, kill
 * and gold figures. For a normal game it then fills the map's challenge list with rewards, and for
 * a raid it fills the boss panel. It also decides which of the replay, help and next-map buttons
 * are live. Button handlers move to the next normal or raid map through the UI manager and the
 * app's game data. Two raid-help messenger events are handled only while the panel is enabled.
 */
using UnityEngine;
using System.Collections;

public class ZBUIResultInfo : MonoBehaviour
{
	[SerializeField] private UILabel _PlayTimeLabel;
	[SerializeField] private UILabel _CityTotalHumanLabel;
	[SerializeField] private UILabel _CityDieHumanLabel;
	[SerializeField] private UILabel _TotalHumanLabel;
	[SerializeField] private UILabel _RewardGoldLabel;

	[SerializeField] private GameObject[]	_QuestObjs;
	[SerializeField] private UILabel[] _QuestLabels;
	[SerializeField] private GameObject[]	_QuestCheckObjs;

	[SerializeField] private UISprite[] _QuestRewardSprites;
	[SerializeField] private UILabel[] _QuestRewardLabel;

	[SerializeField] private UIAtlas _RewardGold;
	[SerializeField] private UIAtlas _RewardZombie;
	[SerializeField] private UIAtlas _RewardSoul;

	[SerializeField] private GameObject _BtnGrpObj;
	[SerializeField] private GameObject _RaidOpenObj;

	[SerializeField] private GameObject _RaidPanelObj;
	[SerializeField] private GameObject _QuestPanelObj;
	[SerializeField] private GameObject _ReGameBtnObj;
	[SerializeField] private GameObject _ReGameDisbleBtnObj;

	[SerializeField] private UILabel _RaidLabel;
	[SerializeField] private UISprite _RaidSprite;
	[SerializeField] private GameObject _RaidClearObj;

	[SerializeField] private GameObject _HelpBtnObj;
	[SerializeField] private GameObject _HelpDisableBtnObj;
	[SerializeField] private GameObject _NextMapBtnObj;
	[SerializeField] private UILabel _NextMapBtnLabel;
	[SerializeField] private UILabel _HelpDisableBtnLabel;

	[SerializeField] private GameObject _BonusTime;
	[SerializeField] private UILabel _BonusTimeLabel;

	[SerializeField] private GameObject _FriendAdd;

	/// <summary>
	/// Listeners are added on enable and removed on disable, so each enable registers them once and
	/// a disabled panel receives no raid-help events.
	/// </summary>
	void OnEnable()
	{
		RegisterMessengerListener();
	}

	void OnDisable()
	{
		UnregisterMessengerListener();
	}



	void RegisterMessengerListener()
	{
		ZBMessenger.AddListener(ZBMsgID.RAID_HELP_NO, OnRaidHelpNoFriend);
		ZBMessenger.AddListener(ZBMsgID.RAID_HELP_OK, OnRaidHelpOk);
	}

	void UnregisterMessengerListener()
	{
		ZBMessenger.RemoveListener(ZBMsgID.RAID_HELP_NO, OnRaidHelpNoFriend);
		ZBMessenger.RemoveListener(ZBMsgID.RAID_HELP_OK, OnRaidHelpOk);
	}

	/// <summary>
	/// Both raid-help outcomes swap the live help button for its disabled twin labelled
	/// HELP_FRIEND. This one reports that no friend was available.
	/// </summary>
	void OnRaidHelpNoFriend()
	{
		ZBSingletonObj<ZBUIManager>.Instance.ShowMessageOk(ZBStringTable.Get("HELP_FRIEND_NOT"));
		_HelpBtnObj.SetActive(false);
		_HelpDisableBtnLabel.text = ZBStringTable.Get("HELP_FRIEND");
		_HelpDisableBtnObj.SetActive(true);
	}

	/// <summary>
	/// This outcome also closes the friend selection before swapping the buttons.
	/// </summary>
	public void OnRaidHelpOk()
	{
		ZBSingletonObj<ZBUIManager>.Instance.ShowMessageOk(ZBStringTable.Get("RAID_HELP_OK"));
		ZBSingletonObj<ZBUIManager>.Instance.OnFriendSelectHide();
		_HelpBtnObj.SetActive(false);
		_HelpDisableBtnLabel.text = ZBStringTable.Get("HELP_FRIEND");
		_HelpDisableBtnObj.SetActive(true);
	}

	/// <summary>
	/// The button group is hidden first, so nothing can be pressed during the five-second wait
	/// before the lobby.
	/// </summary>
	IEnumerator LobbyEvent(){
		_BtnGrpObj.SetActive(false);
		yield return new WaitForSeconds(5.0f);
		ZBSingletonObj<ZBUIManager>.Instance.GotoLobby();
	}

	/// <summary>
	/// The raid-open object appears after one second, and LobbyGo waits four more, so the lobby is
	/// reached after five seconds, the same as LobbyEvent.
	/// </summary>
	void RaidOpenEvent(){
		_BtnGrpObj.SetActive(false);
		StartCoroutine(RaidOpen());
	}

	IEnumerator RaidOpen(){
		yield return new WaitForSeconds(1.0f);
		_RaidOpenObj.SetActive(true);
		StartCoroutine(LobbyGo());
	}


	IEnumerator LobbyGo(){

		yield return new WaitForSeconds(4.0f);
		ZBSingletonObj<ZBUIManager>.Instance.GotoLobby();
	}

	public void OnHelpBtnClick(){
		ZBSingletonObj<ZBServerManager>.Instance.SendGetGameFriendList(ZBEventFriendType.E_JOB_RAID_TICKET_INVITE);
	}

	/// <summary>
	/// Normal mode takes the three characters at offset 5 of the map ID's decimal string as the map
	/// number. For example, an ID written as 12345678 yields 678. That number is looked up in
	/// MapOpenArray and the next entry becomes the current map, with difficulty reset to 1. The ID
	/// string must have at least eight characters or Substring throws.
	/// </summary>
	public void OnNextMapBtnClick(){
		if(ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.GameMode ==  EZBGAMEMODE.E_NORMAL){
			if(ZBSingletonObj<ZBUIManager>.Instance.IsLobbyEffect)
			{
				ZBSingletonObj<ZBUIManager>.Instance.GotoLobby();
			}else{
				// If no entry matches, the UI manager's IDs keep their current values and are
				// still copied into the game data below.
				for(int i = 0; i < ZBMapInfoTable.MapOpenArray.Length; i++)
				{
					if(ZBMapInfoTable.MapOpenArray[i] == int.Parse(ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.MapID.ToString().Substring(5,3))){
						ZBMapInfo _mapInfo =  ZBMapInfoTable.GetMapInfoNum(ZBMapInfoTable.MapOpenArray[i + 1]);
						ZBSingletonObj<ZBUIManager>.Instance.CurrentCityID = _mapInfo.MapID;
						ZBSingletonObj<ZBUIManager>.Instance.CurrentNationID = _mapInfo.Parent.NationID;
						ZBSingletonObj<ZBUIManager>.Instance.CurrentContinentID = _mapInfo.Parent.Parent.ContinentID;
						ZBSingletonObj<ZBUIManager>.Instance.CurrentDifficult = 1;
						break;
					}

				}
								


				ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.MapID = ZBSingletonObj<ZBUIManager>.Instance.CurrentCityID;
				ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.MapNationID = ZBSingletonObj<ZBUIManager>.Instance.CurrentNationID;
				// MapMode is stored zero-based, so difficulty 1 becomes mode 0.
				ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.MapMode = ZBSingletonObj<ZBUIManager>.Instance.CurrentDifficult-1;

				ZBSingletonObj<ZBUIManager>.Instance.GotoReGame();
			}
		}else if(ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.GameMode ==  EZBGAMEMODE.E_RAID){
			// The next raid map is the current ID plus 1001. When the table has no such entry,
			// nothing changes and no ready request is sent.
			ZBMapRaidInfo _mapInfo =  ZBMapInfoTable.GetMapRaidInfo(ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.MapID + 1001);
			if(_mapInfo != null){
				ZBSingletonObj<ZBUIManager>.Instance.CurrentCityID = _mapInfo.MapRaidID;
				ZBSingletonObj<ZBUIManager>.Instance.CurrentNationID = _mapInfo.Parent.AreaID;
				ZBSingletonObj<ZBUIManager>.Instance.CurrentContinentID = _mapInfo.Parent.Parent.ShipID;
				
				ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.MapID = ZBSingletonObj<ZBUIManager>.Instance.CurrentCityID;
				ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.MapNationID = ZBSingletonObj<ZBUIManager>.Instance.CurrentNationID;
				
				ZBSingletonObj<ZBServerManager>.Instance.SendReadyRaid();
			}
		}
	}

	public void SetResultInfo()
	{
		ZBGameResult _GameResult = ZBSingletonObj<ZBApp>.Instance.GameData.GameResult;

		// After a clear, the raid-open effect takes priority over the lobby effect. A failed game
		// clears both flags, so neither effect fires later.
		if (_GameResult.bMissionClear){
			if(ZBSingletonObj<ZBUIManager>.Instance.IsRaidOpenEffect)
				RaidOpenEvent();
			else if(ZBSingletonObj<ZBUIManager>.Instance.IsLobbyEffect)
				StartCoroutine(LobbyEvent());
		}else{
			ZBSingletonObj<ZBUIManager>.Instance.IsLobbyEffect = false;
			ZBSingletonObj<ZBUIManager>.Instance.IsRaidOpenEffect = false;
		}

		// Seconds are split into minutes and remainder, so 125 seconds shows as 02' 05''.
		_PlayTimeLabel.text = string.Format("{0:D2}' {1:D2}''", (int)(_GameResult.BattleTime.val/60), ((int)_GameResult.BattleTime.val%60));
		_CityDieHumanLabel.text = string.Format("{0:#,##0}", _GameResult.TotNumDeadHumans.val);
		_TotalHumanLabel.text = string.Format("{0:#,##0}", ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.KillCnt);
		// The bonus line is only switched on here, never off.
		if(_GameResult.bEvent){
			_BonusTime.SetActive(true);
			_BonusTimeLabel.text = string.Format("(+{0:D2}%)", _GameResult.EventPercent);
		}
		_RewardGoldLabel.text = string.Format("{0:#,##0}", _GameResult.TotEarnedGold.val);

		_NextMapBtnLabel.text = ZBStringTable.Get("NEXT_MAP");

		if(ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.GameMode == EZBGAMEMODE.E_NORMAL){
			ZBMapInfo _mapInfo =  ZBMapInfoTable.GetMapInfo(ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.MapID);
			_RaidPanelObj.SetActive(false);
			_QuestPanelObj.SetActive(true);
			_ReGameBtnObj.SetActive(true);
			_ReGameDisbleBtnObj.SetActive(false);

			_CityTotalHumanLabel.text = string.Format("{0:#,##0}", _mapInfo.HumanCount);


			// Quest rows 2 and 3 depend on difficulty. Difficulty 1 hides both, 2 shows row 2, and
			// 3 or more shows both.
			if(ZBSingletonObj<ZBUIManager>.Instance.CurrentDifficult > 1){
				_QuestObjs[2].SetActive(true);
				if(ZBSingletonObj<ZBUIManager>.Instance.CurrentDifficult > 2)
					_QuestObjs[3].SetActive(true);
				else
					_QuestObjs[3].SetActive(false);
			}else{
				_QuestObjs[2].SetActive(false);
				_QuestObjs[3].SetActive(false);
			}
			_HelpDisableBtnLabel.text = ZBStringTable.Get("NEXT_MAP");
			if (_GameResult.bMissionClear){
				// When the current city's map number is the last entry of MapOpenArray, the
				// next-map button is replaced by the disabled button, which reads NEXT_MAP.
				if (ZBMapInfoTable.MapOpenArray[ZBMapInfoTable.MapOpenArray.Length-1] == int.Parse(ZBSingletonObj<ZBUIManager>.Instance.CurrentCityID.ToString().Substring(5,3))){
					_NextMapBtnObj.SetActive(false);
					_HelpDisableBtnObj.SetActive(true);
				}else{
					_NextMapBtnObj.SetActive(true);
					_HelpDisableBtnObj.SetActive(false);

				}
				_HelpBtnObj.SetActive(false);
			}else{
				_NextMapBtnObj.SetActive(false);
				_HelpBtnObj.SetActive(false);
				_HelpDisableBtnObj.SetActive(true);
			}
	

			// Index i addresses the quest label, check, sprite and reward arrays directly, so each
			// must be at least as long as the map's Challenges.
			for(int i = 0; i < _mapInfo.Challenges.Length; i++)
			{
				if(_mapInfo.Challenges[i] > 0){
					ZBChallengeInfo _challInfo = ZBChallengeInfoTable.GetChallengeInfo(_mapInfo.Challenges[i]);
					_QuestLabels[i].text = _challInfo.ChallengeDesc;
					// The reward category is the ID divided by 100000 and compared with ETYPEZT
					// values. Categories matched by neither case leave that row's sprite and
					// reward label as they were.
					switch(_challInfo.RewardID/100000){

					case (int)ETYPEZT.ZOMBIE:
						ZBBaseZombieInfo _zombieInfo = ZBBaseZombieInfoTable.GetBaseZombieInfo(_challInfo.RewardID);
						_QuestRewardSprites[i].atlas = ZBSingletonObj<ZBUIManager>.Instance.GetZombieImgAtlas(_zombieInfo.AtlasImgType); 
						_QuestRewardSprites[i].spriteName = _zombieInfo.SpriteName;
						_QuestRewardLabel[i].text = _zombieInfo.Name +"\n"+ _challInfo.RewardCount + ZBStringTable.Get("UNIT");
						break;
					case (int)ETYPEZT.MATERIAL:
						// Material rewards are split further by the first three decimal digits of
						// the ID. Other prefixes set nothing.
						if(_challInfo.RewardID.ToString().Substring(0,3).Equals("601")){
							_QuestRewardSprites[i].atlas = _RewardGold; 
							_QuestRewardSprites[i].spriteName = _challInfo.RewardID.ToString();
							_QuestRewardLabel[i].text = _challInfo.RewardCount + ZBStringTable.Get("GOLD");
						}else if(_challInfo.RewardID.ToString().Substring(0,3).Equals("606")){
							ZBPowSoulInfo _psoulInfo;
							ZBBaseSoulInfoTable.GetPowSoulInfo(_challInfo.RewardID, _challInfo.RewardValue, out _psoulInfo);
							_QuestRewardSprites[i].atlas = _RewardSoul; 
							_QuestRewardSprites[i].spriteName = _psoulInfo.SoulSprite;
							// Every soul except SOUL_INFECTION shows its value times ten, so a
							// SoulValue of 1.5 displays as 15.
							float divider = _psoulInfo.SoulValue;
							if(!_challInfo.RewardID.Equals(ZBID.SOUL_INFECTION))
								divider *= 10.0f;

							_QuestRewardLabel[i].text = string.Format(ZBStringTable.Get("CHALLENGE_REWARD_SOUL"),_psoulInfo.Grade,ZBStringTable.Get(_challInfo.RewardID.ToString()),divider,_challInfo.RewardCount);
							
						}
						break;
					}
					// Cleared challenges get a check mark and a tinted label, and uncleared ones
					// revert to white, because the labels are reused across calls.
					if(_challInfo.bClear){
						NGUITools.SetActive(_QuestCheckObjs[i], true);
						_QuestLabels[i].color = new Color(1.0f,0.7490196f, 0.39215687f);
					}else{
						NGUITools.SetActive(_QuestCheckObjs[i], false);
						_QuestLabels[i].color = Color.white;
					}
				}else{
					// A zero or negative challenge ID blanks the text and hides the check. The
					// sprite and reward label are left untouched.
					_QuestLabels[i].text = string.Empty;
					NGUITools.SetActive(_QuestCheckObjs[i], false);
				}
			}
		}else if(ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.GameMode == EZBGAMEMODE.E_RAID){
			_RaidPanelObj.SetActive(true);
			_QuestPanelObj.SetActive(false);
			ZBMapRaidInfo _mapInfo =  ZBMapInfoTable.GetMapRaidInfo(ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.MapID);
			_CityTotalHumanLabel.text = string.Format("{0:#,##0}", _mapInfo.HumanCount);

			// After a raid clear, replay is disabled. Next-map is offered only when a raid map
			// with ID plus 1001 exists.
			if (_GameResult.bMissionClear){
				_RaidClearObj.SetActive(true);
				_ReGameBtnObj.SetActive(false);
				_ReGameDisbleBtnObj.SetActive(true);

				_HelpBtnObj.SetActive(false);

				ZBMapRaidInfo _mapRaidInfo =  ZBMapInfoTable.GetMapRaidInfo(ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.MapID + 1001);		

				if(_mapRaidInfo != null){
					_HelpDisableBtnObj.SetActive(false);
					_NextMapBtnObj.SetActive(true);
				}else{
					_HelpDisableBtnObj.SetActive(true);
					_NextMapBtnObj.SetActive(false);
				}

			}else{
				_RaidClearObj.SetActive(false);
				_ReGameBtnObj.SetActive(true);
				_ReGameDisbleBtnObj.SetActive(false);
				// After a failed raid, the help button is live only when the user holds at least 3
				// raid tickets. Otherwise its disabled twin shows HELP_FRIEND.
				if(ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.RaidTicket < 3){
					_HelpDisableBtnLabel.text = ZBStringTable.Get("HELP_FRIEND");
					_HelpBtnObj.SetActive(false);
					_HelpDisableBtnObj.SetActive(true);
					_NextMapBtnObj.SetActive(false);
				}else{
					_HelpBtnObj.SetActive(true);
					_HelpDisableBtnObj.SetActive(false);
					_NextMapBtnObj.SetActive(false);
				}
			}
			_RaidSprite.spriteName = _mapInfo.BossResultSpriteName;
			_RaidLabel.text = string.Format(ZBStringTable.Get("KILL_RESULT"), _mapInfo.BossName);

			// A positive MailIndex starts the delayed lobby return and ends the help game state
			// through the UI manager.
			if(ZBSingletonObj<ZBUIManager>.Instance.MailIndex > 0){
				StartCoroutine(LobbyEvent());
				ZBSingletonObj<ZBUIManager>.Instance.GameStateHelpEnd();
			}

		}
	}

	/// <summary>
	/// Returns true only after closing an open friend-add popup. A false result lets the result HUD
	/// fall through to its quit handling.
	/// </summary>
	public bool OnABB()
	{
		if(_FriendAdd.activeSelf){
			_FriendAdd.GetComponent<ZBUIResultFriendAdd>().OnABB();
			return true;
		}
		return false;
	}
}
