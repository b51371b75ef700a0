/*
 * Runs the login scene: Awake sets up the app, user info, server manager and the ABB lock, and
 * Start shows the HSP panel and begins login, first showing the terms alert if no agreement is
 * stored. Results and network events arrive as messenger messages, registered while the object is
 * enabled, and each one switches panels, shows a message box, or loads the next scene. Error boxes
 * carry a code that MsgBoxOK_OnClose uses to pick the follow-up action.
 */
using UnityEngine;

public class ZBUIHUDLogin : ZBUIHUD
{
    /// <summary>
    /// User-data codes passed with each OK box so MsgBoxOK_OnClose can tell which error it is
    /// closing; they must stay distinct.
    /// </summary>
    private const int MBUD_NET_ERROR = 101;
    private const int MBUD_NET_REQ_ERROR = 102;
    private const int MBUD_NET_CRITICAL_ERROR = 103;
    private const int MBUD_LOGIN_FAIL = 104;

    [SerializeField]
    private ZBUILoginPanel _LoginPanel;
    [SerializeField]
    private ZBUILoginHSPPanel _LoginHSPPanel;
    [SerializeField]
    private ZBUINicknamePanel _NicknamePanel;
    [SerializeField]
    private GameObject _LoadingPanel;

    //========================================================================================
    // virtual method.
    //========================================================================================

    protected override void Awake()
    {
        // ExplicitInit runs before any Instance access so the app singleton exists before its user
        // info is reset and the server manager is initialised.
        ZBSingletonObj<ZBApp>.ExplicitInit();
        ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.Init();
        ZBSingletonObj<ZBServerManager>.Instance.Init();

        // The ABB lock is set up and engaged for the scene's lifetime; OnDestroy releases it.
        ZBSingletonObj<ZBUIManager>.Instance.InitABBLock();
        ZBSingletonObj<ZBUIManager>.Instance.LockABB(true);

        Init();

        base.Awake();
    }
    
    protected override void Start()
    {
        base.Start();

        // OnEnable runs before Start, so the listeners are already registered when Login sends its
        // request.
        Login();
        StartAlphaFade(new Color(0f, 0f, 0f, 1f), true, 2f, 0f , null);
    }

