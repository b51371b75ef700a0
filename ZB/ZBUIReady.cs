/*
 * Drives the pre-game ready screen. Each time it is enabled it rebuilds the raid ticket or gem
 * cost, the limitless marker, the zombie slots, the raid timer and the video toggle from current
 * game and user data. Starting a game checks pills, full inventories and full mail. It then fills
 * the item slots and requests the friend list, and a Yes on a warning box resumes at those same
 * two steps.
 */
using UnityEngine;

public class ZBUIReady : ZBUIHUD
{
	[SerializeField]
	ZBUIReadyZombieSlot[] _ZombieSlots = null;
	[SerializeField]
	ZBUIReadyItemShop _ItemShop = null;
	[SerializeField]
	GameObject _RaidFreeObj = null;
	[SerializeField]
	GameObject _RaidGemObj = null;
	[SerializeField]
	GameObject _RaidGemTimeObj = null;
	[SerializeField]
	GameObject _InfiniteObj = null;

	[SerializeField]
	GameObject _VideoBtn = null;
	[SerializeField]
	GameObject[] _VideoOnOffObj = null;

	UILabel _RaidTicketLabel = null;
	UILabel _RaidGemLabel = null;
	UILabel _TimeLabel = null;

	ZBUITimeCheck _TimeCheck;

	public ZBUIReadyItemShop ItemShop {
		get { return _ItemShop;}
	}

	protected override void Awake()
	{
		// Labels are looked up by child name once here because OnEnable reads them on every
		// activation, and Unity runs Awake before the first OnEnable.
		_RaidTicketLabel	= _RaidFreeObj.transform.FindChild("Label").GetComponent<UILabel>();
		_RaidGemLabel 		= _RaidGemObj.transform.FindChild("Label").GetComponent<UILabel>();
		_TimeLabel			= _RaidGemTimeObj.transform.FindChild("txt_time").GetComponent<UILabel>();

		_TimeCheck = gameObject.AddComponent<ZBUITimeCheck>();

		base.Awake();
	}

	protected override void Start()
	{
		base.Start();
		ZBSingletonObj<ZBTutorialManager>.Instance.TutorialTaskDone(ZBTTID.ENTER_READY);
	}
	
	private void OnEnable()
	{
		_InfiniteObj.SetActive(false);
		_RaidFreeObj.SetActive(false);
		_RaidGemObj.SetActive(false);
		_RaidGemTimeObj.SetActive(false);

		// Raid costs apply only while MailIndex is zero or less; all four cost objects were hidden
		// above, so at most one cost group ends up visible.
		if (ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.GameMode.Equals (EZBGAMEMODE.E_RAID) && ZBSingletonObj<ZBUIManager>.Instance.MailIndex <= 0) {
			// Below 3 the free count is shown, e.g. RaidTicket 1 gives 3 - 1 = 2 in the
			// RAID_COUNT_CHECK text.
			if(ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.RaidTicket < 3)
			{
				_RaidFreeObj.SetActive(true);
				_RaidTicketLabel.text = string.Format(ZBStringTable.Get("RAID_COUNT_CHECK"), 3 - ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.RaidTicket);		//(0/3)티켓이 남았습니다
			}
			else
			{
				int nGemCount = 0;

				_RaidGemObj.SetActive(true);
				_RaidGemTimeObj.SetActive(true);

				// The gem price steps with the ticket value: 3 gives 3, 4 gives 5, and any higher
				// value gives 7.
				if(ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.RaidTicket.Equals (3))
					nGemCount = 3;
				else if(ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.RaidTicket.Equals (4))
					nGemCount = 5;
				else
					nGemCount = 7;

				_RaidGemLabel.text = nGemCount + ZBStringTable.Get("UNIT");

			}

		}

		if (ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.GameMode.Equals (EZBGAMEMODE.E_LIMITLESS)) {
			_InfiniteObj.SetActive(true);	
		}
		
		SetZombieSlot();

		if(null != _TimeLabel)
			_TimeCheck.SetTimeCheck(_TimeLabel, ZBSingletonObj<ZBApp>.Instance.GameData.RaidTickTime, string.Empty);

		ResetVideoButtonActive();
	}
	
	private void OnDisable()
	{
		if (ZBSingletonObj<ZBUIManager>.IsValid()) {
			ZBSingletonObj<ZBUIManager>.Instance.OnFriendSelectHide ();
		}
	}

	private void SetZombieSlot()
	{
		// Every slot is set on each activation, with null passed for positions the user has no
		// zombie in.
		for (int i = 0; i < this._ZombieSlots.Length; i++)
		{
			ZBZombieInfo zombieInfo = ZBSingletonObj<ZBApp>.Instance.UserData.ZombieSlot.GetZombieInfo(i);

			if(zombieInfo != null)
				_ZombieSlots[i].SetZombieInfo (zombieInfo, this);
			else
				_ZombieSlots[i].SetZombieInfo (null, this);
		}
	}

	public void OnGoCharacter()
	{
		ZBSingletonObj<ZBServerManager>.Instance.SendGetZombieDNAList ();
	}

