/*
 * Drives the options dialog: Activate syncs the music, effect sound and alarm toggles, the
 * language flag, the account-link labels and the version text to the current settings, and
 * registers message listeners that OnDisable removes. The public handlers flip each setting,
 * keeping music and effect sound in ZBAppOption and the alarm in the "ALARM" PlayerPrefs key.
 * Account linking goes through HSPCore.RequestMappingToAccount, with a yes/no prompt when the
 * other service is the current login; a RE_MAPPING message then opens a warning panel whose
 * buttons either log out or force the mapping. Choosing a new language saves it, rebuilds the
 * string and data tables and returns to the login scene. The credit and option panels are swapped
 * as a pair, and closing steps back from credits before hiding the dialog.
 */
using UnityEngine;

public class ZBUIOption : ZBUIDlg
{
    /// <summary>
    /// Set by the OwnerHUD setter; it is null when the owner is not a ZBUITopInformation.
    /// </summary>
    protected ZBUITopInformation _HUD;

    /// <summary>
    /// In each enabled/disabled pair below, Activate and the toggle handlers always set one object
    /// active and the other inactive.
    /// </summary>
    [SerializeField]
    private GameObject _BGMEnObj;

    [SerializeField]
    private GameObject _BGMDisObj;

    [SerializeField]
    private GameObject _ESEnObj;

    [SerializeField]
    private GameObject _ESDisObj;

    [SerializeField]
    private GameObject _AlarmEnObj;

    [SerializeField]
    private GameObject _AlarmDisObj;

    [SerializeField]
    private GameObject _SelectLanguageObj;

    [SerializeField]
    private UISprite _CurrentLanguageSprite;

    [SerializeField]
    private UILabel _CurrentLanguageLabel;

    /// <summary>
    /// Warning panel opened by OnReMapping; it is hidden in Activate, Deactivate, OnNowRecode and
    /// OnMappingClose.
    /// </summary>
    [SerializeField]
    private GameObject _MappingWarringObj;

    [SerializeField]
    private UILabel _MappingWarringLabel;

    [SerializeField]
    private UILabel _FacebookLabel;

    [SerializeField]
    private UILabel _GoogleLabel;

    [SerializeField]
    private UILabel _GameCenterLabel;

    [SerializeField]
    private GameObject _GoogleObj;

    [SerializeField]
    private GameObject _GameCenterObj;
    /// <summary>
    /// _CreditObj and _OptionObj are switched together; OnClose reads _CreditObj's active state to
    /// decide whether to step back or hide the dialog.
    /// </summary>
    [SerializeField]
    private GameObject _CreditObj;

    [SerializeField]
    private GameObject _OptionObj;

    [SerializeField]
    private UILabel _GameVersionLabel;

    public override ZBUIHUD OwnerHUD
    {
        set
        {
            base.OwnerHUD = value;
            // The as cast yields null instead of throwing when the owner HUD is some other type.
            _HUD = value as ZBUITopInformation;
        }
    }

