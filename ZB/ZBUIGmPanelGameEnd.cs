/*
 * Shows the end-of-game result. ShowMissionResult records clear or fail, toggles the matching
 * object and plays the clear or fail animation. LALAAnimEnd then passes the map's success or
 * failure text to the result character panel. For normal games, a clear also raises the highest
 * cleared level and sets several one-time flags in PlayerPrefs, sending analytics or tracking
 * events the first time, and may open a yes/no prompt. Both the normal and raid branches clear the
 * UI manager's lobby effect flag when the map has no effect ID or is not cleared.
 */
using UnityEngine;

public class ZBUIGmPanelGameEnd : MonoBehaviour
{
	[SerializeField]
	private GameObject _MissionClearObj;
	[SerializeField]
	private GameObject _MissionFailObj;
	
	[SerializeField]
	private ZBUIGmPanelLala _ResultLala;
		
	private bool _IsMissionClear = false;
	
	private ZBUIHUDGame _OwnerHUD = null;

	public void InitPanel(ZBUIHUDGame ownerHUD, bool bShow)
	{
		_OwnerHUD = ownerHUD;
		Show(bShow);
	}
	
	public void Show(bool bShow)
	{
		gameObject.SetActive(bShow);
	}
		
	public void ShowMissionResult(bool bClear)
	{
		// Stored for LALAAnimEnd, which runs later and uses it to choose the _S or _F text.
		_IsMissionClear = bClear;
		
		Show(true);
		
		_MissionClearObj.SetActive(bClear);
		_MissionFailObj.SetActive(!bClear);
		
		if(bClear)
		{
			// Plays by clip name on the GameObject's legacy Animation component.
			animation.Play("ui_game_result");
		}
		else 
		{
			animation.Play("ui_game_result_fail");
		}
	}
	
	public void LALAAnimEnd()
	{
		if(ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.GameMode.Equals(EZBGAMEMODE.E_NORMAL))
		{
			ZBMapInfo mapInfo = ZBMapInfoTable.GetMapInfo(ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.MapID);
			
			if(_IsMissionClear)
			{
				// Takes two characters from position 6 of the map ID's decimal text, so 12345678
				// gives 78; the ID needs at least eight digits.
				int mapno = int.Parse(ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.MapID.ToString().Substring(6, 2));
				int MaxLevel = 0;
				for(int i = 0; i < ZBMapInfoTable.MapOpenArray.Length; i++)
				{
					if(ZBMapInfoTable.MapOpenArray[i] == mapno)
					{
						// Keeps the last index whose entry matches. The +1 makes the level
						// one-based, so a map number absent from the array gives 1.
						MaxLevel = i;
					}
				}
				MaxLevel += 1;
				// The stored level only rises, and the level-up event is sent only when it does.
				if(PlayerPrefs.GetInt("ClearMapInfo") < MaxLevel)
				{
					Toast.Analytics.GameAnalytics.traceLevelUp(mapno);
					PlayerPrefs.SetInt("ClearMapInfo", MaxLevel);
				}
				
				if(ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.MapID.Equals(ZBID.MAP_ASIA_MONGOLIA_GOBI))
				{
					// Each of these flags makes its event fire once per device.
					if(PlayerPrefs.GetInt("ClearHOBI") != 1)
					{
						AdXTracking.SendAdXEvent("ADX_CLIENT_ID","ClearHOBI", string.Empty, string.Empty);
						PlayerPrefs.SetInt("ClearHOBI", 1);
					}
				}
				else if(ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.MapID.Equals(ZBID.MAP_ASIA_NKOREA_PYEONGYANG))
				{
					if(PlayerPrefs.GetInt("ClearPYEONGYANG") != 1)
					{
						AdXTracking.SendAdXEvent("ADX_CLIENT_ID","ClearPYEONGYANG", string.Empty, string.Empty);
						PlayerPrefs.SetInt("ClearPYEONGYANG", 1);
					}
				}
				
				// Shown once, because the flag is set before the prompt opens, whichever button is
				// chosen.
				if(mapInfo.MapID.Equals(ZBID.MAP_ASIA_KOREA_SEOUL) && PlayerPrefs.GetInt("Review") < 1)
				{
					PlayerPrefs.SetInt("Review", 1);
					
					_OwnerHUD.ShowMsgBox(ZBRes.EMsgBoxType.MB_YesNo, ZBStringTable.Get("REVIEW_MESSAGE"),0, MsgBoxYesNo_OnClose);
				}
				_ResultLala.SetLaLa(ZBStringTable.Get(mapInfo.MapID.ToString() + "_S"), _IsMissionClear, _OwnerHUD);
			}
			else
			{
				_ResultLala.SetLaLa(ZBStringTable.Get(mapInfo.MapID.ToString() + "_F"), _IsMissionClear, _OwnerHUD);
			}
			
			if(ZBSingletonObj<ZBUIManager>.Instance.IsLobbyEffect)
			{
				// Either check alone turns the lobby effect off: no effect ID for this map, or
				// DiffiultClear equal to 0.
				if(mapInfo.LobbyEffectID.Equals(0))
				{
					ZBSingletonObj<ZBUIManager>.Instance.IsLobbyEffect = false;
				}
				
				if(mapInfo.DiffiultClear.Equals(0))
				{
					ZBSingletonObj<ZBUIManager>.Instance.IsLobbyEffect = false;
				}
			}
		}
		else if(ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.GameMode.Equals(EZBGAMEMODE.E_RAID))
		{
			ZBMapRaidInfo mapRaidInfo = ZBMapInfoTable.GetMapRaidInfo(ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.MapID);
			
			if(_IsMissionClear)
			{
				_ResultLala.SetLaLa(ZBStringTable.Get(mapRaidInfo.MapRaidID.ToString() + "_S"), _IsMissionClear, _OwnerHUD);
			}
			else
			{
				_ResultLala.SetLaLa(ZBStringTable.Get(mapRaidInfo.MapRaidID.ToString() + "_F"), _IsMissionClear, _OwnerHUD);
			}
			
			if(ZBSingletonObj<ZBUIManager>.Instance.IsLobbyEffect)
			{
				if(mapRaidInfo.LobbyEffectID.Equals(0))
				{
					ZBSingletonObj<ZBUIManager>.Instance.IsLobbyEffect = false;
				}
				
				// Raid maps use IsClear in place of DiffiultClear.
				if(mapRaidInfo.IsClear.Equals(false))
				{
					ZBSingletonObj<ZBUIManager>.Instance.IsLobbyEffect = false;
				}
			}
		}
		
	}
	private void MsgBoxYesNo_OnClose(int btnIndex, int data)
	{
		// Only the yes button acts, opening the store page; any other button just closes the box.
		if(btnIndex == ZBUIMsgBox.BT_YES)
		{
			Application.OpenURL("market://details?id=APP_PACKAGE_ID");
		}
	}
}