    protected override void Update()
    {
        base.Update();

        // In Unity, Escape is also the Android back key; it routes to OnABB from the base HUD.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            OnABB();
        }
    }

    void OnDestroy()
    {
        // Instance is only touched when IsValid reports the UI manager still exists.
        if (ZBSingletonObj<ZBUIManager>.IsValid())
        {
            ZBSingletonObj<ZBUIManager>.Instance.LockABB(false);
        }
    }

    void OnEnable()
    {
        // Each AddListener here is matched by a RemoveListener in OnDisable, so a later re-enable
        // does not register the handlers twice.
        ZBSingletonObj<ZBUIManager>.Instance.InitManager();
        RegisterMessengerListener();
    }

    void OnDisable()
    {
        UnregisterMessengerListener();
    }

    //========================================================================================
    // message listner
    //========================================================================================

    private void RegisterMessengerListener()
    {
        ZBMessenger.AddListener(ZBMsgID.NET_PROCESSING, OnNetProcessing);
        ZBMessenger.AddListener(ZBMsgID.NET_PROCESS_DONE, OnNetProcessDone);
        ZBMessenger.AddListener(ZBMsgID.NET_ERROR, OnNetError);
        // Messages with an int payload use the generic messenger, and they must be removed through
        // the same generic form.
        ZBMessenger<int>.AddListener(ZBMsgID.NET_REQ_ERROR, OnNetReqError);
        ZBMessenger.AddListener(ZBMsgID.NET_CRITICAL_ERROR, OnNetCriticalError);
        ZBMessenger.AddListener(ZBMsgID.LOGINSUCESS, OnLoginSucess);
        ZBMessenger<int>.AddListener(ZBMsgID.NEW_ACCOUNT, OnNewAccount);
        // HSP_TRMS leads to OnTremsCheck, the same method Login calls directly once the terms are
        // already agreed.
        ZBMessenger.AddListener(ZBMsgID.HSP_TRMS, OnTremsCheck);
        ZBMessenger.AddListener(ZBMsgID.LOGIN_FAIL, OnLoginFail);
    }

    private void UnregisterMessengerListener()
    {
        ZBMessenger.RemoveListener(ZBMsgID.NET_PROCESSING, OnNetProcessing);
        ZBMessenger.RemoveListener(ZBMsgID.NET_PROCESS_DONE, OnNetProcessDone);
        ZBMessenger.RemoveListener(ZBMsgID.NET_ERROR, OnNetError);
        ZBMessenger<int>.RemoveListener(ZBMsgID.NET_REQ_ERROR, OnNetReqError);
        ZBMessenger.RemoveListener(ZBMsgID.NET_CRITICAL_ERROR, OnNetCriticalError);
        ZBMessenger.RemoveListener(ZBMsgID.LOGINSUCESS, OnLoginSucess);
        ZBMessenger<int>.RemoveListener(ZBMsgID.NEW_ACCOUNT, OnNewAccount);
        ZBMessenger.RemoveListener(ZBMsgID.HSP_TRMS, OnTremsCheck);
        ZBMessenger.RemoveListener(ZBMsgID.LOGIN_FAIL, OnLoginFail);
    }

    //========================================================================================
    // public
    //========================================================================================
    void Init()
    {
        _LoginPanel.Activate(false);
        _LoginHSPPanel.Activate(false);
        _NicknamePanel.Activate(false);
    }

    /// <summary>
    /// Only the HSP panel is toggled; _LoginPanel stays hidden as Init left it.
    /// </summary>
    void ShowLoginPanel(bool bShow)
    {
        _LoginHSPPanel.Activate(bShow);
    }

    void Login()
    {
        ShowLoginPanel(true);

        // PlayerPrefs.GetInt returns 0 for a missing key, so a first run with nothing stored goes
        // to the terms alert.
        if (PlayerPrefs.GetInt("agree").Equals(0))
        {
            HSPUtil.AlertViewWithToastTerms(new ZBHSPCallBackManager.AlertViewWithToastTermsCB());
        }
        else
        {
            OnTremsCheck();
        }
    }

    public void OnTremsCheck()
    {
        HSPCore.HSPOAuthProviderType curLoginType = HSPCore.HSPOAuthProviderType.AUTO;
        bool isInitLogin = false;

        // Stored login type maps to a provider: 1 gives NOSH, 2 gives TWITTER, and 0, 4 or any
        // other value, e.g. 3, falls back to AUTO.
        switch (PlayerPrefs.GetInt("LoginType"))
        {
            case 0: curLoginType = HSPCore.HSPOAuthProviderType.AUTO; break;
            case 1: curLoginType = HSPCore.HSPOAuthProviderType.NOSH; break;
            case 2: curLoginType = HSPCore.HSPOAuthProviderType.TWITTER; break;
            case 4: curLoginType = HSPCore.HSPOAuthProviderType.AUTO; break;
            default: curLoginType = HSPCore.HSPOAuthProviderType.AUTO; break;
        }

        // The login result is delivered to the callback object, not returned here.
        HSPCore.GetInstance().Login(curLoginType, new ZBHSPCallBackManager.LoginCB());
    }

    // Login Sucess
    private void OnLoginSucess()
    {
        // Analytics are tagged with the member number, as a string, before the activation and
        // signup events are sent.
        Toast.Analytics.GameAnalytics.setUserId(HSPCore.GetInstance().GetMemberNo().ToString(), true);
        Toast.Analytics.GameAnalytics.traceActivation();
        AdXTracking.SendAdXEvent("YOUR_ADX_APP_ID", "Signup", string.Empty, string.Empty);

        // Players who finished tutorial 1001 go through the game-load scene to the lobby; everyone
        // else goes straight to the tutorial scene.
        if (ZBSingletonObj<ZBTutorialManager>.Instance.IsTutorialCompleted(ZBTutorial_1001.TID))
        {
            ZBApp.LoadLevel("ZBGameLoad", ZBUIHUDGameLoad.GOTO_LOBBY);
        }
        else
        {
            ZBApp.LoadLevel("ZBTutorial");
        }
    }

    // 새로운 계정 생성 여부 체크
    private void OnNewAccount(int param)
    {
        // param 0 swaps the login panel for the nickname panel, 1 and 2 show nickname error
        // messages, and any other value is ignored.
        switch(param)
        {
            case 0:
                ShowLoginPanel(false);
                _NicknamePanel.Activate(true);
                break;
            case 1:
                ShowMsgBox(ZBRes.EMsgBoxType.MB_OK, ZBStringTable.Get("NICK_ERROR"));
                break;
            case 2:
                ShowMsgBox(ZBRes.EMsgBoxType.MB_OK, ZBStringTable.Get("NICK_ERROR_OVERLAP"));
                break;
        }
    }

    void MsgBoxYesNo_OnClose(int btnIndex, int data)
    {
    }

    void MsgBoxOK_OnClose(int btnIndex, int data)
    {
        // data is the code passed to ShowMsgBox: a send/receive error resends the current request,
        // a login failure quits the app, and the other two codes only close the box.
        switch (data)
        {
            case MBUD_NET_ERROR:
                ZBSingletonObj<ZBServerManager>.Instance.ResendCurRequest();
                break;
            case MBUD_NET_REQ_ERROR:
                break;
            case MBUD_NET_CRITICAL_ERROR:
                break;
            case MBUD_LOGIN_FAIL:
                ZBApp.Quit();
                break;
        }
    }
    
    //========================================================================================
    // Net 메시지 처리
    //========================================================================================
    private void OnNetProcessing()
    {
        // There is no counting, so a single NET_PROCESS_DONE hides the loading panel even after
        // several NET_PROCESSING messages.
        _LoadingPanel.SetActive(true);
    }

    // Net 처리 완료
    private void OnNetProcessDone()
    {
        _LoadingPanel.SetActive(false);
    }

    // 네트워크 Send/Recv 에러
    private void OnNetError()
    {
        string strMsg = ZBStringTable.Get("MSG_NET_ERROR");
        ShowMsgBox(ZBRes.EMsgBoxType.MB_OK, strMsg, MBUD_NET_ERROR, new System.Action<int, int>(MsgBoxOK_OnClose));
    }

    // 네트워크 클라 Req 에러
    private void OnNetReqError(int errNo)
    {
        // errNo fills the {0} slot of the localised format string, e.g. errNo 500 appears as 500
        // in the shown text.
        string strMsg = string.Format(ZBStringTable.Get("MSG_NET_REQ_ERROR"), errNo);
        ShowMsgBox(ZBRes.EMsgBoxType.MB_OK, strMsg, MBUD_NET_REQ_ERROR, new System.Action<int, int>(MsgBoxOK_OnClose));
    }

    // 치명적인 네트워크 에러
    private void OnNetCriticalError()
    {
        string strMsg = ZBStringTable.Get("MSG_NET_CRITICAL_ERROR");
        ShowMsgBox(ZBRes.EMsgBoxType.MB_OK, strMsg, MBUD_NET_CRITICAL_ERROR, new System.Action<int, int>(MsgBoxOK_OnClose));
    }

    // 로그인 실패
    private void OnLoginFail()
    {
        string strMsg = ZBStringTable.Get("HSP_LOGIN_FAIL");
        // Closing this box quits the app through MsgBoxOK_OnClose.
        ShowMsgBox(ZBRes.EMsgBoxType.MB_OK, strMsg, MBUD_LOGIN_FAIL, new System.Action<int, int>(MsgBoxOK_OnClose));
    }
}