    public override void Activate(object param1 = null, object param2 = null)
    {
        if (ZBAppOption.BGMOn)
        {
            _BGMEnObj.SetActive(true);
            _BGMDisObj.SetActive(false);
        }
        else
        {
            _BGMEnObj.SetActive(false);
            _BGMDisObj.SetActive(true);
        }

        if (ZBAppOption.EffectSoundOn)
        {
            _ESEnObj.SetActive(true);
            _ESDisObj.SetActive(false);
        }
        else
        {
            _ESEnObj.SetActive(false);
            _ESDisObj.SetActive(true);
        }

        // PlayerPrefs.GetInt returns 0 for a missing key, so alarms read as on until OnAlarm first
        // stores 1; 0 means on and 1 means off.
        if (PlayerPrefs.GetInt("ALARM").Equals(0))
        {
            _AlarmEnObj.SetActive(true);
            _AlarmDisObj.SetActive(false);
        }
        else
        {
            _AlarmEnObj.SetActive(false);
            _AlarmDisObj.SetActive(true);
        }

        // The picker starts closed on each activation, and SetLanguage then shows the flag and
        // name for ZBStringTable.Language.
        _SelectLanguageObj.SetActive(false);
        SetLanguage();

        // The listeners added here are removed in OnDisable, so they stay attached only while the
        // object remains enabled.
        RegisterMessengerListener();
        _MappingWarringObj.SetActive(false);

		_CreditObj.SetActive (false);
		_OptionObj.SetActive (true);

        // Without an HSPCore instance, the account labels and the Google and Game Center objects
        // keep whatever state they already had.
        if (HSPCore.GetInstance() != null)
        {
            // Example: with a Facebook login, Facebook shows the CONNECTING string and Google
            // shows LOGIN; a Google login gives the reverse.
            if (HSPCore.GetInstance().GetLoginType() == HSPCore.HSPLoginType.FACEBOOK)
            {
                _FacebookLabel.text = ZBStringTable.Get("CONNECTING");
            }
            else
            {
                _FacebookLabel.text = ZBStringTable.Get("LOGIN");
            }

            // Whenever HSPCore exists, the Google row is shown and the Game Center row is hidden.
            _GoogleObj.SetActive(true);
            _GameCenterObj.SetActive(false);

            if (HSPCore.GetInstance().GetLoginType() == HSPCore.HSPLoginType.GOOGLE)
            {
                _GoogleLabel.text = ZBStringTable.Get("CONNECTING");
            }
            else
            {
                _GoogleLabel.text = ZBStringTable.Get("LOGIN");
            }
        }

        _GameVersionLabel.text = string.Format("GAME VERSION {0}", ZBSingletonObj<ZBApp>.Instance.GAMEVERSION);

        base.Activate(param1, param2);

        // Turning the bg child under ani off and back on fires its OnDisable and OnEnable again,
        // so components on it restart each time the dialog opens. If either child is missing, the
        // null from FindChild makes the chained call throw.
        this.transform.FindChild("ani").FindChild("bg").gameObject.SetActive(false);
        this.transform.FindChild("ani").FindChild("bg").gameObject.SetActive(true);
    }

    /// <summary>
    /// Unity calls this when the object is disabled; it pairs with the registration in Activate.
    /// </summary>
    public void OnDisable()
    {
        UnregisterMessengerListener();
    }

    public override void Deactivate()
    {
        // Activate also hides this panel, so it is cleared on both entry and exit.
        _MappingWarringObj.SetActive(false);

        base.Deactivate();
    }

    private void RegisterMessengerListener()
    {
        // Removal in UnregisterMessengerListener works only with the same method groups, so these
        // three lines and those three must be kept in step.
        ZBMessenger.AddListener(ZBMsgID.RE_MAPPING, OnReMapping);
        ZBMessenger.AddListener(ZBMsgID.MAPPING_SUCCESS, OnMappingSucess);
        ZBMessenger.AddListener(ZBMsgID.LOGINSUCESS, OnLoginSucess);
    }

    private void UnregisterMessengerListener()
    {
        ZBMessenger.RemoveListener(ZBMsgID.RE_MAPPING, OnReMapping);
        ZBMessenger.RemoveListener(ZBMsgID.MAPPING_SUCCESS, OnMappingSucess);
        ZBMessenger.RemoveListener(ZBMsgID.LOGINSUCESS, OnLoginSucess);
    }

    public void OnGoCafe()
    {
        // Opens the forum page in a web view fixed to portrait, passing the address as the weburl
        // parameter.
        HSPUiUri uri = HSPUiFactory.GetUiUri("webview");
        uri.SetParameter("weburl", "http://forum.game.example/forum/viewforum.php?f=47");
        uri.SetParameter("_orientation", "portrait");
        HSPUiLauncher.GetInstance().Launch(uri);
    }

