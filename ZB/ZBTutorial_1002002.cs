/*
 * Shows a Lala dialogue on the lobby tutorial panel once 1002001 completes. A screen touch while
 * active but not started closes the Lala panel and hides the touch-screen panel. The Lala panel's
 * opened event shows the touch-screen panel, and its closed event completes the step, which in
 * turn activates 10020021.
 */
using UnityEngine;

public class ZBTutorial_1002002 : ZBSubTutorial
{
    public const int TID = 1002002;
    public override int TutorialID { get { return TID; } }

    public override void OnTutorialTaskDone(int taskID, GameObject instigator, object param1, object param2)
    {
        if (taskID == ZBTTID.TUTORIAL_COMPLETE)
        {
            // Unboxing param1 to int throws if the event carries any other type, and null throws
            // as well.
            if ((int)param1 == 1002001)
            {
                if (IsNotActive())
                {
                    OnActive();
                }
            }
        }
        else if (taskID == ZBTTID.TUTORIAL_SCREEN_TOUCH)
        {
            if (IsActiveButNotStarted())
            {
                OnStart();
            }
        }
        else if (taskID == ZBTTID.LALA_OPENED)
        {
            if (IsActiveButNotCompleted())
            {
                LalaOpened();
            }
        }
        else if (taskID == ZBTTID.LALA_CLOSED)
        {
            if (IsActiveButNotCompleted())
            {
                LalaClosed();
            }
        }
    }

    protected override void OnActive()
    {
        base.OnActive();
        ZBUILobbyTutorial tuPanel = ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel;
        tuPanel.LalaPanel.Open(ZBTT.LALA_IMG_NAME, ZBStringTable.Get("TUTORIAL_LALA_2_1"));
        tuPanel.ShowSpeechBGPanel();
    }

    protected override void OnStart()
    {
        base.OnStart();
        ZBUILobbyTutorial tuPanel = ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel;
        tuPanel.LalaPanel.Close();
        tuPanel.HideTouchScreenPanel();
    }

    /// <summary>
    /// Only forwards to the base, so the speech background stays shown; 1002003 is the step that
    /// hides it on completion.
    /// </summary>
    protected override void OnComplete()
    {
        base.OnComplete();
    }

    private void LalaOpened()
    {
        ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel.ShowTouchScreenPanel();
    }

    private void LalaClosed()
    {
        OnComplete();
    }
}
