/*
 * Runs the lobby's top-bar HUD. Each frame it advances the pill refill countdown stored in the
 * shared user info and redraws the gold, gem, RP and pill labels, while friend, achievement and
 * mail badges come from counts held by the UI manager. While enabled, it listens on the messenger
 * for network status, errors and popup requests and turns them into loading-panel toggles, message
 * boxes and dialogs through the inherited ShowDlg, HideDlg and ShowMsgBox. Button handlers send
 * shop, mail, friend and achievement navigation to the UI and server managers. Each network error
 * box carries a numeric tag, so one close callback can choose to resend, ignore or return to
 * login.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ZBUITopInformation : ZBUIHUD
{
    /// <summary>
    /// Tags passed as the data argument of ShowMsgBox and handed back to MsgBoxOK_OnClose, which
    /// switches on them, so the three values must stay distinct.
    /// </summary>
    private const int MBUD_NET_ERROR = 101;
    private const int MBUD_NET_REQ_ERROR = 102;
    private const int MBUD_NET_CRITICAL_ERROR = 103;

    [SerializeField]
    UILabel _GoldLabel;
    [SerializeField]
    UILabel _GemLabel;
    [SerializeField]
    UILabel _RPLabel;

    [SerializeField]
    GameObject _BackBtnObj;
    [SerializeField]
    GameObject _MailSetupBtnObj;

    [SerializeField]
    UILabel _PillText;
    [SerializeField]
    UILabel _PillTime;

    [SerializeField]
    GameObject _NewMailObj;
    [SerializeField]
    UILabel _NewMailLabel;

    [SerializeField]
    GameObject _NewFriendObj;
    [SerializeField]
    UILabel _NewFriendLabel;

    [SerializeField]
    GameObject _NewAchievementObj;
    [SerializeField]
    UILabel _NewAchievementLabel;

    [SerializeField]
    GameObject _LoadingPanel;

    [SerializeField]
    ZBUIFriendSelect _FriendSelect;
    public ZBUIFriendSelect FriendSelect { get { return _FriendSelect; } }

    [SerializeField]
    ZBUILobbyTutorial _TutorialPanel;
    public ZBUILobbyTutorial TutorialPanel { get { return _TutorialPanel; } }

    [SerializeField]
    GameObject _PillBoost;

    [SerializeField]
    GameObject[] _TopPanels;

    /// <summary>
    /// Read only by MailCheck, which reopens the mail dialog when true and otherwise closes both
    /// the mail and option dialogs; this class never assigns it.
    /// </summary>
    public bool IsMailOpen;

    protected override void Start()
    {
        base.Start();

        // The tutorial panel receives this HUD as its owner before the labels are filled for the
        // first time.
        _TutorialPanel.InitPanel(this, true);

        SetInformation();
        PillCheck();
    }

    protected override void Update()
    {
        base.Update();

        // Regeneration runs only below the cap; once the cap is reached, the else branch keeps the
        // countdown idle and shows FULL.
        if (ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.Pill < ZBGameDef.PILL_MAX)
        {
            System.TimeSpan pillRemainTime = ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.PillRemainTime - System.DateTime.Now;
            // Less than 1 ms left, or a deadline already in the past, counts as elapsed and grants
            // one pill.
            if (pillRemainTime.TotalMilliseconds < 1)
            {
                // The base interval is 600 seconds; with the boost active it becomes 600 × 0.7 =
                // 420 seconds.
                float addSecond = 600;

                if (ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.IsPillBoost)
                {
                    addSecond *= 0.7f;
                }

                // The new deadline is measured from now, not from the old deadline, so any time
                // that passed after the old deadline is dropped.
                ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.PillRemainTime = System.DateTime.Now.AddSeconds(addSecond);
                ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.Pill++;

                if (ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.Pill >= ZBGameDef.PILL_MAX)
                {
                    // Returning here skips the countdown text and SetInformation for this frame;
                    // the next frame takes the full branch.
                    return;
                }

            }
            // Both parts are truncated to whole numbers, e.g. 425.7 seconds gives min 7 and sec 5,
            // shown as "07:05".
            int min = (int)(pillRemainTime.TotalSeconds / 60);
            int sec = (int)(pillRemainTime.TotalSeconds % 60);
            _PillTime.text = string.Format("{0:D2}:{1:D2}", min, sec);
        }
        else
        {
            // While full, the deadline is pushed forward on every frame, so after a pill is spent
            // the countdown starts from a whole interval.
            float addSecond = 600;

            if (ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.IsPillBoost)
            {
                addSecond *= 0.7f;
            }

            ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.PillRemainTime = System.DateTime.Now.AddSeconds(addSecond);
            _PillTime.text = "FULL";
        }

        // Called every frame, so currency and pill labels follow any change to the user info
        // without a message.
        SetInformation();
    }

    void OnEnable()
    {
        // Same boost toggle as PillCheck, repeated here so it is correct each time the HUD is
        // re-enabled.
        if (ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.IsPillBoost)
        {
            _PillBoost.SetActive(true);
        }
        else
        {
            _PillBoost.SetActive(false);
        }

        RegisterMessengerListener();

        // Badges are refreshed on every enable, not only when a NEWCHECK message arrives.
        OnNewCheck();
    }

    void OnDisable()
    {
        UnregisterMessengerListener();
    }

    /// <summary>
    /// Each listener added here has a matching removal in UnregisterMessengerListener; keep the two
    /// lists paired so no handler stays registered after OnDisable.
    /// </summary>
    void RegisterMessengerListener()
    {
        ZBMessenger.AddListener(ZBMsgID.NET_PROCESSING, OnNetProcessing);
        ZBMessenger.AddListener(ZBMsgID.NET_PROCESS_DONE, OnNetProcessDone);
        ZBMessenger.AddListener(ZBMsgID.NET_ERROR, OnNetError);
        // NET_REQ_ERROR goes through the int-typed messenger, so OnNetReqError receives the error
        // number.
        ZBMessenger<int>.AddListener(ZBMsgID.NET_REQ_ERROR, OnNetReqError);
        ZBMessenger.AddListener(ZBMsgID.NET_CRITICAL_ERROR, OnNetCriticalError);

        ZBMessenger.AddListener(ZBMsgID.TOPINFO, OnTopInfo);

        ZBMessenger.AddListener(ZBMsgID.MAIL_OPEN, OnMailOpen);

        ZBMessenger.AddListener(ZBMsgID.GAME_START_FRIEND, OnFriendSelect);
        ZBMessenger.AddListener(ZBMsgID.RAID_HELP, OnRaidHelp);
        ZBMessenger.AddListener(ZBMsgID.NEWCHECK, OnNewCheck);

        ZBMessenger.AddListener(ZBMsgID.EVENT_SHOW, OnEventShow);

        ZBMessenger.AddListener(ZBMsgID.NOTICEPOPUP_SHOW, OnNoticeShow);
    }

    void UnregisterMessengerListener()
    {
        ZBMessenger.RemoveListener(ZBMsgID.NET_PROCESSING, OnNetProcessing);
        ZBMessenger.RemoveListener(ZBMsgID.NET_PROCESS_DONE, OnNetProcessDone);
        ZBMessenger.RemoveListener(ZBMsgID.NET_ERROR, OnNetError);
        ZBMessenger<int>.RemoveListener(ZBMsgID.NET_REQ_ERROR, OnNetReqError);
        ZBMessenger.RemoveListener(ZBMsgID.NET_CRITICAL_ERROR, OnNetCriticalError);

        ZBMessenger.RemoveListener(ZBMsgID.TOPINFO, OnTopInfo);

        ZBMessenger.RemoveListener(ZBMsgID.MAIL_OPEN, OnMailOpen);

        ZBMessenger.RemoveListener(ZBMsgID.GAME_START_FRIEND, OnFriendSelect);
        ZBMessenger.RemoveListener(ZBMsgID.RAID_HELP, OnRaidHelp);
        ZBMessenger.RemoveListener(ZBMsgID.NEWCHECK, OnNewCheck);

        ZBMessenger.RemoveListener(ZBMsgID.EVENT_SHOW, OnEventShow);

        ZBMessenger.RemoveListener(ZBMsgID.NOTICEPOPUP_SHOW, OnNoticeShow);
    }

    void SetInformation()
    {
        // Each label is null-checked, so a prefab can leave any of them unassigned.
        if(_GoldLabel != null)
        {
            // The format adds thousands separators, e.g. 1234567 becomes "1,234,567".
            _GoldLabel.text = string.Format("{0:#,##0}", ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.Gold);
        }

        if (_GemLabel != null)
        {
            _GemLabel.text = string.Format("{0:#,##0}", ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.Gem);
        }

        if (_RPLabel != null)
        {
            // RP is joined to "/200" and the result is used as the format string, e.g. RP 35 shows
            // "35/200".
            _RPLabel.text = string.Format(ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.RP + "/200");
        }

        if (_PillText != null)
        {
            _PillText.text = string.Format("{0}", ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.Pill);
        }
    }

    public void OnNewCheck()
    {
        // The "Friend" pref holds the friend count recorded when the friend screen was last
        // opened, and Unity's GetInt returns 0 if the key is missing. For example, a stored 3 with
        // FriendCount 5 shows a badge of 2.
        if (PlayerPrefs.GetInt("Friend") < ZBSingletonObj<ZBUIManager>.Instance.FriendCount)
        {
            //친구요청
            _NewFriendObj.SetActive(true);
            _NewFriendLabel.text = (ZBSingletonObj<ZBUIManager>.Instance.FriendCount - PlayerPrefs.GetInt("Friend")).ToString();
        }
        else
        {
            _NewFriendObj.SetActive(false);
        }

        // Achievement and mail badges use the manager's counts directly, with no saved baseline.
        if (ZBSingletonObj<ZBUIManager>.Instance.AchieveCount > 0)
        {
            //업적        
            _NewAchievementObj.SetActive(true);
            _NewAchievementLabel.text = ZBSingletonObj<ZBUIManager>.Instance.AchieveCount.ToString();
        }
        else
        {
            _NewAchievementObj.SetActive(false);
        }

        if (ZBSingletonObj<ZBUIManager>.Instance.MailCount > 0)
        {
            _NewMailObj.SetActive(true);
            _NewMailLabel.text = ZBSingletonObj<ZBUIManager>.Instance.MailCount.ToString();
        }
        else
        {
            _NewMailObj.SetActive(false);
        }
    }

    public void OnBackClick()
    {
        ZBSingletonObj<ZBUIManager>.Instance.GotoBack();
    }

    public void ShowBackBtn(bool IsShow)
    {
        _BackBtnObj.SetActive(IsShow);
    }

    public void MailCheck()
    {
        if (IsMailOpen)
        {
            OnMailOpen();
        }
        else
        {
            OnMailClose();
            OnOptionClose();
        }
    }

    public void ShowMailSetupBtn(bool IsShow)
    {
        _MailSetupBtnObj.SetActive(IsShow);
    }

    public void OnTopInfo()
    {
        PillCheck();
    }

    void PillCheck()
    {
        if (ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.IsPillBoost)
        {
            _PillBoost.SetActive(true);
        }
        else
        {
            _PillBoost.SetActive(false);
        }
    }

    public void OnBaseZombieInfo( ZBBaseZombieInfo info)
    {
        // Base zombie info always opens the dialog with type 1; OnZombieInfo lets the caller
        // choose the type.
        ShowDlg(ZBRes.EDlgID.ZombieInfo, info, 1);
    }

    public void OnZombieInfo(ZBZombieInfo info, int iType) {
        ShowDlg(ZBRes.EDlgID.ZombieInfo, info, iType);
    }

    public void OnShopZombieInfo(ZBBaseZombieInfo zInfo,SHOPINFO sInfo)
    {
        ShowDlg(ZBRes.EDlgID.ZombieInfo, zInfo, sInfo);
    }

    public void OnZombieInfoHide()
    {
        HideDlg(ZBRes.EDlgID.ZombieInfo);
    }

    public void OnFriendSelect()
    {
        // OnFriendSelect and OnRaidHelp open the same FriendSelect dialog and differ only in the
        // boolean they pass.
        ShowDlg(ZBRes.EDlgID.FriendSelect, true);
    }

    public void OnFriendSelectHide()
    {
        HideDlg(ZBRes.EDlgID.FriendSelect);
    }

    public void OnRaidHelp()
    {
        ShowDlg(ZBRes.EDlgID.FriendSelect, false);
    }

    public void OnBuyGem()
    {
        // Without an HSPCore instance, a gem purchase request with argument 1 is sent at once;
        // otherwise the shop is opened on the gem tab as the gold and pill handlers do.
        if (HSPCore.GetInstance() == null)
        {
            ZBSingletonObj<ZBServerManager>.Instance.SendBuyGem(1);
        }
        else
        {
            // Tapping a currency while the shop is already showing does nothing, so no duplicate
            // shop request is sent.
            if (ZBSingletonObj<ZBUIManager>.Instance.CurrentState == UISTATE.E_SHOP)
            {
                return;
            }
            // The tab is stored on the UI manager before the shop info request goes out.
            ZBSingletonObj<ZBUIManager>.Instance.CurrentShopState = UISHOPSTATE.E_GEM;
            ZBSingletonObj<ZBServerManager>.Instance.SendGetShopInfo();
        }
    }

    public void OnBuyGold()
    {
        if (ZBSingletonObj<ZBUIManager>.Instance.CurrentState == UISTATE.E_SHOP)
        {
            return;
        }
        ZBSingletonObj<ZBUIManager>.Instance.CurrentShopState = UISHOPSTATE.E_GOLD;
        ZBSingletonObj<ZBServerManager>.Instance.SendGetShopInfo();
    }

    public void OnBuyPill()
    {
        if (ZBSingletonObj<ZBUIManager>.Instance.CurrentState == UISTATE.E_SHOP)
        {
            return;
        }
        ZBSingletonObj<ZBUIManager>.Instance.CurrentShopState = UISHOPSTATE.E_PILL;
        ZBSingletonObj<ZBServerManager>.Instance.SendGetShopInfo();
    }

    public void OnOptionClick()
    {
        ShowDlg(ZBRes.EDlgID.Option);
    }
    public void OnOptionClose()
    {
        HideDlg(ZBRes.EDlgID.Option);
    }

    public void OnGoAchieve()
    {
        // The achievement request is sent only when the achievement screen is not already the
        // current state.
        if (!ZBSingletonObj<ZBUIManager>.Instance.CurrentState.Equals(UISTATE.E_ACHIEVE))
        {
            ZBSingletonObj<ZBServerManager>.Instance.SendGetAchieve();
        }
    }

    public void OnGoFriend()
    {
        if (!ZBSingletonObj<ZBUIManager>.Instance.CurrentState.Equals(UISTATE.E_FREIND))
        {
            // Saving the current count here clears the new-friend badge the next time OnNewCheck
            // runs.
            PlayerPrefs.SetInt("Friend", ZBSingletonObj<ZBUIManager>.Instance.FriendCount);

            ZBSingletonObj<ZBUIManager>.Instance.GotoFreind();
        }
    }

    public void OnMailClick()
    {
        // With an empty game friend list, the friend list (page argument 0) is requested instead
        // of the message list.
        if (ZBSingletonObj<ZBApp>.Instance.UserData.GameFriendList.Count.Equals(0))
        {
            ZBSingletonObj<ZBServerManager>.Instance.SendGetGameFriendList(0);
        }
        else
        {
            ZBSingletonObj<ZBServerManager>.Instance.SendGetMessageList();
        }
    }

    public void OnMailOpen()
    {
        // Badges are refreshed before the mail dialog opens so the mail count is current.
        OnNewCheck();
        ShowDlg(ZBRes.EDlgID.Mail);
    }

    public void OnMailClose()
    {
        HideDlg(ZBRes.EDlgID.Mail);
    }

    public void OnQuitGame()
    {
        ShowDlg(ZBRes.EDlgID.QUIT);
    }

    public void OnEventShow()
    {
        StartCoroutine(RunEventShow());
    }

    IEnumerator RunEventShow()
    {
        // The 0.1 s delay means the popups open one wait after the EVENT_SHOW message, not inside
        // the same call.
        yield return new WaitForSeconds(0.1f);
        // On the first run every event is shown, and IsEvent then blocks that pass. Later runs
        // only show start-pack events, and only until one has been shown.
        if (!ZBSingletonObj<ZBApp>.Instance.UserData.IsEvent)
        {
            for (int i = 0; i < ZBSingletonObj<ZBApp>.Instance.UserData.EventList.Count; i++)
            {
                // IsEventStartPak is set as soon as a start-pack event is found, so the second
                // branch will not show it again.
                if (ZBSingletonObj<ZBApp>.Instance.UserData.EventList[i].EventCheckType.Equals((int)ZBEventCheckType.EventCheckType_StartPak))
                {
                    ZBSingletonObj<ZBApp>.Instance.UserData.IsEventStartPak = true;
                }
                // On this first pass, every event opens an EventInfo dialog whatever its check
                // type.
                ShowDlg(ZBRes.EDlgID.EventInfo, ZBSingletonObj<ZBApp>.Instance.UserData.EventList[i]);
            }
            ZBSingletonObj<ZBApp>.Instance.UserData.IsEvent = true;
        }
        else
        {
            if (!ZBSingletonObj<ZBApp>.Instance.UserData.IsEventStartPak)
            {
                for (int i = 0; i < ZBSingletonObj<ZBApp>.Instance.UserData.EventList.Count; i++)
                {
                    if (ZBSingletonObj<ZBApp>.Instance.UserData.EventList[i].EventCheckType.Equals((int)ZBEventCheckType.EventCheckType_StartPak))
                    {
                        ShowDlg(ZBRes.EDlgID.EventInfo, ZBSingletonObj<ZBApp>.Instance.UserData.EventList[i]);
                        ZBSingletonObj<ZBApp>.Instance.UserData.IsEventStartPak = true;
                    }
                }
            }
        }
    }

    public void OnNoticeShow()
    {
        // IsNoticePopup limits the notice popups to one showing for as long as the flag stays set.
        if (!ZBSingletonObj<ZBApp>.Instance.UserData.IsNoticePopup)
        {
            for (int i = 0; i < ZBSingletonObj<ZBApp>.Instance.UserData.NoticePopupList.Count; i++)
            {
                ShowDlg(ZBRes.EDlgID.EventInfo, ZBSingletonObj<ZBApp>.Instance.UserData.NoticePopupList[i]);
            }
            ZBSingletonObj<ZBApp>.Instance.UserData.IsNoticePopup = true;
        }
    }

    /// <summary>
    /// Only entries whose Type is the notice type (2) are shown here. OnEventShow_Time shows the
    /// rest.
    /// </summary>
    public void OnEventShow_Normal()
    {
        for (int i = 0; i < ZBSingletonObj<ZBApp>.Instance.UserData.EventList.Count; i++)
        {
            if (ZBSingletonObj<ZBApp>.Instance.UserData.EventList[i].Type.Equals((int)EUIType.UI_NOTICE_POPUP))
            {
                ShowDlg(ZBRes.EDlgID.EventInfo, ZBSingletonObj<ZBApp>.Instance.UserData.EventList[i]);
            }
        }
    }

    public void OnEventShow_Time()
    {
        for (int i = 0; i < ZBSingletonObj<ZBApp>.Instance.UserData.EventList.Count; i++)
        {
            if (!ZBSingletonObj<ZBApp>.Instance.UserData.EventList[i].Type.Equals((int)EUIType.UI_NOTICE_POPUP))
            {
                ShowDlg(ZBRes.EDlgID.EventInfo, ZBSingletonObj<ZBApp>.Instance.UserData.EventList[i]);
            }
        }
    }

    public void OnMessageOK(string strMsg)
    {
        ShowMsgBox(ZBRes.EMsgBoxType.MB_OK, strMsg);
    }

    public void OnMessageYesNo(string strMsg)
    {
        ShowMsgBox(ZBRes.EMsgBoxType.MB_YesNo, strMsg);
    }

    public void OnMessageYesNo(string strMsg, int data, System.Action<int, int> onClose)
    {
        ShowMsgBox(ZBRes.EMsgBoxType.MB_YesNo, strMsg, data, onClose);
    }

    public void OnMessageYesNo(string strMsg1, string strMsg2, int data, System.Action<int, int> onClose)
    {
        ShowMsgBox(ZBRes.EMsgBoxType.MB_YesNo, strMsg1, strMsg2, data, onClose);
    }

    void MsgBoxYesNo_OnClose(int btnIndex, int data)
    {

    }

    void MsgBoxOK_OnClose(int btnIndex, int data)
    {
        // The data tag set by the error handler picks the follow-up: a general network error
        // resends the current request, a request error just closes, and a critical error returns
        // to login.
        switch (data)
        {
            case MBUD_NET_ERROR:
                ZBSingletonObj<ZBServerManager>.Instance.ResendCurRequest();                
                break;
            case MBUD_NET_REQ_ERROR:
				break;
            case MBUD_NET_CRITICAL_ERROR:
                ZBSingletonObj<ZBApp>.Instance.GotoLogin();
                break;
            default:
                break;
        }
    }

    void OnNetProcessing()
    {
        // The loading panel stays visible from NET_PROCESSING until NET_PROCESS_DONE arrives.
        _LoadingPanel.SetActive(true);
    }

    void OnNetProcessDone()
    {
        _LoadingPanel.SetActive(false);
    }

    void OnNetError()
    {
        string strMsg = ZBStringTable.Get("MSG_NET_ERROR");
        ShowMsgBox(ZBRes.EMsgBoxType.MB_OK, strMsg, MBUD_NET_ERROR, MsgBoxOK_OnClose);
    }

    void OnNetReqError(int errNo)
    {
        // The error number is passed as the first format argument to the localized message text.
        string strMsg = string.Format(ZBStringTable.Get("MSG_NET_REQ_ERROR"), errNo);
        ShowMsgBox(ZBRes.EMsgBoxType.MB_OK, strMsg, MBUD_NET_REQ_ERROR, MsgBoxOK_OnClose);
    }
    void OnNetCriticalError()
    {
        string strMsg = ZBStringTable.Get("MSG_NET_CRITICAL_ERROR");
		ShowMsgBox(ZBRes.EMsgBoxType.MB_OK, strMsg, MBUD_NET_CRITICAL_ERROR, MsgBoxOK_OnClose);
    }

    public void ShowTopPanel(bool IsShow)
    {
        // Every entry in _TopPanels gets the same active state.
        for (int i = 0; i < _TopPanels.Length; i++)
        {
            _TopPanels[i].SetActive(IsShow);
        }
    }
}
