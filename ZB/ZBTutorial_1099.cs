/*
 * Defines tutorial 1099 and registers nineteen sub-steps in two groups, which are chained by
 * completion ids. The first step activates on ENTER_READY only when tutorial 1002 is not active
 * and the player has failed the same normal-mode map at least twice in a row. It then blocks input
 * and waits for the server's tutorial-done reply for this parent. Success with a positive reward
 * completes it; anything else clears the panel and deprecates the parent. The steps that follow
 * show a Lala message and a doctor message, then request the mail list and check for a gift with
 * reward type 609003. Next they refresh the new-item check and announce the item in a message box.
 * Finally they open the mail dialog and select the gift tab once the mail screen is entered.
 */
using UnityEngine;

public class ZBTutorial_1099 : ZBTutorial
{
    public const int TID = 1099;
    public override int TutorialID { get { return TID; } }

    /// <summary>
    /// 튜토리얼 클래스 생성 후 서브튜토리얼 없이 튜토리얼을 생성한 경우 
    /// SetupSubTutorials함수 등으로 Sub Tutorial정보를 정의해준다
    /// </summary>
    /// <param name="tindex"></param>
    public override void Init(int tindex)
    {
        base.Init(tindex);
        // base.Init runs first, then the sub-step list is built.
        SetupSubTutorials();
    }

    void SetupSubTutorials()
    {
        // Sub-steps are registered in this order; each shown step starts from the completion id of
        // the one before it.
        AddSubTutorial(1099001);  // 인트로
        AddSubTutorial(1099002);  // 로라 메시지
        AddSubTutorial(1099003);  // 닥터 메시지
        AddSubTutorial(1099004);  // 우편으로 NoZombie치료제.        
        AddSubTutorial(1099005);  // new icon.
        AddSubTutorial(1099006);  // 우편클릭.
        AddSubTutorial(1099007);  // 선물수령 탭 선택해줘.

        AddSubTutorial(1099008);
        AddSubTutorial(1099009);
        AddSubTutorial(1099010);
        AddSubTutorial(1099011);
        AddSubTutorial(1099012);
        AddSubTutorial(1099013);

        // 2분대(수행된 후 메뉴로 돌아왔을 때)
        AddSubTutorial(1099020);  // 혈액샘플 우편받아서 수령
        AddSubTutorial(1099021);  // 로라 메시지(수령한 아이템 대꾸)
        AddSubTutorial(1099022);  // 이홍 설명: 혈액샘플로 좀비 만들 수 있고 좀비로 전투 불가능.
        AddSubTutorial(1099023);  // 닥터 설명: 좀비 재료 텍스트
        AddSubTutorial(1099024);  // 닥터에게 아이템 받아서 강제로 좀비만들기
        AddSubTutorial(1099025);  //  완료 후 나중에 다시 해보실 수 있습니다.
    }
}

public class ZBTutorial_1099001 : ZBSubTutorial
{
    public const int TID = 1099001;
    public override int TutorialID { get { return TID; } }
    /// <summary>
    /// Tutorial ids that must be inactive before this step can start.
    /// </summary>
    int[] _PriorTutorials = new int[] { 1002 };

    public override void OnTutorialTaskDone(int taskID, GameObject instigator, object param1, object param2)
    {
        if (taskID == ZBTTID.ENTER_READY)  // CBMainMode_4 실행.
        {
            // Activation is only checked on entering the ready screen and while the step is not
            // yet active.
            if(IsNotActive()) ConditionalActive();
        }
    }

    void ConditionalActive()
    {
        if (ZBSingletonObj<ZBTutorialManager>.Instance.IsAnyTutorialActive(_PriorTutorials)) return;
        ZBGameData gdata = ZBSingletonObj<ZBApp>.Instance.GameData;
        // Fail count..
        if (gdata.ContSameMapFailedCount < 2 || gdata.CurGameInfo.GameMode != EZBGAMEMODE.E_NORMAL || gdata.CurGameInfo.MapID != gdata.PrevMapID) return;
        OnActive();
    }

    /// <summary>
    /// Uses the three-int messenger variant, matching the parameters of OnRecvTutorialDone.
    /// </summary>
    void RegisterMessengerListener() { ZBMessenger<int, int, int>.AddListener(ZBMsgID.TT_DONE_RES_RECV, OnRecvTutorialDone); }
    void UnregisterMessengerListener() { ZBMessenger<int, int, int>.RemoveListener(ZBMsgID.TT_DONE_RES_RECV, OnRecvTutorialDone); }

    protected override void OnActive()
    {
        // The listener is added before base.OnActive runs, so it is already in place while
        // activation proceeds.
        RegisterMessengerListener();        
        ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel.ShowInputBlockPanel();
        base.OnActive();
    }

    void OnRecvTutorialDone(int tindex, int status, int reward)
    {
        // Replies for other tutorial indexes are skipped, and the listener stays registered until
        // a matching reply arrives.
        if (tindex != _ParentTutorial.TutorialIndex) return;
        UnregisterMessengerListener();
        // For example, status SUCCEED with reward 0 still goes to OnError; both conditions are
        // required.
        if (status == ZBRS.SUCCEED && reward > 0)
        {
            OnComplete();
        }
        else
        {
            OnError();
        }
    }

