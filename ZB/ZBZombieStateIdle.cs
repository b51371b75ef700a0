/*
 * Idle state that waits 0.1 to 0.5 seconds and, on each Think, picks the next state by a fixed
 * priority. InitByChar chooses a think routine from the skill type on every entry. All four
 * routines first follow an active attractor, then meat within pickup range, then try their own
 * action, and finally roam once the idle time has passed. Moves toward an attractor or meat pass a
 * squared reach threshold of 16, which is 4 units.
 */
using System;
using UnityEngine;

public class ZBZombieStateIdle : ZBZombieState
{
    private const float IDLE_DURATION_MIN       = 0.1f;
    private const float IDLE_DURATION_MAX       = 0.5f;
    private const float REACH_OFFSET_DIST_SQ    = 16f;

    /// <summary>
    /// Random idle time in seconds, compared against the time since _EnterTime.
    /// </summary>
    private float 		_IdleItme;

    /// <summary>
    /// Set in OnEnter, so Think relies on OnEnter having run for the current entry.
    /// </summary>
    private Action      _ThinkInner;

    public ZBZombieStateIdle(ZBZombie ownerZombie)
        : base(ownerZombie)
    {
    }

    public override void OnEnter(ZBState prevState, object param1, object param2)
    {
        base.OnEnter(prevState, param1, param2);

        InitByChar();

        _IdleItme = UnityEngine.Random.Range(IDLE_DURATION_MIN, IDLE_DURATION_MAX);

        PlayIdleAnim();
    }

    public override void Think()
    {
        base.Think();

        _ThinkInner();
    }

    private void PlayIdleAnim()
    {
        _OwnerZombie.Avatar.PlayAnim("idle", _OwnerZombie.CharRot, 1f, true);
    }

    private void InitByChar()
    {
        // A zombie without a skill uses Normal_Think. The other routines read Skill directly
        // because they are chosen only when it exists.
        ECharSkillType skType = (_OwnerZombie.Skill != null) ? _OwnerZombie.Skill.SkillInfo.SkillType : ECharSkillType.Unknown;
        switch (skType)
        {
        case ECharSkillType.Attack: _ThinkInner = Attacker_Think; break;
        case ECharSkillType.Heal:   _ThinkInner = Healer_Think;   break;
        case ECharSkillType.Generate: _ThinkInner = Generator_Think; break;
        default:                    _ThinkInner = Normal_Think;   break;
        }
    }

    private void Normal_Think()
    {
        ZBWAAttractZombie attractor = _OwnerZombie.OwnerWorld.ZombieAttractor;
        if (attractor != null && attractor.IsActive())
        {
            // MoveToAttractor reads the threshold from param1, while MoveToTarget reads it from
            // param2, after the target.
            _OwnerZombie.GotoState("MoveToAttractor", REACH_OFFSET_DIST_SQ);
            return;
        }

        ZBGameObject meat = _OwnerZombie.FindMeat();
        if (meat != null)
        {
            _OwnerZombie.GotoState("MoveToTarget", meat, REACH_OFFSET_DIST_SQ);
            return;
        }

        // Only runaway characters look for humans, and they search within RunawayCheckDist.
        if (_OwnerZombie.IsRunawayChar())
        {
            ZBGameObject human = _OwnerZombie.FindEnemy(_OwnerZombie.CharAbility.RunawayCheckDist);
            if (ZBWorld.IsValidGameObj(human))
            {
                _OwnerZombie.GotoState("Runaway", human);
                return;
            }
        }

        // 일정시간 Idle한 후 배회를 위해 타겟을 찾는다.
        if (Time.time - _EnterTime > _IdleItme)
        {
            _OwnerZombie.GotoState("Roam");
            return;
        }


    }

    private void Attacker_Think()
    {
        ZBWAAttractZombie attractor = _OwnerZombie.OwnerWorld.ZombieAttractor;
        if (attractor != null && attractor.IsActive())
        {
            _OwnerZombie.GotoState("MoveToAttractor", REACH_OFFSET_DIST_SQ);
            return;
        }

        ZBGameObject meat = _OwnerZombie.FindMeat();
        if (meat != null)
        {
            _OwnerZombie.GotoState("MoveToTarget", meat, REACH_OFFSET_DIST_SQ);
            return;
        }

        ZBGameObject target = _OwnerZombie.FindAttackTarget(_OwnerZombie.CharAbility.AttackCheckDist);
        if (ZBWorld.IsValidGameObj(target))
        {
            // A target already within cast range is attacked at once; otherwise the zombie traces
            // it first.
            if (_OwnerZombie.Skill.IsInCastRange(target, 0))
            {
                _OwnerZombie.GotoState("Skill", target);
            }
            else
            {
                _OwnerZombie.GotoState("Trace", target);
            }
            return;
        }

        // 일정시간 Idle한 후 배회를 위해 타겟을 찾는다.
        if (Time.time - _EnterTime > _IdleItme)
        {
            _OwnerZombie.GotoState("Roam");
            return;
        }

    }

    private void Healer_Think()
    {
        ZBWAAttractZombie attractor = _OwnerZombie.OwnerWorld.ZombieAttractor;
        if (attractor != null && attractor.IsActive())
        {
            _OwnerZombie.GotoState("MoveToAttractor", REACH_OFFSET_DIST_SQ);
            return;
        }

        ZBGameObject meat = _OwnerZombie.FindMeat();
        if (meat != null)
        {
            _OwnerZombie.GotoState("MoveToTarget", meat, REACH_OFFSET_DIST_SQ);
            return;
        }

        // ExceptSelf stops FindHealTarget from falling back to this zombie when no other zombie
        // needs healing.
        bool bExceptSelf = _OwnerZombie.Skill.SkillInfo.SkillOption == ECharSkillOption.ExceptSelf;
        ZBGameObject target = _OwnerZombie.FindHealTarget(
            _OwnerZombie.CharAbility.AttackCheckDist, 
            _OwnerZombie.Skill.SkillInfo.SkillSubType,
            bExceptSelf
        );
        if (ZBWorld.IsValidGameObj(target))
        {
            if (_OwnerZombie.Skill.IsInCastRange(target, 0))
            {
                _OwnerZombie.GotoState("Skill", target);
            }
            else
            {
                _OwnerZombie.GotoState("Trace", target);
            }
            return;
        }


        // 일정시간 Idle한 후 배회를 위해 타겟을 찾는다.
        if (Time.time - _EnterTime > _IdleItme)
        {
            _OwnerZombie.GotoState("Roam");
            return;
        }
    }

    private void Generator_Think()
    {
        ZBWAAttractZombie attractor = _OwnerZombie.OwnerWorld.ZombieAttractor;
        if (attractor != null && attractor.IsActive())
        {
            _OwnerZombie.GotoState("MoveToAttractor", REACH_OFFSET_DIST_SQ);
            return;
        }

        ZBGameObject meat = _OwnerZombie.FindMeat();
        if (meat != null)
        {
            _OwnerZombie.GotoState("MoveToTarget", meat, REACH_OFFSET_DIST_SQ);
            return;
        }


        // Generators need no target. They cast whenever CastInterval seconds have passed since the
        // last cast, and this comes before roaming.
        if (Time.time - _OwnerZombie.Skill.LastCastTime > _OwnerZombie.Skill.SkillInfo.CastInterval)
        {
            _OwnerZombie.GotoState("Skill");
            return;
        }


        // 일정시간 Idle한 후 배회를 위해 타겟을 찾는다.
        if (Time.time - _EnterTime > _IdleItme)
        {
            _OwnerZombie.GotoState("Roam");
            return;
        }
    }

}
