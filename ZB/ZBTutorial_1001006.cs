/*
 * Sixth step, activated when 1001005 completes. It pauses the world and shows an upward cursor
 * with index 4. The first rect touch completes it, which resumes the world, hides the cursor and
 * spawns the selected item at touch point 4.
 */
using UnityEngine;

public class ZBTutorial_1001006 : ZBSubTutorial
{
    public override int TutorialID { get { return TID; } }
    public const int TID = 1001006;

    public override void OnTutorialTaskDone(int taskID, GameObject instigator, object param1, object param2)
    {
        if (taskID == ZBTTID.TUTORIAL_COMPLETE)
        {
            int subTutorialID = (int)param1;
            if (subTutorialID == ZBTutorial_1001005.TID)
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

        ZBApp.Instance.CurGame.HUD.TutorialPanel.ShowCursor(4, ZBTT.ECursorType.Up);
    }

    protected override void OnComplete()
    {
        ZBMessenger<ZBGameObject>.Broadcast(ZBMsgID.RESUME_WORLD, null);

        ZBGameTutorial game = ZBApp.Instance.CurGame as ZBGameTutorial;

        game.HUD.TutorialPanel.HideCursor();

        // The touch point is converted from UI to world coordinates, and the item is spawned
        // before the base completion runs.
        Vector2 spawnPos = game.HUD.UIPosToWorldPos(game.HUD.TutorialPanel.GetTouchPointPos(4));
        game.SpawnSelectedItem(spawnPos);

        base.OnComplete();
    }
}
