/*
 * Standing state for a human: after base entry handling, it loops the idle animation at normal
 * speed in its current facing.
 */
using UnityEngine;

public class ZBHumanStateStand : ZBHumanState {
	public ZBHumanStateStand(ZBHuman ownerHuman) : base(ownerHuman) {
	}

	public override void OnEnter(ZBState prevState, object param1 = null, object param2 = null) {
		base.OnEnter(prevState, param1, param2);
		
		PlayAnim();
	}
	
	void PlayAnim() {
		_OwnerHuman.Avatar.PlayAnim("idle", _OwnerHuman.CharRot, 1f, true);
	}
}
