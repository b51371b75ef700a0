/*
 * Ordinary death state. On entry it strips buffs, the skill effect, the HP bar, the shadow and the
 * collider, drops the sorting order, and plays the die sound and the die animation with event
 * handlers attached. Animation frames tagged "eff" spawn effects at the zombie. When the clip
 * completes, a dummy body copying the current sprite is left in the world before LifeStatus
 * becomes Dead. Handlers are cleared on completion and again on exit.
 */
using System;
using UnityEngine;


public class ZBZombieStateDying : ZBZombieState
{
    private const int   DEAD_SORT_ORDER = 2;

    public ZBZombieStateDying(ZBZombie ownerZombie)
        : base(ownerZombie)
    {

    }

    public override void OnEnter(ZBState prevState, object param1, object param2)
    {
        base.OnEnter(prevState, param1, param2);

        _OwnerZombie.LifeStatus = ZBGameObject.ELife.Dying;

        _OwnerZombie.RemoveAllBuffs();
        _OwnerZombie.Avatar.DetachSkillLvlEffect();
        _OwnerZombie.Avatar.DetachHpBar();
        _OwnerZombie.Avatar.ShowShadow(false);
        _OwnerZombie.EnableZBCollider(false);
        _OwnerZombie.SetSortingOrder(DEAD_SORT_ORDER);


        PlayDeadSound();
        PlayDeadAnim();
    }

    public override void OnExit(ZBState nextState)
    {
        _OwnerZombie.Avatar.ClearAnimEventHandler();

        base.OnExit(nextState);
    }


    private void PlayDeadSound()
    {
        ZBSingletonObj<ZBSoundManager>.Instance.PlayGameSound("Zombie_die");
    }

    private void PlayDeadAnim()
    {
        _OwnerZombie.Avatar.SetAnimEventHandler(OnAnimEventTrigger, OnAnimComplete);
        _OwnerZombie.Avatar.PlayAnim("die", _OwnerZombie.CharRot, 1f, false);
    }

    #region EventHandlers  

    private void OnAnimEventTrigger(tk2dSpriteAnimator animator, tk2dSpriteAnimationClip clip, int frame)
    {
        // The eventInt of an "eff" frame is passed to PlayEffect as the effect to play, at the
        // zombie's 3D position.
        tk2dSpriteAnimationFrame animFrame = clip.frames[frame];
        if (animFrame.eventInfo.Equals("eff"))
        {
            ZBEffectManager.Instance.PlayEffect(animFrame.eventInt, false, null, _OwnerZombie.Position3, Quaternion.identity, false);
        }
    }

    private void OnAnimComplete(tk2dSpriteAnimator animator, tk2dSpriteAnimationClip clip)
    {
        _OwnerZombie.Avatar.ClearAnimEventHandler();
        OnDead();
    }

    private void OnDead()
    {
        SpawnDummyBody();

        _OwnerZombie.LifeStatus = ZBGameObject.ELife.Dead;
    }
    #endregion EventHandlers

    private void SpawnDummyBody()
    {
        // Adds the avatar's local offset so the body lands where the sprite was drawn, not at the
        // object origin.
        Vector2 deadBodyPos = _OwnerZombie.Position + (Vector2)_OwnerZombie.Avatar.transform.localPosition;
        ZBDummyBody body = _OwnerZombie.OwnerWorld.SpawnDummyObj("DummyBody", deadBodyPos) as ZBDummyBody;
        if (body != null)
        {
            body.CopySprite(_OwnerZombie.Avatar.Animator.Sprite, Color.white);    // 죽을때 컬러는 바뀌지 않도록 한다.
            body.SetShadowPos(_OwnerZombie.Avatar.Shadow.localPosition);
        }
    }
}
