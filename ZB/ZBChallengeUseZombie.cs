/*
 * Challenge that succeeds on the first USE_ZOMBIE event that passes both filters. Param1 and
 * Param2, when positive, must equal the event's param1 and param2; otherwise they accept anything.
 */
using UnityEngine;

public class ZBChallengeUseZombie : ZBChallenge
{
	public ZBChallengeUseZombie()
	{
	}

	public override void TaskDone(int taskType, Object instigator, Object target, ZBParam param1, ZBParam param2)
	{
		if (_bFinished || taskType != ZBTaskType.USE_ZOMBIE)
		{
			return;
		}
		
		if (_ChallengeInfo.Param1.IntVal > 0 && param1.IntVal != _ChallengeInfo.Param1.IntVal)
		{
			return;
		}

		if (_ChallengeInfo.Param2.IntVal > 0 && param2.IntVal != _ChallengeInfo.Param2.IntVal)
		{
			return;
		}

		Succeeded();
	}
}