	public void OnZombieChoose ()
	{
		ZBSingletonObj<ZBUIManager>.Instance.GotoZombieShop ();
	}

	public void OnGotoGameLoad()
	{
		// Normal and limitless modes need at least one pill; any other mode, such as raid, skips
		// this check.
		if (ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.GameMode.Equals(EZBGAMEMODE.E_NORMAL))
		{
			if(ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.Pill <= 0)
			{
				ZBSingletonObj<ZBUIManager>.Instance.ShowMessageOk(ZBStringTable.Get("MSG_ERROR_GAMESTART_PILL"));
				return;
			}
		}
		else if (ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.GameMode.Equals(EZBGAMEMODE.E_LIMITLESS))
		{
			if(ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.Pill <= 0)
			{
				ZBSingletonObj<ZBUIManager>.Instance.ShowMessageOk(ZBStringTable.Get("MSG_ERROR_GAMESTART_PILL"));
				return;
			}
		}

	
		// A full zombie or soul inventory only warns. Yes goes through MsgBoxYesNo_OnClose
		// straight to the start steps, so the mail check below is not reached on that path.
		if (ZBSingletonObj<ZBApp>.Instance.UserData.ZombieInven.IsFull () ||
			ZBSingletonObj<ZBApp>.Instance.UserData.SoulInven.SoulInvenList.Count >= ZBGameDef.MAX_SOUL)
		{
			ZBSingletonObj<ZBUIManager>.Instance.ShowMessageYesNo(ZBStringTable.Get("START_GAME_FULL_ERROR"), 1, MsgBoxYesNo_OnClose);
			return;
		}

		if (ZBSingletonObj<ZBApp>.Instance.UserData.MailInven.MailGift.Count >= ZBGameDef.MAX_MAIL)
		{
			ZBSingletonObj<ZBUIManager>.Instance.ShowMessageYesNo(ZBStringTable.Get("START_GAME_MAIL_FULL_ERROR"), 2, MsgBoxYesNo_OnClose);
			return;
		}

		this._ItemShop.SetItemSlot();
		ZBSingletonObj<ZBServerManager>.Instance.SendGetGameFriendList(4);
	}

	/// <summary>
	/// The data values 1 and 2 sent with the warnings are not read; any Yes proceeds, and any other
	/// button just closes.
	/// </summary>
	private void MsgBoxYesNo_OnClose(int btnIndex, int data)
	{
		if (btnIndex == ZBUIMsgBox.BT_YES)
		{
			this._ItemShop.SetItemSlot();
			ZBSingletonObj<ZBServerManager>.Instance.SendGetGameFriendList(4);
		}
	}

	/// <summary>
	/// Shows at most two units and drops smaller ones. 1 day 5 hours shows days and hours, 1 day 0
	/// hours shows only days, and 2 hours 30 minutes shows hours and minutes. Anything under a
	/// minute shows the NoMinute string, and seconds never appear.
	/// </summary>
	public void SetTimeLabel(System.TimeSpan timespan)
	{
		if(timespan.Days > 0)
		{
			if(timespan.Hours > 0)
			{
				_TimeLabel.text = timespan.Days + ZBStringTable.Get("Day") + " " + timespan.Hours + ZBStringTable.Get("Hour");//xx일 xx시간
			}
			else
			{
				_TimeLabel.text = timespan.Days.ToString() + ZBStringTable.Get("Day") ;
			}
		}
		else if(timespan.Hours > 0)
		{
			if(timespan.Minutes > 0)
			{
				_TimeLabel.text = timespan.Hours + ZBStringTable.Get("Hour") + " " + timespan.Minutes + ZBStringTable.Get("Minute");//xx시 xx분
			}
			else
			{
				_TimeLabel.text = timespan.Hours + ZBStringTable.Get("Hour");
			}
		}
		else
		{
			if(timespan.Minutes > 0)
			{
				_TimeLabel.text = timespan.Minutes + ZBStringTable.Get("Minute");
			}
			else
			{
				_TimeLabel.text = ZBStringTable.Get("NoMinute");
			}
		}
	}


	void ResetVideoButtonActive()
	{
		if(Kamcord.IsEnabled() == false)
		{
			_VideoBtn.SetActive(false);
		}else
		{
			_VideoBtn.SetActive(true);
			SetVideoButtonStatus(ZBAppOption.RecordGame);
		}
	}

	public void OnVideoButtonClick()
	{
		ZBAppOption.RecordGame = !ZBAppOption.RecordGame;
		SetVideoButtonStatus(ZBAppOption.RecordGame);

	}

	void SetVideoButtonStatus(bool bOn)
	{
		// Element 0 shows while recording is on and element 1 while it is off, so the array needs
		// at least two entries.
		_VideoOnOffObj[0].SetActive(bOn);
		_VideoOnOffObj[1].SetActive(!bOn);
	}

	public override bool OnABB()
	{
		// The item shop gets the back action first while it is active; the HUD's base handling
		// runs only if the shop does not take it.
		if(_ItemShop != null && _ItemShop.gameObject.activeSelf && _ItemShop.OnABB())
			return true;

		return base.OnABB();
	}
}
