/*
 * After 1002009 completes, shows cursor 6 pointing down on the ready screen. A rect touch while
 * active hides it, calls OnGoCharacter on the ready scene's ZBUIReady component, and then
 * completes.
 */
using UnityEngine;

public class ZBTutorial_1002010 : ZBSubTutorial
{
    public const int TID = 1002010;
    public override int TutorialID { get { return TID; } }

    public override void OnTutorialTaskDone(int taskID, GameObject instigator, object param1, object param2)
    {
        if (taskID == ZBTTID.TUTORIAL_COMPLETE)
        {
            if ((int)param1 == 1002009)
            {
                if (IsNotActive())
                {
                    OnActive();
                }
            }
        }
        else if (taskID == ZBTTID.TUTORIAL_RECT_TOUCH)
        {
            if (IsActiveButNotCompleted())
            {
                OnComplete();
            }
        }
    }

    protected override void OnActive()
    {
        base.OnActive();
        ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel.ShowCursor(6, ZBTT.ECursorType.Down);
    }

    protected override void OnComplete()
    {
        ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel.HideCursor();
        // The ZBUIReady component is looked up on the ready scene each time completion runs rather
        // than being kept in a field.
        ZBUIReady ready = ZBSingletonObj<ZBUIManager>.Instance.ReadyScene.GetComponent<ZBUIReady>();
        ready.OnGoCharacter();
        base.OnComplete();
    }
}
