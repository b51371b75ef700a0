/*
 * Drives the friend invite panel, which has two grids. One shows recommended or searched users
 * from FindFriendList, and the other shows incoming requests from InviteFriendList. OnEnable loads
 * one row prefab per grid once, hides both empty-state objects, registers messenger listeners and
 * builds both grids. OnFriendFind sends the typed nickname to the server, and the FRIEND_FIND
 * message then rebuilds the result grid from user data. Rows write FriendRequestIndex before their
 * server call, and the FRIEND_REQUEST and FRIEND_ACCEPT handlers use it to drop that entry from
 * the matching list and rebuild its grid.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ZBUIGameFriendInvite : ZBUIHUD {

	[SerializeField]
	private UILabel _FriendInviteCountLabel;
	[SerializeField]
	private UIInput _FriendNickInput;
	[SerializeField]
	private UIGrid _FriendRecommendGrid;
	[SerializeField]
	private GameObject _FreindNonRecommend;
	[SerializeField]
	private UIGrid _FriendStandByGrid;
	[SerializeField]
	private GameObject _FriendNonStandBy;
	private ZBUIGameFriendInviteList _FriendFindList;
	private ZBUIGameFriendInviteStandBy _FriendRequestList;

	/// <summary>
	/// UserIndex of the row that last sent a request, accept or delete. Both grids share this
	/// single value, so only the most recent action is tracked.
	/// </summary>
	public int FriendRequestIndex;

	private void OnEnable()
	{
		// If either prefab lacks its row component, enabling stops here, before listeners are
		// registered or any grid is built.
		if (null == _FriendFindList) {
			_FriendFindList = ZBAssetServer.LoadAsset<GameObject>("ui", "Friend_list_recommendFriend").GetComponent<ZBUIGameFriendInviteList>();
			if (null == _FriendFindList)
				return;
		}
		
		if (null == _FriendRequestList) {
			_FriendRequestList = ZBAssetServer.LoadAsset<GameObject>("ui", "Friend_list_standbyFriend").GetComponent<ZBUIGameFriendInviteStandBy>();
			if (null == _FriendRequestList)
				return;
		}

		// Both empty-state objects start hidden, and each rebuild below turns its own one back on
		// when its list is empty.
		_FreindNonRecommend.SetActive (false);
		_FriendNonStandBy.SetActive (false);

		RegisterMessengerListener ();

		OnFriendStandBy ();

		OnFriendFindResult ();
	}

	private void OnDisable()
	{
		UnregisterMessengerListener();
	}

	private void RegisterMessengerListener()
	{
		ZBMessenger.AddListener(ZBMsgID.FRIEND_FIND, new ZBCallback (OnFriendFindResult));
		ZBMessenger.AddListener(ZBMsgID.FRIEND_REQUEST, new ZBCallback (OnFriendRequest));
		ZBMessenger.AddListener(ZBMsgID.FRIEND_ACCEPT, new ZBCallback (OnAcceptFriend));
	}
	
	private void UnregisterMessengerListener()
	{
		ZBMessenger.RemoveListener(ZBMsgID.FRIEND_FIND, new ZBCallback (OnFriendFindResult));
		ZBMessenger.RemoveListener(ZBMsgID.FRIEND_REQUEST, new ZBCallback (OnFriendRequest));
		ZBMessenger.RemoveListener(ZBMsgID.FRIEND_ACCEPT, new ZBCallback (OnAcceptFriend));
	}

	public void OnFriendFind()
	{
		// An empty nickname sends nothing. A search result arrives later through the FRIEND_FIND
		// message, which calls OnFriendFindResult.
		if (_FriendNickInput.value.Length > 0) {
			ZBSingletonObj<ZBServerManager>.Instance.SendSearchUser(_FriendNickInput.value);
		}
	}

	//HUD Functions
	public void OnFriendFindResult()
	{
		int childCount = _FriendRecommendGrid.transform.childCount;
		if (childCount > 0) {
			// Children are removed from last to first and detached before they are destroyed,
			// which leaves the grid empty for the new rows.
			for (int i = childCount - 1; i >= 0; i--) {
				Transform tempTr = _FriendRecommendGrid.transform.GetChild (i);
				if (tempTr == null)
					continue;
				
				GameObject tempGo = tempTr.gameObject;
				if (tempGo == null)
					continue;
				
				tempGo.transform.parent = null;
				NGUITools.DestroyImmediate (tempGo);
			}
		}

		if (ZBSingletonObj<ZBApp>.Instance.UserData.FindFriendList.Count > 0) {
			_FreindNonRecommend.SetActive(false);
			for (int i = 0; i < ZBSingletonObj<ZBApp>.Instance.UserData.FindFriendList.Count; i++) {
				GameObject FriendRequestObj = NGUITools.AddChild(_FriendRecommendGrid.gameObject, _FriendFindList.gameObject);
				FriendRequestObj.name = FriendRequestObj.name + "_" + i;
				FriendRequestObj.GetComponent<ZBUIGameFriendInviteList>().SetFriend(this, ZBSingletonObj<ZBApp>.Instance.UserData.FindFriendList[i]);
			}
		}
		else {
			_FreindNonRecommend.SetActive(true);
		}
		
		_FriendRecommendGrid.Reposition();
		// The scroll view is reset after repositioning, so the rebuilt list starts at its top
		// instead of the old scroll offset.
		_FriendRecommendGrid.transform.parent.GetComponent<UIScrollView>().ResetPosition();
		_FriendRecommendGrid.transform.parent.GetComponent<UIPanel>().Refresh();
	}

	public void OnFriendRequest()
	{
		foreach(ZBFriendInfo info in ZBSingletonObj<ZBApp>.Instance.UserData.FindFriendList)
		{
			// Drops the user a request was just sent to, so that user leaves the results. The
			// break must follow Remove, because the enumerator is invalid once the list changes.
			if(info.UserIndex.Equals(FriendRequestIndex))
			{
				ZBSingletonObj<ZBApp>.Instance.UserData.FindFriendList.Remove(info);
				
				OnFriendFindResult();
				break;
			}
		}
	}

	//HUD Functions
	public void OnFriendStandBy()
	{
		int childCount = _FriendStandByGrid.transform.childCount;
		if (childCount > 0) {
			for (int i = childCount - 1; i >= 0; i--) {
				Transform tempTr = _FriendStandByGrid.transform.GetChild (i);
				if (tempTr == null)
					continue;
				
				GameObject tempGo = tempTr.gameObject;
				if (tempGo == null)
					continue;
				
				tempGo.transform.parent = null;
				NGUITools.DestroyImmediate (tempGo);
			}
		}

		if (ZBSingletonObj<ZBApp>.Instance.UserData.InviteFriendList.Count > 0) {
			_FriendNonStandBy.SetActive(false);
			for (int i = 0; i < ZBSingletonObj<ZBApp>.Instance.UserData.InviteFriendList.Count; i++) {
				GameObject FriendRequestObj = NGUITools.AddChild(_FriendStandByGrid.gameObject, _FriendRequestList.gameObject);
				FriendRequestObj.name = FriendRequestObj.name + "_" + i;
				FriendRequestObj.GetComponent<ZBUIGameFriendInviteStandBy>().SetFriend(this, ZBSingletonObj<ZBApp>.Instance.UserData.InviteFriendList[i]);
			}
		}
		else {
			_FriendNonStandBy.SetActive(true);
		}
		
		_FriendStandByGrid.Reposition();
		_FriendStandByGrid.transform.parent.GetComponent<UIScrollView>().ResetPosition();
		_FriendStandByGrid.transform.parent.GetComponent<UIPanel>().Refresh();

		// Shows the pending-request count together with the fixed value 30.
		_FriendInviteCountLabel.text = string.Format(ZBStringTable.Get("FRIEND_WAIT"), ZBSingletonObj<ZBApp>.Instance.UserData.InviteFriendList.Count, 30);
	}

	public void OnAcceptFriend()
	{
		foreach(ZBFriendInfo info in ZBSingletonObj<ZBApp>.Instance.UserData.InviteFriendList)
		{
			if(info.UserIndex.Equals(FriendRequestIndex))
			{
				// Same pattern as OnFriendRequest but on the pending list: the entry matched by
				// FriendRequestIndex is dropped and the pending grid is rebuilt.
				ZBSingletonObj<ZBApp>.Instance.UserData.InviteFriendList.Remove(info);
				
				OnFriendStandBy();
				break;
			}
		}
	}
}
