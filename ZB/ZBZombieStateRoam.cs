/*
 * Wandering state for a zombie. Entry resets movement to MoveSpeed, picks a think routine from the
 * skill type, requests a path to a random point and starts the walk animation. Update moves along
 * the path each frame, while Think, called from outside, decides whether to leave. Path results
 * arrive through SetMovePath; unusable ones trigger new searches for up to 0.2 s after entry, then
 * Idle. Reaching the path's end also goes to Idle.
 */
using UnityEngine;
using System.Collections.Generic;

public class ZBZombieStateRoam : ZBZombieState {
	/// <summary>
	/// Set by InitByChar on each entry; Think calls it without a null check, so InitByChar must run
	/// first.
	/// </summary>
	private System.Action	_ThinkInner;

	public ZBZombieStateRoam(ZBZombie ownerZombie) : base(ownerZombie) {
	}

	public override void OnEnter(ZBState prevState, object param1 = null, object param2 = null) {
		base.OnEnter(prevState, param1, param2);

		InitMoveInfo();
		InitByChar();
		FindRandomPath();
		PlayWalkAnim();
	}
	
	public override void Update() {
		base.Update();

		_OwnerZombie.Move();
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

	void FindRandomPath() {
		// The destination is a random map position between the roam minimum and maximum distances
		// from the zombie; the path comes back through SetMovePath.
		Vector2 destPos = _OwnerZombie.OwnerWorld.Map.FindRandomPos(_OwnerZombie.Position, ZBGameDef.CHAR_ROAM_MIN_DIST, ZBGameDef.CHAR_ROAM_MAX_DIST);
		ZBPathManager.Instance.FindPath(_OwnerZombie.Position, destPos, true, SetMovePath);
	}

	public void SetMovePath(List<Vector2> path) {
		// Results that arrive after the state was left are dropped, so a late path cannot override
		// the active state.
		if (!_bInState)
			return;

		// Rejects an empty path, or one ending within the re-path threshold (a squared distance)
		// of the zombie, since the zombie would reach its end almost at once.
		if (path.Count <= 0 || (_OwnerZombie.Position - path[path.Count - 1]).sqrMagnitude < ZBGameDef.CHAR_ROAM_REPATHFIND_DIST_TH_SQ) {
			RetryPathFind();
			return;
		}
		
		_OwnerZombie.SetMovePath(path);
	}

	void RetryPathFind() {
		// Retries only in the first 0.2 s after entry, then gives up and idles.
		if (Time.time - _EnterTime > 0.2f) {
			_OwnerZombie.GotoState("Idle");
			return;
		}

		FindRandomPath();
	}

	public override void MoveDirChanged(Vector2 dir) {
		PlayWalkAnim();
	}

	public override void ReachedDestPos() {
		_OwnerZombie.GotoState("Idle");
	}

	void PlayWalkAnim() {
		// Playback tracks speed: if the rate were 0.5, MoveSpeed 1.4 gives 1 + 0.4 × 0.5 = 1.2,
		// and MoveSpeed 1 always gives 1.
		float ratio = 1.0f + (_OwnerZombie.CharAbility.MoveSpeed - 1f) * ZBGameDef.MOVE_SPEED_VS_ANIM_SPEED_RATE;
		_OwnerZombie.Avatar.PlayAnim("walk", _OwnerZombie.CharRot, ratio, true);
	}

	//--------------------------------------------------------
	void InitByChar() {
		// A zombie with no skill counts as Unknown and, like any unlisted type, gets Normal_Think.
		ECharSkillType skillType = _OwnerZombie.Skill != null ? _OwnerZombie.Skill.SkillInfo.SkillType : ECharSkillType.Unknown;

		switch (skillType) {
		case ECharSkillType.Attack:
			_ThinkInner = Attacker_Think;
			break;

		case ECharSkillType.Heal:
			_ThinkInner = Healer_Think;
			break;

		case ECharSkillType.Generate:
			_ThinkInner = Generator_Think;
			break;

		default:
			_ThinkInner = Normal_Think;
			break;
		}
	}
	
	/// <summary>
	/// All four routines share one priority: an active zombie attractor, then meat, then the type's
	/// own goal; if none applies, the zombie keeps roaming.
	/// </summary>
	void Normal_Think() {
		ZBWAAttractZombie attractor = _OwnerZombie.OwnerWorld.ZombieAttractor;
		if (attractor != null && attractor.IsActive()) {
			_OwnerZombie.GotoState("MoveToAttractor", ZBGameDef.ZOMBIE_ATTRACTOR_REACH_TH_SQ);
			return;
		}
		
		ZBGameObject meat = _OwnerZombie.FindMeat();
		if (meat != null) {
			_OwnerZombie.GotoState("MoveToTarget", meat, ZBGameDef.ZOMBIE_MEAT_REACH_TH_SQ);
			return;
		}

		if (_OwnerZombie.IsRunawayChar()) {
			ZBGameObject enemy = _OwnerZombie.FindEnemy(_OwnerZombie.CharAbility.RunawayCheckDist);
			if (ZBWorld.IsValidGameObj(enemy)) {
				_OwnerZombie.GotoState("Runaway", enemy);
				return;
			}
		}
	}
	
	void Attacker_Think() {
		ZBWAAttractZombie attractor = _OwnerZombie.OwnerWorld.ZombieAttractor;
		if (attractor != null && attractor.IsActive()) {
			_OwnerZombie.GotoState("MoveToAttractor", ZBGameDef.ZOMBIE_ATTRACTOR_REACH_TH_SQ);
			return;
		}

		ZBGameObject meat = _OwnerZombie.FindMeat();
		if (meat != null) {
			_OwnerZombie.GotoState("MoveToTarget", meat, ZBGameDef.ZOMBIE_MEAT_REACH_TH_SQ);
			return;
		}
		
		ZBGameObject targetEnemy = _OwnerZombie.FindAttackTarget(_OwnerZombie.CharAbility.AttackCheckDist);
		if (ZBWorld.IsValidGameObj(targetEnemy)) {
			// A target in range is hit at once; otherwise Trace chases it first.
			if (_OwnerZombie.Skill.IsInCastRange(targetEnemy, 0f)) {
				_OwnerZombie.GotoState("Skill", targetEnemy);
			} else {
				_OwnerZombie.GotoState("Trace", targetEnemy);
			}
			return;
		}
	}

	void Healer_Think() {
		ZBWAAttractZombie attractor = _OwnerZombie.OwnerWorld.ZombieAttractor;
		if (attractor != null && attractor.IsActive()) {
			_OwnerZombie.GotoState("MoveToAttractor", ZBGameDef.ZOMBIE_ATTRACTOR_REACH_TH_SQ);
			return;
		}

		ZBGameObject meat = _OwnerZombie.FindMeat();
		if (meat != null) {
			_OwnerZombie.GotoState("MoveToTarget", meat, ZBGameDef.ZOMBIE_MEAT_REACH_TH_SQ);
			return;
		}

		bool bSelfOnly = _OwnerZombie.Skill.SkillInfo.SkillOption == ECharSkillOption.ExceptSelf;
		ZBGameObject healTarget = _OwnerZombie.FindHealTarget(_OwnerZombie.CharAbility.AttackCheckDist, _OwnerZombie.Skill.SkillInfo.SkillSubType, bSelfOnly);
		if (ZBWorld.IsValidGameObj(healTarget)) {
			if (_OwnerZombie.Skill.IsInCastRange(healTarget, 0f)) {
				_OwnerZombie.GotoState("Skill", healTarget);
			} else {
				_OwnerZombie.GotoState("Trace", healTarget);
			}
			return;
		}
	}

	void Generator_Think() {
		ZBWAAttractZombie attractor = _OwnerZombie.OwnerWorld.ZombieAttractor;
		if (attractor != null && attractor.IsActive()) {
			_OwnerZombie.GotoState("MoveToAttractor", ZBGameDef.ZOMBIE_ATTRACTOR_REACH_TH_SQ);
			return;
		}

		ZBGameObject meat = _OwnerZombie.FindMeat();
		if (meat != null) {
			_OwnerZombie.GotoState("MoveToTarget", meat, ZBGameDef.ZOMBIE_MEAT_REACH_TH_SQ);
			return;
		}

		// No target is needed; with CastInterval 5 and a last cast at 10, the Skill state starts
		// once Time.time passes 15.
		if (Time.time - _OwnerZombie.Skill.LastCastTime > _OwnerZombie.Skill.SkillInfo.CastInterval) {
			_OwnerZombie.GotoState("Skill");
		}
	}
}
