/*
 * Cheering state for a zombie: after base entry handling, it loops the jubilation animation at
 * normal speed in its current facing.
 */
using UnityEngine;

public class ZBZombieStateShout : ZBZombieState {
	public ZBZombieStateShout(ZBZombie ownerZombie) : base(ownerZombie) {
	}

	public override void OnEnter(ZBState prevState, object param1 = null, object param2 = null) {
		base.OnEnter(prevState, param1, param2);
		
		PlayAnim();
	}
	
	void PlayAnim() {
		_OwnerZombie.Avatar.PlayAnim("jubilation", _OwnerZombie.CharRot, 1f, true);
	}
}
