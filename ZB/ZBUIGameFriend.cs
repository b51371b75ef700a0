/*
 * Builds the in-game friend panel from the shared user data, and rebuilds it when a pill is sent
 * or a friend is deleted. OnEnable registers messenger listeners and loads two row prefabs once:
 * one for confirmed friends and one for pending entries. It then finds the grid, the count label
 * and the empty-state object, and calls FriendSetup. Each row gets this panel and writes
 * FriendIndex before it sends a server request. The SEND_PILL and FRIEND_DELETE handlers later use
 * that index to find the matching entry in GameFriendList.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ZBUIGameFriend : ZBUIHUD {

	private ZBUIGameFriendList _FriendList;
	private ZBUIGameFriendList _FriendInvieList;
	private UIGrid _FriendGrid;
	private UILabel _FriendCountLabel;
	private GameObject _FriendNonObj;

	/// <summary>
	/// UserIndex of the friend a row last acted on. It must be set before the server's reply
	/// message arrives, because both message handlers look the entry up by it.
	/// </summary>
	public int FriendIndex;

	private void OnEnable()
	{
		RegisterMessengerListener();

		// Prefabs and child references are cached, so they are looked up only on the first enable.
		// If a prefab has no ZBUIGameFriendList, setup stops here with the listeners already
		// registered and no rows built.
		if (null == _FriendList) {
			_FriendList = ZBAssetServer.LoadAsset<GameObject>("ui", "Friend_list_gameFriend").GetComponent<ZBUIGameFriendList>();
			if (null == _FriendList)
				return;
		}

		if (null == _FriendInvieList) {
			_FriendInvieList = ZBAssetServer.LoadAsset<GameObject>("ui", "Friend_list_gameFriend_standby").GetComponent<ZBUIGameFriendList>();
			if (null == _FriendInvieList)
				return;
		}

		if (null == _FriendGrid) {
			_FriendGrid = transform.FindChild("grp_list").FindChild("grid").GetComponent<UIGrid>();
		}

		if (null == _FriendCountLabel) {
			_FriendCountLabel = transform.FindChild("grp_state").FindChild("txt_num").GetComponent<UILabel>();
		}

		if (null == _FriendNonObj) {
			_FriendNonObj = transform.FindChild("grp_list").FindChild("lab_nofriend").gameObject;
		}
		
		FriendSetup ();
	}

	private void OnDisable()
	{
		UnregisterMessengerListener();
	}

	private void RegisterMessengerListener()
	{
		ZBMessenger.AddListener(ZBMsgID.SEND_PILL, new ZBCallback (OnSendPill));
		ZBMessenger.AddListener(ZBMsgID.FRIEND_DELETE, new ZBCallback (OnFriendDelete));
	}

	private void UnregisterMessengerListener()
	{
		ZBMessenger.RemoveListener(ZBMsgID.SEND_PILL, new ZBCallback (OnSendPill));
		ZBMessenger.RemoveListener(ZBMsgID.FRIEND_DELETE, new ZBCallback (OnFriendDelete));
	}

	public void FriendSetup()
	{
		int childCount = _FriendGrid.transform.childCount;
		if (childCount > 0) {
			// Children are walked from last to first and each is detached before it is destroyed,
			// so the grid is empty before the new rows are added.
			for (int i = childCount - 1; i >= 0; i--) {
				Transform tempTr = _FriendGrid.transform.GetChild (i);
				if (tempTr == null)
					continue;
				
				GameObject tempGo = tempTr.gameObject;
				if (tempGo == null)
					continue;
				
				tempGo.transform.parent = null;
				NGUITools.DestroyImmediate (tempGo);
			}
		}

		if (ZBSingletonObj<ZBApp>.Instance.UserData.GameFriendList.Count > 0) {
			_FriendNonObj.SetActive(false);
			for (int i = 0; i < ZBSingletonObj<ZBApp>.Instance.UserData.GameFriendList.Count; i++) {
				GameObject FriendObj = null;
				// Entries with IsFriend use the friend row prefab, and all others use the standby
				// prefab.
				if (ZBSingletonObj<ZBApp>.Instance.UserData.GameFriendList[i].IsFriend)
				{
					FriendObj = NGUITools.AddChild(_FriendGrid.gameObject, _FriendList.gameObject);
				}
				else
				{
					FriendObj = NGUITools.AddChild(_FriendGrid.gameObject, _FriendInvieList.gameObject);
				}
				// The suffix is the list position, so the third entry gets a name ending in _2.
				FriendObj.name = FriendObj.name + "_" + i;
				FriendObj.GetComponent<ZBUIGameFriendList>().SetFriend(ZBSingletonObj<ZBApp>.Instance.UserData.GameFriendList[i], this);
			}
		}
		else {
			_FriendNonObj.SetActive(true);
		}
		
		_FriendGrid.Reposition();
		_FriendGrid.transform.parent.GetComponent<UIPanel>().Refresh();
		
		// The format string receives the current list count together with the fixed value 30.
		_FriendCountLabel.text = string.Format(ZBStringTable.Get("GAMEFRIENDCOUNT"),
		                                       ZBSingletonObj<ZBApp>.Instance.UserData.GameFriendList.Count, 30);
	}

	public void OnSendPill()
	{
		foreach(ZBFriendInfo info in ZBSingletonObj<ZBApp>.Instance.UserData.GameFriendList)
		{
			if(info.UserIndex.Equals(FriendIndex))
			{
				// Gives a cooldown of about four hours, taken as the difference of two clock
				// reads, which the rebuilt row shows as a disabled button with a timer.
				info.SendPillTime = DateTime.Now.AddHours(4) - DateTime.Now;

				FriendSetup();
				break;
			}
		}
	}

	public void OnFriendDelete()
	{
		foreach(ZBFriendInfo info in ZBSingletonObj<ZBApp>.Instance.UserData.GameFriendList)
		{
			if(info.UserIndex.Equals(FriendIndex))
			{
				// The break right after Remove is required, because continuing the foreach over
				// the changed list would throw.
				ZBSingletonObj<ZBApp>.Instance.UserData.GameFriendList.Remove(info);

				FriendSetup();
				break;
			}
		}
	}
}
