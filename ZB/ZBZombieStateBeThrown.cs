/*
 * Death state for zombies killed by a throw: the body is launched in a random direction, spins,
 * grows and falls under a constant downward acceleration until it leaves the map. OnEnter detaches
 * buffs, the skill effect, the HP bar, the shadow and the collider, and raises the sorting order.
 * InitThrowInfo then picks the launch values that Move integrates every frame. Leaving the map
 * rect with a 2-unit margin sets LifeStatus to Dead.
 */
using System;
using UnityEngine;


public class ZBZombieStateBeThrown : ZBZombieState
{
    private const float SCALE_FACTOR = 1.2f;
    private const float THROW_SPEED = 20f;
    private const float VERT_ACCEL = -20f;
    private const int   BE_THROWN_SORT_ORDER = 40;
    private const float WALK_OUT_OFFSET_DIST = 2f;

    private Vector3     _ThrowDir      = Vector3.zero;
    private float       _VertSpeed;
    private float       _Scale         = 1f;
    private float       _Rot           = 0f;
    private float       _RotSpeed      = 100f;

    public ZBZombieStateBeThrown(ZBZombie ownerZombie)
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
        _OwnerZombie.SetSortingOrder(BE_THROWN_SORT_ORDER);

        InitThrowInfo();
        PlaySound();
        PlayAnim();
    }

    public override void OnExit(ZBState nextState)
    {
        base.OnExit(nextState);
    }

    public override void Update()
    {
        base.Update();

        Move();
    }

    private void InitThrowInfo()
    {
        // z is kept in -1..0 so that -z makes the scale grow in flight. y starts at 0.3 or more,
        // so the launch always goes upward, even after normalizing.
        _ThrowDir.x = UnityEngine.Random.Range(-1f, 1f);
        _ThrowDir.y = UnityEngine.Random.Range(0.3f, 1f);
        _ThrowDir.z = UnityEngine.Random.Range(-1f, 0f);
        _ThrowDir.Normalize();
        // Vertical speed starts at y times 20 and loses 20 per second: a normalized y of 0.6
        // starts at 12 and peaks after 0.6 seconds.
        _VertSpeed = _ThrowDir.y * THROW_SPEED;
        _Scale = 1f;
        _Rot = 0f;
        // Spin is 100 to 200 degrees per second, in either direction with equal odds.
        _RotSpeed = (UnityEngine.Random.value > 0.5f ? 1f : -1f) * UnityEngine.Random.Range(100f, 200f);
    }

    private void Move()
    {
        _Scale += - _ThrowDir.z * UnityEngine.Time.deltaTime * SCALE_FACTOR;
        _OwnerZombie.Scale = _Scale;
        
        _Rot += _RotSpeed * UnityEngine.Time.deltaTime;
        // Keeps the angle within 0 to 360 for any single-frame step smaller than 360 degrees.
        if (_Rot > 360)
        {
            _Rot -= 360;
        }
        else if (_Rot < 0)
        {
            _Rot += 360;
        }
        _OwnerZombie.Rotation = UnityEngine.Quaternion.Euler(0, 0, _Rot);

        _VertSpeed += VERT_ACCEL * UnityEngine.Time.deltaTime;

        UnityEngine.Vector2 movedPos = new UnityEngine.Vector2();
        // Horizontal speed stays at x times 20. Only the vertical part is accelerated, and z
        // changes only the scale.
        movedPos.x = _ThrowDir.x * THROW_SPEED * UnityEngine.Time.deltaTime;
        movedPos.y = _VertSpeed * UnityEngine.Time.deltaTime;
        _OwnerZombie.Position += movedPos;

        if (!_OwnerZombie.OwnerWorld.Map.IsInMapRect(_OwnerZombie.Position, WALK_OUT_OFFSET_DIST))
        {
            OnDead();
        }
    }

    private void PlaySound()
    {
        ZBSingletonObj<ZBSoundManager>.Instance.PlayGameSound("Zombie_die");
    }

    private void PlayAnim()
    {
        // The walk clip is played and stopped at once, so the avatar does not keep animating while
        // it flies.
        _OwnerZombie.Avatar.PlayAnim("walk", _OwnerZombie.CharRot, 1f, false);
        _OwnerZombie.Avatar.StopAnim();
    }
    #region EventHandlers

    private void OnDead()
    {
        _OwnerZombie.LifeStatus = ZBGameObject.ELife.Dead;
    }

    #endregion EventHandlers
}
