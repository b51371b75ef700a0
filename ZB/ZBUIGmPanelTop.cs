/*
 * Keeps the in-game top bar current: gold, gem, kill count, mission text, elapsed time and which
 * challenge button label is visible. InitPanel must run first, because it stores the owning HUD
 * and picks the kill-count formatter for the current game mode before refreshing every label. The
 * Update methods re-read their values from the app singleton on each call. The timer is a
 * coroutine started by name, so it is stopped by name when restarted and when the panel is
 * disabled.
 */
using UnityEngine;
using System.Collections;
using System.Text;

public class ZBUIGmPanelTop : MonoBehaviour
{
    #region Inspector Settings

    [SerializeField]
    UILabel _GoldLabel;

    [SerializeField]
    UILabel _GemLabel;

    [SerializeField]
    UILabel _TimerLabel;

    [SerializeField]
    UILabel _KillCountLabel;

    [SerializeField]
    UILabel _MissionLabel;

    /// <summary>
    /// Index 0 is shown outside limitless mode and index 1 inside it, so the array needs at least
    /// two entries.
    /// </summary>
    [SerializeField]
    GameObject[] _ChallengeButtonLabel;

    #endregion

    #region Member Variables

    private ZBUIHUDGame _OwnerHUD;
    /// <summary>
    /// Chosen in ResetDelegate; it stays null until InitPanel runs, so calling UpdateKillCount
    /// before then throws.
    /// </summary>
    private System.Action _UpdateKillCountInner;
    /// <summary>
    /// A single builder reused by the kill-count and timer text; each use resets Length to 0 first.
    /// </summary>
    private StringBuilder _StrBuilder;

    #endregion

    #region MonoBehaviour Functions

    private void Awake()
    {
        _StrBuilder = new StringBuilder();
    }

    private void OnDisable()
    {
        StopCoroutine("UpdateTimer");
    }

    #endregion

    #region Member Functions

    public void InitPanel(ZBUIHUDGame ownerHUD, bool bShow)
    {
        _OwnerHUD = ownerHUD;
        // Must come before UpdateKillCount, which invokes the delegate set here.
        ResetDelegate();
        UpdateGold();
        UpdateGem();
        UpdateKillCount();
        UpdateMissionDesc();
        UpdateChallengeButton();
        Show(bShow);
    }

    public void Show(bool bShow)
    {
        gameObject.SetActive(bShow);
    }

    private void ResetDelegate()
    {
        // Limitless mode shows a running total; every other mode shows progress toward a target.
        EZBGAMEMODE gameMode = ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.GameMode;
        switch (gameMode)
        {
            case EZBGAMEMODE.E_LIMITLESS:
                _UpdateKillCountInner = UpdateKillCount_LM; break;
            default:
                _UpdateKillCountInner = UpdateKillCount_NM; break;
        }
    }

    public void UpdateGold()
    {
        _GoldLabel.text = ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.Gold.ToString();
    }

    public void UpdateGem()
    {
        _GemLabel.text = ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.Gem.ToString();
    }

    public void UpdateKillCount()
    {
        _UpdateKillCountInner();
    }

    private void UpdateKillCount_NM()
    {
        ZBGame curGame = ZBSingletonObj<ZBApp>.Instance.CurGame;
        int numMonster = curGame.World.DeadCount[ZBWorld.HUMAN].val;
        int maxNum = curGame.World.Map.CurMode.TotKillCount;
        _StrBuilder.Length = 0;
        // Both numbers are zero-padded to three digits and the count is wrapped in colour markup,
        // e.g. 7 of 50 gives "[ff5050]007[-]/050"; values above 999 print in full.
        _StrBuilder.AppendFormat("[ff5050]{0:D3}[-]/{1:D3}", numMonster, maxNum);
        _KillCountLabel.text = _StrBuilder.ToString();
    }

    private void UpdateKillCount_LM()
    {
        int numMonster = ZBSingletonObj<ZBApp>.Instance.CurGame.World.DeadCount[ZBWorld.HUMAN].val;
        _StrBuilder.Length = 0;
        _StrBuilder.AppendFormat("[ff5050]{0}[-]", numMonster);
        _KillCountLabel.text = _StrBuilder.ToString();
        // Also pushes the count to the HUD's kill-count panel, so _OwnerHUD must already be set.
        _OwnerHUD.KillCountPanel.ShowCount(numMonster);
    }

    public void UpdateMissionDesc()
    {
        ZBGameInfo gameInfo = ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo;
        // Modes other than these three leave the label as it was, and so does a missing map or
        // raid entry.
        if (gameInfo.GameMode == EZBGAMEMODE.E_NORMAL)
        {
            ZBMapInfo mapInfo = ZBMapInfoTable.GetMapInfo(gameInfo.MapID);
            if (mapInfo == null)
                return;

            string strMissionDesc = ZBStringTable.Get("MISSION_DESC2");
            // MapMode indexes into the map's mission list.
            _MissionLabel.text = string.Format(strMissionDesc, mapInfo.Missions[gameInfo.MapMode]);
        }
        else if (gameInfo.GameMode == EZBGAMEMODE.E_RAID)
        {
            ZBMapRaidInfo mapRaidInfo = ZBMapInfoTable.GetMapRaidInfo(gameInfo.MapID);
            if (mapRaidInfo == null)
                return;

            _MissionLabel.text = string.Format(ZBStringTable.Get("KILL"), mapRaidInfo.BossName);
        }
        else if (gameInfo.GameMode == EZBGAMEMODE.E_LIMITLESS)
        {
            _MissionLabel.text = ZBStringTable.Get("LM_MISSION_DESC");
        }
    }

    private void UpdateChallengeButton()
    {
        bool bLimitlesMode = ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.GameMode == EZBGAMEMODE.E_LIMITLESS;
        _ChallengeButtonLabel[0].SetActive(!bLimitlesMode);
        _ChallengeButtonLabel[1].SetActive(bLimitlesMode);
    }

    public void StartTimer()
    {
        // Stopping first keeps a second loop from running when the timer is restarted.
        StopCoroutine("UpdateTimer");
        StartCoroutine("UpdateTimer");
    }

    private IEnumerator UpdateTimer()
    {
        while (true)
        {
            // Elapsed seconds since the battle started; e.g. 125.7 gives m = 2 and s = 125 % 60 =
            // 5, shown as "02:05". The cast happens before the modulo, so the fraction is dropped,
            // and minutes above 99 print with more digits.
            float elapTime = Time.time - ZBSingletonObj<ZBApp>.Instance.CurGame.BattleStartTime;
            int m = (int)(elapTime / 60.0f);
            int s = (int)elapTime % 60;
            _StrBuilder.Length = 0;
            _StrBuilder.AppendFormat("{0:D2}:{1:D2}", m, s);
            _TimerLabel.text = _StrBuilder.ToString();
            // Refreshes once a second; the loop ends only when the coroutine is stopped.
            yield return new WaitForSeconds(1.0f);
        }
    }

    public void OnChallengeButtonClick()
    {
        // Opens the mission list only if it isn't already open, so repeated calls don't stack it.
        if (!_OwnerHUD.IsDlgOpened(ZBRes.EDlgID.GM_MissionList))
            _OwnerHUD.ShowDlg(ZBRes.EDlgID.GM_MissionList);
    }

    #endregion
}
