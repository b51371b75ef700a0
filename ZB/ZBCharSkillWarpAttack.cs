/*
 * Implements a skill that teleports its owner next to the target and then strikes in one of three
 * ways chosen by the skill's target kind. Cast fixes the attack direction once. It points toward
 * the target when one is valid, otherwise it uses the owner's four-way facing. After that, frame
 * events in the skill animation drive the sequence: "warp" teleports, the "attk" events run the
 * chosen attack delegate, and "attk_eff" plays the cast effect along the fixed direction.
 * SetSkillInfo must run before any attack event fires, because it picks the delegate. Area and
 * range attacks share one reusable list of hit objects.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class ZBCharSkillWarpAttack : ZBCharSkill
{
	/// <summary>
	/// Set only in Cast and not updated by Warp, so the area shape and effect placement keep the
	/// direction from the start of the cast.
	/// </summary>
	private Vector2 _AttackDir;
	/// <summary>
	/// Null until SetSkillInfo runs ResetDelegateFuncs; invoked for every attack frame event that
	/// passes the level check.
	/// </summary>
	private Action _Attack;
	/// <summary>
	/// Scratch list reused by the area and range attacks and cleared at the start of each one, so
	/// hits never carry over between events.
	/// </summary>
	private List<ZBGameObject> _TargetObjs = new List<ZBGameObject>();
	
	public override void SetSkillInfo(ZBCharSkillInfo csi)
	{
		base.SetSkillInfo(csi);
		// Runs after the base call because it reads _SkillInfo.SkillTarget.
		ResetDelegateFuncs();
	}
	
	public override void Cast(ZBGameObject target)
	{
		base.Cast(target);
		
		// Example: owner at (0,0) and target at (3,4) give an attack direction of (0.6,0.8).
		if (ZBWorld.IsValidGameObj(_Target))
		{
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
		
		// Every frame event first checks the target, so if it has become invalid the skill is
		// cancelled before any warp or hit can use it.
		if (!ZBWorld.IsValidGameObj(_Target))
		{
			Cancel();
			return;
		}
		
		tk2dSpriteAnimationFrame actionFrame = clip.frames[frame];
		// A single clip can carry all three attack events: a level-1 character hits once, level 2
		// hits twice, and level 3 hits three times.
		if (actionFrame.eventInfo.Equals("warp"))
		{
			Warp();
		}
		else if (actionFrame.eventInfo.Equals("attk") ||
			(actionFrame.eventInfo.Equals("attk2") && _OwnerChar.CharInfo.SkillLevel >= 2) ||
			(actionFrame.eventInfo.Equals("attk3") && _OwnerChar.CharInfo.SkillLevel >= 3))
		{
			_Attack();
		}
		else if (actionFrame.eventInfo.Equals("attk_eff"))
		{
			// The frame's integer parameter picks the effect rotation; see PlaySkillAttkEffect.
			PlaySkillAttkEffect(actionFrame.eventInt);
		}
	}
	
	private void ResetDelegateFuncs()
	{
		// Area and Range hit every enemy found in a shape; any other SkillTarget value hits only
		// the cast target.
		switch(_SkillInfo.SkillTarget)
		{
		case ECharSkillTarget.Area:
			_Attack = OnAttack_Area;
			break;
		case ECharSkillTarget.Range:
			_Attack = OnAttack_Range;
			break;
		default:
			_Attack = OnAttack_Target;
			break;
		}
	}
	
	private void Warp()
	{
		Vector2 warpPos;
		// When the map finds no walkable warp spot, the owner neither moves nor turns, and later
		// attack frames still run from where it stands.
		if (!_OwnerChar.OwnerWorld.Map.FindWalkableWarpPos(_OwnerChar.Position, 
			_Target.Position, out warpPos))
		{
			return;
		}
		
		// MoveTo sets the position directly, so the warp is instant and any current path is left
		// untouched.
		_OwnerChar.MoveTo(warpPos);
		_OwnerChar.LookAt(_Target);
	}
	
	private void OnAttack_Target()
	{
		// Param1 is the reach for a single-target hit, checked after the warp, so a failed warp
		// can leave the target out of range and the hit is skipped.
		if (_OwnerChar.IsTargetInRange(_Target, _SkillInfo.Param1.FloatVal))
		{
			_Target.TakeDamage(_OwnerChar.WorldObj, _SkillInfo.AttackType, _OwnerChar.CharAbility.Attack);
			PlayHitEffect(_Target);
		}
	}
	
	private void OnAttack_Area()
	{
		_TargetObjs.Clear();
		// ENEMY_INDICES maps the owner's team to the teams it may hit; each team's matches are
		// appended to the same list using Param1 and Param2 as the area's size along _AttackDir.
		int[] enemyIndices = ZBWorld.ENEMY_INDICES[_OwnerChar.WorldObj.TeamIndex];
		for (int i = 0; i < enemyIndices.Length; ++i)
		{
			_OwnerChar.OwnerWorld.GetObjectsInArea(_OwnerChar, _AttackDir, _SkillInfo.Param1.FloatVal,
				_SkillInfo.Param2.FloatVal, enemyIndices[i], _TargetObjs);
		}
		
		for (int i = 0; i < _TargetObjs.Count; ++i)
		{
			_TargetObjs[i].TakeDamage(_OwnerChar.WorldObj, _SkillInfo.AttackType, _OwnerChar.CharAbility.Attack);
			PlayHitEffect(_TargetObjs[i]);
		}
	}
	
	private void OnAttack_Range()
	{
		_TargetObjs.Clear();
		int[] enemyIndices = ZBWorld.ENEMY_INDICES[_OwnerChar.WorldObj.TeamIndex];
		for (int i = 0; i < enemyIndices.Length; ++i)
		{
			// Here Param1 serves as the radius around the owner, and no direction is involved.
			_OwnerChar.OwnerWorld.GetObjectsInRange(_OwnerChar, _SkillInfo.Param1.FloatVal, enemyIndices[i],
				_TargetObjs);
		}
		
		for (int i = 0; i < _TargetObjs.Count; ++i)
		{
			_TargetObjs[i].TakeDamage(_OwnerChar.WorldObj, _SkillInfo.AttackType, _OwnerChar.CharAbility.Attack);
			PlayHitEffect(_TargetObjs[i]);
		}
	}
	
	private void PlaySkillAttkEffect(int param)
	{
		// An empty effect name turns the cast effect off.
		if (_SkillInfo.SkillAttkEffName.Length <= 0)
			return;
		
		// Example: direction (1,0) with CastOffset (0.5,1) puts the effect 0.5 ahead of the owner
		// and 1 unit up.
		Vector3 pos = _OwnerChar.Position3 + (Vector3)(_AttackDir * _SkillInfo.CastOffset.x);
		pos.y += _SkillInfo.CastOffset.y;
		Quaternion rot = Quaternion.identity;
		// With parameter 1 the effect's up axis is turned to point along the attack direction; any
		// other value leaves it unrotated.
		if (param == 1)
		{
			rot.SetFromToRotation(Vector3.up, (Vector3)_AttackDir);
		}
		
		ZBEffectManager.Instance.PlayEffect(_SkillInfo.SkillAttkEffName, false, null,
			pos, rot, false, _OwnerChar.CharRot, _AnimSpeed);
	}
	
	private void PlayHitEffect(ZBGameObject target)
	{
		// An empty hit effect name turns hit effects off; otherwise the effect is placed at the
		// target's collider centre rather than its feet.
		if (target == null || _SkillInfo.HitEffName.Length <= 0)
			return;
		
		Vector3 pos = target.Position3 + (Vector3)target.ColliderZB.Center;
		ZBEffectManager.Instance.PlayEffect(_SkillInfo.HitEffName, false, null,
			pos, Quaternion.identity, false, _OwnerChar.CharRot, _AnimSpeed);
	}
}
