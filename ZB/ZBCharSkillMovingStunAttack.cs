/*
 * Same dash-and-strike skill as the plain moving attack, but every hit also stuns. SetSkillInfo
 * binds the attack routine from the target type. Cast fixes direction and speed. Process moves the
 * owner only while animation events have set the Move state. Attack frame events call the bound
 * routine, which damages and then stuns each target found, and the cast and hit effects use the
 * same direction and animation speed.
 */
using UnityEngine;
using System.Collections.Generic;

public class ZBCharSkillMovingStunAttack : ZBCharSkill
{
    /// <summary>
    /// Init after Cast, Move after a "startmove" frame, MoveEnd after "endmove"; only Move makes
    /// Process step the owner.
    /// </summary>
    enum EState
	{
        Init,
		Move,
		MoveEnd,
    }

    private Vector2 _AttackDir;
    private float _MoveSpeed;
    private EState _State;

    //在每种技能类型初始化的时候把相应的函数赋值过来
    private System.Action _Attack;
    /// <summary>
    /// Shared query results. Each area or range hit clears this list before refilling it, so stuns
    /// and damage are not applied twice to targets of a previous frame.
    /// </summary>
    private List<ZBGameObject> _TargetObjs = new List<ZBGameObject>();

    public override void SetSkillInfo(ZBCharSkillInfo csi)
    {
        base.SetSkillInfo(csi);
        // _SkillInfo must already be set for the switch to read SkillTarget, and _Attack stays
        // null until this runs.
        ResetDelegateFuncs();
    }

    public override void Cast(ZBGameObject target)
    {
        // Resetting before a new cast stops a leftover Move state from a previous cast from moving
        // the owner too early.
        _State = EState.Init;
        base.Cast(target);
        
        if (ZBWorld.IsValidGameObj(_Target))
        {
            // Unit vector toward the target. If owner and target overlap it becomes zero, which
            // stops all dash movement for the cast.
            _AttackDir = (_Target.Position - _OwnerChar.Position).normalized;
        }
        else
        {
        	_AttackDir = _OwnerChar.GetDirFromRot4();
        }
        
        // Example: Param3 3 and _AnimSpeed 2 give 6 units per second, so a faster animation also
        // dashes faster.
        _MoveSpeed = _SkillInfo.Param3.FloatVal * _AnimSpeed;
    }

    public override void Process()
    {
    	base.Process();
        if (_State == EState.Move)
        {
            // Frame-time scaling: at 6 units per second and a 0.05 s frame the owner moves 0.3
            // units.
            Vector2 nPos = _OwnerChar.Position + _AttackDir * _MoveSpeed * Time.deltaTime;

            // An unwalkable next position cancels only this frame's step; the dash resumes if a
            // later position is walkable.
            if (_OwnerChar.OwnerWorld.Map.IsWalkablePos(nPos))
            {
                _OwnerChar.MoveTo(nPos);
            }
        }
    }

    protected override void OnAnimEventTrigger(tk2dSpriteAnimator animator, tk2dSpriteAnimationClip clip, int frame)
    {
        base.OnAnimEventTrigger(animator, clip, frame);
        tk2dSpriteAnimationFrame animFrame = clip.frames[frame];
        if (animFrame.eventInfo.Equals("startmove"))
        {
            _State = EState.Move;
        }
        else if (animFrame.eventInfo.Equals("endmove"))
        {
            _State = EState.MoveEnd;
        }
        else if (animFrame.eventInfo.Equals("attk") ||
                 (animFrame.eventInfo.Equals("attk2") && _OwnerChar.CharInfo.SkillLevel >= 2) ||
                 (animFrame.eventInfo.Equals("attk3") && _OwnerChar.CharInfo.SkillLevel >= 3))
        {
            // Extra attack frames count only at higher skill levels: "attk2" from level 2, "attk3"
            // from level 3.
            _Attack();
        }
        else if (animFrame.eventInfo.Equals("attk_eff"))
        {
            // eventInt 1 rotates the cast effect toward the dash direction; any other value leaves
            // it unrotated.
            PlaySkillAttkEffect(animFrame.eventInt);
        }
    }

