/*
 * Runs the same event-driven dash as a rush attack and adds bullet clones. Cast computes the
 * direction, speed, clone spawn point and two mirrored clone directions. A "startmove" event
 * spawns up to two clones, raises the owner's sorting order, and computes the walkable destination
 * that Process then moves toward. Attack events run the delegate that SetSkillInfo chose from
 * SkillTarget. Once the move has ended and the animation has completed, FinishAttack removes the
 * clones and calls CastDone. The sorting order is restored on arrival and again in Finish.
 */
using UnityEngine;
using System.Collections.Generic;

public class ZBCharSkillShadowClone : ZBCharSkill
{
	private enum EState
	{
		Init,
		Move,
		MoveEnd
	}

	/// <summary>
	/// Two rotations about the z axis with opposite signs, which fan the clone directions out to
	/// either side of the attack direction.
	/// </summary>
	private static Quaternion[]		_ShootRots = {new Quaternion (0f, 0f, -0.258819f, 0.9659258f), new Quaternion (0f, 0f, 0.258819f, 0.9659258f)};
	
	/// <summary>
	/// Sets the size of the clone arrays; Param5 can ask for fewer clones but never more.
	/// </summary>
	private const int				MAX_NUM_CLONES = 2;
	
	private Vector2					_AttackDir;
	private Vector2					_DestPos;
	private float					_MoveSpeed;
	
	private Vector2					_ClonePos;
	private Vector2[]				_CloneDir = new Vector2[MAX_NUM_CLONES];
	private ZBBullet[]				_Clones = new ZBBullet[MAX_NUM_CLONES];
	
	private EState					_State;
	
	private bool					_bCastEnd = false;
	private System.Action			_Attack;
	
	private List<ZBGameObject>		_TargetObjs = new List<ZBGameObject>();
	
	public override void SetSkillInfo (ZBCharSkillInfo csi)
	{
		base.SetSkillInfo (csi);
		ResetDelegateFuncs ();
	}
	
	public override void Cast (ZBGameObject target)
	{
		// Reset before base.Cast so a new cast starts with no finished move and no completed
		// animation.
		_State = EState.Init;
		_bCastEnd = false;
		base.Cast (target);
		
		if (ZBWorld.IsValidGameObj (_Target))
		{
			_AttackDir = (_Target.Position - _OwnerChar.Position).normalized;
		}
		else
		{
			_AttackDir = _OwnerChar.GetDirFromRot4 ();
		}
		
		// Speed scales with animation speed. For example, Param3 of 4 at an animation speed of 1.5
		// gives 6 units per second.
		_MoveSpeed = _SkillInfo.Param3.FloatVal * _AnimSpeed;
		// The clone spawn point is CastOffset.x along the attack direction, then CastOffset.y
		// added straight to world y whatever the direction.
		_ClonePos = _OwnerChar.Position + _AttackDir * _SkillInfo.CastOffset.x;
		_ClonePos.y += _SkillInfo.CastOffset.y;
		
		for (int i = 0; i < MAX_NUM_CLONES; i++)
		{
			_CloneDir[i] = _ShootRots[i] * _AttackDir;
			// Clearing the slots here means KillClones only touches bullets spawned by this cast.
			_Clones[i] = null;
		}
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
	
	public override void Finish ()
	{
		// Restores the default sorting order even when Finish runs before ReachedDestPos has.
		_OwnerChar.Avatar.SetSortingOrder (ZBGameDef.SORT_ORDER_GAME_OBJ);
		base.Finish ();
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
			// This branch runs for "attk" always, for "attk2" from skill level 2, and for "attk3"
			// from level 3.
			_Attack ();
		}
		else if (animFrame.eventInfo.Equals ("attk_eff"))
		{
			PlaySkillAttkEffect (animFrame.eventInt);
		}
	}
	
	protected override void OnAnimComplete (tk2dSpriteAnimator animator, tk2dSpriteAnimationClip clip)
	{
		// Marks the animation as complete; clones stay alive until the move has ended too.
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
		// Besides blocking a second dash, this guard prevents a second set of clones from
		// spawning.
		if (_State >= EState.Move)
			return;
		_State = EState.Move;
		
		// Example: Param5 of 1 spawns only the first clone, zero or less spawns none, and 5 is cut
		// to 2. Each clone starts at _ClonePos and travels along its fanned direction at the dash
		// speed.
		for (int i = 0, len = Mathf.Min (_SkillInfo.Param5.IntVal, MAX_NUM_CLONES); i < len; i++)
		{
			_Clones[i] = _OwnerChar.OwnerWorld.SpawnBullet (_SkillInfo.Param4.IntVal, _OwnerChar, _Target, _OwnerChar.CharAbility.Attack, _ClonePos, _CloneDir[i], _MoveSpeed, 0f);
		}
		
		// Draws the owner with sorting order 16 during the dash; ReachedDestPos and Finish set it
		// back.
		_OwnerChar.Avatar.SetSortingOrder (16);
		
		int endMoveFrame = _OwnerChar.Avatar.GetCurAnimClipFrameByEventName ("endmove");
		if (endMoveFrame < 0) endMoveFrame = _NumAnimFrames;
		int frame = Mathf.Max (0, endMoveFrame - curFrame);
		// Example: 12 frames left at 12 fps give 1 second of travel, which at speed 6 puts the
		// destination 6 units ahead.
		float castTime = _AnimFps > 0f ? (float)frame / _AnimFps : 0f;
		
		Vector2 destPos = _OwnerChar.Position + (_AttackDir * castTime * _MoveSpeed);
		Vector2 walkablePos;
		if (_OwnerChar.OwnerWorld.Map.FindWalkableWarpPos (_OwnerChar.Position, destPos, out walkablePos))
		{
			_DestPos = walkablePos;
		}
		else
		{
			_DestPos = _OwnerChar.Position;
		}
		
		// A destination under 0.5 units away, including the fallback to the current position, ends
		// the move at once.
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
		// The shared list is cleared first because each enemy team's objects are appended to it in
		// turn.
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
		
		// Arrival restores the sorting order before the completion check, so it is reset even
		// while the animation is still playing.
		_OwnerChar.Avatar.SetSortingOrder (ZBGameDef.SORT_ORDER_GAME_OBJ);
		
		FinishAttack ();
	}
	
	private void FinishAttack ()
	{
		if (_State != EState.MoveEnd || !_bCastEnd)
			return;
		
		// The clones are removed before CastDone, so they do not outlive the cast.
		KillClones ();
		CastDone ();
	}
	
	private void KillClones ()
	{
		for (int i = 0; i < _Clones.Length; i++)
		{
			// Slots that were never filled are still null from Cast and are skipped.
			if (_Clones[i] != null)
			{
				_Clones[i].KillSelf ();
			}
		}
	}

    private void PlaySkillAttkEffect(int param)
    {
        if (_SkillInfo.SkillAttkEffName.Length <= 0)
            return;
        
        Vector3 pos = _OwnerChar.Position3 + (Vector3)(_AttackDir * _SkillInfo.CastOffset.x);
        pos.y += _SkillInfo.CastOffset.y;
        Quaternion rot = Quaternion.identity;
		// Mode 1 turns the effect so its up axis points along the attack direction; any other
		// value leaves it unrotated.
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
		
		// The hit effect is placed at the target's collider centre.
		Vector3 pos = target.Position3 + (Vector3)target.ColliderZB.Center;
		ZBEffectManager.Instance.PlayEffect (_SkillInfo.HitEffName, false, null, pos, Quaternion.identity, false, _OwnerChar.CharRot, _AnimSpeed);
	}
}
