/*
 * A base character skill and an electric attack built on it. A skill gets its data from
 * SetSkillInfo, is bound to a character by OnEquip (which also applies stat bonuses), registers
 * animation callbacks in Prepare, starts in Cast and unregisters in Finish. The attack animation
 * drives the rest: frame events reach OnAnimEventTrigger, and the end of the clip raises
 * CharSkillCastDone through CastDone, as Cancel also does. ZBCharSkillElecAttack picks a target,
 * area or radius attack each time SkillInfo is set, and fires it on tagged frames, damaging and
 * stunning each enemy hit.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class ZBCharSkill
{
    /// <summary>
    /// Raised when the cast ends, either at animation completion or through Cancel; listeners
    /// receive the skill itself.
    /// </summary>
    public Action<ZBCharSkill> CharSkillCastDone;

    protected ZBCharSkillInfo _SkillInfo;
    protected ZBCharacter _OwnerChar;
    protected ZBGameObject _Target;
    /// <summary>
    /// Time.time at the most recent Cast; zero before the first.
    /// </summary>
    protected float _LastCastTime = 0.0f;
    protected float _AnimSpeed;
    protected float _AnimFps;
    protected int _NumAnimFrames;

    public ZBCharSkill()
    {
    }

    public ZBCharSkillInfo SkillInfo { get { return _SkillInfo; } }
    public float LastCastTime { get { return _LastCastTime; } }

    public virtual void SetSkillInfo(ZBCharSkillInfo csi)
    {
        _SkillInfo = csi;
    }

    /// <summary>
    /// The threshold widens the skill's CastRange, and an invalid target is never in range.
    /// </summary>
    public virtual bool IsInCastRange(ZBGameObject target, float threshold)
    {
        if (!ZBWorld.IsValidGameObj(target)) {
            return false;
        }

        return _OwnerChar.IsTargetInRange(target, _SkillInfo.CastRange+threshold);
    }

    /// <summary>
    /// SetSkillInfo must run first, since the stat bonuses read _SkillInfo.
    /// </summary>
    public virtual void OnEquip(ZBCharacter ownerChar)
    {
        _OwnerChar = ownerChar;

        ModifyOwnerAbilities();
    }

    public virtual void OnUnequip()
    {
        _OwnerChar = null;
    }

    /// <summary>
    /// Stat types and amounts are paired by index up to the shorter array, so with three types and
    /// two amounts only the first two pairs apply. If either array is null, nothing changes.
    /// </summary>
    private void ModifyOwnerAbilities()
    {
        if (_SkillInfo.ModStats == null || _SkillInfo.StatAddVals == null) {
            return;
        }
 
        int len = Mathf.Min(_SkillInfo.ModStats.Length, _SkillInfo.StatAddVals.Length);
        for (int i = 0; i < len; ++i) {
            ModifyOwnerAbility(_SkillInfo.ModStats[i], _SkillInfo.StatAddVals[i]);
        }
   }

    /// <summary>
    /// Only stat type 1 (armor) has an effect; other types pass through unchanged.
    /// </summary>
    private void ModifyOwnerAbility(int statType, float addVal)
    {
        switch (statType) {
        case 1: // armor
            _OwnerChar.CharAbility.Armor += addVal;
            break;
        }
    }

    /// <summary>
    /// Handlers are registered on the owner's avatar, so OnEquip must already have set _OwnerChar.
    /// </summary>
    public virtual void Prepare()
    {
        _OwnerChar.Avatar.SetAnimEventHandler(OnAnimEventTrigger,
                                              OnAnimComplete);
        _Target = null;
    }

    /// <summary>
    /// LookAt runs before PlaySkillAnim, which passes the owner's CharRot to the animation.
    /// </summary>
    public virtual void Cast(ZBGameObject target)
    {
        _Target = target;
        _OwnerChar.LookAt(_Target);

        PlaySkillAnim();

        _LastCastTime = Time.time;
    }

    public virtual void Process()
    {
    }

    /// <summary>
    /// Clears the handlers so later animations on the avatar no longer reach this skill.
    /// </summary>
    public virtual void Finish()
    {
        _OwnerChar.Avatar.ClearAnimEventHandler();
        _Target = null;
    }

    /// <summary>
    /// Stops the animation and reports the cast as done here, instead of waiting for the clip to
    /// end.
    /// </summary>
    protected virtual void Cancel()
    {
        _OwnerChar.Avatar.StopAnim();
        CastDone();
    }

    protected void CastDone()
    {
        if (CharSkillCastDone != null) {
            CharSkillCastDone(this);
        }
    }
    
    protected virtual void OnAnimEventTrigger(tk2dSpriteAnimator animator,
                                              tk2dSpriteAnimationClip clip,
                                              int frame)
    {
    }

    protected virtual void OnAnimComplete(tk2dSpriteAnimator animator,
                                          tk2dSpriteAnimationClip clip)
    {
        CastDone();
    }

    protected virtual void PlaySkillAnim()
    {
        // Attack speed above 1 speeds up the clip by only a share of the excess: with AttackSpeed
        // 1.5 and a rate of 0.5, the animation plays at 1.25. The clip's fps and frame count are
        // kept for subclasses.
        _AnimSpeed = 1.0f + ((_OwnerChar.CharAbility.AttackSpeed - 1.0f)* ZBGameDef.ATTACK_SPEED_VS_ANIM_SPEED_RATE);
        _OwnerChar.Avatar.PlayAnim("attk", _OwnerChar.CharRot, _AnimSpeed, false);
        _AnimFps = _OwnerChar.Avatar.GetCurAnimClipFps();
        _NumAnimFrames = _OwnerChar.Avatar.GetCurAnimClipLength();
    }
}

public class ZBCharSkillElecAttack : ZBCharSkill
{
    /// <summary>
    /// Unit direction of this cast, fixed in Cast and used for area queries and effect placement.
    /// </summary>
    private Vector2 _AttackDir;
    /// <summary>
    /// Attack routine chosen from SkillTarget whenever SkillInfo is set.
    /// </summary>
    private Action _Attack;
    /// <summary>
    /// Reused list of hits, cleared at the start of each area or radius attack.
    /// </summary>
    private List<ZBGameObject> _TargetObjs = new List<ZBGameObject>();

    public ZBCharSkillElecAttack()
    {
    }

    public override void SetSkillInfo(ZBCharSkillInfo csi)
    {
        base.SetSkillInfo(csi);

        ResetDelegateFuncs();
    }

    public override void Cast(ZBGameObject target)
    {
        base.Cast(target);

        // Without a valid target, the attack goes in the direction the owner faces.
        if (ZBWorld.IsValidGameObj(_Target)) {
            _AttackDir = (_Target.Position - _OwnerChar.Position).normalized;
        } else {
            _AttackDir = _OwnerChar.GetDirFromRot4();
        }
    }

    protected override void OnAnimEventTrigger(tk2dSpriteAnimator animator,
                                               tk2dSpriteAnimationClip clip,
                                               int frame)
    {
        base.OnAnimEventTrigger(animator, clip, frame);

        tk2dSpriteAnimationFrame animFrame = clip.frames[frame];
        // "attk" frames always attack, while "attk2" needs skill level 2 and "attk3" needs level
        // 3, so a higher-level owner hits more times per animation. "attk_eff" frames play the
        // cast effect with the frame's int value.
        if (animFrame.eventInfo.Equals("attk") ||
            (animFrame.eventInfo.Equals("attk2") && _OwnerChar.CharInfo.SkillLevel >= 2) ||
            (animFrame.eventInfo.Equals("attk3") && _OwnerChar.CharInfo.SkillLevel >= 3))
        {
            _Attack();
        } else if (animFrame.eventInfo.Equals("attk_eff")) {
            PlaySkillAttkEffect(animFrame.eventInt);
        }
    }

    private void ResetDelegateFuncs()
    {
        switch (_SkillInfo.SkillTarget) {
        case ECharSkillTarget.Area:
            _Attack = Attack_Area;
            break;
        case ECharSkillTarget.Range:
            _Attack = Attack_Range;
            break;
        default:
            _Attack = Attack_Target;
            break;
        }
    }

    private void Attack_Target()
    {
        // Reach here is Param1, not CastRange, so a target that moved away before the frame fired
        // takes nothing. Param3 is passed as the stun buff's last argument.
        if (_OwnerChar.IsTargetInRange(_Target, _SkillInfo.Param1.FloatVal)) {
            _Target.TakeDamage(_OwnerChar.WorldObj,
                               _SkillInfo.AttackType,
                               _OwnerChar.CharAbility.Attack);
            _Target.TakeBuff(_OwnerChar.WorldObj, ZBID.BUFF_STUN, 0f, _SkillInfo.Param3.FloatVal);

            PlayHitEffect(_Target);
        }
    }

    private void Attack_Area()
    {
        _TargetObjs.Clear();
        // Targets from every team listed as an enemy of the owner's team are gathered into one
        // list before any damage is dealt. Param1 and Param2 are passed to the area query along
        // with _AttackDir.
        int[] targetTeamIndices = ZBWorld.ENEMY_INDICES[_OwnerChar.WorldObj.TeamIndex];
        for (int i = 0; i < targetTeamIndices.Length; ++i) {
            _OwnerChar.OwnerWorld.GetObjectsInArea(_OwnerChar,
                                                   _AttackDir,
                                                   _SkillInfo.Param1.FloatVal,
                                                   _SkillInfo.Param2.FloatVal,
                                                   targetTeamIndices[i],
                                                   _TargetObjs);
        }

        for (int i = 0; i < _TargetObjs.Count; ++i) {
            _TargetObjs[i].TakeDamage(_OwnerChar.WorldObj,
                                      _SkillInfo.AttackType,
                                      _OwnerChar.CharAbility.Attack);
            _TargetObjs[i].TakeBuff(_OwnerChar.WorldObj, ZBID.BUFF_STUN, 0f, _SkillInfo.Param3.FloatVal);

            PlayHitEffect(_TargetObjs[i]);
        }
    }

    private void Attack_Range()
    {
        _TargetObjs.Clear();
        int[] targetTeamIndices = ZBWorld.ENEMY_INDICES[_OwnerChar.WorldObj.TeamIndex];
        // Same flow as the area attack, but the query uses a radius of Param1 around the owner.
        for (int i = 0; i < targetTeamIndices.Length; ++i) {
            _OwnerChar.OwnerWorld.GetObjectsInRange(_OwnerChar,
                                                    _SkillInfo.Param1.FloatVal,
                                                    targetTeamIndices[i],
                                                    _TargetObjs);
        }

        for (int i = 0; i < _TargetObjs.Count; ++i) {
            _TargetObjs[i].TakeDamage(_OwnerChar.WorldObj,
                                      _SkillInfo.AttackType,
                                      _OwnerChar.CharAbility.Attack);
            _TargetObjs[i].TakeBuff(_OwnerChar.WorldObj, ZBID.BUFF_STUN, 0f, _SkillInfo.Param3.FloatVal);

            PlayHitEffect(_TargetObjs[i]);
        }
    }

    private void PlaySkillAttkEffect(int param)
    {
        if (_SkillInfo.SkillAttkEffName.Length <= 0) {
            return;
        }

        // The effect is pushed CastOffset.x along the attack direction and raised by CastOffset.y.
        // With direction (1, 0) and offset (0.5, 0.2), it appears 0.5 along x and 0.2 up.
        Vector3 pos = _OwnerChar.Position3 +
                      (Vector3)(_AttackDir * _SkillInfo.CastOffset.x);
        pos.y += _SkillInfo.CastOffset.y;

        Quaternion rot = Quaternion.identity;
        // An event value of 1 turns the effect from pointing up to pointing along the attack; any
        // other value leaves it unrotated.
        if (param == 1) {
            rot.SetFromToRotation(Vector3.up, _AttackDir);
        }

        ZBEffectManager.Instance.PlayEffect(_SkillInfo.SkillAttkEffName,
                                            false,
                                            null,
                                            pos,
                                            rot,
                                            false,
                                            _OwnerChar.CharRot,
                                            _AnimSpeed);
    }

    private void PlayHitEffect(ZBGameObject target)
    {
        if (target == null || _SkillInfo.HitEffName.Length <= 0) {
            return;
        }

        // Hit effects appear at the target's collider center rather than at its origin.
        Vector3 pos = target.Position3 + (Vector3)target.ColliderZB.Center;
        ZBEffectManager.Instance.PlayEffect(_SkillInfo.HitEffName,
                                            false,
                                            null,
                                            pos,
                                            Quaternion.identity,
                                            false,
                                            _OwnerChar.CharRot,
                                            _AnimSpeed);
    }
}
