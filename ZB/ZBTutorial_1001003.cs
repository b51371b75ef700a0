/*
 * Third step, activated when 1001002 completes. It pauses the world, shows a downward cursor with
 * index 1 and triggers the first zombie button. The first rect touch then completes it, resuming
 * the world and hiding the cursor. It has no started phase and goes straight from active to
 * complete.
 */
using UnityEngine;

public class ZBTutorial_1001003 : ZBSubTutorial
{
    public override int TutorialID { get { return TID; } }
    public const int TID = 1001003;

    public override void OnTutorialTaskDone(int taskID, GameObject instigator, object param1, object param2)
    {
        if (taskID == ZBTTID.TUTORIAL_COMPLETE)
        {
            int tutorialID = (int) param1;
            if (tutorialID == ZBTutorial_1001002.TID)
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
        game.HUD.TutorialPanel.ShowCursor(1, ZBTT.ECursorType.Down);
        game.HUD.BottomPanel.OnZombieButtonClick1();
    }

    protected override void OnComplete()
    {
		// Undoes the pause that OnActive broadcast.
		ZBMessenger<ZBGameObject>.Broadcast(ZBMsgID.RESUME_WORLD, null);
        ZBApp.Instance.CurGame.HUD.TutorialPanel.HideCursor();
        base.OnComplete();
    }   
}
