/*
 * A row in the friend panel. SetFriend fills the shared fields, and for confirmed friends it shows
 * either the active send button or a disabled one counting down SendPillTime. The row switches
 * back when ZBUITimeCheck reports the end. Button handlers open Yes/No boxes tagged 1 for send or
 * 2 for delete or cancel, and the callback stores UserIndex on the panel before the matching
 * server request.
 */
using System;
using UnityEngine;

public class ZBUIGameFriendList : ZBUIGameFriendListBase {

	private GameObject _PillSendObj;
	private GameObject _PillSendDisableObj;
	private UILabel _PillTimeLabel;

	private ZBUIGameFriend _HUD;
	private ZBUITimeCheck _TimeCheckSend;

	public void SetFriend(ZBFriendInfo info, ZBUIGameFriend hud)
	{
		if (null == info)
			return;

		_HUD = hud;
		
		SetFriendBase (info, true);

		// The timer component is added once per row object and reused on later SetFriend calls.
		if(null == _TimeCheckSend) {
			_TimeCheckSend = gameObject.AddComponent<ZBUITimeCheck>();
		}

		// Rows for entries that are not yet friends skip the button and timer setup entirely.
		if (info.IsFriend)
		{
			if(null == _PillSendObj) {
				_PillSendObj = transform.FindChild("Button_ok").gameObject;
			}
			
			if(null == _PillSendDisableObj) {
				_PillSendDisableObj = transform.FindChild("Button_ok_disable").gameObject;
			}
			
			// A positive remaining time disables sending and counts down on the label; four hours
			// gives 14,400,000 ms. Zero or a negative time enables the button at once.
			if(info.SendPillTime.TotalMilliseconds > 0)
			{
				_PillSendDisableObj.SetActive(true);
				_PillSendObj.SetActive(false);
				
				if(null == _PillTimeLabel) {
					_PillTimeLabel = _PillSendDisableObj.transform.FindChild("Label").GetComponent<UILabel>();
				}
				
				_TimeCheckSend.SetTimeCheck(_PillTimeLabel, (long)info.SendPillTime.TotalMilliseconds);
				// The end handler is assigned only while empty, so repeated SetFriend calls keep
				// the existing one.
				if(null == _TimeCheckSend.OnTimeEnd) {
					_TimeCheckSend.OnTimeEnd = OnSendTimeEnd;
				}
			}
			else
			{
				_PillSendDisableObj.SetActive(false);
				_PillSendObj.SetActive(true);
			}
		}
	}

	public void OnSendTimeEnd()
	{
		_PillSendDisableObj.SetActive(false);
		_PillSendObj.SetActive(true);
	}

	public void OnSendPill()
	{
		ZBSingletonObj<ZBUIManager>.Instance.ShowMessageYesNo(string.Format(ZBStringTable.Get("SEND_PILL"), _FriendInfo.NickName), 1, MsgBoxYesNo_OnClose);
	}
	
	public void OnFriendDelete()
	{
		ZBSingletonObj<ZBUIManager>.Instance.ShowMessageYesNo(string.Format(ZBStringTable.Get("FRIEND_DELETE"), _FriendInfo.NickName), 2, MsgBoxYesNo_OnClose);
	}

	public void OnFriendCancle()
	{
		ZBSingletonObj<ZBUIManager>.Instance.ShowMessageYesNo(string.Format(ZBStringTable.Get("REQUEST_FRIEND_CANCEL"), _FriendInfo.NickName), 2, MsgBoxYesNo_OnClose);
	}

	private void MsgBoxYesNo_OnClose(int btnIndex, int data)
	{
		if (btnIndex == ZBUIMsgBox.BT_YES)
		{
			// Set before the server call so that the panel's SEND_PILL or FRIEND_DELETE handler
			// targets this friend.
			_HUD.FriendIndex = _FriendInfo.UserIndex;

			if(data.Equals(1))
				ZBSingletonObj<ZBServerManager>.Instance.SendSendPill(_FriendInfo.UserIndex);
			else if(data.Equals(2))
				ZBSingletonObj<ZBServerManager>.Instance.SendDeleteFriend(_FriendInfo.UserIndex);
		}
	}
}