    void OnError()
    {
        // The panel is cleared and the whole parent tutorial is deprecated, not only this step.
        ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel.Clear();
        _ParentTutorial.Deprecate();
    }
}

public class ZBTutorial_1099002 : ZBSubTutorial
{
    public const int TID = 1099002;
    public override int TutorialID { get { return TID; } }
    public override void OnTutorialTaskDone(int taskID, GameObject instigator, object param1, object param2)
    {
        if (taskID == ZBTTID.TUTORIAL_COMPLETE && (int)param1 == 1099001)
        {
            if (IsNotActive()) OnActive();
        }
        else if (taskID == ZBTTID.TUTORIAL_SCREEN_TOUCH)
        {
            // Only the first screen touch starts the step; the Lala panel closes on that touch,
            // and its close event then completes the step.
            if (IsActiveButNotStarted()) OnStart();
        }
        else if (taskID == ZBTTID.LALA_OPENED)
        {
            if (IsActiveButNotCompleted()) LalaOpened();
        }
        else if (taskID == ZBTTID.LALA_CLOSED)
        {
            if (IsActiveButNotCompleted()) LalaClosed();
        }
    }
    protected override void OnActive()
    {
        base.OnActive();
        ZBUILobbyTutorial pan = ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel;
        pan.LalaPanel.Open(ZBTT.LALA_IMG_NAME, ZBStringTable.Get("TUTORIAL_LALA_99_1"));
        pan.ShowSpeechBGPanel();
    }
    protected override void OnStart()
    {
        base.OnStart();
        ZBUILobbyTutorial pan = ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel;
        pan.LalaPanel.Close();
        pan.HideTouchScreenPanel();
    }

    protected override void OnComplete()
    {
        base.OnComplete();
    }

    void LalaOpened()
    {
        ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel.ShowTouchScreenPanel();
    }
    void LalaClosed()
    {
        OnComplete();
    }
}

public class ZBTutorial_1099003 : ZBSubTutorial
{
    public const int TID = 1099003;
    public override int TutorialID { get { return TID; } }
    public override void OnTutorialTaskDone(int taskID, GameObject instigator, object param1, object param2)
    {
        if (taskID == ZBTTID.TUTORIAL_COMPLETE && (int)param1 == 1099002)
        {
            if (IsNotActive()) OnActive();
        }
        else if (taskID == ZBTTID.TUTORIAL_SCREEN_TOUCH)
        {
            // Same flow as the Lala step, driven by doctor-panel events; completion also hides the
            // speech background.
            if (IsActiveButNotStarted()) OnStart();
        }
        else if (taskID == ZBTTID.DOCTOR_OPENED)
        {
            if (IsActiveButNotCompleted()) DoctorOpened();
        }
        else if (taskID == ZBTTID.DOCTOR_CLOSED)
        {
            if (IsActiveButNotCompleted()) DoctorClosed();
        }
    }
    protected override void OnActive()
    {
        base.OnActive();
        ZBUILobbyTutorial pan = ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel;
        pan.DoctorPanel.Open(ZBTT.DOCTOR_IMG_NAME, ZBStringTable.Get("TUTORIAL_DOCTOR_99_1"));
        pan.ShowSpeechBGPanel();
    }
    protected override void OnStart()
    {
        base.OnStart();
        ZBUILobbyTutorial pan = ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel;
        pan.DoctorPanel.Close();
        pan.HideTouchScreenPanel();
    }

    protected override void OnComplete()
    {
        ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel.HideSpeechBGPanel();
        base.OnComplete();
    }

    void DoctorOpened()
    {
        ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel.ShowTouchScreenPanel();
    }
    void DoctorClosed()
    {
        OnComplete();
    }
}

public class ZBTutorial_1099004 : ZBSubTutorial
{
    public const int TID = 1099004;
    public override int TutorialID { get { return TID; } }
    public override void OnTutorialTaskDone(int taskID, GameObject instigator, object param1, object param2)
    {
        if (taskID == ZBTTID.TUTORIAL_COMPLETE && (int)param1 == 1099003)
        {
            if (IsNotActive()) OnActive();
        }
    }

    /// <summary>
    /// Uses the parameterless messenger variant for MAIL_REFRESH.
    /// </summary>
    void RegisterMessengerListener() { ZBMessenger.AddListener(ZBMsgID.MAIL_REFRESH, OnReceiveItem); }
    void UnregisterMessengerListener() { ZBMessenger.RemoveListener(ZBMsgID.MAIL_REFRESH, OnReceiveItem); }

    protected override void OnActive()
    {
        base.OnActive();
        // The listener is registered before the mail list request is sent, so the refresh reply
        // cannot arrive unobserved.
        RegisterMessengerListener();
        ZBSingletonObj<ZBServerManager>.Instance.SendGetMessageList(999);
    }

