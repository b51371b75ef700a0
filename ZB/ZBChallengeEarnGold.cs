/*
 * Challenge that adds up the gold amounts reported by EARN_GOLD tasks and succeeds once the total
 * reaches Param1.
 */
using UnityEngine;

public class ZBChallengeEarnGold : ZBChallenge
{
	int _GoldCount;

	public ZBChallengeEarnGold()
	{
	}

	public override void Init(int index, ZBChallengeInfo ci)
	{
		base.Init(index, ci);
		_GoldCount = 0;
	}

	public override void TaskDone(int taskType, Object instigator, Object target, ZBParam param1, ZBParam param2)
	{
		if (_bFinished || taskType != ZBTaskType.EARN_GOLD)
		{
			return;
		}

		// Example: with a target of 100, events of 40 and then 70 give 110, so the challenge
		// succeeds on the second event.
		_GoldCount += param1.IntVal;
		if (_GoldCount < _ChallengeInfo.Param1.IntVal)
		{
			return;
		}

		Succeeded();
	}
}
