/*
 * Step activated when 1001008 completes. Lala is spawned at map event position 1 and walks to
 * event position 2. On arrival she turns, the arrival flag is set and her panel opens over a
 * speech background. LALA_OPENED shows the touch prompt, a screen touch starts the step and closes
 * the panel, and LALA_CLOSED completes it.
 */
using UnityEngine;

public class ZBTutorial_1001009 : ZBSubTutorial
{
    public override int TutorialID { get { return TID; } }
    public const int TID = 1001009;

    /// <summary>
    /// Here it is only a flag bit; the event positions are passed as literals.
    /// </summary>
    private const int LALA_REACH_DEST_POS = 1;
    private ZBBitFlags _Flags = new ZBBitFlags();

    public override void OnTutorialTaskDone(int taskID, GameObject instigator, object param1, object param2)
    {
        if (taskID == ZBTTID.TUTORIAL_COMPLETE)
        {
            int subTutorialID = (int)param1;
            if (subTutorialID == ZBTutorial_1001008.TID)
            {
                if (IsNotActive()) OnActive();
            }
        }
        else if (taskID == ZBTTID.TUTORIAL_SCREEN_TOUCH)
        {
            // Touches during the walk are ignored, because the flag is set only on arrival, when
            // the panel opens.
            if (IsActiveButNotStarted() && _Flags.IsSet(LALA_REACH_DEST_POS))
            {
                OnStart();
            }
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

        ZBGameTutorial game = ZBApp.Instance.CurGame as ZBGameTutorial;

        Vector2 spawnPos = game.World.Map.GetEventPos(1);
        game.SpawnLala(spawnPos);

        Vector2 destPos = game.World.Map.GetEventPos(2);
        ZBZombieStateMoveTo.EnterParam param = new ZBZombieStateMoveTo.EnterParam(
            destPos, "Stand", OnLalaReachDestPos);
        // OnLalaReachDestPos is passed in the enter parameter together with "Stand", and the
        // arrival steps all run from that callback.
        game.Lala.GotoState("MoveTo", param, null);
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
        
    private void OnLalaReachDestPos(ZBCharacter ch)
    {
        ch.CharRot = 2;
        _Flags.Set(LALA_REACH_DEST_POS);

        ZBGameTutorial game = ZBApp.Instance.CurGame as ZBGameTutorial;
        game.HUD.TutorialPanel.LalaPanel.Open(ZBTT.LALA_IMG_NAME, 
            ZBStringTable.Get("TUTORIAL_LALA_1_2"));
        game.HUD.TutorialPanel.ShowSpeechBGPanel();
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
