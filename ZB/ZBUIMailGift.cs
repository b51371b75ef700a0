/*
 * Shows one gift mail row in a recycled scrolling list and lets the player claim its reward.
 * SetMailGift binds the row to a mail from the gift list and draws its sender portrait, reward
 * icon and text. The base Update calls ResetInfo as the row leaves view, which rebinds it to a
 * neighbouring mail. OnReciveReward checks inventory limits before opening the mail, and OnTimeEnd
 * drops the mail when its countdown ends.
 */
using UnityEngine;

public class ZBUIMailGift : ZBUIMailList
{
	/// <summary>
	/// Found once in OnEnable. SetMailGift writes to it, so the row must be enabled before it is
	/// filled.
	/// </summary>
	private UISprite _RewardImage;

	// Use this for initialization
	void OnEnable ()
	{
		if (_RewardImage == null)
		{
			_RewardImage = transform.FindChild("Button").FindChild("ico_image").GetComponent<UISprite>();
		}
	}

	/// <summary>
	/// With bUp true the row takes the mail after Prev's and sits 88 units below Prev; for example,
	/// Prev on index 4 of 10 mails gives index 5. With false it takes the mail before Next's and
	/// sits 88 units above Next. At either end of the list nothing changes.
	/// </summary>
	protected override void ResetInfo(bool bUp)
	{
		if (bUp)
		{
			if (Prev != null)
			{
				if (Prev.ListIndex < ZBSingletonObj<ZBApp>.Instance.UserData.MailInven.MailGift.Count - 1)
				{
					SetMailGift(Prev.ListIndex + 1, _HUD);
					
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
					SetMailGift(Next.ListIndex - 1, _HUD);
					
					Vector3 pos = Next.transform.localPosition;
					pos.y += 88f;
					transform.localPosition = pos;
				}
			}
		}
	}

	public void SetMailGift(int index, ZBUIMailDlg hud)
	{
		_HUD = hud;

		// On a null entry the method returns before ListIndex is set, so the row keeps its old
		// index.
		_MailInfo = ZBSingletonObj<ZBApp>.Instance.UserData.MailInven.MailGift[index];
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

		// With no matching friend, the portrait keeps whatever the row showed for its previous
		// mail.
		foreach (ZBFriendInfo friendInfo in ZBSingletonObj<ZBApp>.Instance.UserData.GameFriendList)
		{
			if (friendInfo.UserIndex.Equals(_MailInfo.SenderIndex))
			{
				
				_UserImage.atlas = ZBSingletonObj<ZBUIManager>.Instance.GetZombieIconAtlas(friendInfo.ZombieInfo.AtlasIconType);
				_UserImage.spriteName = friendInfo.ZombieInfo.SpriteName;
			}
		}

		string jemStoneStr = string.Empty;

		// Integer division picks the reward group, so 123456 / 100000 is 1, a zombie. For group 6,
		// the first three digits of the type, such as 601 or 606, pick the sub-kind.
		if (_MailInfo.RewardType / 100000 == 1)
		{
			ZBBaseZombieInfo curSelectInfo = ZBBaseZombieInfoTable.GetBaseZombieInfo(_MailInfo.RewardType);
			_RewardImage.atlas = ZBSingletonObj<ZBUIManager>.Instance.GetZombieImgAtlas(curSelectInfo.AtlasImgType);
			_RewardImage.spriteName = curSelectInfo.SpriteName;
			jemStoneStr = curSelectInfo.Name;
		}
		else if (_MailInfo.RewardType / 100000 == 6)
		{
			// A group-6 type with none of these prefixes leaves the icon unchanged and the reward
			// text empty.
			if (_MailInfo.RewardType.ToString().Substring(0, 3).Equals("601"))
			{
				_RewardImage.atlas = _HUD.GoldGemSoulAtlas;
				_RewardImage.spriteName = _MailInfo.RewardType.ToString();
				
				jemStoneStr = _MailInfo.RewardCount.ToString() + ZBStringTable.Get("GOLD");
			}
			else if (_MailInfo.RewardType.ToString().Substring(0, 3).Equals("602"))
			{
				_RewardImage.atlas = _HUD.GoldGemSoulAtlas;
				_RewardImage.spriteName = _MailInfo.RewardType.ToString();
			
				jemStoneStr = _MailInfo.RewardCount.ToString() + ZBStringTable.Get("GEM");
			}
			else if (_MailInfo.RewardType.ToString().Substring(0, 3).Equals("606"))
			{
				ZBPowSoulInfo powSoulInfo;
				ZBBaseSoulInfoTable.GetPowSoulInfo(_MailInfo.RewardType, _MailInfo.RewardValue, out powSoulInfo);
				_RewardImage.atlas = _HUD.GoldGemSoulAtlas;
				_RewardImage.spriteName = powSoulInfo.SoulSprite + "B";
			
				jemStoneStr = ZBSoulInfo.GetGradeStr(powSoulInfo) + ZBStringTable.Get(_MailInfo.RewardType.ToString()) + " DNA " + _MailInfo.RewardCount.ToString() + ZBStringTable.Get("UNIT");
			}
			else if (_MailInfo.RewardType.ToString().Substring(0, 3).Equals("607"))
			{
				_RewardImage.atlas = _HUD.ZombieChooseAtlas;
				_RewardImage.spriteName = _MailInfo.RewardType.ToString();
				
				jemStoneStr = ZBStringTable.Get(_MailInfo.RewardType.ToString());
			}
			else if (_MailInfo.RewardType.ToString().Substring(0, 3).Equals("609"))
			{
				_RewardImage.atlas = _HUD.GoldGemSoulAtlas;
				_RewardImage.spriteName = ZBItemInfoTable.GetItemInfo(_MailInfo.RewardType).SpriteName;
				
				jemStoneStr = ZBStringTable.Get(_MailInfo.RewardType.ToString()) + " " + _MailInfo.RewardCount + ZBStringTable.Get("UNIT");
			}	
		}
		   
		// Raid mails name the helper when Sender is non-empty. Otherwise only the raid is named,
		// and the reward is wrapped in an NGUI colour tag closed by [-].
		if (_MailInfo.IsRaid)
		{
			if (_MailInfo.Sender.Length > 0)
			{
				_MailDescLabel.text = string.Format(ZBStringTable.Get("RAID_REWARD_MAIL_HELP"), _MailInfo.Sender, _MailInfo.RaidName) + "\n" + jemStoneStr + "[-]";
			}
			else
			{
				_MailDescLabel.text = string.Format(ZBStringTable.Get("RAID_REWARD_MAIL"), _MailInfo.RaidName) + "\n[fff568]" + jemStoneStr + "[-]";
			}
		}
		else
		{
			_MailDescLabel.text = string.Format(ZBStringTable.Get("MAIL_REWARD"), jemStoneStr);
		}

		ListIndex = index;
	}

