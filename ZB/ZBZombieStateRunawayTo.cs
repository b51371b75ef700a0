/*
 * Move-to variant for fleeing: it swaps in RunawaySpeed and the looping runaway animation, whose
 * playback ratio scales with RunawaySpeed.
 */
using UnityEngine;

public class ZBZombieStateRunawayTo : ZBZombieStateMoveTo {
	public ZBZombieStateRunawayTo(ZBZombie ownerZombie) : base(ownerZombie) {
	}

	protected override void InitMoveInfo() {
		_OwnerZombie.MoveInfo.Init();
		_OwnerZombie.MoveInfo.CurSpeed = _OwnerZombie.CharAbility.RunawaySpeed;
	}

	protected override void PlayWalkAnim() {
		float ratio = 1.0f + (_OwnerZombie.CharAbility.RunawaySpeed - 1f) * ZBGameDef.RUNAWAY_SPEED_VS_ANIM_SPEED_RATE;
		_OwnerZombie.Avatar.PlayAnim("runaway", _OwnerZombie.CharRot, ratio, true);
	}
}
