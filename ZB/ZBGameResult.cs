using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Per-battle totals held in sec_ wrappers; Init resets everything except the reward queues.
/// </summary>
public class ZBGameResult
{
	// 총 플레이 시간.
	public sec_float BattleTime = new sec_float();
	// 총 획득시킨 골드.
	public sec_int TotEarnedGold = new sec_int();
	// 총 등장시킨 사람 숫자.
	public sec_int TotNumHumans = new sec_int();

	public sec_int TotNumSpawnedHumans = new sec_int();
	// 죽인 사람 숫자.
	public sec_int TotNumDeadHumans = new sec_int();
	// 감염 시킨 사람들의 숫자.
	public sec_int TotNumInfectedHumans = new sec_int();
	// 전용 아이템에 의해 죽은 사람 숫자.
	public sec_int TotNumDeadHumansByItem = new sec_int();
	// 보스 HP.
	public sec_float StartBossHP = new sec_float();
	public sec_float EndBossHP = new sec_float();
	// 미션 클리어 여부.
	public bool bMissionClear = false;
	// 이벤트 여부
	public bool bEvent = false;
	// 이벤트 수치.
	public int EventPercent = 0;
	// 도전 과제 결과 목록.
 	public ZBChallengeResult[] ChallengeResults = new ZBChallengeResult[ZBGameDef.MAX_NUM_CHALLENGES];
	// 죽인 사람들 정보 목록.
	public List<ZBKillHumanInfo> KillHumanInfos = new List<ZBKillHumanInfo>();
	// 무찌른 랭크 정보 목록.
	public List<ZBRankerInfo> DefeatedRankers = new List<ZBRankerInfo>();
	// 증정 상자 정보 목록.
	public Queue<ZBRewardInfo> PresentBoxs = new Queue<ZBRewardInfo>();
	// 획득한 보상 목록.
	public Queue<ZBRewardInfo> Rewards = new Queue<ZBRewardInfo>();

	public ZBGameResult()
	{
		// Slots are filled once here, so Init can call Init on each without null checks.
		for (int i = 0; i < ChallengeResults.Length; ++i)
		{
 			ChallengeResults[ i ] = new ZBChallengeResult();
		}

		Init();
	}

	public void Init()
	{
		BattleTime.val = 0.0f;			// 총 플레이 시간.
		TotEarnedGold.val = 0;			// 총 획득시킨 골드.
		TotNumHumans.val = 0;			// 총 등장시킨 사람 숫자.
		TotNumSpawnedHumans.val = 0;	// 총 스폰된 사람 숫자.
		TotNumDeadHumans.val = 0;		// 죽인 사람 숫자.
		TotNumInfectedHumans.val = 0;	// 감염 시킨 사람들의 숫자.
		TotNumDeadHumansByItem.val = 0;	// 전용 아이템에 의해 죽은 사람 숫자.

		bMissionClear = false;			// 미션 클리어 여부.
		
		bEvent			= false;
		// 이벤트 수치.
		EventPercent	= 0;
		
		// Boss HP starts at 100 on both ends.
		StartBossHP.val = 100.0f;		// 보스 HP.
		EndBossHP.val = 100.0f;			// 보스 HP.

		// 도전 과제 결과 목록.
		for (int i = 0; i < ChallengeResults.Length; ++i)
		{
 			ChallengeResults[ i ].Init();
		}

		// 죽인 사람들 정보 목록.
		KillHumanInfos.Clear();

		// 무찌른 랭크 정보 목록.
		DefeatedRankers.Clear();
	}
};

/// <summary>
/// One challenge outcome, reset to ID 0 and failure.
/// </summary>
public class ZBChallengeResult
{
	// 도전 과제 아이디.
	public int ChallengeID;
	// 도전 과제 성공 여부.
	public bool bSuccess;

	public ZBChallengeResult()
	{
		Init();
	}

	public void Init()
	{
		// 도전 과제 아이디.
		ChallengeID = 0;
		// 도전 과제 성공 여부.
		bSuccess = false;
	}
};

// 죽인 사람 정보 구조체.
public struct ZBKillHumanInfo
{
	// 캐릭터 아이디.
	public int CharID;
	// 죽인 사람 숫자.
	public int Count;

	public ZBKillHumanInfo(int charID, int count)
	{
		CharID = charID;
		Count = count;
	}
};

// 보상 정보 구조체.
public struct ZBRewardInfo
{
	// 타입.
	public int Type;
	// 인덱스.
	public int Index;
	// 값.
	public int Value;
	// 개수.
	public int Count;

	public ZBRewardInfo(int type, int index, int value, int count)
	{
		Type = type;
		Index = index;
		Value = value;
		Count = count;
	}
};
