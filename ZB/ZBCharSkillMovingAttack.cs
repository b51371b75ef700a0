/*
 * Moves the owning character in a straight line during its skill animation and deals damage when
 * the animation reaches attack frames. SetSkillInfo picks one of three attack routines from the
 * skill's target type. Cast fixes the direction and speed for this use of the skill. Each Process
 * call steps the owner while the state is Move. Animation frame events switch that state and
 * trigger the chosen attack or the cast effect, and the same direction is used for movement, area
 * queries and effect placement.
 */
using UnityEngine;
using System.Collections.Generic;

public class ZBCharSkillMovingAttack : ZBCharSkill
{
    /// <summary>
    /// Cast resets this to Init. Only a "startmove" frame event sets Move and only "endmove" sets
    /// MoveEnd, so Process moves the owner only between those two events.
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
    /// Reused hit buffer. Each area or range attack clears it first, then the queries append to it,
    /// so targets from an earlier attack frame are not hit twice.
    /// </summary>
    private List<ZBGameObject> _TargetObjs = new List<ZBGameObject>();

    public override void SetSkillInfo(ZBCharSkillInfo csi)
    {
        base.SetSkillInfo(csi);
        // This must run after base.SetSkillInfo because the switch reads _SkillInfo. Until it
        // runs, _Attack is null and an attack frame event would fail.
        ResetDelegateFuncs();
    }

    public override void Cast(ZBGameObject target)
    {
        // Without this reset, a new cast could keep moving from the start if the previous cast
        // ended while still in Move.
        _State = EState.Init;
        base.Cast(target);
        
        if (ZBWorld.IsValidGameObj(_Target))
        {
            // The direction is a unit vector from owner to target. If both stand on the same spot,
            // Unity's normalized returns a zero vector and the owner does not move.
            _AttackDir = (_Target.Position - _OwnerChar.Position).normalized;
        }
        else
        {
        	_AttackDir = _OwnerChar.GetDirFromRot4();
        }
        
        // Speed scales with animation speed so the distance covered matches the sped-up clip; for
        // example Param3 4 with _AnimSpeed 1.5 gives 6 units per second.
        _MoveSpeed = _SkillInfo.Param3.FloatVal * _AnimSpeed;
    }

    public override void Process()
    {
    	base.Process();
        if (_State == EState.Move)
        {
            // The step is scaled by frame time: at 6 units per second and a 0.02 s frame, the
            // owner advances 0.12 units.
            Vector2 nPos = _OwnerChar.Position + _AttackDir * _MoveSpeed * Time.deltaTime;

            // A blocked step is skipped for this frame only; the state stays Move, so the next
            // frame tries again from the same position.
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
            // "attk" fires at any skill level, while "attk2" needs level 2 or more and "attk3"
            // needs level 3 or more; a level-1 skill therefore hits once per "attk" frame.
            _Attack();
        }
        else if (animFrame.eventInfo.Equals("attk_eff"))
        {
            // The frame's integer parameter chooses the effect's rotation; see
            // PlaySkillAttkEffect.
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
    	// Param1 is the reach. The damage value is the owner's Attack ability, passed with the
    	// skill's attack type.
    	if (_OwnerChar.IsTargetInRange(_Target, _SkillInfo.Param1.FloatVal))
    	{
    		_Target.TakeDamage(_OwnerChar.WorldObj, _SkillInfo.AttackType, _OwnerChar.CharAbility.Attack);
    		PlayHitEffect(_Target);
        }
    }
    
    private void Attack_Area()
    {
    	_TargetObjs.Clear();
        // The owner's team index selects a list of opposing team indices, and each index is
        // queried in turn into the shared buffer.
        int[] teamIndices = ZBWorld.ENEMY_INDICES[_OwnerChar.WorldObj.TeamIndex];
        for (int i = 0; i < teamIndices.Length; i++)
        {
	    	// Param1 and Param2 together with _AttackDir describe the area in front of the owner
	    	// that is searched.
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
        // An empty effect name means the skill has no cast effect.
        if (_SkillInfo.SkillAttkEffName.Length <= 0)
            return;
            
        // Example: with CastOffset (0.5, 1) and direction (1, 0), the effect sits 0.5 units ahead
        // of the owner and 1 unit higher; the Vector2 becomes a Vector3 with z = 0.
        Vector3 pos = _OwnerChar.Position3 + (Vector3)(_AttackDir * _SkillInfo.CastOffset.x);
        pos.y += _SkillInfo.CastOffset.y;
        Quaternion rot = Quaternion.identity;
        if (param == 1)
        {
            // Only when the frame parameter is 1 is the effect's up axis turned onto the attack
            // direction; otherwise it stays unrotated.
            rot.SetFromToRotation(Vector3.up, (Vector3)_AttackDir);
        }
        ZBEffectManager.Instance.PlayEffect(_SkillInfo.SkillAttkEffName, false, null, pos, rot,
            false, (float)_OwnerChar.CharRot, _AnimSpeed);
    }

    private void PlayHitEffect(ZBGameObject target)
    {
        if (target == null || _SkillInfo.HitEffName.Length <= 0)
            return;

        // Hit effects appear at the target's collider centre rather than at its base position.
        Vector3 pos = target.Position3 + (Vector3)target.ColliderZB.Center;
        ZBEffectManager.Instance.PlayEffect(_SkillInfo.HitEffName, false, null, pos, Quaternion.identity,
            false, (float)_OwnerChar.CharRot, _AnimSpeed);
    }
}
