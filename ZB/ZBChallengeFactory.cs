/// <summary>
/// Maps a task type code to a new, uninitialized challenge of the matching kind. Unknown codes
/// return null, so callers must check before calling Init.
/// </summary>
public static class ZBChallengeFactory
{
	public static ZBChallenge NewChallenge(int challengeType)
	{
		switch (challengeType)
		{
		case ZBTaskType.KILL_HUMAN:
			return new ZBChallengeKillHuman();
		case ZBTaskType.USE_ZOMBIE:
			return new ZBChallengeUseZombie();
		case ZBTaskType.KILL_ALL_HUMANS:
			return new ZBChallengeKillAllHumans();
		case ZBTaskType.EARN_GOLD:
			return new ZBChallengeEarnGold();
		case ZBTaskType.USE_ITEM:
			return new ZBChallengeUseItem();
		}
		return null;
	}
}
