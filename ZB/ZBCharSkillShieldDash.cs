/*
 * Runs a dash that stuns. Cast records the direction and distance to the target. A "startmove"
 * event turns the time left until "endmove" into a travel distance, capped at that target
 * distance, and Process then moves the owner toward the resulting walkable destination. "stun"
 * events apply a stun buff through the delegate chosen from SkillTarget, while attack events
 * damage only the single target. CastDone runs once the move has ended and the animation has
 * completed, in either order.
 */
using UnityEngine;
using System.Collections.Generic;

public class ZBCharSkillShieldDash : ZBCharSkill
{
	private enum EState
	{
		Init,
		Move,
		MoveEnd
	}

	private Vector2					_AttackDir;
	private Vector2					_DestPos;
	private float					_DistToTarget;
	private float					_MoveSpeed;
	
	private EState					_State;
	
	private bool					_bCastEnd = false;
	private System.Action			_Stun;
	
	private List<ZBGameObject>		_TargetObjs = new List<ZBGameObject>();
	
	public override void SetSkillInfo (ZBCharSkillInfo csi)
	{
		base.SetSkillInfo (csi);
		ResetDelegateFuncs ();
	}
	public override void Cast (ZBGameObject target)
	{
		_State = EState.Init;
		_bCastEnd = false;
		base.Cast (target);
		
		if (ZBWorld.IsValidGameObj (_Target))
		{
			Vector2 diff = _Target.Position - _OwnerChar.Position;
			_AttackDir = diff.normalized;
			// This distance caps the dash in StartMove, so the owner stops at the target rather
			// than passing through it.
			_DistToTarget = diff.magnitude;
		}
		else
		{
			_AttackDir = _OwnerChar.GetDirFromRot4 ();
			// With no target, this large distance means the cap in StartMove has no effect.
			_DistToTarget = 99999f;
		}
		
		_MoveSpeed = _SkillInfo.Param3.FloatVal * _AnimSpeed;
	}
	
