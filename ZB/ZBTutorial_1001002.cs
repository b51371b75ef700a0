/*
 * Second step, activated when TUTORIAL_COMPLETE carries 1001001 in param1. It follows the first
 * step's pattern with the doctor's panel. Activation opens the panel over a speech background,
 * DOCTOR_OPENED shows the touch prompt, a screen touch starts the step and closes the panel, and
 * DOCTOR_CLOSED completes it.
 */
using UnityEngine;

public class ZBTutorial_1001002 : ZBSubTutorial
{
    public override int TutorialID { get { return TID; } }
    public const int TID = 1001002;

    public override void OnTutorialTaskDone(int taskID, GameObject instigator, object param1, object param2)
    {
        if (taskID == ZBTTID.TUTORIAL_COMPLETE)
        {
            // param1 must hold a boxed int, or this unboxing cast throws.
            int tutorialID = (int) param1;
            if (tutorialID == ZBTutorial_1001001.TID)
            {
                if (IsNotActive()) OnActive();
            }
        }
        else if (taskID == ZBTTID.TUTORIAL_SCREEN_TOUCH)
        {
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

        ZBGameTutorial game = ZBApp.Instance.CurGame as ZBGameTutorial;
        game.HUD.TutorialPanel.DoctorPanel.Open(ZBTT.DOCTOR_IMG_NAME, ZBStringTable.Get("TUTORIAL_DOCTOR_1_1"));
        game.HUD.TutorialPanel.ShowSpeechBGPanel();
    }

    protected override void OnStart()
    {
        base.OnStart();

        ZBGameTutorial game = ZBApp.Instance.CurGame as ZBGameTutorial;
        game.HUD.TutorialPanel.DoctorPanel.Close();
        game.HUD.TutorialPanel.HideTouchScreenPanel();
    }

    protected override void OnComplete()
    {
        // The speech background stays shown until here, through the doctor's panel closing, and is
        // hidden before the base completion runs.
        ZBApp.Instance.CurGame.HUD.TutorialPanel.HideSpeechBGPanel();
        base.OnComplete();
    }

    private void DoctorOpened()
    {
        ZBApp.Instance.CurGame.HUD.TutorialPanel.ShowTouchScreenPanel();
    }

    private void DoctorClosed()
    {
        OnComplete();
    }
}
