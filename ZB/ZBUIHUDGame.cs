/*
 * Runs the in-game HUD: it owns the gameplay panels, sets them up per game mode, starts the timer
 * when the battle begins, and turns network errors and zombie-unlock messages into dialogs.
 * Messenger listeners are added in OnEnable and removed in OnDisable, so they exist only while the
 * HUD is active. Network error boxes carry a numeric tag that MsgBoxOK_OnClose switches on to
 * choose a retry, nothing, or a return to login. In normal mode, Start caches the map's clear
 * difficulty so that OpenZombieInfo can tell when it has risen.
 */
using UnityEngine;
using System;

public class ZBUIHUDGame : ZBUIHUD
{
    /// <summary>
    /// Tags passed as message box data and matched in MsgBoxOK_OnClose; they only need to differ
    /// from one another.
    /// </summary>
    private const int MBUD_NET_ERROR = 101;
    private const int MBUD_NET_REQ_ERROR = 102;
    private const int MBUD_NET_CRITICAL_ERROR = 103;

    #region Inspector Settings

    [SerializeField]
    private ZBUIGmPanelDynamic _DynamicPanel;

    [SerializeField]
    private ZBUIGmPanelTop _TopPanel;

    [SerializeField]
    private ZBUIGmPanelBottom _BottomPanel;

    [SerializeField]
    private ZBUIGmPanelGameCount _GameCountPanel;

    [SerializeField]
    private ZBUIGmPanelGameEnd _GameEndPanel;

    [SerializeField]
    private ZBUIGmPanelItemUse _ItemUsePanel;

    [SerializeField]
    private ZBUIGmPanelBossWarning _BossWarningPanel;

    [SerializeField]
    private ZBUIGmPanelKillCount _KillCountPanel;

    [SerializeField]
    private ZBUIGmPanelTutorial _TutorialPanel;

    [SerializeField]
    private GameObject _StartButton;

    [SerializeField]
    GameObject _LimitlessModeTip;

    [SerializeField]
    GameObject _FGOMsg;

    [SerializeField]
    GameObject _LoadingPanel;

    #endregion

    #region Properties
    /// <summary>
    /// The map's clear difficulty as read in Start; it is set only in normal mode and otherwise
    /// stays 0.
    /// </summary>
    public int _CurrentMapDiffiultClear;
    public ZBUIGmPanelDynamic DynamicPanel { get { return _DynamicPanel; } }
    public ZBUIGmPanelTop TopPanel { get { return _TopPanel; } }
    public ZBUIGmPanelBottom BottomPanel { get { return _BottomPanel; } }
    public ZBUIGmPanelGameCount GameCountPanel { get { return _GameCountPanel; } }
    public ZBUIGmPanelGameEnd GameEndPanel { get { return _GameEndPanel; } }
    public ZBUIGmPanelItemUse ItemUsePanel { get { return _ItemUsePanel; } }
    public ZBUIGmPanelBossWarning BossWarningPanel { get { return _BossWarningPanel; } }
    public ZBUIGmPanelKillCount KillCountPanel { get { return _KillCountPanel; } }
    public ZBUIGmPanelTutorial TutorialPanel { get { return _TutorialPanel; } }
    #endregion 

    protected override void Awake()
    {
        base.Awake();
    }

    protected override void Start()
    {
        // The map-name dialog is skipped in the tutorial.
        if(ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.GameMode != EZBGAMEMODE.E_TUTORIAL)
            ShowDlg(ZBRes.EDlgID.GM_MapName);

        if(ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.GameMode == EZBGAMEMODE.E_NORMAL)
            _CurrentMapDiffiultClear = ZBMapInfoTable.GetMapInfo(ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.MapID).DiffiultClear;
    }

    private void OnEnable()
    {
        // Paired with OnDisable so the messenger never calls into a disabled HUD.
        RegisterMessengerListener();
    }

    private void OnDisable()
    {
        UnregisterMessengerListener();
    }