    public void OnHelpDesk()
    {
        // Same launch pattern as OnGoCafe, but it opens a support screen id instead of a web view;
        // OnHelp does the same with the FAQ screen.
        HSPUiUri uri = HSPUiFactory.GetUiUri("supports.cscenter");
        uri.SetParameter("_orientation", "portrait");
        HSPUiLauncher.GetInstance().Launch(uri);
    }

    public void OnHelp()
    {
        HSPUiUri uri = HSPUiFactory.GetUiUri("supports.faq");
        uri.SetParameter("_orientation", "portrait");
        HSPUiLauncher.GetInstance().Launch(uri);
    }

    public void OnFaceBookLike()
    {
        Application.OpenURL("https://www.facebook.com/ExampleGamePage");
    }

    public void OnMappingSucess()
    {
        // Relabels all three account buttons from the current login type; for any type other than
        // Facebook or Google, the labels stay as they were.
        if (HSPCore.GetInstance().GetLoginType() == HSPCore.HSPLoginType.FACEBOOK)
        {
            _FacebookLabel.text = ZBStringTable.Get("CONNECTING");
            _GoogleLabel.text = ZBStringTable.Get("LOGIN");
            _GameCenterLabel.text = ZBStringTable.Get("LOGIN");
        }
        else if (HSPCore.GetInstance().GetLoginType() == HSPCore.HSPLoginType.GOOGLE)
        {
            _FacebookLabel.text = ZBStringTable.Get("LOGIN");
            _GoogleLabel.text = ZBStringTable.Get("CONNECTING");
            _GameCenterLabel.text = ZBStringTable.Get("LOGIN");
        }
    }

    /// <summary>
    /// 계정연동
    /// </summary>
    public void OnFacebookMapping()
    {
        // Does nothing when the SDK instance is absent or the account is already on Facebook.
        if (HSPCore.GetInstance() == null)
            return;

        if (HSPCore.GetInstance().GetLoginType() == HSPCore.HSPLoginType.FACEBOOK)
            return;

        string _loginType = string.Empty;
        _loginType = "Google";
        // The mapping type is stored before branching because MsgBoxYesNo_OnClose reads it from
        // UserData when the user confirms.
        ZBSingletonObj<ZBApp>.Instance.UserData.HSPLoginType = HSPCore.HSPMappingType.FACEBOOK;
        //페이스북으로 연동하기
        if (HSPCore.GetInstance().GetLoginType() != HSPCore.HSPLoginType.GOOGLE)
        {
            // When the current login is not Google, the mapping is requested right away with false
            // as the second argument and ReMappingAndMemberNoCB as the callback.
            HSPCore.GetInstance().RequestMappingToAccount(ZBSingletonObj<ZBApp>.Instance.UserData.HSPLoginType,
                false, new ZBHSPCallBackManager.ReMappingAndMemberNoCB());
        }
        else
        {
            //기존 계정에서 키가 페이스북으로 연동할 경우 구글 계정 프로필이 삭제됩니다
            ZBSingletonObj<ZBUIManager>.Instance.ShowMessageYesNo(
                string.Format(ZBStringTable.Get("FACEBOOK_LOGIN_CHECK"), _loginType),
                1,
                MsgBoxYesNo_OnClose);
        }
    }

    public void OnGoogleGameCenterMapping()
    {
        if (HSPCore.GetInstance() == null)
            return;
        string _loginType = string.Empty;

        // Mirrors OnFacebookMapping: it exits if the login is already Google, stores the GOOGLE
        // mapping type, and asks for confirmation only when a Facebook login is current.
        if (HSPCore.GetInstance().GetLoginType() == HSPCore.HSPLoginType.GOOGLE)
            return;
        _loginType = "Google";
        ZBSingletonObj<ZBApp>.Instance.UserData.HSPLoginType = HSPCore.HSPMappingType.GOOGLE;
        if (HSPCore.GetInstance().GetLoginType() != HSPCore.HSPLoginType.FACEBOOK)
        {
            HSPCore.GetInstance().RequestMappingToAccount(ZBSingletonObj<ZBApp>.Instance.UserData.HSPLoginType,
                false, new ZBHSPCallBackManager.ReMappingAndMemberNoCB());
        }
        else
        {
            ZBSingletonObj<ZBUIManager>.Instance.ShowMessageYesNo(
                string.Format(ZBStringTable.Get("GOOGLEGAMECENTER_LOGIN_CHECK"), _loginType),
                0,
                MsgBoxYesNo_OnClose);
        }
    }

