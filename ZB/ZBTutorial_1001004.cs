/*
 * Fourth step, activated when 1001003 completes. It pauses the world and shows an upward cursor
 * with index 2. The first rect touch starts it, which resumes the world and spawns the selected
 * item at touch point 2, converted from UI to world coordinates. A one-second timer then completes
 * it.
 */
using UnityEngine;

public class ZBTutorial_1001004 : ZBSubTutorial
{
    public override int TutorialID { get { return TID; } }
    public const int TID = 1001004;

    private ZBTimer _Timer = new ZBTimer(ZBTimer.ETimeType.RealTime);

    public override void Update()
    {
        // The timer advances only here, so Update must keep being called for OnComplete to fire.
        _Timer.Update();
    }

    public override void OnTutorialTaskDone(int taskID, GameObject instigator, object param1, object param2)
    {
        if (taskID == ZBTTID.TUTORIAL_COMPLETE)
        {
            int tutorialID = (int)param1;
            if (tutorialID == ZBTutorial_1001003.TID)
            {
                if (IsNotActive())  OnActive();
            }
        }
        else if (taskID == ZBTTID.TUTORIAL_RECT_TOUCH)
        {
            // Because of the started guard, a second touch spawns no second item.
            if (IsActiveButNotStarted()) OnStart();
        }
    }

    protected override void OnActive()
    {
        base.OnActive();

		ZBMessenger<ZBGameObject>.Broadcast(ZBMsgID.PAUSE_WORLD, null);

        ZBApp.Instance.CurGame.HUD.TutorialPanel.ShowCursor(2, ZBTT.ECursorType.Up);
    }

    protected override void OnStart()
    {
        base.OnStart();

		ZBMessenger<ZBGameObject>.Broadcast(ZBMsgID.RESUME_WORLD, null);

        ZBGameTutorial game = ZBApp.Instance.CurGame as ZBGameTutorial;
        game.HUD.TutorialPanel.HideCursor();

        Vector2 spawnPos = game.HUD.UIPosToWorldPos(game.HUD.TutorialPanel.GetTouchPointPos(2));
        game.SpawnSelectedItem(spawnPos);

        _Timer.Set(1.0f, OnComplete);
    }

    protected override void OnComplete()
    {
        base.OnComplete();
    }      
}
