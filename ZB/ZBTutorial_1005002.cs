/*
 * Doctor dialog step that follows 1005001. Activation opens the doctor panel with message 5_1 and
 * the speech background. DOCTOR_OPENED shows the touch panel. A screen touch starts the step,
 * which closes the doctor panel and hides the touch panel. DOCTOR_CLOSED then completes the step
 * and hides the speech background.
 */
using UnityEngine;


//
// Active Tutorials
//

///
/// Data
///     1005001     Complete Explain PowSoulIvenPanel
///

public class ZBTutorial_1005002 : ZBSubTutorial       // [튜토리얼] DNA 장착
{
    public const int TID = 1005002;


    // Inherited

    public override int TutorialID { get { return TID; } }


    public override void OnTutorialTaskDone(int taskID, GameObject instigator, object param1, object param2)
    {
        // param1 is unboxed only when the event is TUTORIAL_COMPLETE and names the step that just
        // finished.
        if (taskID == ZBTTID.TUTORIAL_COMPLETE && (int)param1 == 1005001)
        {
            if (IsNotActive()) OnActive();
        }
        else if (taskID == ZBTTID.TUTORIAL_SCREEN_TOUCH)
        {
            // OnStart is reached only from a screen touch, and only once per activation because of
            // the not-started guard.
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
        tpanel.DoctorPanel.Open(ZBTT.DOCTOR_IMG_NAME, ZBStringTable.Get("TUTORIAL_DOCTOR_5_1"));
        tpanel.ShowSpeechBGPanel();
    }

    protected override void OnStart()
    {
        base.OnStart();

        ZBUILobbyTutorial tpanel = ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel;
        // Closing the doctor panel here leads to DOCTOR_CLOSED, which completes the step.
        tpanel.DoctorPanel.Close();
        tpanel.HideTouchScreenPanel();
    }

    protected override void OnComplete()
    {
        // The speech background shown in OnActive is hidden before base completion.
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
