/*
 * Step activated when 1001007 completes. It kills the non-Lala zombies one at a time: the first at
 * once, and each next one after a random delay of 0.2 to 1.0 seconds. It completes once none are
 * left. If no such zombie exists on activation, it completes at once inside OnActive.
 */
using UnityEngine;

public class ZBTutorial_1001008 : ZBSubTutorial
{
    public override int TutorialID { get { return TID; } }
    public const int TID = 1001008;

    private ZBTimer _Timer = new ZBTimer(ZBTimer.ETimeType.RealTime);

    public override void Update()
    {
        _Timer.Update();
    }

    public override void OnTutorialTaskDone(int taskID, GameObject instigator, object param1, object param2)
    {
        if (taskID == ZBTTID.TUTORIAL_COMPLETE)
        {
            int subTutorialID = (int)param1;
            if (subTutorialID == ZBTutorial_1001007.TID)
            {
                if (IsNotActive()) OnActive();
            }
        }
    }

    protected override void OnActive()
    {
        base.OnActive();

        KillAliveZombie();
    }

    protected override void OnComplete()
    {
        base.OnComplete();
    }

    private ZBZombie GetAliveZombie()
    {
		ZBWorld world = ZBApp.Instance.CurGame.World;
		for (int i = 0; i < world.Objects[(int)ZBWorld.EType.Zombie].Count; ++i)
		{
			ZBZombie zb = world.Objects[(int)ZBWorld.EType.Zombie][i] as ZBZombie;
			// Skips invalid objects, and skips Lala by character ID. Each call scans from the
			// start of the zombie list.
			if (ZBWorld.IsValidGameObj(zb) && zb.CharInfo.CharID != ZBID.HUMAN_LALA)
			{
				return zb;
			}
		}

        return null;
    }

    private void KillAliveZombie()
    {
        ZBZombie aliveZB = GetAliveZombie();
        if (aliveZB == null)
        {
            OnComplete();
            return;
        }

        ZBApp.Instance.CurGame.World.KillObject(aliveZB);
        // The timer calls back into KillAliveZombie, which repeats until the search returns null.
        _Timer.Set(Random.Range(0.2f, 1.0f), OnTimeOver);
    }

    private void OnTimeOver()
    {
        KillAliveZombie();
    }
}
