/*
 * A row in the invite panel's result grid. SetFriend stores the owning panel and fills the shared
 * row fields. The request button asks for confirmation before sending a friend request, and it
 * only shows a refusal message once GameFriendList already holds 30 or more entries.
 */
using System;
using UnityEngine;

public class ZBUIGameFriendInviteList : ZBUIGameFriendListBase {

	private ZBUIGameFriendInvite _HUD;

	public void SetFriend(ZBUIGameFriendInvite hud, ZBFriendInfo info)
	{
		if (null == info)
			return;
		
		_HUD = hud;
		
		SetFriendBase (info, false);
	}
	
	public void OnFriendRequest()
	{
		if (ZBSingletonObj<ZBApp>.Instance.UserData.GameFriendList.Count < 30) {
			ZBSingletonObj<ZBUIManager>.Instance.ShowMessageYesNo(string.Format(ZBStringTable.Get("INVITE_FRIEND"), _FriendInfo.NickName), 1, FriendRequest_OnClose);
		}
		else {
			ZBSingletonObj<ZBUIManager>.Instance.ShowMessageOk(ZBStringTable.Get("GAMEFRIEND_REQUEST_MAX"));
		}
	}
	
	private void FriendRequest_OnClose(int btnIndex, int data)
	{
		if (btnIndex == ZBUIMsgBox.BT_YES) {
			// Stored before the server call, so the panel's FRIEND_REQUEST handler knows which
			// result entry to remove.
			_HUD.FriendRequestIndex = _FriendInfo.UserIndex;

			ZBSingletonObj<ZBServerManager>.Instance.SendFriendReq(_FriendInfo.UserIndex);
		}
	}
}
