/*
 * Challenge that succeeds on the first USE_ITEM event whose param1 matches Param1. A Param1 of
 * zero or less accepts any item.
 */
using UnityEngine;

public class ZBChallengeUseItem : ZBChallenge
{
	public ZBChallengeUseItem()
	{
	}

	public override void TaskDone(int taskType, Object instigator, Object target, ZBParam param1, ZBParam param2)
	{
		if (_bFinished || taskType != ZBTaskType.USE_ITEM)
		{
			return;
		}

		if (_ChallengeInfo.Param1.IntVal > 0 && param1.IntVal != _ChallengeInfo.Param1.IntVal)
		{
			return;
		}
		
		Succeeded();
	}
}
