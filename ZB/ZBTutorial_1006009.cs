/*
 * Activates after 1006008 and points an upward cursor at UI target 9. Touching it hides the
 * cursor, lifts the input block and performs the top bar's back action, then completes the step.
 */
using UnityEngine;

/// <summary>
/// 튜토리얼 1006009
/// 메인메뉴로 귀환
/// </summary>
public class ZBTutorial_1006009 : ZBSubTutorial
{
    public const int TID = 1006009;
    public override int TutorialID { get { return TID; } }

    public override void OnTutorialTaskDone(int taskID, GameObject instigator, object param1, object param2)
    {
        if (taskID == ZBTTID.TUTORIAL_COMPLETE && (int)param1 == 1006008)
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
        ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel.ShowCursor(9, ZBTT.ECursorType.Up);
    }

    protected override void OnComplete()
    {
        ZBUITopInformation top = ZBSingletonObj<ZBUIManager>.Instance.TopInfo;
        top.TutorialPanel.HideCursor();
        // This lifts the input block that the earlier steps kept raised, so lobby input is free
        // again before navigating back.
        top.TutorialPanel.HideInputBlockPanel();            // 입력 블록 끝.
        top.OnBackClick();
        base.OnComplete();
    }
}
