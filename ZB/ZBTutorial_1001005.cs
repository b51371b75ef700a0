/*
 * Fifth step, activated when 1001004 completes. It pauses the world, shows a downward cursor with
 * index 3 and triggers the second zombie button. The first rect touch then resumes the world,
 * hides the cursor and completes the step, with no started phase.
 */
using UnityEngine;

public class ZBTutorial_1001005 : ZBSubTutorial
{
    public override int TutorialID { get { return TID; } }
    public const int TID = 1001005;

    public override void OnTutorialTaskDone(int taskID, GameObject instigator, object param1, object param2)
    {
        if (taskID == ZBTTID.TUTORIAL_COMPLETE)
        {
            int subTutorialID = (int)param1;
            if (subTutorialID == ZBTutorial_1001004.TID)
            {
                if (IsNotActive()) OnActive();
            }
        }
        else if (taskID == ZBTTID.TUTORIAL_RECT_TOUCH)
        {
            if (IsActiveButNotCompleted()) OnComplete();
        }
    }

    protected override void OnActive()
    {
        base.OnActive();

        ZBMessenger<ZBGameObject>.Broadcast(ZBMsgID.PAUSE_WORLD, null);

        ZBGameTutorial game = ZBApp.Instance.CurGame as ZBGameTutorial;
        game.HUD.TutorialPanel.ShowCursor(3, ZBTT.ECursorType.Down);

        game.HUD.BottomPanel.OnZombieButtonClick2();
    }

    protected override void OnComplete()
    {
        // Resumes the world before the base completion, matching the pause sent on activation.
        ZBMessenger<ZBGameObject>.Broadcast(ZBMsgID.RESUME_WORLD, null);
        ZBApp.Instance.CurGame.HUD.TutorialPanel.HideCursor();
        base.OnComplete();
    }
}
