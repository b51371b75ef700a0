/*
 * Challenge that succeeds on a KILL_ALL_HUMANS event, optionally within a time limit in seconds
 * held in Param1. A limit of zero or less disables the timeout.
 */
using UnityEngine;

public class ZBChallengeKillAllHumans : ZBChallenge
{
	public ZBChallengeKillAllHumans()
	{
	}

	public override void Update ()
	{
		base.Update();
		// Fails only after BattleStarted, so the clock does not run before the battle begins.
		if (_bBattleStarted && !_bFinished && _ChallengeInfo.Param1.FloatVal > 0 && Time.time - _BattleStartTime > _ChallengeInfo.Param1.FloatVal)
		{
			Failed();
		}
	}

	public override void TaskDone(int taskType, Object instigator, Object target, ZBParam param1, ZBParam param2)
	{
		if (_bFinished)
		{
			return;
		}
		if (taskType != ZBTaskType.KILL_ALL_HUMANS)
		{
			return;
		}

		// An event that arrives after the limit is ignored rather than counted as success.
		if (_ChallengeInfo.Param1.FloatVal > 0 && Time.time - _BattleStartTime > _ChallengeInfo.Param1.FloatVal)
		{
			return;
		}

		Succeeded();
	}
}
