/*
 * After 1005002 completes, points a downward cursor at a character button. Any TUTORIAL_RECT_TOUCH
 * while the step is active but not completed finishes it. Finishing hides the cursor and calls
 * OnGoCharacter on the ready scene directly.
 */
using UnityEngine;


//
// Active Tutorials
//

///
/// Data
///     1005002     Confirm of DNA Power
///

public class ZBTutorial_1005003 : ZBSubTutorial       // [튜토리얼] DNA 장착
{
    public const int TID = 1005003;


    // Inherited

    public override int TutorialID { get { return TID; } }


    public override void OnTutorialTaskDone(int taskID, GameObject instigator, object param1, object param2)
    {
        if (taskID == ZBTTID.TUTORIAL_COMPLETE && (int)param1 == 1005002)
        {
            if (IsNotActive()) OnActive();
        }
        else if (taskID == ZBTTID.TUTORIAL_RECT_TOUCH)
        {
            // Any rect touch counts; the handler does not check which rect was touched.
            if (IsActiveButNotCompleted()) OnComplete();
        }
    }

    protected override void OnActive()
    {
        base.OnActive();

        ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel.ShowCursor(23, ZBTT.ECursorType.Down);		// 캐릭터 버튼 지시
    }

    protected override void OnComplete()
    {
        ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel.HideCursor();

        ZBUIReady ready = ZBSingletonObj<ZBUIManager>.Instance.ReadyScene.GetComponent<ZBUIReady>();
        // OnGoCharacter runs before base.OnComplete, so the scene change is requested before the
        // next step is told this one finished.
        ready.OnGoCharacter();   // 강제 호출

        base.OnComplete();
    }
}
