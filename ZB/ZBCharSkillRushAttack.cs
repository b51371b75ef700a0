/*
 * Runs a dash attack whose movement and hits are timed by animation events. Cast fixes the dash
 * direction and speed. A "startmove" event then computes a walkable destination and switches to
 * Move, after which Process steps the owner toward that destination every frame. Attack events
 * call the delegate that SetSkillInfo picked from the skill's target kind. The cast ends through
 * FinishAttack only when the move has ended and the animation has completed; whichever of the two
 * happens last triggers it.
 */
using UnityEngine;
using System.Collections.Generic;

public class ZBCharSkillRushAttack : ZBCharSkill
{
	private enum EState
	{
		Init,
		Move,
		MoveEnd
	}

	private Vector2					_AttackDir;
	private Vector2					_DestPos;
	private float					_MoveSpeed;
	
	private EState					_State;
	
	private bool					_bCastEnd = false;
	private System.Action			_Attack;
	
	private List<ZBGameObject>		_TargetObjs = new List<ZBGameObject>();
	
	/// <summary>
	/// Picks the attack delegate again whenever skill info changes, so _Attack stays in step with
	/// SkillTarget.
	/// </summary>
	public override void SetSkillInfo (ZBCharSkillInfo csi)
	{
		base.SetSkillInfo (csi);
		ResetDelegateFuncs ();
	}
	
	public override void Cast (ZBGameObject target)
	{
		// State and the completion flag are reset before base.Cast, so a recast never carries over
		// a finished move from the previous cast.
		_State = EState.Init;
		_bCastEnd = false;
		base.Cast (target);
		
		if (ZBWorld.IsValidGameObj (_Target))
		{
			_AttackDir = (_Target.Position - _OwnerChar.Position).normalized;
		}
		else
		{
			// With no valid target, the dash follows the owner's facing instead.
			_AttackDir = _OwnerChar.GetDirFromRot4 ();
		}
		
		// Speed scales with animation speed. For example, Param3 of 4 at an animation speed of 1.5
		// gives 6 units per second.
		_MoveSpeed = _SkillInfo.Param3.FloatVal * _AnimSpeed;
	}
	
	public override void Process ()
	{
		base.Process ();
		
		if (_State == EState.Move)
		{
			Vector2 movePos = _OwnerChar.Position + (_AttackDir * _MoveSpeed * Time.deltaTime);
			_OwnerChar.MoveTo (movePos);
			
			// Movement runs blindly along _AttackDir; only this threshold test against _DestPos
			// stops it.
			if (_OwnerChar.ReachThresholdTest (_OwnerChar.Position, _DestPos, _AttackDir, ZBGameDef.REACH_THRESHOLD_SQ))
			{
				ReachedDestPos ();
			}
		}
	}
	
	protected override void OnAnimEventTrigger (tk2dSpriteAnimator animator, tk2dSpriteAnimationClip clip, int frame)
	{
		base.OnAnimEventTrigger (animator, clip, frame);
		
		tk2dSpriteAnimationFrame animFrame = clip.frames[frame];
		if (animFrame.eventInfo.Equals ("startmove"))
		{
			StartMove (frame);
		}
		else if (animFrame.eventInfo.Equals ("attk") || 
			     ((animFrame.eventInfo.Equals ("attk2") && _OwnerChar.CharInfo.SkillLevel >= 2) || (animFrame.eventInfo.Equals ("attk3") && _OwnerChar.CharInfo.SkillLevel >= 3)))
		{
			// This branch runs for "attk" always, for "attk2" only from skill level 2, and for
			// "attk3" only from level 3, so higher levels hit more times per cast.
			_Attack ();
		}
        else if (animFrame.eventInfo.Equals("attk_eff"))
        {
			PlaySkillAttkEffect (animFrame.eventInt);
        }
	}
	
	protected override void OnAnimComplete (tk2dSpriteAnimator animator, tk2dSpriteAnimationClip clip)
	{
		// Marks the animation side as done; FinishAttack still waits for the move to end.
		_bCastEnd = true;
		
		FinishAttack ();
	}
	
	private void ResetDelegateFuncs ()
	{
		switch (_SkillInfo.SkillTarget)
		{
		case ECharSkillTarget.Area:		_Attack = Attack_Area; break;
		case ECharSkillTarget.Range:	_Attack = Attack_Range; break;
		default:						_Attack = Attack_Target; break;
		}
	}
	
