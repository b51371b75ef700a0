/*
 * Step activated when 1001004 completes, not 1001005 or 1001006. Lala's balloon is removed and she
 * runs to a map event position, where she is killed on arrival. The step completes only when she
 * has arrived and no humans remain alive. This is checked on arrival and on each KILL_HUMAN task,
 * so whichever happens last triggers completion.
 */
using UnityEngine;

public class ZBTutorial_1001007 : ZBSubTutorial
{
    public override int TutorialID { get { return TID; } }
    public const int TID = 1001007;

    /// <summary>
    /// Used both as the event position index and as the flag bit for arrival.
    /// </summary>
    private const int LALA_REACH_DEST_POS = 1;
    private ZBBitFlags _Flags = new ZBBitFlags();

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
        else if (taskID == ZBTTID.KILL_HUMAN)
        {
            if (IsActiveButNotCompleted()) CheckComplete();
        }
    }

    protected override void OnActive()
    {
        base.OnActive();

        ZBGameTutorial game = ZBApp.Instance.CurGame as ZBGameTutorial;

        game.Lala.Avatar.DetachBalloon();

        Vector2 destPos = game.World.Map.GetEventPos(LALA_REACH_DEST_POS);
        ZBZombieStateMoveTo.EnterParam param = new ZBZombieStateMoveTo.EnterParam(
            destPos, "Stand", OnLalaReachDestPos);
        game.Lala.GotoState("RunawayTo", param, null);
    }

    protected override void OnComplete()
    {
        base.OnComplete();
    }

    private void OnLalaReachDestPos(ZBCharacter ch)
    {
        _Flags.Set(LALA_REACH_DEST_POS);

		ZBGameTutorial game = ZBApp.Instance.CurGame as ZBGameTutorial;
        game.KillLala();

        CheckComplete();
    }

    private bool IsAllHumanDied()
    {
        ZBWorld world = ZBApp.Instance.CurGame.World;
        // The alive count is spawned minus dead. With 5 spawned and 5 dead it is 0, which counts
        // as all dead; with 5 spawned and 4 dead it is 1, which does not.
        return (world.SpawnCount[(int)ZBWorld.EType.Human].val -
                world.DeadCount[(int)ZBWorld.EType.Human].val <= 0);
    }

    private void CheckComplete()
    {
        if (IsAllHumanDied() && _Flags.IsSet(LALA_REACH_DEST_POS))
        {
            OnComplete();
        }
    }
}
