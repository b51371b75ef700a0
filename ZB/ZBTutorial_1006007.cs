/*
 * Activates in two stages: completion of 1006006 only records a flag, and activation waits for the
 * following SOUL_POW_DONE. Once active, a downward cursor marks the OK button of the power result.
 * Touching it presses OK on the SoulPowResult dialog and completes the step.
 */
using UnityEngine;

/// <summary>
/// 튜토리얼 1006007
/// (파워버튼 시스템 설명)
/// </summary>
public class ZBTutorial_1006007 : ZBSubTutorial
{
    public const int TID = 1006007;
    public override int TutorialID { get { return TID; } }

    // 파워 실행 결과에 대한 다이얼로우 팝업 후에 시작한다.
    const int COMPLETE_PREV_TT = 1;  // Prev Tutorial 
    ZBBitFlags _Flags = new ZBBitFlags();

    public override void OnTutorialTaskDone(int taskID, GameObject instigator, object param1, object param2)
    {
        if (taskID == ZBTTID.TUTORIAL_COMPLETE && (int)param1 == 1006006)
        {
            if (IsNotActive())
            {
                _Flags.Set(COMPLETE_PREV_TT);
            }
        }
        else if ( taskID == ZBTTID.SOUL_POW_DONE)
        {
            // A SOUL_POW_DONE that arrives before the flag is set is ignored and not stored, so
            // the flag must come first.
            if(IsNotActive() && _Flags.IsSet(COMPLETE_PREV_TT)) OnActive();
        }
        else if(taskID == ZBTTID.TUTORIAL_RECT_TOUCH)
        {
            if (IsActiveButNotCompleted()) OnComplete();
        }
    }
    protected override void OnActive()
    {
        base.OnActive();
        ZBUILobbyTutorial pan = ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel;
        pan.ShowCursor((int)ZBTT.EID.POW_RESULT_OK, ZBTT.ECursorType.Down);
    }

    protected override void OnComplete()
    {
        ZBUILobbyTutorial pan = ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel;
        pan.HideCursor();
        ZBUIHUDSoul hudSoul = ZBSingletonObj<ZBUIManager>.Instance.SoulScene.GetComponent<ZBUIHUDSoul>();
        // The result dialog is looked up through the soul HUD rather than the top information bar.
        ZBUIDlgSoulPowInfo dlg = hudSoul.FindDlg(ZBRes.EDlgID.SoulPowResult) as ZBUIDlgSoulPowInfo;
        dlg.OnOK();
        base.OnComplete();
    }
}