    private void MsgBoxYesNo_OnClose(int btnIndex, int data)
    {
        // Any button other than BT_YES sends no request, but the mapping type already written to
        // UserData stays set.
        if (btnIndex == ZBUIMsgBox.BT_YES)
        {
            HSPCore.GetInstance().RequestMappingToAccount(ZBSingletonObj<ZBApp>.Instance.UserData.HSPLoginType,
                false, new ZBHSPCallBackManager.ReMappingAndMemberNoCB());
        }
    }
    private void OnReMapping()
    {
        // Raised through RE_MAPPING; the panel then waits for OnOldRecode, OnNowRecode or
        // OnMappingClose.
        _MappingWarringObj.SetActive(true);
        _MappingWarringLabel.text = string.Format(ZBStringTable.Get("ID_RECODE_CHECK"));
    }

    /// <summary>
    /// 예전 기록 불러오기
    /// </summary>
    public void OnOldRecode()
    {
        //로그아웃
        HSPCore.GetInstance().Logout(new ZBHSPCallBackManager.LogoutCB());

        //알람 지우기
        ZBSingletonObj<ZBPlatformManager>.Instance.DeleteAlarm(11);
        // Alarm ids 11 through 14 are deleted one by one right after Logout is called, whatever
        // LogoutCB later reports.
        ZBSingletonObj<ZBPlatformManager>.Instance.DeleteAlarm(12);
        ZBSingletonObj<ZBPlatformManager>.Instance.DeleteAlarm(13);
        ZBSingletonObj<ZBPlatformManager>.Instance.DeleteAlarm(14);
    }

    /// <summary>
    /// 현재 기록 그대로 사용하기
    /// </summary>
    public void OnNowRecode()
    {
        // Unlike the other mapping calls, this one passes true as the second argument, and the
        // warning is hidden without waiting for the callback.
        HSPCore.GetInstance().RequestMappingToAccount(ZBSingletonObj<ZBApp>.Instance.UserData.HSPLoginType,
            true, new ZBHSPCallBackManager.ReMappingAndMemberNoCB());
        _MappingWarringObj.SetActive(false);
    }

    public void OnCredit()
    {
		_CreditObj.SetActive (true);
		_OptionObj.SetActive (false);
    }

    public void OnBGM()
    {
        // Example: with BGMOn true, a press shows the disabled object, stores false and then calls
        // TurnBGM(false); the sound manager always receives the newly stored value.
        if (ZBAppOption.BGMOn)
        {
            _BGMEnObj.SetActive(false);
            _BGMDisObj.SetActive(true);
            ZBAppOption.BGMOn = false;
        }
        else
        {
            _BGMEnObj.SetActive(true);
            _BGMDisObj.SetActive(false);
            ZBAppOption.BGMOn = true;
        }

        ZBSingletonObj<ZBSoundManager>.Instance.TurnBGM(ZBAppOption.BGMOn);
    }

    public void OnEffectSound()
    {
        // Same flip as OnBGM, applied to effect sound and TurnEffectSound.
        if (ZBAppOption.EffectSoundOn)
        {
            _ESEnObj.SetActive(false);
            _ESDisObj.SetActive(true);
            ZBAppOption.EffectSoundOn = false;
        }
        else
        {
            _ESEnObj.SetActive(true);
            _ESDisObj.SetActive(false);
            ZBAppOption.EffectSoundOn = true;
        }

        ZBSingletonObj<ZBSoundManager>.Instance.TurnEffectSound(ZBAppOption.EffectSoundOn);
    }

