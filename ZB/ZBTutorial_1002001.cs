/*
 * Opens the lobby tutorial with a doctor dialogue. Entering the lobby activates it, blocks input
 * and opens the doctor panel over a speech background on the lobby tutorial panel. A screen touch
 * closes the panel. The doctor panel's opened event shows the touch-screen panel, and its closed
 * event completes the step, which step 1002002 listens for.
 */
using UnityEngine;

public class ZBTutorial_1002001 : ZBSubTutorial
{
    public const int TID = 1002001;
    public override int TutorialID { get { return TID; } }

    public override void OnTutorialTaskDone(int taskID, GameObject instigator, object param1, object param2)
    {
        // Unlike the later steps, this one is triggered by ENTER_LOBBY rather than by another
        // tutorial's completion.
        if (taskID == ZBTTID.ENTER_LOBBY)
        {
            if (IsNotActive())
            {
                OnActive();
            }
        }
        else if (taskID == ZBTTID.TUTORIAL_SCREEN_TOUCH)
        {
            if (IsActiveButNotStarted())
            {
                OnStart();
            }
        }
        else if (taskID == ZBTTID.DOCTOR_OPENED)
        {
            if (IsActiveButNotCompleted())
            {
                DoctorOpened();
            }
        }
        else if (taskID == ZBTTID.DOCTOR_CLOSED)
        {
            if (IsActiveButNotCompleted())
            {
                DoctorClosed();
            }
        }
    }

    protected override void OnActive()
    {
        base.OnActive();
        ZBUILobbyTutorial tuPanel = ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel;
        // The input block panel is shown here and is not hidden anywhere in this class.
        tuPanel.ShowInputBlockPanel();
        tuPanel.DoctorPanel.Open(ZBTT.DOCTOR_IMG_NAME, ZBStringTable.Get("TUTORIAL_DOCTOR_2_1"));
        tuPanel.ShowSpeechBGPanel();
    }

    protected override void OnStart()
    {
        base.OnStart();
        ZBUILobbyTutorial tuPanel = ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel;
        tuPanel.DoctorPanel.Close();
        tuPanel.HideTouchScreenPanel();
    }

    protected override void OnComplete()
    {
        base.OnComplete();
    }

    private void DoctorOpened()
    {
        ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel.ShowTouchScreenPanel();
    }

    private void DoctorClosed()
    {
        OnComplete();
    }
}