	public override void Process ()
	{
		base.Process ();
		
		if (_State == EState.Move)
		{
			Vector2 movePos = _OwnerChar.Position + (_AttackDir * _MoveSpeed * Time.deltaTime);
			_OwnerChar.MoveTo (movePos);
			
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
		else if (animFrame.eventInfo.Equals ("stun"))
		{
			// The stun delegate covers a single target, an area or a range; the damage below
			// always goes through AttackTarget alone.
			_Stun ();
		}
		else if (animFrame.eventInfo.Equals ("attk") || 
			     ((animFrame.eventInfo.Equals ("attk2") && _OwnerChar.CharInfo.SkillLevel >= 2) || (animFrame.eventInfo.Equals ("attk3") && _OwnerChar.CharInfo.SkillLevel >= 3)))
		{
			// This branch runs for "attk" always, for "attk2" from skill level 2, and for "attk3"
			// from level 3.
			AttackTarget ();
		}
		else if (animFrame.eventInfo.Equals ("attk_eff"))
		{
			PlaySkillAttkEffect (animFrame.eventInt);
		}
	}
	
	protected override void OnAnimComplete (tk2dSpriteAnimator animator, tk2dSpriteAnimationClip clip)
	{
		// Marks the animation as done; CastDone still waits for the dash to end.
		_bCastEnd = true;
		
		FinishAttack ();
	}
	
	private void ResetDelegateFuncs ()
	{
		switch (_SkillInfo.SkillTarget)
		{
		case ECharSkillTarget.Area:		_Stun = Stun_Area; break;
		case ECharSkillTarget.Range:	_Stun = Stun_Range; break;
		default:						_Stun = Stun_Target; break;
		}
	}
	
	private void StartMove (int curFrame)
	{
		// Ignores a repeated "startmove" event so the dash is not recomputed mid-move.
		if (_State >= EState.Move)
			return;
		_State = EState.Move;
		
		float moveDist = 0f;
		int endMoveFrame = _OwnerChar.Avatar.GetCurAnimClipFrameByEventName ("endmove");
		// A missing "endmove" event here means zero travel, not travel to the clip's end, so the
		// destination is the current position and the move ends immediately below.
		if (endMoveFrame >= 0)
		{
			int frame = Mathf.Max (0, endMoveFrame - curFrame);
			float castTime = _AnimFps > 0f ? (float)frame / _AnimFps : 0f;
			// Example: 12 frames left at 12 fps and speed 6 give 6 units, but a target 4 units
			// away caps the dash at 4.
			moveDist = castTime * _MoveSpeed; 
		}
		moveDist = Mathf.Min (moveDist, _DistToTarget);
		
		Vector2 destPos = _OwnerChar.Position + (_AttackDir * moveDist);
		Vector2 walkablePos;
		if (_OwnerChar.OwnerWorld.Map.FindWalkableWarpPos (_OwnerChar.Position, destPos, out walkablePos))
		{
			_DestPos = walkablePos;
		}
		else
		{
			// If no walkable position is found, the owner stays put, and the check below then
			// counts this as arrival.
			_DestPos = _OwnerChar.Position;
		}
		
		// A destination under 0.5 units away ends the move at once.
		if ((_DestPos - _OwnerChar.Position).sqrMagnitude < (0.5f * 0.5f))
		{
			ReachedDestPos ();
		}
	}
	
	private void Stun_Target ()
	{
		if (_OwnerChar.IsTargetInRange (_Target, _SkillInfo.Param1.FloatVal))
		{
			// The target must be within Param1; it then receives ZBID.BUFF_STUN with Param4 passed
			// into TakeBuff.
			_Target.TakeBuff (_OwnerChar.WorldObj, ZBID.BUFF_STUN, 0f, _SkillInfo.Param4.FloatVal, 1f, 0f);
			PlayHitEffect (_Target);
		}
	}
	
	private void Stun_Area ()
	{
		// The shared list is cleared first because each enemy team's objects are appended to it.
		_TargetObjs.Clear ();
		int[] teamIndices = ZBWorld.ENEMY_INDICES[_OwnerChar.WorldObj.TeamIndex];
		for (int i = 0; i < teamIndices.Length; i++)
		{
			_OwnerChar.OwnerWorld.GetObjectsInArea (_OwnerChar, _AttackDir, _SkillInfo.Param1.FloatVal, _SkillInfo.Param2.FloatVal, teamIndices[i], _TargetObjs);
		}
		for (int i = 0; i < _TargetObjs.Count; i++)
		{
			_TargetObjs[i].TakeBuff (_OwnerChar.WorldObj, ZBID.BUFF_STUN, 0f, _SkillInfo.Param4.FloatVal, 1f, 0f);
			PlayHitEffect (_TargetObjs[i]);
		}
	}

	private void Stun_Range ()
	{
		_TargetObjs.Clear ();
		int[] teamIndices = ZBWorld.ENEMY_INDICES[_OwnerChar.WorldObj.TeamIndex];
		for (int i = 0; i < teamIndices.Length; i++)
		{
			_OwnerChar.OwnerWorld.GetObjectsInRange (_OwnerChar, _SkillInfo.Param1.FloatVal, teamIndices[i], _TargetObjs);
		}
		for (int i = 0; i < _TargetObjs.Count; i++)
		{
			_TargetObjs[i].TakeBuff (_OwnerChar.WorldObj, ZBID.BUFF_STUN, 0f, _SkillInfo.Param4.FloatVal, 1f, 0f);
			PlayHitEffect (_TargetObjs[i]);
		}
	}
	
	private void AttackTarget ()
	{
		// This deals damage only, with no hit effect, unlike the stun paths.
		if (_OwnerChar.IsTargetInRange (_Target, _SkillInfo.Param1.FloatVal))
		{
			_Target.TakeDamage (_OwnerChar.WorldObj, _SkillInfo.AttackType, _OwnerChar.CharAbility.Attack);
		}
	}
	
	private void ReachedDestPos ()
	{
		_State = EState.MoveEnd;
		
		FinishAttack ();
	}
	
	private void FinishAttack ()
	{
		// Requires both the dash to have ended and the animation to have completed, so the later
		// of the two calls CastDone.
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
		
		Vector3 pos = target.Position3 + (Vector3)target.ColliderZB.Center;
		ZBEffectManager.Instance.PlayEffect (_SkillInfo.HitEffName, false, null, pos, Quaternion.identity, false, _OwnerChar.CharRot, _AnimSpeed);
	}
}
