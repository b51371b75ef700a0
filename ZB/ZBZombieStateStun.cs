/*
 * Stunned state for a zombie: entry reads a stun type from param1, plays a matching looping
 * animation and attaches a stun effect, which exit stops.
 */
using UnityEngine;

public class ZBZombieStateStun : ZBZombieState {
	int	_StunType;
	ZBEffect	_StunEffect;

	public ZBZombieStateStun(ZBZombie ownerZombie) : base(ownerZombie) {
	}
	
	public override void OnEnter(ZBState prevState, object param1 = null, object param2 = null) {
		base.OnEnter(prevState, param1, param2);

		// param1 must be a boxed int; unboxing null or another type throws.
		_StunType = (int)param1;

		PlayStunAnim();
		PlayStunEffect();
	}

	public override void OnExit(ZBState nextState) {
		StopStunEffect();

		base.OnExit(nextState);
	}

	//--------------------------------------------------------
	void PlayStunAnim() {
		// Type 0 plays damage; 1 and any other value fall through to idle.
		switch (_StunType) {
		case 0:
			_OwnerZombie.Avatar.PlayAnim("damage", _OwnerZombie.CharRot, 1f, true);
			break;
			
		default:
		case 1:
			_OwnerZombie.Avatar.PlayAnim("idle", _OwnerZombie.CharRot, 1f, true);
			break;
		}
	}

	void PlayStunEffect() {
		if (_StunEffect != null)
			return;

		_StunEffect = ZBEffectManager.Instance.PlayEffect("stun", false, _OwnerZombie.gameObject);
	}
	
	void StopStunEffect() {
		if (_StunEffect != null) {
			_StunEffect.Stop();
			_StunEffect = null;
		}
	}
}
