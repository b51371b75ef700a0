/*
 * Performs a stationary attack that deals damage on animation attack frames. SetSkillInfo binds
 * one of three attack routines by target type, and Cast records the facing used for area searches
 * and effect placement. Frame events then call the bound routine or play the cast effect. Each
 * routine damages with the owner's Attack ability and plays a hit effect on every target it finds.
 */
using UnityEngine;
using System.Collections.Generic;

public class ZBCharSkillNormalAttack : ZBCharSkill 
{
    /// <summary>
    /// Set once per Cast and used by area searches and by cast-effect placement.
    /// </summary>
    private Vector2 _AttackDir;

    //在每种技能类型初始化的时候把相应的函数赋值过来
    private System.Action _Attack;
    /// <summary>
    /// Reused buffer that area and range attacks clear and refill on each attack frame.
    /// </summary>
    private List<ZBGameObject> _TargetObjs = new List<ZBGameObject>();

    public override void SetSkillInfo(ZBCharSkillInfo csi)
    {
        base.SetSkillInfo(csi);
        // Must follow base.SetSkillInfo, because the switch reads the new _SkillInfo; before this
        // call _Attack is null.
        ResetDelegateFuncs();
    }

    public override void Cast(ZBGameObject target)
    {
        base.Cast(target);
        
        if (ZBWorld.IsValidGameObj(_Target))
        {
            // Unit vector toward a valid target; with no valid target the owner's four-way facing
            // is used instead.
            _AttackDir = (_Target.Position - _OwnerChar.Position).normalized;
        }
        else
        {
        	_AttackDir = _OwnerChar.GetDirFromRot4();
        }
    }

    protected override void OnAnimEventTrigger(tk2dSpriteAnimator animator, tk2dSpriteAnimationClip clip, int frame)
    {
        base.OnAnimEventTrigger(animator, clip, frame);
        tk2dSpriteAnimationFrame animFrame = clip.frames[frame];
        if (animFrame.eventInfo.Equals("attk") ||
                 (animFrame.eventInfo.Equals("attk2") && _OwnerChar.CharInfo.SkillLevel >= 2) ||
                 (animFrame.eventInfo.Equals("attk3") && _OwnerChar.CharInfo.SkillLevel >= 3))
        {
            // At skill level 1 only "attk" frames hit; level 2 adds "attk2" frames and level 3
            // adds "attk3", so higher levels hit more times per animation.
            _Attack();
        }
        else if (animFrame.eventInfo.Equals("attk_eff"))
        {
            // The frame's integer decides whether the effect is rotated toward the attack
            // direction.
            PlaySkillAttkEffect(animFrame.eventInt);
        }
    }

    private void ResetDelegateFuncs()
    {
        // Area and Range search for several enemies; any other target type hits only the cast
        // target.
        switch (_SkillInfo.SkillTarget)
        {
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
    	// Param1 is the reach checked at the moment of the frame event, so a target that moved
    	// away after Cast is not hit.
    	if (_OwnerChar.IsTargetInRange(_Target, _SkillInfo.Param1.FloatVal))
    	{
    		_Target.TakeDamage(_OwnerChar.WorldObj, _SkillInfo.AttackType, _OwnerChar.CharAbility.Attack);
    		PlayHitEffect(_Target);
        }
    }
    
    private void Attack_Area()
    {
    	_TargetObjs.Clear();
        // The owner's team picks which team indices count as enemies.
        int[] teamIndices = ZBWorld.ENEMY_INDICES[_OwnerChar.WorldObj.TeamIndex];
        for (int i = 0; i < teamIndices.Length; i++)
        {
	    	// Results from each enemy team are appended to the same list before any damage is
	    	// dealt.
	    	_OwnerChar.OwnerWorld.GetObjectsInArea(_OwnerChar, _AttackDir, _SkillInfo.Param1.FloatVal, _SkillInfo.Param2.FloatVal, teamIndices[i], _TargetObjs);
     	}
     	for (int i = 0; i < _TargetObjs.Count; i++)
     	{
     		_TargetObjs[i].TakeDamage(_OwnerChar.WorldObj, _SkillInfo.AttackType, _OwnerChar.CharAbility.Attack);
     		PlayHitEffect(_TargetObjs[i]);
        }
    }
    
    private void Attack_Range()
    {
    	_TargetObjs.Clear();
        int[] teamIndices = ZBWorld.ENEMY_INDICES[_OwnerChar.WorldObj.TeamIndex];
        for (int i = 0; i < teamIndices.Length; i++)
        {
	    	// Range mode searches within Param1 of the owner in every direction, ignoring
	    	// _AttackDir.
	    	_OwnerChar.OwnerWorld.GetObjectsInRange(_OwnerChar, _SkillInfo.Param1.FloatVal, teamIndices[i], _TargetObjs);
     	}
     	for (int i = 0; i < _TargetObjs.Count; i++)
     	{
     		_TargetObjs[i].TakeDamage(_OwnerChar.WorldObj, _SkillInfo.AttackType, _OwnerChar.CharAbility.Attack);
     		PlayHitEffect(_TargetObjs[i]);
        }
    }

    private void PlaySkillAttkEffect(int param)
    {
        // Skills without a cast effect name skip the effect entirely.
        if (_SkillInfo.SkillAttkEffName.Length <= 0)
            return;
            
        // Example: CastOffset (2, 0) with direction (0, -1) places the effect 2 units below the
        // owner's position at the same height offset 0.
        Vector3 pos = _OwnerChar.Position3 + (Vector3)(_AttackDir * _SkillInfo.CastOffset.x);
        pos.y += _SkillInfo.CastOffset.y;
        Quaternion rot = Quaternion.identity;
        if (param == 1)
        {
            // With parameter 1 the effect's up axis points along the attack direction.
            rot.SetFromToRotation(Vector3.up, (Vector3)_AttackDir);
        }
        ZBEffectManager.Instance.PlayEffect(_SkillInfo.SkillAttkEffName, false, null, pos, rot,
            false, (float)_OwnerChar.CharRot, _AnimSpeed);
    }

    private void PlayHitEffect(ZBGameObject target)
    {
        if (target == null || _SkillInfo.HitEffName.Length <= 0)
            return;

        // The hit effect is centred on the target's collider.
        Vector3 pos = target.Position3 + (Vector3)target.ColliderZB.Center;
        ZBEffectManager.Instance.PlayEffect(_SkillInfo.HitEffName, false, null, pos, Quaternion.identity,
            false, (float)_OwnerChar.CharRot, _AnimSpeed);
    }

}
