/*
 * Challenge that counts KILL_HUMAN events until Param1 kills, with a time limit and two filters.
 * Param2 is the number of seconds allowed, and zero disables it. Param3 and Param4, when positive,
 * must equal the event's param1 and param2 for a kill to count.
 */
using UnityEngine;

public class ZBChallengeKillHuman : ZBChallenge
{
	int _KillCount;

	public ZBChallengeKillHuman()
	{
	}

	public override void Init(int index, ZBChallengeInfo ci)
	{
		base.Init(index, ci);
		_KillCount = 0;
	}

	public override void Update ()
	{
		base.Update();
		if (_bBattleStarted && !_bFinished && _ChallengeInfo.Param2.FloatVal > 0 && Time.time - _BattleStartTime > _ChallengeInfo.Param2.FloatVal)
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
		if (taskType != ZBTaskType.KILL_HUMAN)
		{
			return;
		}
		if (_ChallengeInfo.Param2.FloatVal > 0 && Time.time - _BattleStartTime > _ChallengeInfo.Param2.FloatVal)
		{
			return;
		}
		
		// A filter with a value of zero or less accepts any event value.
		if (_ChallengeInfo.Param3.IntVal > 0 && param1.IntVal != _ChallengeInfo.Param3.IntVal)
		{
			return;
		}

		if (_ChallengeInfo.Param4.IntVal > 0 && param2.IntVal != _ChallengeInfo.Param4.IntVal)
		{
			return;
		}

		_KillCount++;

		// Example: a Param1 of 3 succeeds on the third matching kill, while a Param1 of 0 or 1
		// succeeds on the first.
		if (_KillCount < _ChallengeInfo.Param1.IntVal)
		{
			return;
		}
		
		Succeeded();
	}
}
