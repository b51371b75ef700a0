/*
 * Tutorial lobby HUD that prepares the app and UI manager on Awake and releases the ABB lock on
 * destroy. While enabled it listens for network messages, showing a loading panel around requests
 * and an OK box for each error kind; the box's close callback acts on a code carried in its data.
 * Start hands this HUD to the tutorial panel. When the panel's text ends, the panel calls
 * GotoTutorialGame, which fills tutorial game and user data and loads the ZBGameLoad scene.
 */
using UnityEngine;

public class ZBUIHUDTutorial : ZBUIHUD
{
    [SerializeField]
    private ZBUITutorialPanel _TutorialPanel;
    [SerializeField]
    private GameObject _LoadingPanel;

    /// <summary>
    /// Codes passed as message box data and handed back to MsgBoxOK_OnClose, which picks the
    /// follow-up action from them.
    /// </summary>
    private const int MBUD_NET_ERROR = 101;
    private const int MBUD_NET_REQ_ERROR = 102;
    private const int MBUD_NET_CRITICAL_ERROR = 103;

    protected override void Awake()
    {
        // The ABB lock taken here is released in OnDestroy.
        ZBSingletonObj<ZBApp>.ExplicitInit();
        ZBSingletonObj<ZBUIManager>.Instance.LockABB(true);
        ZBSingletonObj<ZBUIManager>.Instance.LoadAtlas();

        base.Awake();
    }

    protected override void Start()
    {
        base.Start();
        Init();
    }

    private void OnDestroy()
    {
        // The manager may already be gone when this object is destroyed, so the unlock is skipped
        // in that case.
        if(ZBSingletonObj<ZBUIManager>.IsValid())
        {
            ZBSingletonObj<ZBUIManager>.Instance.LockABB(false);
        }
    }

    private void OnEnable()
    {
        // Listeners exist only while enabled; OnDisable removes the same five handlers so none
        // fire on an inactive HUD.
        RegisterMessengerListener();
    }

    private void OnDisable()
    {
        UnregisterMessengerListener();
    }

    private void RegisterMessengerListener()
    {
        ZBMessenger.AddListener(ZBMsgID.NET_PROCESSING, OnNetProcessing);
        ZBMessenger.AddListener(ZBMsgID.NET_PROCESS_DONE, OnNetProcessDone);
        ZBMessenger.AddListener(ZBMsgID.NET_ERROR, OnNetError);
        // The int-typed messenger carries the server error number into OnNetReqError.
        ZBMessenger<int>.AddListener(ZBMsgID.NET_REQ_ERROR, OnNetReqError);
        ZBMessenger.AddListener(ZBMsgID.NET_CRITICAL_ERROR, OnNetCriticalError);
    }

    private void UnregisterMessengerListener()
    {
        ZBMessenger.RemoveListener(ZBMsgID.NET_PROCESSING, OnNetProcessing);
        ZBMessenger.RemoveListener(ZBMsgID.NET_PROCESS_DONE, OnNetProcessDone);
        ZBMessenger.RemoveListener(ZBMsgID.NET_ERROR, OnNetError);
        ZBMessenger<int>.RemoveListener(ZBMsgID.NET_REQ_ERROR, OnNetReqError);
        ZBMessenger.RemoveListener(ZBMsgID.NET_CRITICAL_ERROR, OnNetCriticalError);
    }

    private void Init()
    {
        // Gives the panel this HUD so that its last line can call back GotoTutorialGame.
        _TutorialPanel.Init(this);
    }

    // 튜토리얼 시작 버튼
    public void GotoTutorialGame()
    {
        // The shared current game info and the tutorial zombies, items and friend zombie are all
        // set before the game load scene is requested.
        ZBGameInfo curGameInfo = ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo;
        curGameInfo.GameMode = EZBGAMEMODE.E_TUTORIAL;
        curGameInfo.MapID = ZBID.MAP_TUTORIAL;
        curGameInfo.MapMode = 0;
        ZBUserData userData = ZBSingletonObj<ZBApp>.Instance.UserData;
        userData.SetupTutorialZombies();
        userData.SetupTutorialItems();
        userData.SetupTutorialFriendZombie();
        ZBApp.LoadLevel("ZBGameLoad");
    }

    private void MsgBoxYesNo_OnClose(int btnIndex, int data)
    {

    }

    private void MsgBoxOK_OnClose(int btnIndex, int data)
    {
        // Example: a NET_ERROR box closes with data 101 and the current request is resent, 102
        // only closes, and 103 returns to login. Any other value does nothing.
        switch(data)
        {
            case MBUD_NET_ERROR:
                ZBSingletonObj<ZBServerManager>.Instance.ResendCurRequest();
                break;
            case MBUD_NET_REQ_ERROR:
                break;
            case MBUD_NET_CRITICAL_ERROR:
                ZBSingletonObj<ZBApp>.Instance.GotoLogin();
                break;
        }
    }

    private void OnNetProcessing()
    {
        _LoadingPanel.SetActive(true);
    }

    private void OnNetProcessDone()
    {
        _LoadingPanel.SetActive(false);
    }

    private void OnNetError()
    {
        string msg = ZBStringTable.Get("MSG_NET_ERROR");
        ShowMsgBox(ZBRes.EMsgBoxType.MB_OK, msg, MBUD_NET_ERROR, MsgBoxOK_OnClose);
    }

    private void OnNetReqError(int errNo)
    {
        // The string table entry is used as a format string with the error number as {0}.
        string msg = string.Format(ZBStringTable.Get("MSG_NET_REQ_ERROR"), errNo);
        ShowMsgBox(ZBRes.EMsgBoxType.MB_OK, msg, MBUD_NET_REQ_ERROR, MsgBoxOK_OnClose);
    }

    private void OnNetCriticalError()
    {
        string msg = ZBStringTable.Get("MSG_NET_CRITICAL_ERROR");
        ShowMsgBox(ZBRes.EMsgBoxType.MB_OK, msg, MBUD_NET_CRITICAL_ERROR, MsgBoxOK_OnClose);
    }
}
