/*
 * Dialog for choosing friends either for a game start or for a raid help request. Activation
 * caches its child widgets, loads the row prefab, rebuilds the grid of rows and then reports a
 * tutorial step; each row calls back into this dialog when clicked. In game mode a single friend
 * index is kept in FriendUserIndex, while raid mode collects up to five rows in _HelpFriendList,
 * which OnOk sends to the server.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class ZBUIFriendSelect : ZBUIDlg
{
	protected ZBUIHUD _HUD;


	public override ZBUIHUD OwnerHUD
	{
		set {
			base.OwnerHUD = value;
			_HUD = value;
		}
	}

	private UILabel _TitleLabel;
	private UILabel _DescLabel;

	private UIGrid _FriendGrid;
	private GameObject _FriendSelectInfoObj;
	private GameObject _RecommendEnableObj;
	private GameObject _RecommendDisableObj;

	private ZBUIFriendSelectList _FriendSelectList;

	public int FriendUserIndex = 0;
	public bool IsGame = true;


	private List<ZBUIFriendSelectList> _HelpFriendList = new List<ZBUIFriendSelectList>();	// 레이드 도움 요청 친구.

	protected override void Awake()
	{
		base.Awake();
	}

	public override void Activate(object param1, object param2)
	{
		if(_FriendSelectList == null)
		{
			// The row prefab is loaded once; if it has no ZBUIFriendSelectList component the
			// dialog returns before the base activation and without building rows.
			_FriendSelectList = ZBAssetServer.LoadAsset<GameObject>("ui", "Friend_list_friendPop").GetComponent<ZBUIFriendSelectList>();
			if(_FriendSelectList == null)
			{
				return;
			}
		}

		if(_FriendGrid == null)
		{
			_FriendGrid = transform.FindChild("list_friend").FindChild("grid").GetComponent<UIGrid>();
		}

		if(_TitleLabel == null)
		{
			_TitleLabel = transform.FindChild("txt_title").GetComponent<UILabel>();
		}

		if(_DescLabel == null)
		{
			_DescLabel = transform.FindChild("txt_state").GetComponent<UILabel>();
		}

		if(_FriendSelectInfoObj == null)
		{
			_FriendSelectInfoObj = transform.FindChild("lab_tip").gameObject;
		}

		if(_RecommendEnableObj == null)
		{
			_RecommendEnableObj = transform.FindChild("grp_btn").FindChild("btn_friend").gameObject;
		}

		if(_RecommendDisableObj == null)
		{
			_RecommendDisableObj = transform.FindChild("grp_btn").FindChild("btn_friend_disable").gameObject;
		}

		if(_FriendSelectInfoObj != null)
		{
			// The tip label and the enabled recommend button appear only while the UI state is
			// E_READY; otherwise the disabled recommend button is shown.
			if(ZBSingletonObj<ZBUIManager>.Instance.CurrentState == UISTATE.E_READY)
			{
				_FriendSelectInfoObj.SetActive(true);
			}
			else
			{
				_FriendSelectInfoObj.SetActive(false);
			}
		}

		if(_RecommendEnableObj != null && _RecommendDisableObj != null)
		{
			if(ZBSingletonObj<ZBUIManager>.Instance.CurrentState == UISTATE.E_READY)
			{
				_RecommendEnableObj.SetActive(true);
				_RecommendDisableObj.SetActive(false);
			}
			else
			{
				_RecommendEnableObj.SetActive(false);
				_RecommendDisableObj.SetActive(true);
			}
		}


		_HelpFriendList.Clear();

		base.Activate(param1, param2);

		// param1 must be a boxed bool: true for game mode, false for raid help mode.
		IsGame = (bool)param1;
		SetupFriendList();

		ZBSingletonObj<ZBTutorialManager>.Instance.TutorialTaskDone(ZBTTID.FRIEND_ZOMBIE_DLG_OPEN);
	}

	public override void Deactivate()
	{
		base.Deactivate();
		ZBSingletonObj<ZBTutorialManager>.Instance.TutorialTaskDone(ZBTTID.FRIENDS_LIST_CLOSED);
	}

	private void SetupFriendList()
	{
		int childCount = _FriendGrid.transform.childCount;
		if(childCount > 0)
		{
			// Old rows are removed from the last child to the first, each detached from the grid
			// before being destroyed, so the remaining indices stay valid.
			for(int i = childCount-1; i >= 0; --i)
			{
				Transform child = _FriendGrid.transform.GetChild(i);
				if(child == null) continue;
				
				GameObject child_object = child.gameObject;
				if(child_object == null) continue;
				
				child_object.transform.parent = null;
				NGUITools.DestroyImmediate(child_object);
			}
		}

		GameObject childObj = null;

		if(IsGame) // game friend select
		{
			// Game mode always starts with one row built from the last map, and that row's zombie
			// and user index become the default selection.
			childObj = NGUITools.AddChild(_FriendGrid.gameObject, _FriendSelectList.gameObject);
			ZBFriendInfo user = new ZBFriendInfo(ZBMapInfoTable.LastMapID); // 그 레벨에 해당하는 좀비로 ZBFriendInfo를 만들어 낸다
			childObj.GetComponent<ZBUIFriendSelectList>().SetFriend(this, user);
			ZBSingletonObj<ZBApp>.Instance.UserData.ZombieInven.SetFriendZombie(user.ZombieInfo);
			FriendUserIndex = user.UserIndex;
			_TitleLabel.text = ZBStringTable.Get("GAME_FRIEND_SELECT");
			_DescLabel.text = string.Empty;
		}
		else
		{
			_TitleLabel.text = ZBStringTable.Get("GAME_RAID_FRIEND_SELECT");
			_DescLabel.text = string.Format(ZBStringTable.Get("RAID_HELP_DESC"), 0);
		}

		// 게임 친구 목록
		for(int i = 0; i<ZBSingletonObj<ZBApp>.Instance.UserData.GameFriendList.Count; i++)
		{
			if(ZBSingletonObj<ZBApp>.Instance.UserData.GameFriendList[i].IsFriend)	// 친구 요청한 유저가 아닌 추천친구 유저는 IsFriend가 false 이다.
			{
				childObj = NGUITools.AddChild(_FriendGrid.gameObject, _FriendSelectList.gameObject);
				childObj.name = childObj.name + "_" + i.ToString();
				childObj.GetComponent<ZBUIFriendSelectList>().SetFriend(this, ZBSingletonObj<ZBApp>.Instance.UserData.GameFriendList[i]);
			}
		}

		// After the rows change, the grid is repositioned, its parent scroll view reset to the
		// start and the panel refreshed.
		_FriendGrid.Reposition();
		_FriendGrid.transform.parent.GetComponent<UIScrollView>().ResetPosition();
		_FriendGrid.transform.parent.GetComponent<UIPanel>().Refresh();
	}

	public void OnOk()
	{
		if(IsGame)
		{
			ZBSingletonObj<ZBUIManager>.Instance.GameStart(FriendUserIndex);
		}
		else if(_HelpFriendList.Count > 0)
		{
			// Five user indices are always sent, with 0 filling each empty slot; for example two
			// selected friends send their two indices followed by three zeros.
			ZBSingletonObj<ZBServerManager>.Instance.SendSendReqForRaidHelp(GetFriendIndex(0), GetFriendIndex(1), GetFriendIndex(2), GetFriendIndex(3), GetFriendIndex(4));
		}
		else
		{
			// With nothing selected in raid mode, a yes/no box appears and a yes answer closes the
			// dialog.
			ZBSingletonObj<ZBUIManager>.Instance.ShowMessageYesNo(ZBStringTable.Get("HELP_FRIEND_NOSELECT"), (int)ZBEnumMessageType.E_NONE, MsgBoxYesNo_OnClose);
		}
	}

	private void MsgBoxYesNo_OnClose(int btnIndex, int data)
	{
		if(btnIndex == ZBUIMsgBox.BT_YES)
		{
			HideSelf();
		}
	}

	private int GetFriendIndex(int idx)
	{
		if(_HelpFriendList.Count > idx)
		{
			return _HelpFriendList[idx].FriendInfo.UserIndex;
		}
		else
		{
			return 0;
		}
	}

	public void OnHelpSelect(ZBUIFriendSelectList help)
	{
		// 최대 5명
		foreach(ZBUIFriendSelectList sel in _HelpFriendList)
		{
			// Clicking an already selected friend unselects it; the method returns right after
			// removing it, before the enumeration continues.
			if(sel.FriendInfo.UserIndex.Equals(help.FriendInfo.UserIndex))
			{
				sel.OnRaidSelect(false);
				_HelpFriendList.Remove(sel);
				_DescLabel.text = string.Format(ZBStringTable.Get("RAID_HELP_DESC"), _HelpFriendList.Count);
				return;
			}
		}
		// With five already selected, the oldest is dropped: selecting F after A to E unchecks A
		// and leaves B, C, D, E, F.
		if(_HelpFriendList.Count > 4)
		{
			help.OnRaidSelect(true);
			_HelpFriendList[0].OnRaidSelect(false);
			_HelpFriendList.RemoveAt(0);
			_HelpFriendList.Add(help);
		}
		else
		{
			help.OnRaidSelect(true);
			_HelpFriendList.Add(help);
		}

		_DescLabel.text = string.Format(ZBStringTable.Get("RAID_HELP_DESC"), _HelpFriendList.Count);
	}

	// 친구 추천
	public void OnFriendRecommendClick()
	{
		// The current friend count is saved under the Friend key before moving to the friend
		// screen and requesting pending friend requests.
		PlayerPrefs.SetInt("Friend",  ZBSingletonObj<ZBUIManager>.Instance.FriendCount);
		ZBSingletonObj<ZBUIManager>.Instance.GotoFreind();
		ZBSingletonObj<ZBServerManager>.Instance.SendGetGameFriendRequests();
	}

	public override void OnABB()
	{
		HideSelf();
	}
}
