/*
 * Shows one mail that delivers pills, as a recycled scrolling row like the other mail rows but
 * spaced 95 units apart. SetMailPill fills the sender portrait, a text with the sender and pill
 * count, and the countdown, and OnRecive claims the pills.
 */
using UnityEngine;

public class ZBUIMailPill : ZBUIMailList
{
	public ZBUIMailPill()
	{
	}

	/// <summary>
	/// Follows the same neighbour rules as the other rows. Moving up takes Prev's index plus one
	/// and sits below Prev; moving down takes Next's index minus one and sits above Next.
	/// </summary>
	protected override void ResetInfo(bool bUp)
	{
		if (bUp)
		{
			if (Prev != null)
			{
				if (Prev.ListIndex < ZBSingletonObj<ZBApp>.Instance.UserData.MailInven.MailPill.Count - 1)
				{
					SetMailPill(Prev.ListIndex + 1, _HUD);

					Vector3 pos = Prev.transform.localPosition;
					pos.y -= 95f;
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
					SetMailPill(Next.ListIndex - 1, _HUD);
					
					Vector3 pos = Next.transform.localPosition;
					pos.y += 95f;
					transform.localPosition = pos;
				}
			}
		}
	}
	
	public void SetMailPill(int index, ZBUIMailDlg hud)
	{
		_HUD = hud;
		
		// A null entry returns before the text, countdown or ListIndex change.
		_MailInfo = ZBSingletonObj<ZBApp>.Instance.UserData.MailInven.MailPill[index];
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
		
		_MailDescLabel.text = string.Format(ZBStringTable.Get("RECEIVE_PILL_END"), _MailInfo.Sender, _MailInfo.RewardCount);
		
		SetTimeCheck(_MailInfo.RemainTime);
		
		foreach (ZBFriendInfo friendInfo in ZBSingletonObj<ZBApp>.Instance.UserData.GameFriendList)
		{
			if (friendInfo.UserIndex.Equals(_MailInfo.SenderIndex))
			{
				
				_UserImage.atlas = ZBSingletonObj<ZBUIManager>.Instance.GetZombieIconAtlas(friendInfo.ZombieInfo.AtlasIconType);
				_UserImage.spriteName = friendInfo.ZombieInfo.SpriteName;
			}
		}

		ListIndex = index;
	}
	
	public void OnRecive()
	{
		// At 99 pills or more the claim is refused with a message. Otherwise the mail is opened
		// with a second argument of 1.
		if (ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.Pill >= 99)
		{
			ZBSingletonObj<ZBUIManager>.Instance.ShowMessageOk(ZBStringTable.Get("PILL_GET_FULL_ERROR"));
		}
		else
		{
			ZBSingletonObj<ZBUIManager>.Instance.MailIndex = _MailInfo.MailIndex;
			ZBSingletonObj<ZBServerManager>.Instance.SendOpenMessage(_MailInfo.MailIndex, 1);
		}
	}

	protected override void OnTimeEnd()
	{
		// The base method removes this mail from the pill list, and the pill tab handler then
		// refreshes the rows.
		base.OnTimeEnd();
		_HUD.OnPillTabClick();
	}
}
