/*
 * Final step of tutorial 1005. It runs the same doctor-dialog sequence as 1005002, using message
 * 5_2. Activation opens the panel and speech background. DOCTOR_OPENED shows the touch panel, a
 * screen touch starts the step and closes the panel, and DOCTOR_CLOSED completes it. Completion
 * also lifts the full-screen input block panel, which ends the input restriction for the chain.
 */
using UnityEngine;


//
// Active Tutorials
//

///
/// Data
///     1005008     Complete DNA Equipment
///

public class ZBTutorial_1005009 : ZBSubTutorial       // [튜토리얼] DNA 장착
{
    public const int TID = 1005009;


    // Inherited

    public override int TutorialID { get { return TID; } }


    // Handling Events

    public override void OnTutorialTaskDone(int taskID, GameObject instigator, object param1, object param2)
    {
        // The cast is reached only on TUTORIAL_COMPLETE, and only a completion of 1005008
        // activates this step.
        if (taskID == ZBTTID.TUTORIAL_COMPLETE && (int)param1 == 1005008)
        {
            if (IsNotActive()) OnActive();
        }
        else if (taskID == ZBTTID.TUTORIAL_SCREEN_TOUCH)
        {
            // The not-started guard makes the screen touch start the step at most once.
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
        tpanel.DoctorPanel.Open(ZBTT.DOCTOR_IMG_NAME, ZBStringTable.Get("TUTORIAL_DOCTOR_5_2"));
        tpanel.ShowSpeechBGPanel();
    }

    protected override void OnStart()
    {
        base.OnStart();

        ZBUILobbyTutorial tpanel = ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel;
        tpanel.DoctorPanel.Close();
        tpanel.HideTouchScreenPanel();
    }

    protected override void OnComplete()
    {
        ZBUILobbyTutorial tpanel = ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel;
        // The speech background and input block are hidden before base.OnComplete, so later
        // tutorials begin with input open.
        tpanel.HideSpeechBGPanel();
        tpanel.HideInputBlockPanel();													// 7001 < 본진자 입력 차단

        base.OnComplete();
    }


    void DoctorOpened()
    {
        ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel.ShowTouchScreenPanel();
    }

    /// <summary>
    /// DOCTOR_CLOSED is expected after OnStart closes the doctor panel.
    /// </summary>
    void DoctorClosed()
    {
        OnComplete();	// Conditional
    }
}
