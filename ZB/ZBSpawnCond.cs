using System;
using UnityEngine;

// 스폰 조건.
[Serializable]
public class ZBSpawnCond
{
	// 죽은 사람 숫자.
	public int	DeadHumanCount = 0;

	/// <summary>
	/// Spawn condition ordered by dead-human count.
	/// </summary>
	public ZBSpawnCond()
	{
	}

	public void Reset()
	{
		DeadHumanCount = 0;
	}

	// 우선 순위 비교 함수.
	public int CompareTo(ZBSpawnCond rhs)
	{
		// 내림 차순.
		if (DeadHumanCount > rhs.DeadHumanCount)
		{
			// Higher counts sort first, giving descending order.
			return -1;
		}
		else if (DeadHumanCount < rhs.DeadHumanCount)
		{
			return 1;
		}

		return 0;
	}
};
