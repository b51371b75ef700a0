/*
 * Doctor dialog step after 1006001, using message 6_1. Activation opens the doctor panel and
 * speech background. DOCTOR_OPENED shows the touch panel. A screen touch starts the step and
 * closes the panel, and DOCTOR_CLOSED completes it, hiding the speech background. Input stays
 * blocked, since the block panel is not touched here.
 */
using UnityEngine;


//
// Active Tutorials
//

///
/// Data
///     1006001     Complete Explain Panl for Making
///

public class ZBTutorial_1006002 : ZBSubTutorial		// [튜토리얼] 결성
{
    public const int TID = 1006002;


    // Inherited

    public override int TutorialID { get { return TID; } }


    public override void OnTutorialTaskDone(int taskID, GameObject instigator, object param1, object param2)
    {
        // param1 is unboxed only for TUTORIAL_COMPLETE events; activation requires it to equal
        // 1006001.
        if (taskID == ZBTTID.TUTORIAL_COMPLETE && (int)param1 == 1006001)
        {
            if (IsNotActive()) OnActive();
        }
        else if (taskID == ZBTTID.TUTORIAL_SCREEN_TOUCH)
        {
            // The screen touch only starts the step; completion waits for the doctor panel to
            // report closed.
            if (IsActiveButNotStarted()) OnStart();
        }
        else if (taskID == ZBTTID.DOCTOR_OPENED)
        {
            if (IsActiveButNotCompleted()) DoctorOpened();
        }
        else if (taskID == ZBTTID.DOCTOR_CLOSED)
        {
            if (IsActiveButNotCompleted()) DoctorClosed();
        }
    }

    protected override void OnActive()
    {
        base.OnActive();

        ZBUILobbyTutorial tpanel = ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel;
        tpanel.DoctorPanel.Open(ZBTT.DOCTOR_IMG_NAME, ZBStringTable.Get("TUTORIAL_DOCTOR_6_1"));
        tpanel.ShowSpeechBGPanel();
    }

    protected override void OnStart()
    {
        base.OnStart();

        ZBUILobbyTutorial tpanel = ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel;
        // Closing the panel here leads to DOCTOR_CLOSED and so to OnComplete.
        tpanel.DoctorPanel.Close();
        tpanel.HideTouchScreenPanel();
    }

    protected override void OnComplete()
    {
        // Hides the speech background from OnActive; the input block panel stays up.
        ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel.HideSpeechBGPanel();
        base.OnComplete();
    }


    void DoctorOpened()
    {
        ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel.ShowTouchScreenPanel();
    }

    void DoctorClosed()
    {
        OnComplete();	// Conditional
    }
}