    protected override void Update()
    {
        base.Update();

        // Escape, which Unity also reports for the Android back key, is routed through OnABB.
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            OnABB();
        }
    }

    #region Regist / Unregist Messenger Listener

    void RegisterMessengerListener()
    {
        ZBMessenger.AddListener(ZBMsgID.NET_ERROR, OnNetError);
        ZBMessenger<int>.AddListener(ZBMsgID.NET_REQ_ERROR, OnNetReqError);
        ZBMessenger.AddListener(ZBMsgID.NET_CRITICAL_ERROR, OnNetCriticalError);

        ZBMessenger.AddListener(ZBMsgID.ZOMBIE_OPEN, OpenZombieInfo);
    }

    void UnregisterMessengerListener()
    {
        ZBMessenger.RemoveListener(ZBMsgID.NET_ERROR, OnNetError);
        ZBMessenger<int>.RemoveListener(ZBMsgID.NET_REQ_ERROR, OnNetReqError);
        ZBMessenger.RemoveListener(ZBMsgID.NET_CRITICAL_ERROR, OnNetCriticalError);

        ZBMessenger.RemoveListener(ZBMsgID.ZOMBIE_OPEN, OpenZombieInfo);
    }

    #endregion

    #region Member Functions

    /// <summary>
    /// Every panel is initialised first and the mode switch then overrides those defaults, so the
    /// order matters: the top panel is created visible and then hidden for the tutorial. ENTER_GAME
    /// is reported in every mode.
    /// </summary>
    public void InitHUD()
    {
        _DynamicPanel.InitPanel(this, true);
        _TopPanel.InitPanel(this, true);
        _BottomPanel.InitPanel(this, true);

        _GameCountPanel.InitPanel(this, false);

        _GameEndPanel.InitPanel(this, false);

        _ItemUsePanel.InitPanel(this, true);
        _BossWarningPanel.InitPanel(this, false);
        _KillCountPanel.InitPanel(this, false);
        _TutorialPanel.InitPanel(this, true);

        _StartButton.SetActive(true);
        _LimitlessModeTip.SetActive(false);

        EZBGAMEMODE gamemode = ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.GameMode;
        switch (gamemode)
        {

            case EZBGAMEMODE.E_TUTORIAL:
                _TopPanel.Show(false);
                _TutorialPanel.ShowInputBlockPanel();
                _StartButton.SetActive(false);
                break;
            case EZBGAMEMODE.E_LIMITLESS:
                _KillCountPanel.Show(true);
                _LimitlessModeTip.SetActive(true);
                break;
        }
        ZBSingletonObj<ZBTutorialManager>.Instance.TutorialTaskDone(ZBTTID.ENTER_GAME);
        
    }

    public void BattleStarted()
    {
        EZBGAMEMODE gamemode = ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.GameMode;
        switch (gamemode)
        {

            // No timer in the tutorial; every other mode starts it.
            case EZBGAMEMODE.E_TUTORIAL:
                break;
            default:
                _TopPanel.StartTimer();
                break;
        }
    }

    public void OnStartButtonClick()
    {
        _StartButton.SetActive(false);
        _LimitlessModeTip.SetActive(false);
        // The start controls are hidden before the game itself starts.
        ZBSingletonObj<ZBApp>.Instance.CurGame.StartGame();
    }

    /// <summary>
    /// Runs on ZOMBIE_OPEN. The listed IDs are never announced. For every other zombie sold on this
    /// map, a dialog opens when its default difficulty equals the map's current clear difficulty
    /// and that difficulty is above the value cached in Start. For example, cached 1 and now 2
    /// shows every map zombie whose ShopMapDefault is 2. Several matches open several dialogs.
    /// </summary>
    public void OpenZombieInfo()
    {
        ZBMapInfo mapInfo = ZBMapInfoTable.GetMapInfo(ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.MapID);
        foreach (var item in ZBBaseZombieInfoTable.BaseZombieInfoDic)
        {
            if (item.Key.Equals(ZBID.ZOMBIE_INFECTED_BASE)
                || item.Key.Equals(ZBID.ZOMBIE_EXP_01)
                || item.Key.Equals(ZBID.ZOMBIE_EXP_02)
                || item.Key.Equals(ZBID.ZOMBIE_EXP_03)
                || item.Key.Equals(ZBID.ZOMBIE_EXP_04)
                || item.Key.Equals(ZBID.ZOMBIE_EXP_05)
                || item.Key.Equals(ZBID.ZOMBIE_EXP_06)
                || item.Key.Equals(ZBID.ZOMBIE_EXP_07)
                || item.Key.Equals(ZBID.ZOMBIE_EXP_08)
                || item.Key.Equals(ZBID.ZOMBIE_EXP_09)
                || item.Key.Equals(ZBID.ZOMBIE_EXP_10)
                || item.Key.Equals(ZBID.ZOMBIE_MR_KIM)
                || item.Key.Equals(ZBID.HUMAN_LALA))
                continue;

            if ((item.Value.ShopInfo == SHOPINFO.E_MAP) && (item.Value.ShopMap == mapInfo.MapID)
                && (mapInfo.DiffiultClear > _CurrentMapDiffiultClear) && (item.Value.ShopMapDefault == mapInfo.DiffiultClear))
            {               
                ShowDlg(ZBRes.EDlgID.GM_Zombie_Open, item.Value, null);
                
            }
        }
        
    }

    #endregion

    #region Button Event Listener
    public override bool OnABB()
    {
        // The base gets the key first; when it doesn't handle it, the quit dialog opens. The
        // method always returns true.
        if (base.OnABB())
            return true;

        ShowDlg(ZBRes.EDlgID.QUIT);

        return true;
    }

    public void BlockTouch()
    {
        _TutorialPanel.ShowInputBlockPanel();
    }

    public void ShowLoadingPanel(bool bShow)
    {
        _LoadingPanel.SetActive(bShow);
    }

    public void ShowFGOMessage(bool bShow)
    {
        _FGOMsg.SetActive(bShow);
    }

    /// <summary>
    /// On pause, outside tutorial mode and while ZBTutorial_1099 is not active, the mission list
    /// opens unless the game-end panel is showing; resuming does nothing.
    /// </summary>
    void OnApplicationPause(bool pauseStatus)
    {
        if (pauseStatus)
        {
            if (ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.GameMode == EZBGAMEMODE.E_TUTORIAL || ZBSingletonObj<ZBTutorialManager>.Instance.IsTutorialActive(ZBTutorial_1099.TID))
                return;

            if (!NGUITools.GetActive(_GameEndPanel))
                TopPanel.OnChallengeButtonClick();
        }
    }

    /// <summary>
    /// Maps a point in this HUD's local space into the game world: local to world through the HUD
    /// transform, world to viewport through the UI camera, then viewport to world through the game
    /// camera. The viewport z, a depth from the UI camera, is reused as the distance in front of
    /// the game camera.
    /// </summary>
    public Vector3 UIPosToWorldPos(Vector3 uiPos)
    {
        var uiWorldPos = transform.TransformPoint(uiPos);
        var vpPos = _UICamera.WorldToViewportPoint(uiWorldPos);
        
        var gameCam = ZBSingletonObj<ZBApp>.Instance.CurGame.GameCamera;
        var worldPos = gameCam.UnityCamera.ViewportToWorldPoint(vpPos);
        return worldPos;
    }

    #endregion

    #region Member Functions.Listener

    void MsgBoxYesNo_OnClose(int btnIndex, int data)
    {

    }

    void MsgBoxOK_OnClose(int btnIndex, int data)
    {
        // NET_ERROR resends the current request, NET_REQ_ERROR only closes the box, and a critical
        // error calls InitError on the UI manager and then returns to login.
        switch (data)
        {
            case MBUD_NET_ERROR:
                ZBSingletonObj<ZBServerManager>.Instance.ResendCurRequest();
                break;

            case MBUD_NET_REQ_ERROR:
                break;

            case MBUD_NET_CRITICAL_ERROR:
                ZBSingletonObj<ZBUIManager>.Instance.InitError();
                ZBSingletonObj<ZBApp>.Instance.GotoLogin();
                break;
        }
    }

    void OnNetError()
    {
        string strMsg = ZBStringTable.Get("MSG_NET_ERROR");
        ShowMsgBox(ZBRes.EMsgBoxType.MB_OK, strMsg, MBUD_NET_ERROR, MsgBoxOK_OnClose);
    }

    void OnNetReqError(int errNo)
    {
        // The server's error number is formatted into the message text.
        string strMsg = string.Format(ZBStringTable.Get("MSG_NET_REQ_ERROR"), errNo);
        ShowMsgBox(ZBRes.EMsgBoxType.MB_OK, strMsg, MBUD_NET_REQ_ERROR, MsgBoxOK_OnClose);
    }

    void OnNetCriticalError()
    {
        string strMsg = ZBStringTable.Get("MSG_NET_CRITICAL_ERROR");
        ShowMsgBox(ZBRes.EMsgBoxType.MB_OK, strMsg, MBUD_NET_CRITICAL_ERROR, MsgBoxOK_OnClose);
    }

    #endregion
}
