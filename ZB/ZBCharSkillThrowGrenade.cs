/*
 * Throws a grenade on attack animation events. Cast fixes the throw direction, the launch point
 * offset from the owner, and the landing point. Each qualifying event then spawns a grenade
 * between those two points, passing Param3 and Param4 along.
 */
using UnityEngine;

public class ZBCharSkillThrowGrenade : ZBCharSkill
{
	private Vector2		_GrenadePos;
	private Vector2		_GrenadeDestPos;
	private Vector2		_GrenadeDir;

	public override void Cast (ZBGameObject target)
	{
		base.Cast (target);
		
		if (ZBWorld.IsValidGameObj (_Target))
		{
			_GrenadeDir = (_Target.Position - _OwnerChar.Position).normalized;
		}
		else
		{
			_GrenadeDir = _OwnerChar.GetDirFromRot4 ();
		}
		
		_GrenadePos = _OwnerChar.Position + _GrenadeDir * _SkillInfo.CastOffset.x;
		// CastOffset.x moves the launch point along the throw direction; CastOffset.y is added
		// straight to world y.
		_GrenadePos.y += _SkillInfo.CastOffset.y;
		
		// The landing point is the target's position at cast time; with no valid target, the
		// grenade lands on its own launch point.
		_GrenadeDestPos = ZBWorld.IsValidGameObj (_Target) ? _Target.Position : _GrenadePos;
	}
	
	protected override void OnAnimEventTrigger (tk2dSpriteAnimator animator, tk2dSpriteAnimationClip clip, int frame)
	{
		base.OnAnimEventTrigger (animator, clip, frame);
		
		tk2dSpriteAnimationFrame animFrame = clip.frames[frame];
		if (animFrame.eventInfo.Equals ("attk") || 
			((animFrame.eventInfo.Equals ("attk2") && _OwnerChar.CharInfo.SkillLevel >= 2) || (animFrame.eventInfo.Equals ("attk3") && _OwnerChar.CharInfo.SkillLevel >= 3)))
		{
			// Each qualifying event throws another grenade at the same points fixed in Cast.
			ThrowGrenade ();
		}
        else if (animFrame.eventInfo.Equals("attk_eff"))
        {
			PlaySkillAttkEffect (animFrame.eventInt);
        }
	}
	
	private void ThrowGrenade ()
	{
		_OwnerChar.OwnerWorld.SpawnGrenade (_SkillInfo.Param3.IntVal, _OwnerChar, _OwnerChar.CharAbility.Attack, _GrenadePos, _GrenadeDestPos, _SkillInfo.Param4.FloatVal);
	}

    private void PlaySkillAttkEffect(int param)
    {
        if (_SkillInfo.SkillAttkEffName.Length <= 0)
            return;
        
        Vector3 pos = _OwnerChar.Position3 + (Vector3)(_GrenadeDir * _SkillInfo.CastOffset.x);
        pos.y += _SkillInfo.CastOffset.y;
        Quaternion rot = Quaternion.identity;
		// Mode 1 turns the effect so its up axis points along the throw; any other value leaves it
		// unrotated.
		if (param == 1)
		{
			rot.SetFromToRotation (Vector3.up, _GrenadeDir);
		}
		
        ZBEffectManager.Instance.PlayEffect(_SkillInfo.SkillAttkEffName, false, null, pos, rot, false, _OwnerChar.CharRot, _AnimSpeed);
    }
}
