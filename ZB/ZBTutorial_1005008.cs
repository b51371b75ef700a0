/*
 * Lala dialog step after 1005007. Activation opens the Lala panel with message 5_2 and the speech
 * background. LALA_OPENED shows the touch panel. A screen touch starts the step, which closes the
 * panel and hides the touch panel. LALA_CLOSED then completes the step. The speech background is
 * not hidden here, and the next step's doctor dialog opens its own.
 */
using UnityEngine;


//
// Active Tutorials
//

///
/// Data
///     1005007     Wait DNA Equipment
///

public class ZBTutorial_1005008 : ZBSubTutorial       // [튜토리얼] DNA 장착
{
    public const int TID = 1005008;


    // Inherited

    public override int TutorialID { get { return TID; } }


    // Handling Events

    public override void OnTutorialTaskDone(int taskID, GameObject instigator, object param1, object param2)
    {
        // param1 is unboxed only for TUTORIAL_COMPLETE events; here it must name 1005007.
        if (taskID == ZBTTID.TUTORIAL_COMPLETE && (int)param1 == 1005007)
        {
            if (IsNotActive()) OnActive();
        }
        else if (taskID == ZBTTID.TUTORIAL_SCREEN_TOUCH)
        {
            if (IsActiveButNotStarted()) OnStart();
        }
        else if (taskID == ZBTTID.LALA_OPENED)
        {
            if (IsActiveButNotCompleted()) LalaOpened();
        }
        else if (taskID == ZBTTID.LALA_CLOSED)
        {
            if (IsActiveButNotCompleted()) LalaClosed();
        }
    }

    protected override void OnActive()
    {
        base.OnActive();

        ZBUILobbyTutorial tpanel = ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel;
        tpanel.LalaPanel.Open(ZBTT.LALA_IMG_NAME, ZBStringTable.Get("TUTORIAL_LALA_5_2"));
        tpanel.ShowSpeechBGPanel();
    }

    protected override void OnStart()
    {
        base.OnStart();

        ZBUILobbyTutorial tpanel = ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel;
        // Closing the Lala panel here is what raises LALA_CLOSED, which completes the step.
        tpanel.LalaPanel.Close();
        tpanel.HideTouchScreenPanel();
    }

    protected override void OnComplete()
    {
        // Adds nothing to the base completion; the speech background stays visible into 1005009.
        base.OnComplete();
    }


    void LalaOpened()
    {
        ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel.ShowTouchScreenPanel();
    }

    void LalaClosed()
    {
        // Completion depends on LALA_CLOSED arriving after activation and before any reset.
        OnComplete();	// Conditional
    }
}