	private void StartMove (int curFrame)
	{
		// Ignores any further "startmove" event, so the dash cannot restart from a new position.
		if (_State >= EState.Move)
			return;
		_State = EState.Move;
		
		int endMoveFrame = _OwnerChar.Avatar.GetCurAnimClipFrameByEventName ("endmove");
		// Without an "endmove" event, the dash lasts until the clip's final frame.
		if (endMoveFrame < 0) endMoveFrame = _NumAnimFrames;
		int frame = Mathf.Max (0, endMoveFrame - curFrame);
		// Example: "endmove" at frame 20, current frame 8 and 12 fps give 12 frames, or 1 second;
		// at speed 6 the destination lies 6 units ahead. An fps of zero gives no travel.
		float castTime = _AnimFps > 0f ? (float)frame / _AnimFps : 0f;
		
		Vector2 destPos = _OwnerChar.Position + (_AttackDir * castTime * _MoveSpeed);
		Vector2 walkablePos;
		if (_OwnerChar.OwnerWorld.Map.FindWalkableWarpPos (_OwnerChar.Position, destPos, out walkablePos))
		{
			_DestPos = walkablePos;
		}
		else
		{
			// If no walkable position is found, the owner stays put, and the check below then
			// treats this as arrival.
			_DestPos = _OwnerChar.Position;
		}
		
		// A destination under 0.5 units away ends the move at once instead of stepping toward it;
		// comparing squared lengths avoids a square root.
		if ((_DestPos - _OwnerChar.Position).sqrMagnitude < (0.5f * 0.5f))
		{
			ReachedDestPos ();
		}
	}
	
	private void Attack_Target ()
	{
		if (_OwnerChar.IsTargetInRange (_Target, _SkillInfo.Param1.FloatVal))
		{
			_Target.TakeDamage (_OwnerChar.WorldObj, _SkillInfo.AttackType, _OwnerChar.CharAbility.Attack);
			PlayHitEffect (_Target);
		}
	}
	
	private void Attack_Area ()
	{
		// The list is reused between calls, so it is cleared before each enemy team's objects are
		// appended.
		_TargetObjs.Clear ();
		int[] teamIndices = ZBWorld.ENEMY_INDICES[_OwnerChar.WorldObj.TeamIndex];
		for (int i = 0; i < teamIndices.Length; i++)
		{
			_OwnerChar.OwnerWorld.GetObjectsInArea (_OwnerChar, _AttackDir, _SkillInfo.Param1.FloatVal, _SkillInfo.Param2.FloatVal, teamIndices[i], _TargetObjs);
		}
		for (int i = 0; i < _TargetObjs.Count; i++)
		{
			_TargetObjs[i].TakeDamage (_OwnerChar.WorldObj, _SkillInfo.AttackType, _OwnerChar.CharAbility.Attack);
			PlayHitEffect (_TargetObjs[i]);
		}
	}
	
	private void Attack_Range ()
	{
		_TargetObjs.Clear ();
		int[] teamIndices = ZBWorld.ENEMY_INDICES[_OwnerChar.WorldObj.TeamIndex];
		for (int i = 0; i < teamIndices.Length; i++)
		{
			_OwnerChar.OwnerWorld.GetObjectsInRange (_OwnerChar, _SkillInfo.Param1.FloatVal, teamIndices[i], _TargetObjs);
		}
		for (int i = 0; i < _TargetObjs.Count; i++)
		{
			_TargetObjs[i].TakeDamage (_OwnerChar.WorldObj, _SkillInfo.AttackType, _OwnerChar.CharAbility.Attack);
			PlayHitEffect (_TargetObjs[i]);
		}
	}
	
	private void ReachedDestPos ()
	{
		_State = EState.MoveEnd;
		
		FinishAttack ();
	}
	
	private void FinishAttack ()
	{
		// Both conditions must hold, so whichever of ReachedDestPos and OnAnimComplete runs second
		// is the one that calls CastDone.
		if (_State != EState.MoveEnd || !_bCastEnd)
			return;
		
		CastDone ();
	}

    private void PlaySkillAttkEffect(int param)
    {
        if (_SkillInfo.SkillAttkEffName.Length <= 0)
            return;
        
        Vector3 pos = _OwnerChar.Position3 + (Vector3)(_AttackDir * _SkillInfo.CastOffset.x);
        pos.y += _SkillInfo.CastOffset.y;
        Quaternion rot = Quaternion.identity;
		// Mode 1 turns the effect so its up axis points along the dash; any other value leaves it
		// unrotated.
		if (param == 1)
		{
			rot.SetFromToRotation (Vector3.up, _AttackDir);
		}
		
        ZBEffectManager.Instance.PlayEffect(_SkillInfo.SkillAttkEffName, false, null, pos, rot, false, _OwnerChar.CharRot, _AnimSpeed);
    }
	
	private void PlayHitEffect (ZBGameObject target)
	{
		if (target == null || _SkillInfo.HitEffName.Length <= 0)
			return;
		
		// Hit effects appear at the target's collider centre rather than at its base position.
		Vector3 pos = target.Position3 + (Vector3)target.ColliderZB.Center;
		ZBEffectManager.Instance.PlayEffect (_SkillInfo.HitEffName, false, null, pos, Quaternion.identity, false, _OwnerChar.CharRot, _AnimSpeed);
	}
}
