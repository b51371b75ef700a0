/*
 * First step of the tutorial chain, activated by the game-start task. Activation blocks input,
 * puts Lala back to idle with a speech balloon, sets every human roaming and opens Lala's panel
 * over a speech background. After LALA_OPENED a touch prompt appears, a screen touch starts the
 * step and closes the panel, and LALA_CLOSED then completes it. Each event acts only in the state
 * its guard checks.
 */
using UnityEngine;

public class ZBTutorial_1001001 : ZBSubTutorial
{
    public override int TutorialID { get { return TID; } }
    public const int TID = 1001001;

    public override void OnTutorialTaskDone(int taskID, GameObject instigator, object param1, object param2)
    {
        if (taskID == ZBTTID.TUTORIAL_GAME_START)
        {
            if (IsNotActive()) OnActive();
        }
        else if (taskID == ZBTTID.TUTORIAL_SCREEN_TOUCH)
        {
            if (IsActiveButNotStarted()) OnStart();
        }
        else if (taskID == ZBTTID.LALA_OPENED)
        {
            if (IsActiveButNotCompleted()) LalaOpened();
        }
        else if (taskID == ZBTTID.LALA_CLOSED)
        {
            if (IsActiveButNotCompleted()) LalaClosed();
        }
    }

    protected override void OnActive()
    {
        base.OnActive();

        ResetLalaState();
        ResetHumanState();

        // Requires the current game to be a ZBGameTutorial, since the as-cast gives null otherwise
        // and the next line dereferences it.
        ZBGameTutorial game = ZBApp.Instance.CurGame as ZBGameTutorial;
        game.HUD.TutorialPanel.ShowInputBlockPanel();
        game.HUD.TutorialPanel.LalaPanel.Open(ZBTT.LALA_IMG_NAME, 
            ZBStringTable.Get("TUTORIAL_LALA_1_1"));
        game.HUD.TutorialPanel.ShowSpeechBGPanel();
    }

    protected override void OnStart()
    {
        base.OnStart();

        ZBGameTutorial game = ZBApp.Instance.CurGame as ZBGameTutorial;
        game.HUD.TutorialPanel.LalaPanel.Close();
        game.HUD.TutorialPanel.HideTouchScreenPanel();
    }

    protected override void OnComplete()
    {
        base.OnComplete();
    }

    private void ResetLalaState()
    {
        ZBGameTutorial game = ZBApp.Instance.CurGame as ZBGameTutorial;
        
        game.Lala.GotoState("Idle");
        game.Lala.Avatar.AttachBalloon(1,
            ZBStringTable.Get("TUTORIAL_LALA_BA_1"),
            10000.0f, true);
    }

    private void ResetHumanState()
    {
		ZBWorld world = ZBApp.Instance.CurGame.World;
        // Every object in the human list is sent to Roam, which resets any earlier state.
        for (int i = 0; i < world.Objects[(int)ZBWorld.EType.Human].Count; ++i)
        {
			ZBHuman h = world.Objects[(int)ZBWorld.EType.Human][i] as ZBHuman;
			h.GotoState("Roam");
        }
    }

    private void LalaOpened()
    {
        ZBApp.Instance.CurGame.HUD.TutorialPanel.ShowTouchScreenPanel();
    }

    private void LalaClosed()
    {
        OnComplete();
    }
}