    public void OnAlarm()
    {
        // Flips the stored flag between 0 (on) and 1 (off); only the preference and the icons
        // change here, and no platform alarm call is made.
        if (PlayerPrefs.GetInt("ALARM").Equals(0))
        {
            _AlarmEnObj.SetActive(false);
            _AlarmDisObj.SetActive(true);
            PlayerPrefs.SetInt("ALARM", 1);
        }
        else
        {
            _AlarmEnObj.SetActive(true);
            _AlarmDisObj.SetActive(false);
            PlayerPrefs.SetInt("ALARM", 0);
        }
    }

    private void SetLanguage()
    {
        // Example: Language equal to JJSYSTEM_JAPANESE shows the Japan flag and 日本語; any value
        // that matches none of the seven constants falls back to the English flag and label.
        if (ZBStringTable.Language.Equals(ZBStringTable.JJSYSTEM_ENGLISH))
        {
            _CurrentLanguageSprite.spriteName = "ico_flag_43_unitedkingdom";
            _CurrentLanguageLabel.text = "English";
        }
        else if (ZBStringTable.Language.Equals(ZBStringTable.JJSYSTEM_CHINESE_TRADITIONAL))
        {
            _CurrentLanguageSprite.spriteName = "ico_flag_45_taiwan";
            _CurrentLanguageLabel.text = "中文(正體字)";
        }
        else if (ZBStringTable.Language.Equals(ZBStringTable.JJSYSTEM_JAPANESE))
        {
            _CurrentLanguageSprite.spriteName = "ico_flag_02_japan";
            _CurrentLanguageLabel.text = "日本語";
        }
        else if (ZBStringTable.Language.Equals(ZBStringTable.JJSYSTEM_SPANISH))
        {
            _CurrentLanguageSprite.spriteName = "ico_flag_42_spain";
            _CurrentLanguageLabel.text = "Español";
        }
        else if (ZBStringTable.Language.Equals(ZBStringTable.JJSYSTEM_FRANCE))
        {
            _CurrentLanguageSprite.spriteName = "ico_flag_41_france";
            _CurrentLanguageLabel.text = "Français";
        }
        else if (ZBStringTable.Language.Equals(ZBStringTable.JJSYSTEM_KOREAN))
        {
            _CurrentLanguageSprite.spriteName = "ico_flag_01_skorea";
            _CurrentLanguageLabel.text = "한국어";
        }
        else if (ZBStringTable.Language.Equals(ZBStringTable.JJSYSTEM_CHINESE_SIMPLIFIED))
        {
            _CurrentLanguageSprite.spriteName = "ico_flag_04_china";
            _CurrentLanguageLabel.text = "中文(简体字)";
        }
        else
        {
            _CurrentLanguageSprite.spriteName = "ico_flag_43_unitedkingdom";
            _CurrentLanguageLabel.text = "English";
        }
    }

    public void SelectKorean()
    {
        // The early exit compares against the saved SetLanguage preference, not
        // ZBStringTable.Language; picking the saved language only closes the picker and skips the
        // reload.
        if (PlayerPrefs.GetInt("SetLanguage") == ZBStringTable.JJSYSTEM_KOREAN)
        {
            _SelectLanguageObj.SetActive(false);
            return;
        }

        ZBStringTable.Language = ZBStringTable.JJSYSTEM_KOREAN;
        SelectLanguageEnd();
    }