    void OnReceiveItem()
    {
        // Unregistering here makes only the first refresh decide between completion and error.
        UnregisterMessengerListener();
        if (HasFrogItem())
        {
            OnComplete();
        }
        else
        {
            OnError();
        }
    }
    void OnError()
    {
        ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel.Clear();
        _ParentTutorial.Deprecate();
    }
    bool HasFrogItem()
    {
        System.Collections.Generic.List<ZBMailInfo> gifts = ZBSingletonObj<ZBApp>.Instance.UserData.MailInven.MailGift;
        for (int ii = 0; ii < gifts.Count; ii++)
        {
            // Succeeds on the first gift whose RewardType equals 609003, the same key 1099005
            // passes to the string table; an empty gift list returns false.
            if (gifts[ii].RewardType==609003) return true;
        }
        return false;
    }
}

public class ZBTutorial_1099005 : ZBSubTutorial
{
    public const int TID = 1099005;
    public override int TutorialID { get { return TID; } }
    public override void OnTutorialTaskDone(int taskID, GameObject instigator, object param1, object param2)
    {
        if (taskID == ZBTTID.TUTORIAL_COMPLETE && (int)param1 == 1099004)
        {
            if (IsNotActive()) OnActive();
        }
    }
    protected override void OnActive()
    {
        base.OnActive();        
        ZBUITopInformation top = ZBSingletonObj<ZBUIManager>.Instance.TopInfo;
        // OnNewCheck runs before the message box is shown.
        top.OnNewCheck();
        string itemName = ZBStringTable.Get("609003");
        // The item's name from the string table is inserted into the TUTORIAL_RECV_ITEM_1 format.
        string msgText = string.Format(ZBStringTable.Get("TUTORIAL_RECV_ITEM_1"), itemName );

        top.ShowMsgBox(ZBRes.EMsgBoxType.MB_OK, msgText, 0, MsgBoxOK_OnClose);
    }

    void MsgBoxOK_OnClose(int btnIndex, int data)
    {
        // Closing the box with any button completes the step, because btnIndex is not checked.
        OnComplete();
    }
}

public class ZBTutorial_1099006 : ZBSubTutorial
{
    public const int TID = 1099006;
    public override int TutorialID { get { return TID; } }
    public override void OnTutorialTaskDone(int taskID, GameObject instigator, object param1, object param2)
    {
        if (taskID == ZBTTID.TUTORIAL_COMPLETE && (int)param1 == 1099005)
        {
            if (IsNotActive()) OnActive();
        }
        else if (taskID == ZBTTID.TUTORIAL_RECT_TOUCH)
        {
            if (IsActiveButNotCompleted()) OnComplete();
        }
    }
    protected override void OnActive()
    {
        base.OnActive();
        ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel.ShowCursor(13, ZBTT.ECursorType.Up);
    }

    protected override void OnComplete()
    {
        ZBUITopInformation top = ZBSingletonObj<ZBUIManager>.Instance.TopInfo;
        top.TutorialPanel.HideCursor();
        // The mail dialog is opened on touch; entering it fires the ENTER_MAIL event that 1099007
        // waits for.
        top.ShowDlg(ZBRes.EDlgID.Mail);
        base.OnComplete();
    }    
}

public class ZBTutorial_1099007 : ZBSubTutorial
{
    public const int TID = 1099007;
    public override int TutorialID { get { return TID; } }

    const int COMPLETE_PREV_TT = 1;  // Prev Tutorial 
    const int ENTER_MAIL = 2;

    ZBBitFlags _Flags = new ZBBitFlags();

    public override void OnTutorialTaskDone(int taskID, GameObject instigator, object param1, object param2)
    {
        if (taskID == ZBTTID.TUTORIAL_COMPLETE && (int)param1 == 1099006)
        {
            if(IsNotActive())
            {
                _Flags.Set(COMPLETE_PREV_TT);
                ConditionalActive();
            }
        }
        else if(taskID == ZBTTID.ENTER_MAIL)
        {
            // ENTER_MAIL counts only while the step is not active; it is recorded as a bit so it
            // may arrive before or after 1099006 completes.
            if (IsNotActive())
            {
                _Flags.Set(ENTER_MAIL);
                ConditionalActive();
            }            
        }
        else if (taskID == ZBTTID.TUTORIAL_RECT_TOUCH)
        {
            if (IsActiveButNotCompleted()) OnComplete();
        }
    }
    void ConditionalActive()
    {
        // Activation is tested against the combined mask each time either event arrives.
        if (_Flags.IsSet(COMPLETE_PREV_TT | ENTER_MAIL)) OnActive();
    }

    protected override void OnActive()
    {
        base.OnActive();
        ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel.ShowCursor(14, ZBTT.ECursorType.Up);
    }

    protected override void OnComplete()
    {        
        ZBUITopInformation top = ZBSingletonObj<ZBUIManager>.Instance.TopInfo;
        top.TutorialPanel.HideCursor();
        // The mail dialog opened by 1099006 is looked up, and its gift tab handler is invoked
        // directly.
        ZBUIMailDlg dlg = top.FindDlg(ZBRes.EDlgID.Mail) as ZBUIMailDlg;
        dlg.OnGiftTabClick();        
        base.OnComplete();
    }
}
