/*
 * Rise-from-ground state for a new zombie: entry sets AntiControl and plays the one-shot raise
 * animation and raise effect, and the animation's completion moves the zombie to Roam.
 */
using UnityEngine;

public class ZBZombieStateSpawn : ZBZombieState {
	public ZBZombieStateSpawn(ZBZombie ownerZombie) : base(ownerZombie) {
	}
	
	public override void OnEnter(ZBState prevState, object param1 = null, object param2 = null) {
		base.OnEnter(prevState, param1, param2);

		_OwnerZombie.CharStatus.Set(ECharStatus.AntiControl);
		PlaySpawnAnim();
		PlayRaiseEffect();
	}
	
	public override void OnExit(ZBState nextState) {
		// Exit clears the handler and AntiControl, so the status is removed even if another state
		// interrupts the spawn.
		_OwnerZombie.Avatar.ClearAnimEventHandler();
		_OwnerZombie.CharStatus.Unset(ECharStatus.AntiControl);

		base.OnExit(nextState);
	}

	void PlayRaiseEffect() {
		ZBEffectManager.Instance.PlayEffect("raise_zombie", false, _OwnerZombie.gameObject);
	}
	
	void PlaySpawnAnim() {
		_OwnerZombie.Avatar.SetAnimEventHandler(null, OnAnimComplete);
		_OwnerZombie.Avatar.PlayAnim("raise", _OwnerZombie.CharRot, 1f, false);
	}
	
	void OnAnimComplete(tk2dSpriteAnimator animator, tk2dSpriteAnimationClip clip) {
		_OwnerZombie.Avatar.ClearAnimEventHandler();
		_OwnerZombie.GotoState("Roam");
	}
}
