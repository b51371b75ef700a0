/*
 * Casting state for a zombie's skill. Entry is refused, with a switch to Roam, when the zombie has
 * no skill. Otherwise param1, if it is a game object, becomes the target, a completion handler
 * chosen by skill type is hooked onto the skill, and the skill is prepared and cast. Update
 * advances the skill each frame; exit unhooks the handler and finishes the skill.
 */
using UnityEngine;

public class ZBZombieStateSkill : ZBZombieState {
	ZBGameObject	_SkillTarget;
	System.Action<ZBCharSkill>	_OnCharSkillCastDone;

	public ZBZombieStateSkill(ZBZombie ownerZombie) : base(ownerZombie) {
	}
	
	public override bool OnPreEnter(ZBState prevState, object param1 = null, object param2 = null) {
		if (_OwnerZombie.Skill == null) {
			_OwnerZombie.GotoState("Roam");
			return false;
		}
		
		return base.OnPreEnter(prevState, param1, param2);
	}
	
	public override void OnEnter(ZBState prevState, object param1 = null, object param2 = null) {
		base.OnEnter(prevState, param1, param2);
		
		_SkillTarget = param1 as ZBGameObject;

		InitByChar();
		// The handler is installed before Cast so that a completed cast reports back to this
		// state.
		_OwnerZombie.Skill.CharSkillCastDone = _OnCharSkillCastDone;
		_OwnerZombie.Skill.Prepare();
		_OwnerZombie.Skill.Cast(_SkillTarget);
	}
	
	public override void OnExit(ZBState nextState) {
		_SkillTarget = null;
		_OwnerZombie.Skill.CharSkillCastDone = null;
		_OwnerZombie.Skill.Finish();

		base.OnExit(nextState);
	}

	public override void Update() {
		base.Update();

		_OwnerZombie.Skill.Process();
	}

	//--------------------------------------------------------
	void InitByChar() {
		ECharSkillType skillType = _OwnerZombie.Skill != null ? _OwnerZombie.Skill.SkillInfo.SkillType : ECharSkillType.Unknown;
		
		switch (skillType) {
		case ECharSkillType.Attack:
			_OnCharSkillCastDone = Attacker_OnCharSkillCastDone;
			break;
			
		case ECharSkillType.Heal:
			_OnCharSkillCastDone = Healer_OnCharSkillCastDone;
			break;
			
		// Generate and any other type simply return to Roam.
		default:
			_OnCharSkillCastDone = Normal_OnCharSkillCastDone;
			break;
		}
	}
	
	public void Normal_OnCharSkillCastDone(ZBCharSkill skill) {
		_OwnerZombie.GotoState("Roam");
	}

	/// <summary>
	/// Attackers keep casting on the same target while it stays valid, within AttackCheckDist and
	/// in cast range; leaving cast range switches to Trace, and losing the target switches to Roam.
	/// </summary>
	public void Attacker_OnCharSkillCastDone(ZBCharSkill skill) {
		if (!ZBWorld.IsValidGameObj(_SkillTarget)) {
			_OwnerZombie.GotoState("Roam");
			return;
		}
		
		if (!_OwnerZombie.IsTargetInRange(_SkillTarget, _OwnerZombie.CharAbility.AttackCheckDist)) {
			_OwnerZombie.GotoState("Roam");
			return;
		}
		
		if (!_OwnerZombie.Skill.IsInCastRange(_SkillTarget, 0f)) {
			_OwnerZombie.GotoState("Trace", _SkillTarget);
			return;
		}
		
		_OwnerZombie.Skill.Cast(_SkillTarget);
	}

	public void Healer_OnCharSkillCastDone(ZBCharSkill skill) {
		_OwnerZombie.GotoState("Roam");
	}
}