	public void OnReciveReward()
	{
		// The mail index is stored on the UI manager before any branch runs, including the
		// branches that stop early.
		ZBSingletonObj<ZBUIManager>.Instance.MailIndex = _MailInfo.MailIndex;

		// Choose rewards (607) open no mail here. The dialog hides itself and the choose screen
		// gets the reward type to work with.
		if (_MailInfo.RewardType.ToString().Substring(0, 3).Equals("607"))
		{
			_HUD.HideSelf();

			ZBSingletonObj<ZBUIManager>.Instance.ChooseID = _MailInfo.RewardType;
			ZBSingletonObj<ZBUIManager>.Instance.GotoMailChoose();
		}
		else if (_MailInfo.RewardType.ToString().Substring(0, 3).Equals("606"))
		{
			// DNA and zombie rewards are refused with a message while the matching inventory is
			// full.
			if (ZBSingletonObj<ZBApp>.Instance.UserData.SoulInven.SoulInvenList.Count >= ZBGameDef.MAX_SOUL)
			{
				ZBSingletonObj<ZBUIManager>.Instance.ShowMessageOk(ZBStringTable.Get("MAIL_GET_ERROR_DNA_FULL"));
				return;
			}

			ZBSingletonObj<ZBServerManager>.Instance.SendOpenMessage(_MailInfo.MailIndex);
		}
		else if ((_MailInfo.RewardType / 100000).Equals(1))
		{
			
			if (ZBSingletonObj<ZBApp>.Instance.UserData.ZombieInven.IsFull())
			{
				ZBSingletonObj<ZBUIManager>.Instance.ShowMessageOk(ZBStringTable.Get("MAIL_GET_ERROR_ZOMBIE_FULL"));
				return;
			}
			
			ZBSingletonObj<ZBServerManager>.Instance.SendOpenMessage(_MailInfo.MailIndex);
		}
		else
		{
			ZBSingletonObj<ZBServerManager>.Instance.SendOpenMessage(_MailInfo.MailIndex);
		}
	}

	protected override void OnTimeEnd()
	{
		// Removes the expired mail by its list position, then reruns the dialog's gift tab handler
		// to refresh the rows.
		ZBSingletonObj<ZBApp>.Instance.UserData.MailInven.MailGift.RemoveAt(ListIndex);
		_HUD.OnGiftTabClick();
	}
}
