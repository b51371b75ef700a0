using UnityEngine;

/// <summary>
/// One challenge definition with reward; bClear starts false.
/// </summary>
public class ZBChallengeInfo
{
	// 도전 과제 아이디.
	public int ChallengeID = 0;
	// 도전 과제 설명.
	public string ChallengeDesc = string.Empty;
	// 도전 과제 타입.
	public int ChallengeType = 0;
	// 도전 과제 파라미터.
	public ZBParam Param1 = ZBParam.Null;
	/// <summary>
	/// Extra challenge parameters, each defaulting to ZBParam.Null.
	/// </summary>
	public ZBParam Param2 = ZBParam.Null;
	public ZBParam Param3 = ZBParam.Null;
	public ZBParam Param4 = ZBParam.Null;
	// 도전 과제 완료시 보상 타입.
	public int RewardID = 0;
	// 도전 과제 완료시 보상 값.
	public int RewardValue = 0;
	// 도전 과제 완료시 보상 개수.
	public int RewardCount = 0;

	/// <summary>
	/// Completion flag, false until the challenge is cleared.
	/// </summary>
	public bool bClear = false;
};