    public void SelectFrench()
    {
        if (PlayerPrefs.GetInt("SetLanguage") == ZBStringTable.JJSYSTEM_FRANCE)
        {
            _SelectLanguageObj.SetActive(false);
            return;
        }
        ZBStringTable.Language = ZBStringTable.JJSYSTEM_FRANCE;
        SelectLanguageEnd();
    }
    public void SelectSpanish()
    {
        if (PlayerPrefs.GetInt("SetLanguage") == ZBStringTable.JJSYSTEM_SPANISH)
        {
            _SelectLanguageObj.SetActive(false);
            return;
        }
        ZBStringTable.Language = ZBStringTable.JJSYSTEM_SPANISH;
        SelectLanguageEnd();
    }

    public void SelectJapanese()
    {
        if (PlayerPrefs.GetInt("SetLanguage") == ZBStringTable.JJSYSTEM_JAPANESE)
        {
            _SelectLanguageObj.SetActive(false);
            return;
        }

        ZBStringTable.Language = ZBStringTable.JJSYSTEM_JAPANESE;
        SelectLanguageEnd();
    }

    /// <summary>
    /// Chinese2 selects the traditional variant and Chinese selects the simplified one; both follow
    /// the same pattern as SelectKorean.
    /// </summary>
    public void SelectChinese2()
    {
        if (PlayerPrefs.GetInt("SetLanguage") == ZBStringTable.JJSYSTEM_CHINESE_TRADITIONAL)
        {
            _SelectLanguageObj.SetActive(false);
            return;
        }

        ZBStringTable.Language = ZBStringTable.JJSYSTEM_CHINESE_TRADITIONAL;
        SelectLanguageEnd();
    }

    public void SelectChinese()
    {
        if (PlayerPrefs.GetInt("SetLanguage") == ZBStringTable.JJSYSTEM_CHINESE_SIMPLIFIED)
        {
            _SelectLanguageObj.SetActive(false);
            return;
        }

        ZBStringTable.Language = ZBStringTable.JJSYSTEM_CHINESE_SIMPLIFIED;
        SelectLanguageEnd();
    }

    public void SelectEnglish()
    {
        if (PlayerPrefs.GetInt("SetLanguage") == ZBStringTable.JJSYSTEM_ENGLISH)
        {
            _SelectLanguageObj.SetActive(false);
            return;
        }

        ZBStringTable.Language = ZBStringTable.JJSYSTEM_ENGLISH;
        SelectLanguageEnd();
    }

    private void SelectLanguageEnd()
    {
        // The language is saved first, so the Select* early-exit checks see it after the scene
        // reloads.
        PlayerPrefs.SetInt("SetLanguage", ZBStringTable.Language);

        SetLanguage();

        _SelectLanguageObj.SetActive(false);

        // The string table, the UI manager and the data tables are rebuilt in this order before
        // the ZBLogin scene is loaded.
        ZBStringTable.LanguageSetup();
        ZBSingletonObj<ZBUIManager>.Instance.InitManager();
        ZBDataTables.Setup();

        ZBApp.LoadLevel("ZBLogin");
    }

    public void OnSelectLanguage()
    {
        _SelectLanguageObj.SetActive(true);
    }

    private void OnLoginSucess()
    {
        // After login, a finished ZBTutorial_1001 leads to the game-load scene with GOTO_LOBBY;
        // otherwise the tutorial scene loads.
        if (ZBSingletonObj<ZBTutorialManager>.Instance.IsTutorialCompleted(ZBTutorial_1001.TID))
            ZBApp.LoadLevel("ZBGameLoad", ZBUIHUDGameLoad.GOTO_LOBBY);
        else
            ZBApp.LoadLevel("ZBTutorial");
    }

    public void OnMappingClose()
    {
        _MappingWarringObj.SetActive(false);
    }

    public void OnClose()
    {
		// Example: with credits showing, the first close returns to the options panel and a second
		// close calls HideSelf.
		if (NGUITools.GetActive (_CreditObj))
        {
			_CreditObj.SetActive(false);
			_OptionObj.SetActive(true);
		} else {
			HideSelf ();
		}
    }

    public override void OnABB()
    {
        // Routed through OnClose, so this path follows the same two-step close.
        OnClose();
    }
}
