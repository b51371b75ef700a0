/*
 * After 1002007 completes, shows cursor 5 pointing down. A rect touch while active hides it, calls
 * OnReady on the nation map's area info, and completes. That completion is one of the two events
 * that 1002009 waits for, the other being ENTER_READY.
 */
using UnityEngine;

public class ZBTutorial_1002008 : ZBSubTutorial
{
    public const int TID = 1002008;
    public override int TutorialID { get { return TID; } }


    public override void OnTutorialTaskDone(int taskID, GameObject instigator, object param1, object param2)
    {
        if (taskID == ZBTTID.TUTORIAL_COMPLETE)
        {
            if ((int)param1 == 1002007)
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
        ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel.ShowCursor(5, ZBTT.ECursorType.Down);
    }

    protected override void OnComplete()
    {
        ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel.HideCursor();
        ZBUIMapSelect mapSelect = ZBSingletonObj<ZBUIManager>.Instance.MapSelectScene.GetComponent<ZBUIMapSelect>();
        ZBUIMapNationMap nationMap = mapSelect.NationObj.GetComponent<ZBUIMapNationMap>();
        nationMap.AreaInfo.OnReady();
        base.OnComplete();
    }
}
