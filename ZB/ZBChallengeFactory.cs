public static class ZBChallengeFactory
{
	/// <summary>
	/// Challenge types share the task type numbers; unknown types return null.
	/// </summary>
	public static ZBChallenge NewChallenge(int challengeType)
	{
		switch (challengeType)
		{
		case (int)ZBTaskType.KILL_HUMAN:
			return new ZBChallengeKillHuman();
		case (int)ZBTaskType.USE_ZOMBIE:
			return new ZBChallengeUseZombie();
		case (int)ZBTaskType.KILL_ALL_HUMANS:
			return new ZBChallengeKillAllHumans();
		case (int)ZBTaskType.EARN_GOLD:
			return new ZBChallengeEarnGold();
		case (int)ZBTaskType.USE_ITEM:
			return new ZBChallengeUseItem();
		}
		return null;
	}
}
