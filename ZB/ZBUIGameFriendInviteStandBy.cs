/*
 * A row in the invite panel's pending grid that accepts or declines a request through a single
 * Yes/No callback. The code 1 or 2 given to the box comes back as data and picks the server call.
 */
using System;
using UnityEngine;

public class ZBUIGameFriendInviteStandBy : ZBUIGameFriendListBase {

	private ZBUIGameFriendInvite _HUD;

	public void SetFriend(ZBUIGameFriendInvite hud, ZBFriendInfo info)
	{
		if (null == info)
			return;
		
		_HUD = hud;
		
		SetFriendBase (info, true);
	}

	public void OnFriendOk()
	{
		ZBSingletonObj<ZBUIManager>.Instance.ShowMessageYesNo(string.Format(ZBStringTable.Get("INVITE_FRIEND"), _FriendInfo.NickName), 1, FriendAccept_OnClose);
	}

	public void OnFriendCancle()
	{
		ZBSingletonObj<ZBUIManager>.Instance.ShowMessageYesNo(string.Format(ZBStringTable.Get("INVITE_FRIEND_CANCEL"), _FriendInfo.NickName), 2, FriendAccept_OnClose);
	}

	private void FriendAccept_OnClose(int btnIndex, int data)
	{
		if (btnIndex == ZBUIMsgBox.BT_YES) {
			// Recorded on the panel before the request so the reply handler can find this entry.
			// It is set for a decline as well as for an accept.
			_HUD.FriendRequestIndex = _FriendInfo.UserIndex;

			// Code 1 comes from OnFriendOk and sends an accept, and code 2 comes from
			// OnFriendCancle and sends a delete.
			if(data.Equals(1))
				ZBSingletonObj<ZBServerManager>.Instance.SendAcceptFriend(_FriendInfo.UserIndex);
			else if(data.Equals(2))
				ZBSingletonObj<ZBServerManager>.Instance.SendDeleteFriend(_FriendInfo.UserIndex);
		}
	}
}
