/*
 * Activates after 1006003 completes and points an upward cursor at UI target 35. Touching that
 * rect hides the cursor, calls OnSoulEquip on the open zombie-info dialog and then completes the
 * step.
 */
using UnityEngine;

/// <summary>
/// 튜토리얼 1006004
/// (튜토리얼 좀비 대상 장착 안내)
/// </summary>
public class ZBTutorial_1006004 : ZBSubTutorial
{
    public const int TID = 1006004;
    public override int TutorialID { get { return TID; } }

    public override void OnTutorialTaskDone(int taskID, GameObject instigator, object param1, object param2)
    {
        if (taskID == ZBTTID.TUTORIAL_COMPLETE && (int)param1 == 1006003)
        {
            if (IsNotActive()) OnActive();
        }
        else if (taskID == ZBTTID.TUTORIAL_RECT_TOUCH)
        {
            // Completion only fires while the step is active and unfinished, so touches before
            // activation or after completion do nothing.
            if (IsActiveButNotCompleted()) OnComplete();
        }
    }
    protected override void OnActive()
    {
        base.OnActive();
        ZBUILobbyTutorial pan = ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel;
        pan.ShowCursor(35, ZBTT.ECursorType.Up);
    }

    protected override void OnComplete()
    {
        ZBUITopInformation top = ZBSingletonObj<ZBUIManager>.Instance.TopInfo;
        top.TutorialPanel.HideCursor();
        ZBUIDlgCharacterInfo dlg = top.FindDlg(ZBRes.EDlgID.ZombieInfo) as ZBUIDlgCharacterInfo;
        dlg.OnSoulEquip();
        base.OnComplete();
     }
}
