/*
 * Pause menu for a running game. Opening it pauses the game controller, and also game recording
 * when ZBAppOption.RecordGame is on, then shows the mission panel that matches the current game
 * mode. Deactivate resumes both before the base teardown. The mission groups are initialised once
 * in Awake and reselected on every Activate. Continue and the Android back button only hide the
 * dialog, while Stop blocks HUD touches, hides the dialog and finishes the game.
 */
using UnityEngine;

// 게임 중지 메뉴
public class ZBUIGmDlgMissionList : ZBUIGameDlg
{
    [SerializeField]
    private ZBUIGmMissionGrp[] _MissionGrp;

    protected override void Awake()
    {
        base.Awake();
        InitDlg();
    }

    public override void Activate(object param1, object param2)
    {
        base.Activate(param1, param2);
        
        ZBSingletonObj<ZBApp>.Instance.CurGame.Controller.PauseGame();
        if (ZBAppOption.RecordGame)
            ZBSingletonObj<ZBApp>.Instance.CurGame.PauseRecording();

        ResetDlg();
    }

    public override void Deactivate()
    {
        ZBSingletonObj<ZBApp>.Instance.CurGame.Controller.ResumeGame();
        if (ZBAppOption.RecordGame)
            ZBSingletonObj<ZBApp>.Instance.CurGame.ResumeRecording();

        base.Deactivate();
    }

    private void InitDlg()
    {
        for (int i = 0; i < _MissionGrp.Length; ++i)
        {
            _MissionGrp[i].Init();
        }
    }

    /// <summary>
    /// Everything is hidden first so that a panel left over from a different mode never stays
    /// visible.
    /// </summary>
    private void ResetDlg()
    {
        HideAllGroups();
        ShowGroup((int)ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.GameMode);
    }

    private void HideAllGroups()
    {
        for (int i = 0; i < _MissionGrp.Length; ++i)
        {
            _MissionGrp[i].Show(false);
        }
    }

    private void ShowGroup(int index)
    {
        // The GameMode enum value is used directly as the array index; a mode with no matching
        // slot shows no panel.
        if (index < 0 || index >= _MissionGrp.Length)
            return;

        _MissionGrp[index].Show(true);
        _MissionGrp[index].ResetInfo();
    }

    // ======================================
    // Touch Event Handlers
    // ======================================

    public void OnRetryBtnClick()
    {
    }

    public void OnStopBtnClick()
    {
        _GameHUD.BlockTouch();
        HideSelf();
        ZBSingletonObj<ZBApp>.Instance.CurGame.FinishGame();
    }

    public void OnContinueBtnClick()
    {
        HideSelf();
    }

    // =====================================
    // Android Back Button
    // =====================================

    public override void OnABB()
    {
        OnContinueBtnClick();
    }
}
