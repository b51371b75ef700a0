/*
 * After 1002006 completes, shows cursor 4 pointing down. A rect touch while active hides it, calls
 * OnEasy on the nation map's area info for the player, and completes so that 1002008 can follow.
 */
using UnityEngine;

public class ZBTutorial_1002007 : ZBSubTutorial
{
    public const int TID=1002007;
	public override int TutorialID { get { return TID; } }

    public override void OnTutorialTaskDone(int taskID, GameObject instigator, object param1, object param2)
    {
        if (taskID == ZBTTID.TUTORIAL_COMPLETE)
        {
            if ((int)param1 == 1002006)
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
        ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel.ShowCursor(4, ZBTT.ECursorType.Down);
    }

    protected override void OnComplete()
    {
        // The cursor is hidden first, then the easy choice is made, and base completion runs last.
        ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel.HideCursor();
        ZBUIMapSelect mapSelect = ZBSingletonObj<ZBUIManager>.Instance.MapSelectScene.GetComponent<ZBUIMapSelect>();
        ZBUIMapNationMap nationMap = mapSelect.NationObj.GetComponent<ZBUIMapNationMap>();
        nationMap.AreaInfo.OnEasy();
        base.OnComplete();
    }
}
