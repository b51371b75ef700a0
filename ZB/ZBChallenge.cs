/*
 * Abstract base for challenges tracked during a battle. Init resets progress, and BattleStarted
 * stamps the start time for timed subclasses. Subclasses inspect TaskDone events and call
 * Succeeded or Failed. Those set the finished flags and broadcast the challenge through
 * ZBMessenger.
 */
using UnityEngine;

public abstract class ZBChallenge
{
	protected int _ChallengeIndex;
	protected ZBChallengeInfo _ChallengeInfo;
	protected bool _bBattleStarted;
	protected float _BattleStartTime;
	protected bool _bFinished;
	protected bool _bSuccess;

	protected ZBChallenge()
	{
	}

	public int ChallengeIndex {
		get {
			return _ChallengeIndex;
		}
	}

	public ZBChallengeInfo ChallengeInfo {
		get {
			return _ChallengeInfo;
		}
	}

	public bool IsFinished {
		get {
			return _bFinished;
		}
	}

	public bool IsSucceeded {
		get {
			return _bSuccess;
		}
	}

	public virtual void Update()
	{
	}

	public virtual void TaskDone(int taskType, Object instigator, Object target, ZBParam param1, ZBParam param2)
	{
	}

	/// <summary>
	/// Resets every flag, so calling it again restarts the challenge from scratch.
	/// </summary>
	public virtual void Init(int index, ZBChallengeInfo ci)
	{
		_ChallengeIndex = index;
		_ChallengeInfo = ci;
		_bBattleStarted = false;
		_BattleStartTime = 0f;
		_bFinished = false;
		_bSuccess = false;
	}

	public virtual void BattleStarted()
	{
		_bBattleStarted = true;
		// Uses Time.time, so subclass time limits are measured in seconds of game time since this
		// call.
		_BattleStartTime = Time.time;
	}
	
	protected virtual void Succeeded()
	{
		_bFinished = true;
		_bSuccess = true;
		ZBMessenger<ZBChallenge>.Broadcast(ZBMsgID.CHALLENGE_SUCCEEDED, this);
	}

	protected virtual void Failed()
	{
		_bFinished = true;
		_bSuccess = false;
		ZBMessenger<ZBChallenge>.Broadcast(ZBMsgID.CHALLENGE_FAILED, this);
	}
}
