/*
 * Shows one raid help request mail in a recycled scrolling list, with the sender portrait and a
 * text naming the sender and the raid. Rebinding on scroll works as for the other mail rows, with
 * 88-unit spacing. The player can join the raid, which switches scenes, or delete the mail on the
 * server.
 */
using UnityEngine;

public class ZBUIMailHelp : ZBUIMailList
{
	protected override void ResetInfo(bool bUp)
	{
		if (bUp)
		{
			if (Prev != null)
			{
				if (Prev.ListIndex < ZBSingletonObj<ZBApp>.Instance.UserData.MailInven.MailHelp.Count - 1)
				{
					SetMailHelp(Prev.ListIndex + 1, _HUD);

					Vector3 pos = Prev.transform.localPosition;
					pos.y -= 88f;
					transform.localPosition = pos;
				}
			}
		}
		else
		{
			if (Next != null)
			{
				if (Next.ListIndex > 0)
				{
					SetMailHelp(Next.ListIndex - 1, _HUD);
				
					Vector3 pos = Next.transform.localPosition;
					pos.y += 88f;
					transform.localPosition = pos;
				}
			}
		}
	}
	
	public void SetMailHelp(int index, ZBUIMailDlg hud)
	{
		_HUD = hud;
		
		// As with gift rows, a null entry returns before ListIndex changes.
		_MailInfo = ZBSingletonObj<ZBApp>.Instance.UserData.MailInven.MailHelp[index];
		if (_MailInfo == null)
		{
			return;
		}
		
		if (_UserImage == null)
		{
			_UserImage = transform.FindChild("img_photo").GetComponent<UISprite>();
		}
		
		if (_MailDescLabel == null)
		{
			_MailDescLabel = transform.FindChild("txt_contents").GetComponent<UILabel>();
		}
	
		if (_TimeLabel == null)
		{
			_TimeLabel = transform.FindChild("txt_time").GetComponent<UILabel>();
		}

		if (_TimeCheck == null)
		{
			_TimeCheck = gameObject.AddComponent<ZBUITimeCheck>();
		}
		SetTimeCheck(_MailInfo.RemainTime);
		
		foreach (ZBFriendInfo friendInfo in ZBSingletonObj<ZBApp>.Instance.UserData.GameFriendList)
		{
			if (friendInfo.UserIndex.Equals(_MailInfo.SenderIndex))
			{
				
				_UserImage.atlas = ZBSingletonObj<ZBUIManager>.Instance.GetZombieIconAtlas(friendInfo.ZombieInfo.AtlasIconType);
				_UserImage.spriteName = friendInfo.ZombieInfo.SpriteName;
			}
		}

		// RewardType on a help mail holds the raid number, which the map table turns into the
		// raid's name and map ID.
		_MailDescLabel.text = string.Format(ZBStringTable.Get("HELP_MAIL_DESC"), _MailInfo.Sender, ZBMapInfoTable.GetMapRaidInfoNum(_MailInfo.RewardType).MapRaidName);

		ListIndex = index;
	}

	/// <summary>
	/// Saves the current game state, then points the game data at the raid: raid mode, map mode 0,
	/// and the same raid map ID as both map and city. It then loads the ZBGameLoad scene toward its
	/// ready step.
	/// </summary>
	public void OnHelpRaid()
	{
		ZBSingletonObj<ZBUIManager>.Instance.OldGameStateSave();
		ZBSingletonObj<ZBUIManager>.Instance.MailIndex = _MailInfo.MailIndex;

		ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.GameMode = EZBGAMEMODE.E_RAID;
		ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.MapID = ZBMapInfoTable.GetMapRaidInfoNum(_MailInfo.RewardType).MapRaidID;
		ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.MapMode = 0;
		ZBSingletonObj<ZBUIManager>.Instance.CurrentCityID = ZBMapInfoTable.GetMapRaidInfoNum(_MailInfo.RewardType).MapRaidID;

		ZBApp.LoadLevel("ZBGameLoad", ZBUIHUDGameLoad.GOTO_READY);
	}

	public void OnDeleteMail()
	{
		ZBSingletonObj<ZBUIManager>.Instance.MailIndex = _MailInfo.MailIndex;
		ZBSingletonObj<ZBServerManager>.Instance.SendDeleteMessage(_MailInfo.MailIndex);
	}

	/// <summary>
	/// Removes the expired mail from the help list and refreshes through the dialog's help tab
	/// handler.
	/// </summary>
	protected override void OnTimeEnd()
	{
		ZBSingletonObj<ZBApp>.Instance.UserData.MailInven.MailHelp.RemoveAt(ListIndex);
		_HUD.OnHelpTabClick();
	}
}