    private void ResetDelegateFuncs()
    {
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
    	// Damage and stun land only if the target is within Param1 of the owner at the moment of
    	// the frame event.
    	if (_OwnerChar.IsTargetInRange(_Target, _SkillInfo.Param1.FloatVal))
    	{
    		_Target.TakeDamage(_OwnerChar.WorldObj, _SkillInfo.AttackType, _OwnerChar.CharAbility.Attack);
            // The stun is applied after the damage. Param4 is the only configurable stun value;
            // the other buff arguments are fixed at 0, 1 and 0.
            _Target.TakeBuff(_OwnerChar.WorldObj, ZBID.BUFF_STUN, 0f, _SkillInfo.Param4.FloatVal, 1f, 0f);
            PlayHitEffect(_Target);
        }
    }
    
    private void Attack_Area()
    {
    	_TargetObjs.Clear();
        // Opposing team indices come from the owner's team, and each one is searched in turn.
        int[] teamIndices = ZBWorld.ENEMY_INDICES[_OwnerChar.WorldObj.TeamIndex];
        for (int i = 0; i < teamIndices.Length; i++)
        {
	    	// Param1 and Param2 with the dash direction describe the searched area; results
	    	// accumulate in _TargetObjs.
	    	_OwnerChar.OwnerWorld.GetObjectsInArea(_OwnerChar, _AttackDir, _SkillInfo.Param1.FloatVal, _SkillInfo.Param2.FloatVal, teamIndices[i], _TargetObjs);
     	}
     	for (int i = 0; i < _TargetObjs.Count; i++)
     	{
     		_TargetObjs[i].TakeDamage(_OwnerChar.WorldObj, _SkillInfo.AttackType, _OwnerChar.CharAbility.Attack);
     		// Every target found is both damaged and stunned, in that order.
     		_TargetObjs[i].TakeBuff(_OwnerChar.WorldObj, ZBID.BUFF_STUN, 0f, _SkillInfo.Param4.FloatVal, 1f, 0f);
     		PlayHitEffect(_TargetObjs[i]);
        }
    }
    
    private void Attack_Range()
    {
    	_TargetObjs.Clear();
        int[] teamIndices = ZBWorld.ENEMY_INDICES[_OwnerChar.WorldObj.TeamIndex];
        for (int i = 0; i < teamIndices.Length; i++)
        {
	    	// Range mode ignores the direction and searches only within Param1 of the owner.
	    	_OwnerChar.OwnerWorld.GetObjectsInRange(_OwnerChar, _SkillInfo.Param1.FloatVal, teamIndices[i], _TargetObjs);
     	}
     	for (int i = 0; i < _TargetObjs.Count; i++)
     	{
     		_TargetObjs[i].TakeDamage(_OwnerChar.WorldObj, _SkillInfo.AttackType, _OwnerChar.CharAbility.Attack);
     		_TargetObjs[i].TakeBuff(_OwnerChar.WorldObj, ZBID.BUFF_STUN, 0f, _SkillInfo.Param4.FloatVal, 1f, 0f);
     		PlayHitEffect(_TargetObjs[i]);
        }
    }

    private void PlaySkillAttkEffect(int param)
    {
        // No cast effect is played when the skill has no effect name.
        if (_SkillInfo.SkillAttkEffName.Length <= 0)
            return;
            
        // The effect is pushed CastOffset.x along the dash direction and then raised by
        // CastOffset.y; for offset (1, 0.5) and direction (0, 1) it lands at owner + (0, 1.5, 0).
        Vector3 pos = _OwnerChar.Position3 + (Vector3)(_AttackDir * _SkillInfo.CastOffset.x);
        pos.y += _SkillInfo.CastOffset.y;
        Quaternion rot = Quaternion.identity;
        if (param == 1)
        {
            // Turns the effect's up axis onto the dash direction.
            rot.SetFromToRotation(Vector3.up, (Vector3)_AttackDir);
        }
        ZBEffectManager.Instance.PlayEffect(_SkillInfo.SkillAttkEffName, false, null, pos, rot,
            false, (float)_OwnerChar.CharRot, _AnimSpeed);
    }

    private void PlayHitEffect(ZBGameObject target)
    {
        if (target == null || _SkillInfo.HitEffName.Length <= 0)
            return;

        // Hit effects appear at each target's collider centre.
        Vector3 pos = target.Position3 + (Vector3)target.ColliderZB.Center;
        ZBEffectManager.Instance.PlayEffect(_SkillInfo.HitEffName, false, null, pos, Quaternion.identity,
            false, (float)_OwnerChar.CharRot, _AnimSpeed);
    }
}
