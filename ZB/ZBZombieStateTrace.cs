/*
 * Chase state that keeps a zombie pathing toward a target until its skill can reach it. Entry
 * needs a skill and a valid target in param1, otherwise the zombie goes to Roam. Update moves each
 * frame, reruns a type-specific target finder and repaths to the target's current position, each
 * on its own interval. Think, called from outside, switches to Skill once the target is in cast
 * range. Attack and Heal types get their own think and finder pair; other types leave for Roam on
 * their first Think.
 */
using UnityEngine;
using System.Collections.Generic;

public class ZBZombieStateTrace : ZBZombieState {
	ZBGameObject	_TraceTarget;
	float			_LastTargetFindTime;
	float			_LastPathFindTime;
	System.Action	_ThinkInner;
	System.Action	_FindNewTarget;

	public ZBZombieStateTrace(ZBZombie ownerZombie) : base(ownerZombie) {
	}

	public override bool OnPreEnter(ZBState prevState, object param1 = null, object param2 = null) {
		_TraceTarget = param1 as ZBGameObject;
		if (_OwnerZombie.Skill == null || !ZBWorld.IsValidGameObj(_TraceTarget)) {
			_OwnerZombie.GotoState("Roam");
			return false;
		}
		
		return base.OnPreEnter(prevState, param1, param2);
	}
	
	public override void OnEnter(ZBState prevState, object param1 = null, object param2 = null) {
		base.OnEnter(prevState, param1, param2);

		// Both timestamps start at entry time, so the first re-pick and repath come one interval
		// after entry.
		_LastTargetFindTime = _EnterTime;
		_LastPathFindTime = _EnterTime;

		InitMoveInfo();
		InitByChar();
		FindPathToTarget();
		PlayWalkAnim();
	}

	public override void OnExit(ZBState nextState) {
		_TraceTarget = null;

		base.OnExit(nextState);
	}
	
	public override void Update() {
		base.Update();
		
		_OwnerZombie.Move();

		// Every CHAR_TRACE_TARGET_FIND_INT seconds, the type-specific finder may swap to a
		// different target.
		if (Time.time - _LastTargetFindTime > ZBGameDef.CHAR_TRACE_TARGET_FIND_INT) {
			_LastTargetFindTime = Time.time;
			_FindNewTarget();
		}
		
		// Repathing to the target's latest position every CHAR_TRACE_PATH_FIND_INT seconds lets
		// the zombie follow a moving target.
		if (Time.time - _LastPathFindTime > ZBGameDef.CHAR_TRACE_PATH_FIND_INT) {
			_LastPathFindTime = Time.time;
			FindPathToTarget();
		}
	}
	
	public override void Think() {
		base.Think();
		_ThinkInner();
	}
	
	//--------------------------------------------------------
	void InitMoveInfo() {
		_OwnerZombie.MoveInfo.Init();
		_OwnerZombie.MoveInfo.CurSpeed = _OwnerZombie.CharAbility.MoveSpeed;
	}
	
	void FindPathToTarget() {
		if (ZBWorld.IsValidGameObj(_TraceTarget)) {
			ZBPathManager.Instance.FindPath(_OwnerZombie.Position, _TraceTarget.Position, true, SetMovePath);
		}
	}

	/// <summary>
	/// Also resets the repath timer, so Update does not request another path right after.
	/// </summary>
	void FindPathToTargetNow() {
		FindPathToTarget();

		_LastPathFindTime = Time.time;
	}

	public void SetMovePath(List<Vector2> path) {
		if (!_bInState)
			return;

		_OwnerZombie.SetMovePath(path);
	}
	
	public override void MoveDirChanged(Vector2 dir) {
		PlayWalkAnim();
	}
	
	public override void ReachedDestPos() {
		if (!ZBWorld.IsValidGameObj(_TraceTarget)) {
			_OwnerZombie.GotoState("Roam");
			return;
		}
		
		// At the path's end the zombie casts if the target is in range; otherwise it repaths at
		// once, since the target has moved.
		if (_OwnerZombie.Skill.IsInCastRange(_TraceTarget, 0f)) {
			_OwnerZombie.GotoState("Skill", _TraceTarget);
			return;
		}

		FindPathToTargetNow();
	}

	void PlayWalkAnim() {
		float ratio = 1.0f + (_OwnerZombie.CharAbility.MoveSpeed - 1f) * ZBGameDef.MOVE_SPEED_VS_ANIM_SPEED_RATE;
		_OwnerZombie.Avatar.PlayAnim("walk", _OwnerZombie.CharRot, ratio, true);
	}

	//--------------------------------------------------------
	void InitByChar() {
		ECharSkillType skillType = _OwnerZombie.Skill != null ? _OwnerZombie.Skill.SkillInfo.SkillType : ECharSkillType.Unknown;
		
		switch (skillType) {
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
	/// Zombies whose skill type has no trace logic leave on their first Think.
	/// </summary>
	void Normal_Think() {
		_OwnerZombie.GotoState("Roam");
	}

	void Normal_FindNewTarget() {
	}

	void Attacker_Think() {
		if (!ZBWorld.IsValidGameObj(_TraceTarget)) {
			_OwnerZombie.GotoState("Roam");
			return;
		}
		
		// Attackers pass -1 as IsInCastRange's second argument here, whereas Roam and
		// ReachedDestPos pass 0.
		if (_OwnerZombie.Skill.IsInCastRange(_TraceTarget, -1f)) {
			_OwnerZombie.GotoState("Skill", _TraceTarget);
			return;
		}
	}

	void Attacker_FindNewTarget() {
		ZBGameObject targetEnemy = _OwnerZombie.FindAttackTarget(_OwnerZombie.CharAbility.AttackCheckDist);
		if (ZBWorld.IsValidGameObj(targetEnemy) && targetEnemy != _TraceTarget) {
			_TraceTarget = targetEnemy;

			// Zeroing the timestamp makes the next Update's interval check pass (for example at
			// time 30 with interval 1, 30 - 0 > 1), so a path to the new target is requested right
			// away.
			_LastPathFindTime = 0f;
		}
	}

	void Healer_Think() {
		if (!ZBWorld.IsValidGameObj(_TraceTarget)) {
			_OwnerZombie.GotoState("Roam");
			return;
		}
		
		if (_OwnerZombie.Skill.IsInCastRange(_TraceTarget, 0f)) {
			_OwnerZombie.GotoState("Skill", _TraceTarget);
			return;
		}
	}

	void Healer_FindNewTarget() {
		bool bSelfOnly = _OwnerZombie.Skill.SkillInfo.SkillOption == ECharSkillOption.ExceptSelf;
		ZBGameObject healTarget = _OwnerZombie.FindHealTarget(_OwnerZombie.CharAbility.AttackCheckDist, _OwnerZombie.Skill.SkillInfo.SkillSubType, bSelfOnly);
		if (ZBWorld.IsValidGameObj(healTarget) && healTarget != _TraceTarget) {
			_TraceTarget = healTarget;

			_LastPathFindTime = 0f;
		}
	}
}
