/*
 * Defines the behaviour states of human characters, plus one zombie state, for a state machine
 * whose base classes supply the enter, exit, update and think hooks. Each class plays its
 * animations and leaves through GotoState, passing a state name and an optional target as param1.
 * Trace, Skill and Runaway hand off to one another: Trace goes to Skill once the target is in cast
 * range. Skill's cast-done callback then recasts, goes back to Trace, flees to Runaway or drops to
 * Roam. Path requests go to ZBPathManager with a callback, and each callback is ignored once its
 * state has been left (_bInState).
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// 도망 상태
/// </summary>
public class ZBHumanStateRunaway : ZBHumanState
{
	public ZBHumanStateRunaway(ZBHuman ownerHuman) : base(ownerHuman) { }
	
	/// <summary>
	/// Each row lists candidate indices into ZBGameDef.TILE_DIRS. Row 0 is used when the enemy is
	/// to the left (negative x difference), and row 1 otherwise.
	/// </summary>
	private static int[][] RUNAWAY_DIR = new int[][]
	{
		new int[] { 0, 3 },
		new int[] { 1, 2 }
	};
	
	/// <summary>
	/// param1 must be the enemy to flee from. Without a valid one the human goes to Roam and entry
	/// is refused.
	/// </summary>
	public override bool OnPreEnter(ZBState prevState, object param1, object param2)
	{
		_Enemy = (param1 as ZBGameObject);
		
		if( !ZBWorld.IsValidGameObj(_Enemy) )
		{
			_OwnerHuman.GotoState("Roam");
			return false;
		}
		return base.OnPreEnter(prevState, param1, param2);
	}

	public override void OnEnter(ZBState prevState, object param1, object param2)
	{
		base.OnEnter(prevState, param1, param2);
		
		_Timer.Clear();
		// The order matters: InitMoveInfo sets the flee speed before the path request, and the
		// animation and effect start after the first direction is chosen.
		_State = EState.Move;
		_PrevDir = Vector2.zero;
		
		InitMoveInfo();
		FindRunawayPath();
		PlayRunawayAnim();
		PlaySweatEffect();
		
		ConditionalChat();
	}
	
	/// <summary>
	/// Ends the timer and effect and drops the enemy reference. It also removes whatever balloon is
	/// attached, not only the one ConditionalChat may have added.
	/// </summary>
	public override void OnExit(ZBState nextState)
	{
		_Timer.Stop();
		_State = EState.Stop;
		_Enemy = null;
		
		StopSweatEffect();
		_OwnerHuman.Avatar.DetachBalloon();
		base.OnExit(nextState);
	}
	
	public override void Update()
	{
		base.Update();
		if( _State == EState.Move )
			_OwnerHuman.Move();
	}
	
	public override void LateUpdate()
	{
		base.LateUpdate();
		// The timer ticks in LateUpdate, so the pause started in GetDamaged can end only after
		// this frame's Update has already skipped the move.
		_Timer.Update();
	}
	
	/// <summary>
	/// Each hit stops movement and restarts a 0.05 second timer; OnTimeOver then resumes moving.
	/// Repeated hits keep pushing the resume back.
	/// </summary>
	public override void GetDamaged()
	{
		base.GetDamaged();
		_State = EState.Stop;
		_Timer.Set(0.05f, OnTimeOver);
	}
	
	private void OnTimeOver()
	{
		_State = EState.Move;
	}

	/// <summary>
	/// The human stops fleeing and goes to Roam as soon as the enemy is gone or beyond
	/// RunawayCheckDist.
	/// </summary>
	public override void Think()
	{
		base.Think();
		
		if( !ZBWorld.IsValidGameObj(_Enemy) )
		{
			_OwnerHuman.GotoState("Roam");
			return;
		}
		
		if( !_OwnerHuman.IsTargetInRange(_Enemy, _OwnerHuman.CharAbility.RunawayCheckDist) )
		{
			_OwnerHuman.GotoState("Roam");
			return;
		}
	}
	
	private void InitMoveInfo()
	{
		_OwnerHuman.MoveInfo.Init();
		_OwnerHuman.MoveInfo.CurSpeed = _OwnerHuman.CharAbility.RunawaySpeed;
	}
	
	/// <summary>
	/// Alternates between two modes through _PrevDir. A fresh call picks a tile direction and
	/// remembers it. The next call, normally a retry from SetMovePath, flees the opposite way and
	/// clears the memory, so a third call picks fresh again. When the enemy is closer than 4 units
	/// (squared distance under 16), any tile direction may be picked.
	/// </summary>
	private void FindRunawayPath()
	{
		Vector2 fleeDir;
		
		if( _PrevDir == Vector2.zero )
		{
			int dirIdx = 0;
			Vector2 diffToEnemy = _Enemy.Position - _OwnerHuman.Position;
			
			//	대상이 붙어있으면 전체 방향 중 랜덤으로 둔다
			if( diffToEnemy.sqrMagnitude < 16f )
			{
				dirIdx = UnityEngine.Random.Range(0, ZBGameDef.TILE_DIRS.Length);
			}
			//	대상의 좌우 위치에 따라 방향 후보를 선택
			else
			{
				int[] dirs = diffToEnemy.x < 0 ?
					RUNAWAY_DIR[0] : RUNAWAY_DIR[1];
				int pickIdx = UnityEngine.Random.Range(0, dirs.Length);
				dirIdx = dirs[pickIdx];
			}
			
			fleeDir = ZBGameDef.TILE_DIRS[dirIdx];
			_PrevDir = fleeDir;
		}
		else
		{
			//	이전 방향의 반대로 피한다
			fleeDir = -_PrevDir;
			_PrevDir = Vector2.zero;
		}
		
		// The goal lies 10 to 20 units along the flee direction. For example, from (0,0) with
		// direction (1,0) and a roll of 15, the goal is (15,0) before the map clamps it.
		Vector2 targetPos = _OwnerHuman.Position +
			fleeDir * UnityEngine.Random.Range(10f, 20f);
		targetPos = _OwnerHuman.OwnerWorld.Map.ClampPos(_OwnerHuman.Position, targetPos);
		
		ZBPathManager.Instance.FindPath(_OwnerHuman.Position, targetPos, false,
			SetMovePath);
	}
	
	/// <summary>
	/// A path counts as a failure when it is empty or when its last point is within 2 units of the
	/// human (squared distance under 4). For example, an end point 1.5 units away gives 2.25 &lt;
	/// 4, so the search is retried.
	/// </summary>
	public void SetMovePath(List<Vector2> path)
	{
		if( !_bInState )
			return;
		
		if( path.Count <= 0 || (_OwnerHuman.Position - path[path.Count-1]).sqrMagnitude < 4f )
		{
			RetryPathFind();
			return;
		}
		_OwnerHuman.SetMovePath(path);
	}
	
	//	경로 설정에 실패했다면 다시 경로를 찾아본다
	//	0.2초 동안 못 찾으면 그냥 포기한다
	private void RetryPathFind()
	{
		// Retries continue only while less than 0.2 seconds have passed since entering the state.
		// After that the human goes to Idle instead of Roam.
		if( (Time.time-_EnterTime) > 0.2f )
		{
			_OwnerHuman.GotoState("Idle");
			return;
		}
		
		FindRunawayPath();
	}
	
	/// <summary>
	/// The animation and effect are replayed on every direction change, so they follow CharRot and
	/// bLookRight.
	/// </summary>
	public override void MoveDirChanged(Vector2 dir)
	{
		PlayRunawayAnim();
		PlaySweatEffect();
	}
	public override void ReachedDestPos()
	{
		_OwnerHuman.GotoState("Roam");
	}
	
	private void PlayRunawayAnim()
	{
		// Only a fifth of the speed above 1 reaches the animation. RunawaySpeed 2 gives 1 + 1 ×
		// 0.2 = 1.2, and a speed of 1 plays at normal rate.
		float animSpeed = 1f + (_OwnerHuman.CharAbility.RunawaySpeed - 1f) * 0.2f;
		_OwnerHuman.Avatar.PlayAnim("runaway", _OwnerHuman.CharRot, animSpeed, true);
	}
	
	private void PlaySweatEffect()
	{
		// Any previous effect is stopped first, so repeated calls from MoveDirChanged keep at most
		// one sweat effect attached.
		StopSweatEffect();
		
		string effectName = (_OwnerHuman.bLookRight) ? "sweating_L" : "sweating_R";
		
		Vector3 effectPos = Vector3.zero;
		// The effect is placed at the top of the avatar's bounding box, relative to the owner's
		// game object.
		effectPos.y = _OwnerHuman.Avatar.BBox.size.y;
			
		_SweatEffect =
			ZBEffectManager.Instance.PlayEffect(effectName, false, _OwnerHuman.gameObject, effectPos);
	}
	
	private void StopSweatEffect()
	{
		if( _SweatEffect != null )
		{
			_SweatEffect.Stop();
			_SweatEffect = null;
		}
	}
	
	//	다른 종류의 말풍선을 보고 있을 때
	//	말풍선이 없으면 (30%)
	private void ConditionalChat()
	{
		bool bChat = false;
		if( _OwnerHuman.Avatar.Balloon != null )
		{
			// A balloon that is already showing is replaced unless it is type 1, the type attached
			// below. A type 1 balloon is left alone.
			if( _OwnerHuman.Avatar.Balloon.BalloonType != 1 )
			{
				bChat = true;
			}
		}
		else if( ZBBalloonManager.Instance.CanChat() &&
			 UnityEngine.Random.value < 0.3f )
		{
			bChat = true;
		}
		
		if( bChat == true )
		{
			string szChat = ZBBalloonManager.Instance.GetHumanChat(1);
			// The chat text and the balloon both use type 1, and the balloon lasts a random 2 to 4
			// seconds.
			_OwnerHuman.Avatar.AttachBalloon(1, szChat, UnityEngine.Random.Range(2f, 4f), false);
		
		}
	}
	
	private enum EState
	{
		Move,
		Stop
	}
	
	/// <summary>
	/// Read by Think and FindRunawayPath every time they run. It is cleared on exit so no reference
	/// outlives the state.
	/// </summary>
	private ZBGameObject	_Enemy;
	/// <summary>
	/// Set to Vector2.zero to mean there is no stored direction, which tells FindRunawayPath to
	/// pick a new one.
	/// </summary>
	private Vector2			_PrevDir;
	private ZBTimer			_Timer = new ZBTimer();
	private ZBEffect		_SweatEffect;
	private EState			_State;
}

/// <summary>
/// 환호 상태
/// </summary>
public class ZBHumanStateShout : ZBHumanState
{
	public ZBHumanStateShout(ZBHuman ownerHuman) : base(ownerHuman) { }
	
	public override void OnEnter(ZBState prevState, object param1, object param2)
	{
		base.OnEnter(prevState, param1, param2);
		PlayAnim();
	}
	
	private void PlayAnim()
	{
		_OwnerHuman.Avatar.PlayAnim("jubilation", _OwnerHuman.CharRot, 1f, true);
	}
}

/// <summary>
/// 스킬 사용 상태
/// </summary>
public class ZBHumanStateSkill : ZBHumanState
{
	public ZBHumanStateSkill(ZBHuman ownerHuman) : base(ownerHuman) { }
	
	/// <summary>
	/// Entry is refused and the human goes to Roam when it has no skill. This lets OnEnter, Update
	/// and OnExit use Skill without null checks.
	/// </summary>
	public override bool OnPreEnter(ZBState prevState, object param1, object param2)
	{
		if( _OwnerHuman.Skill == null )
		{
			_OwnerHuman.GotoState("Roam");
			return false;
		}
		return base.OnPreEnter(prevState, param1, param2);
	}

	public override void OnEnter(ZBState prevState, object param1, object param2)
	{
		base.OnEnter(prevState, param1, param2);
		
		// param1 is the skill target. It may be null or a non-ZBGameObject, which the `as` cast
		// turns into null.
		_SkillTarget = (param1 as ZBGameObject);
		
		// The callback is chosen and registered before Prepare and Cast, so a cast that finishes
		// at once still reaches the right handler.
		InitByChar();
		_OwnerHuman.Skill.CharSkillCastDone = _OnCharSkillCastDone;
		_OwnerHuman.Skill.Prepare();
		_OwnerHuman.Skill.Cast(_SkillTarget);
	}
	
	public override void OnExit(ZBState nextState)
	{
		_SkillTarget = null;
		// The callback is unhooked before Finish, so a completion raised while finishing cannot
		// trigger another state change.
		_OwnerHuman.Skill.CharSkillCastDone = null;
		
		_OwnerHuman.Skill.Finish();
		base.OnExit(nextState);
	}

	public override void Update()
	{
		base.Update();
		_OwnerHuman.Skill.Process();
	}
	
	/// <summary>
	/// Stores one of three handlers by skill type. Attack and Heal get their own, and every other
	/// type, including Unknown, gets Normal.
	/// </summary>
	private void InitByChar()
	{
		ECharSkillType skillType = (_OwnerHuman.Skill != null) ?
			_OwnerHuman.Skill.SkillInfo.SkillType : ECharSkillType.Unknown;
		
		switch( skillType )
		{
		case ECharSkillType.Attack:
			_OnCharSkillCastDone = Attacker_OnCharSkillCastDone;
			break;
		case ECharSkillType.Heal:
			_OnCharSkillCastDone = Healer_OnCharSkillCastDone;
			break;
		default:
			_OnCharSkillCastDone = Normal_OnCharSkillCastDone;
			break;
		}
	}
	
	public void Normal_OnCharSkillCastDone(ZBCharSkill skill)
	{
		//	활성 캐릭터이면 주변을 체크해서 도망감
		if( _OwnerHuman.IsRunawayChar() )
		{
			ZBGameObject enemy = _OwnerHuman.FindEnemy(_OwnerHuman.CharAbility.RunawayCheckDist);
			if( ZBWorld.IsValidGameObj(enemy) )
			{
				_OwnerHuman.GotoState("Runaway", enemy);
				return;
			}
		}
		
		_OwnerHuman.GotoState("Roam");
	}
	
	/// <summary>
	/// After each cast the attacker first flees when HP is below 20% and an enemy is near.
	/// Otherwise it checks the target: if the target is gone or beyond AttackCheckDist it goes to
	/// Roam, if the target is out of cast range it goes to Trace, and if still in range it casts
	/// again while staying in this state.
	/// </summary>
	public void Attacker_OnCharSkillCastDone(ZBCharSkill skill)
	{
		//	체력이 낮으면 도망감
		if( _OwnerHuman.IsRunawayChar() && _OwnerHuman.CharAbility.HPRate < 0.2f )
		{
			ZBGameObject enemy = _OwnerHuman.FindEnemy(_OwnerHuman.CharAbility.RunawayCheckDist);
			if( ZBWorld.IsValidGameObj(enemy) )
			{
				_OwnerHuman.GotoState("Runaway", enemy);
				return;
			}
		}
		
		if( !ZBWorld.IsValidGameObj(_SkillTarget) )
		{
			_OwnerHuman.GotoState("Roam");
			return;
		}
		if( !_OwnerHuman.IsTargetInRange(_SkillTarget, _OwnerHuman.CharAbility.AttackCheckDist) )
		{
			_OwnerHuman.GotoState("Roam");
			return;
		}
		if( !_OwnerHuman.Skill.IsInCastRange(_SkillTarget, 0) )
		{
			_OwnerHuman.GotoState("Trace", _SkillTarget);
			return;
		}
		_OwnerHuman.Skill.Cast(_SkillTarget);
	}
	
	/// <summary>
	/// A healer casts once and then goes to Roam, unless low HP and a nearby enemy send it to
	/// Runaway first.
	/// </summary>
	public void Healer_OnCharSkillCastDone(ZBCharSkill skill)
	{
		//	체력이 낮으면 도망감
		if( _OwnerHuman.IsRunawayChar() && _OwnerHuman.CharAbility.HPRate < 0.2f )
		{
			ZBGameObject enemy = _OwnerHuman.FindEnemy(_OwnerHuman.CharAbility.RunawayCheckDist);
			if( ZBWorld.IsValidGameObj(enemy) )
			{
				_OwnerHuman.GotoState("Runaway", enemy);
				return;
			}
		}
		
		_OwnerHuman.GotoState("Roam");
	}
	
	private ZBGameObject	_SkillTarget;
	private Action<ZBCharSkill>	_OnCharSkillCastDone;
}

/// <summary>
/// 서 있는 상태
/// </summary>
public class ZBZombieStateStand : ZBZombieState
{
	public ZBZombieStateStand(ZBZombie ownerZombie) : base(ownerZombie) { }
	
	public override void OnEnter(ZBState prevState, object param1, object param2)
	{
		base.OnEnter(prevState, param1, param2);
		PlayAnim();
	}
	
	private void PlayAnim()
	{
		_OwnerZombie.Avatar.PlayAnim("idle", _OwnerZombie.CharRot, 1f, true);
	}
}

/// <summary>
/// 스턴 상태
/// </summary>
public class ZBHumanStateStun : ZBHumanState
{
	public ZBHumanStateStun(ZBHuman ownerHuman) : base(ownerHuman) { }
	
	public override void OnEnter(ZBState prevState, object param1, object param2)
	{
		base.OnEnter(prevState, param1, param2);
		
		// param1 must be a boxed int; the unboxing cast throws on null or on any other type. 0
		// plays the damage animation, and any other value plays idle.
		_StunType = (int)param1;
		
		PlayStunAnim();
		PlayStunEffect();
	}
	
	public override void OnExit(ZBState nextState)
	{
		StopStunEffect();
		base.OnExit(nextState);
	}
	
	private void PlayStunAnim()
	{
		switch( _StunType )
		{
		case 0:
			_OwnerHuman.Avatar.PlayAnim("damage", _OwnerHuman.CharRot, 1f, true);
			break;
		default:
			_OwnerHuman.Avatar.PlayAnim("idle", _OwnerHuman.CharRot, 1f, true);
			break;
		}
	}
	
	private void PlayStunEffect()
	{
		// An effect that is already playing is kept, so re-entering never stacks a second stun
		// effect.
		if( _StunEffect != null )
			return;
		
		_StunEffect = ZBEffectManager.Instance.PlayEffect("stun", false, _OwnerHuman.gameObject);
	}
	
	private void StopStunEffect()
	{
		if( _StunEffect != null )
		{
			_StunEffect.Stop();
			_StunEffect = null;
		}
	}
	
	private int			_StunType;
	private ZBEffect	_StunEffect;
}

/// <summary>
/// 대상을 추격하는 상태
/// </summary>
public class ZBHumanStateTrace : ZBHumanState
{
	public ZBHumanStateTrace(ZBHuman ownerHuman) : base(ownerHuman) { }
	
	/// <summary>
	/// Requires both a skill and a valid target in param1. Otherwise the human goes to Roam and
	/// entry is refused.
	/// </summary>
	public override bool OnPreEnter(ZBState prevState, object param1, object param2)
	{
		_TraceTarget = param1 as ZBGameObject;
		
		if( _OwnerHuman.Skill == null ||
			!ZBWorld.IsValidGameObj(_TraceTarget) )
		{
			_OwnerHuman.GotoState("Roam");
			return false;
		}
		return base.OnPreEnter(prevState, param1, param2);
	}

	public override void OnEnter(ZBState prevState, object param1, object param2)
	{
		base.OnEnter(prevState, param1, param2);
		
		// Both timers start at the entry time, so the first re-target and re-path in Update happen
		// about 1 s and 0.5 s after entering.
		_LastTargetFindTime = _EnterTime;
		_LastPathFindTime = _EnterTime;
		
		InitMoveInfo();
		InitByChar();
		FindPathToTarget();
		PlayWalkAnim();
	}
	
	public override void OnExit(ZBState nextState)
	{
		_TraceTarget = null;
		base.OnExit(nextState);
	}

	/// <summary>
	/// The human moves every frame. It looks for a new target more than once per second and
	/// rebuilds the path more than every 0.5 s, because the target keeps moving.
	/// </summary>
	public override void Update()
	{
		base.Update();
		_OwnerHuman.Move();
		
		if( (Time.time - _LastTargetFindTime) > 1f )
		{
			_LastTargetFindTime = Time.time;
			_FindNewTarget();
		}
		if( (Time.time - _LastPathFindTime) > 0.5f )
		{
			_LastPathFindTime = Time.time;
			FindPathToTarget();
		}
	}
	
	public override void Think()
	{
		base.Think();
		_ThinkInner();
	}
	
	private void InitMoveInfo()
	{
		_OwnerHuman.MoveInfo.Init();
		_OwnerHuman.MoveInfo.CurSpeed = _OwnerHuman.CharAbility.MoveSpeed;
	}
	
	private void FindPathToTarget()
	{
		if( ZBWorld.IsValidGameObj(_TraceTarget) )
		{
			ZBPathManager.Instance.FindPath(_OwnerHuman.Position, _TraceTarget.Position, true,
				SetMovePath);
		}
	}
	
	/// <summary>
	/// Used when the destination is reached. It also resets the 0.5 s re-path clock, so Update does
	/// not send a second request right away.
	/// </summary>
	private void FindPathToTargetNow()
	{
		FindPathToTarget();
		_LastPathFindTime = Time.time;
	}
	
	public void SetMovePath(List<Vector2> path)
	{
		if( !_bInState )
			return;
		
		_OwnerHuman.SetMovePath(path);
	}
	
	public override void MoveDirChanged(Vector2 dir)
	{
		PlayWalkAnim();
	}
	/// <summary>
	/// Reaching the end of the path means either a cast, when the target is in range with the
	/// argument 0, or a fresh path toward the target's current position.
	/// </summary>
	public override void ReachedDestPos()
	{
		if( !ZBWorld.IsValidGameObj(_TraceTarget) )
		{
			_OwnerHuman.GotoState("Roam");
			return;
		}
		
		if( _OwnerHuman.Skill.IsInCastRange(_TraceTarget, 0) )
		{
			_OwnerHuman.GotoState("Skill", _TraceTarget);
			return;
		}
		
		FindPathToTargetNow();
	}
	
	private void PlayWalkAnim()
	{
		float animSpeed = 1f + (_OwnerHuman.CharAbility.MoveSpeed - 1f) * 0.5f;
		_OwnerHuman.Avatar.PlayAnim("walk", _OwnerHuman.CharRot, animSpeed, true);
	}
	
	/// <summary>
	/// Chooses the think and retarget handlers by skill type, in the same way as the Skill state.
	/// The Normal pair is used for any type other than Attack or Heal.
	/// </summary>
	private void InitByChar()
	{
		ECharSkillType skillType = (_OwnerHuman.Skill != null) ?
			_OwnerHuman.Skill.SkillInfo.SkillType : ECharSkillType.Unknown;
		
		switch( skillType )
		{
		case ECharSkillType.Attack:
			_ThinkInner = Attacker_Think;
			_FindNewTarget = Attacker_FindNewTarget;
			break;
		case ECharSkillType.Heal:
			_ThinkInner = Healer_Think;
			_FindNewTarget = Healer_FindNewTarget;
			break;
		default:
			_ThinkInner = Normal_Think;
			_FindNewTarget = Normal_FindNewTarget;
			break;
		}
	}
	
	/// <summary>
	/// Normal tracing leaves on the first Think. It goes to Runaway if an enemy is near, or to Roam
	/// otherwise.
	/// </summary>
	private void Normal_Think()
	{
		//	활성 캐릭터이면 주변을 체크해서 도망감
		if( _OwnerHuman.IsRunawayChar() )
		{
			ZBGameObject enemy = _OwnerHuman.FindEnemy(_OwnerHuman.CharAbility.RunawayCheckDist);
			if( ZBWorld.IsValidGameObj(enemy) )
			{
				_OwnerHuman.GotoState("Runaway", enemy);
				return;
			}
		}
		
		_OwnerHuman.GotoState("Roam");
	}
	
	private void Normal_FindNewTarget()
	{
		
	}
	
	private void Attacker_Think()
	{
		//	체력이 낮으면 도망감
		if( _OwnerHuman.IsRunawayChar() && _OwnerHuman.CharAbility.HPRate < 0.2f )
		{
			ZBGameObject enemy = _OwnerHuman.FindEnemy(_OwnerHuman.CharAbility.RunawayCheckDist);
			if( ZBWorld.IsValidGameObj(enemy) )
			{
				_OwnerHuman.GotoState("Runaway", enemy);
				return;
			}
		}
		
		if( !ZBWorld.IsValidGameObj(_TraceTarget) )
		{
			_OwnerHuman.GotoState("Roam");
			return;
		}
		
		// The attacker checks cast range with -1 here, while ReachedDestPos and Healer_Think pass
		// 0.
		if( _OwnerHuman.Skill.IsInCastRange(_TraceTarget, -1) )
		{
			_OwnerHuman.GotoState("Skill", _TraceTarget);
			return;
		}
	}
	
	private void Attacker_FindNewTarget()
	{
		// Switches to a different valid enemy found within AttackCheckDist. Setting
		// _LastPathFindTime to 0 makes the next Update re-path toward it once Time.time exceeds
		// 0.5.
		ZBGameObject foundTarget = _OwnerHuman.FindEnemy(_OwnerHuman.CharAbility.AttackCheckDist);
		
		if( ZBWorld.IsValidGameObj(foundTarget) &&
			foundTarget != _TraceTarget )
		{
			_TraceTarget = foundTarget;
			_LastPathFindTime = 0f;
		}
	}
	
	private void Healer_Think()
	{
		//	체력이 낮으면 도망감
		if( _OwnerHuman.IsRunawayChar() && _OwnerHuman.CharAbility.HPRate < 0.2f )
		{
			ZBGameObject enemy = _OwnerHuman.FindEnemy(_OwnerHuman.CharAbility.RunawayCheckDist);
			if( ZBWorld.IsValidGameObj(enemy) )
			{
				_OwnerHuman.GotoState("Runaway", enemy);
				return;
			}
		}
		
		if( !ZBWorld.IsValidGameObj(_TraceTarget) )
		{
			_OwnerHuman.GotoState("Roam");
			return;
		}
		
		if( _OwnerHuman.Skill.IsInCastRange(_TraceTarget, 0) )
		{
			_OwnerHuman.GotoState("Skill", _TraceTarget);
			return;
		}
	}
	
	private void Healer_FindNewTarget()
	{
		// The flag is true only when the skill option equals ExceptSelf, and it is passed to
		// FindHealTarget together with the skill's sub type.
		bool bIncludeSelf = (_OwnerHuman.Skill.SkillInfo.SkillOption == ECharSkillOption.ExceptSelf);
		ZBGameObject foundTarget =
			_OwnerHuman.FindHealTarget(_OwnerHuman.CharAbility.AttackCheckDist,
				_OwnerHuman.Skill.SkillInfo.SkillSubType, bIncludeSelf);
		
		if( ZBWorld.IsValidGameObj(foundTarget) &&
			foundTarget != _TraceTarget )
		{
			_TraceTarget = foundTarget;
			_LastPathFindTime = 0f;
		}
	}
	
	private ZBGameObject	_TraceTarget;
	private float			_LastTargetFindTime;
	private float			_LastPathFindTime;
	private Action			_ThinkInner;
	private Action			_FindNewTarget;
}

/// <summary>
/// 지정 위치로 이동 시키는 상태
/// </summary>
public class ZBHumanState_MoveTo : ZBHumanState
{
	/// <summary>
	/// The value passed boxed as param1 when entering MoveTo. It holds the goal position, an
	/// optional state name to go to on arrival, and an optional callback that receives the human.
	/// </summary>
	public struct EnterParam
	{
		public Vector2	TargetPos;
		public string	NextStateName;
		public Action<ZBCharacter>	ReachHandler;
		
		public EnterParam(Vector2 tp, string nsn, Action<ZBCharacter> rh)
		{
			TargetPos = tp;
			NextStateName = nsn;
			ReachHandler = rh;
		}
	}
	
	public ZBHumanState_MoveTo(ZBHuman ownerHuman) : base(ownerHuman) { }
	
	public override void OnEnter(ZBState prevState, object param1, object param2)
	{
		base.OnEnter(prevState, param1, param2);
		
		// Unboxing throws unless param1 is an EnterParam.
		_EnterParam = (EnterParam)param1;
		
		InitMoveInfo();
		FindPathTo(_EnterParam.TargetPos);
		PlayWalkAnim();
	}
	
	public override void OnExit(ZBState nextState)
	{
		base.OnExit(nextState);
	}
	
	public override void Update()
	{
		base.Update();
		// Animation and movement are advanced here with ZBRealTime.deltaTime and MoveEx, rather
		// than with the plain Move call used by the other states.
		_OwnerHuman.Avatar.UpdateAnim(ZBRealTime.deltaTime);
		_OwnerHuman.MoveEx(ZBRealTime.deltaTime, 0.25f);
	}

	private void InitMoveInfo()
	{
		_OwnerHuman.MoveInfo.Init();
		_OwnerHuman.MoveInfo.CurSpeed = _OwnerHuman.CharAbility.MoveSpeed;
	}
	
	private void FindPathTo(Vector2 destPos)
	{
		ZBPathManager.Instance.FindPath(_OwnerHuman.Position, destPos, true,
			SetMovePath);
	}
	
	public void SetMovePath(List<Vector2> path)
	{
		if( !_bInState )
			return;
		
		_OwnerHuman.SetMovePath(path);
	}
	
	public override void MoveDirChanged(Vector2 dir)
	{
		PlayWalkAnim();
	}
	/// <summary>
	/// Goes to NextStateName, or to Idle when it is null or empty. ReachHandler runs after
	/// GotoState, so it sees the human already in its next state.
	/// </summary>
	public override void ReachedDestPos()
	{
		if( _EnterParam.NextStateName != null && _EnterParam.NextStateName.Length > 0 )
		{
			_OwnerHuman.GotoState(_EnterParam.NextStateName);
		}
		else
		{
			_OwnerHuman.GotoState("Idle");
		}
		
		if( _EnterParam.ReachHandler != null )
			_EnterParam.ReachHandler(_OwnerHuman);
	}
	
	private void PlayWalkAnim()
	{
		float animSpeed = 1f + (_OwnerHuman.CharAbility.MoveSpeed - 1f) * 0.5f;
		_OwnerHuman.Avatar.PlayAnim("walk", _OwnerHuman.CharRot, animSpeed, true);
	}
	
	private EnterParam	_EnterParam;
}

/// <summary>
/// 캐릭터 포효 상태
/// </summary>
public class ZBHumanState_Roar : ZBHumanState
{
	public ZBHumanState_Roar(ZBHuman ownerHuman) : base(ownerHuman) { }
	
	public override void OnEnter(ZBState prevState, object param1, object param2)
	{
		base.OnEnter(prevState, param1, param2);
		
		// param1 must be an Action or null. The cast throws on other types, and a null handler is
		// skipped when the roar ends.
		_RoarAnimEndHandler = (Action)param1;
		// The completion handler is set before the roar starts, which plays once (not looping), so
		// its end can be caught. OnExit clears the handler again.
		_OwnerHuman.Avatar.SetAnimEventHandler(null, OnAnimComplete);
		PlayRoarAnim();
	}
	
	public override void OnExit(ZBState nextState)
	{
		_OwnerHuman.Avatar.ClearAnimEventHandler();
		_RoarAnimEndHandler = null;
		base.OnExit(nextState);
	}

	public override void Update()
	{
		base.Update();
		_OwnerHuman.Avatar.UpdateAnim(ZBRealTime.deltaTime);
	}
	
	private void OnAnimComplete(tk2dSpriteAnimator animator, tk2dSpriteAnimationClip clip)
	{
		// Only a clip whose name starts with "roar" triggers the end handler and the switch to
		// looping idle. Completion of any other clip is ignored.
		if( clip.name.Substring(0, 4).Equals("roar") )
		{
			if( _RoarAnimEndHandler != null )
				_RoarAnimEndHandler();
			
			PlayIdleAnim();
		}
	}

	private void PlayRoarAnim()
	{
		_OwnerHuman.Avatar.PlayAnim("roar", _OwnerHuman.CharRot, 1f, false);
	}
	
	private void PlayIdleAnim()
	{
		_OwnerHuman.Avatar.PlayAnim("idle", _OwnerHuman.CharRot, 1f, true);
	}
	
	private Action _RoarAnimEndHandler;
}
