/*
 * Boot screen that plays the intro movie, initialises analytics and platform SDKs, then downloads
 * asset bundles while showing progress. Awake sets up the app singleton, locks ABB, wires the
 * loader callbacks and starts a fade; Start initialises the SDKs and begins the download. The
 * start callback updates the file counter and progress updates the bar. Completion moves to the
 * ZBLogin level, after the scenario animation if needed, and an error shows a message box whose OK
 * restarts the download from zero.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public class ZBUIHUDAssetLoad : ZBUIHUD
{
    private const int MBUD_ERROR = 101;

    [SerializeField]
    ZBAssetBundleLoader _AssetBundleLoader;

    [SerializeField]
    UISprite _ProgressSprite;

    [SerializeField]
    UILabel _ProgressLabel;

    [SerializeField]
    UILabel _DownloadLabel;

    [SerializeField]
    Animation _ScenarioAni;

    protected override void Awake()
    {
        // ZBApp is initialised explicitly before anything else here; Start later reads its
        // GAMENUMBER, APPID and similar values.
        ZBSingletonObj<ZBApp>.ExplicitInit();
        // Locked for the screen's lifetime; OnDestroy releases it only if the UI manager still
        // exists.
        ZBSingletonObj<ZBUIManager>.Instance.LockABB(true);

        PlayIntroVideo();

        base.Awake();

        SetBundleLoaderEventHandlers();

        SetProgressInfo(1f);

        StartAlphaFade(new Color(0f, 0f, 0f, 1f), true, 1f, 0f, null);
    }

    protected override void Start()
    {
        // 광고주 측정툴 연동
        AdXTracking.reportAppOpen("YOUR_ADX_CLIENT_ID", "com.example.zombiegame");
        AdXTracking.SendAdXEvent("YOUR_ADX_CLIENT_ID", "Launch", string.Empty, string.Empty);

        #region HSP INIT

        HSPCore.CreateInstance(ZBSingletonObj<ZBApp>.Instance.GAMENUMBER, ZBSingletonObj<ZBApp>.Instance.GAMENAME, ZBSingletonObj<ZBApp>.Instance.GAMEVERSION);

        // Service properties are loaded only when HSP is not already in the loaded state.
        if (HSPCore.GetInstance().GetState() != HSPCore.HSPState.HSP_STATE_LOADED)
        {
            HSPCore.GetInstance().GetServiceProperties().LoadServiceProperties(new ZBHSPCallBackManager.LoadServicePropertiesCB());
        }

        #endregion

        #region Toast INIT

        int ret = Toast.Analytics.GameAnalytics.initializeSdk(ZBSingletonObj<ZBApp>.Instance.APPID, ZBSingletonObj<ZBApp>.Instance.COMPANYID, ZBSingletonObj<ZBApp>.Instance.GAMEVERSION, true); 
        Toast.Analytics.GameAnalytics.setCampaignListener(new ZBCampaignListener());

        #endregion
            
        base.Start();
        StartDownload();
    }

    private void OnDestroy()
    {
        if( ZBSingletonObj<ZBUIManager>.IsValid() ){
            ZBSingletonObj<ZBUIManager>.Instance.LockABB(false);
        }
    }

    protected override void Update()
    {
        base.Update();

        if (Input.GetKeyDown(KeyCode.Escape))
        {
            OnABB();
        }
    }

    private void PlayIntroVideo()
    {
        // The PlayerPrefs key "Intro" set to 444 marks the movie as seen. The first run plays it
        // with no controls, and later runs let input cancel it.
        if (PlayerPrefs.GetInt("Intro").Equals(444))
        {
            Handheld.PlayFullScreenMovie("ZOMBIE VIRUS_INTRO_0731.mp4", Color.black, FullScreenMovieControlMode.CancelOnInput);
        }
        else
        {
            Handheld.PlayFullScreenMovie("ZOMBIE VIRUS_INTRO_0731.mp4", Color.black, FullScreenMovieControlMode.Hidden);
            PlayerPrefs.SetInt("Intro", 444);
        }
    }

    private void SetBundleLoaderEventHandlers()
    {
        _AssetBundleLoader.OnLoadStarted = OnBundleLoadStarted;
        _AssetBundleLoader.OnLoadProgressChange = OnBundleLoadProgressChange;
        _AssetBundleLoader.OnLoadCompleted = OnBundleLoadCompleted;
        _AssetBundleLoader.OnError = OnBundleLoadError;
    }

    private void StartDownload()
    {
        _AssetBundleLoader.StartBundleDownload();
    }

    void SetProgressInfo(float progress)
    {
        // Truncates to a whole percent, e.g. 0.456 shows "45%".
        _ProgressLabel.text = ((int)(progress * 100f)).ToString() + "%";
        _ProgressSprite.fillAmount = progress;
    }

    public void OnBundleLoadStarted(int remainNum, int totNum)
    {
        // Shows files finished over total, e.g. 3 remaining of 10 gives "7 / 10".
        _DownloadLabel.text = (totNum - remainNum).ToString() + " / " + totNum.ToString();
    }

    public void OnBundleLoadProgressChange(float progress)
    {
        SetProgressInfo(progress);
    }

    public void OnBundleLoadCompleted()
    {
        // ZBLogin waits for the scenario animation only if the animation has never been marked
        // finished and is still playing; otherwise the level loads at once.
        if (PlayerPrefs.GetInt("Scenario") < 1 && _ScenarioAni.IsPlaying("scenario2"))
        {
            StartCoroutine("ScenarioCheck");
        }
        else
        {
            ZBApp.LoadLevel("ZBLogin");
        }
    }

    private IEnumerator ScenarioCheck()
    {
        while(true)
        {
            // Polls every half second; once the animation stops, the flag is saved so later
            // launches skip the wait.
            if (!_ScenarioAni.IsPlaying("scenario2"))
            {
                PlayerPrefs.SetInt("Scenario", 1);
                ZBApp.LoadLevel("ZBLogin");
            }
            yield return new WaitForSeconds(.5f); 
        }
    }

    public void OnBundleLoadError(int errNo)
    {
        string errMsg = string.Format(ZBStringTable.Get("MSG_ERROR_ASSET_DOWNLOAD"), errNo);
        ShowMsgBox(ZBRes.EMsgBoxType.MB_OK, errMsg, MBUD_ERROR, MsgBoxOK_OnClose);
    }

    private void MsgBoxYesNo_OnClose(int btnIndex, int data)
    {
    }

    private void MsgBoxOK_OnClose(int btnIndex, int data)
    {
        switch (data)
        {
            // OK on the download-error box resets the bar to 0% and restarts the whole bundle
            // download.
            case MBUD_ERROR:
                SetProgressInfo(0);
                StartDownload();
                break;
        }
    }
}
