/*
 * Fires a spread of bullets on attack animation events. Cast fixes the spawn point and up to five
 * directions by rotating the aim direction with the rotation table. Each qualifying event spawns
 * one bullet per direction, so "attk2" and "attk3" at a high enough skill level fire extra
 * volleys.
 */
using UnityEngine;

public class ZBCharSkillShoot : ZBCharSkill
{
	/// <summary>
	/// Identity comes first, then two pairs of opposite rotations about the z axis; directions use
	/// the entries in order, so odd counts stay symmetric around the aim.
	/// </summary>
	private static Quaternion[]		_ShootRots = {Quaternion.identity, new Quaternion (0f, 0f, -0.1305262f, 0.9914449f), new Quaternion (0f, 0f, 0.1305262f, 0.9914449f), new Quaternion (0f, 0f, -0.258819f, 0.9659258f), new Quaternion (0f, 0f, 0.258819f, 0.9659258f)};

	private int						_BulletCount;
	private Vector2					_BulletPos;
	private Vector2[]				_BulletDir = new Vector2[5];

	public override void Cast (ZBGameObject target)
	{
		base.Cast (target);
		
		Vector2 dir;
		
		if (ZBWorld.IsValidGameObj (_Target))
		{
			dir = (_Target.Position - _OwnerChar.Position).normalized;
		}
		else
		{
			dir = _OwnerChar.GetDirFromRot4 ();
		}
		
		// Example: Param6 of 3 uses the straight direction plus the first mirrored pair; zero or
		// less gives one bullet, and anything above 5 gives five.
		_BulletCount = Mathf.Clamp (_SkillInfo.Param6.IntVal, 1, _BulletDir.Length);
		
		_BulletPos = _OwnerChar.Position + dir * _SkillInfo.CastOffset.x;
		_BulletPos.y += _SkillInfo.CastOffset.y;
		if (_BulletCount > 1)
		{
			for (int i = 0; i < _BulletCount; i++)
			{
				// Because the first rotation is identity, _BulletDir[0] is the plain aim direction
				// in both branches, which is what PlaySkillAttkEffect uses.
				_BulletDir[i] = _ShootRots[i] * dir;
			}
		}
		else
		{
			_BulletDir[0] = dir;
		}
	}
	
	protected override void OnAnimEventTrigger (tk2dSpriteAnimator animator, tk2dSpriteAnimationClip clip, int frame)
	{
		base.OnAnimEventTrigger (animator, clip, frame);
		
		tk2dSpriteAnimationFrame animFrame = clip.frames[frame];
		if (animFrame.eventInfo.Equals ("attk") || 
			((animFrame.eventInfo.Equals ("attk2") && _OwnerChar.CharInfo.SkillLevel >= 2) || (animFrame.eventInfo.Equals ("attk3") && _OwnerChar.CharInfo.SkillLevel >= 3)))
		{
			Attack ();
		}
        else if (animFrame.eventInfo.Equals("attk_eff"))
        {
			PlaySkillAttkEffect (animFrame.eventInt);
        }
	}
	
	private void Attack ()
	{
		for (int i = 0; i < _BulletCount; i++)
		{
			// Param3, Param4 and Param5 are passed unchanged to SpawnBullet, and every bullet
			// shares the same spawn point.
			_OwnerChar.OwnerWorld.SpawnBullet (_SkillInfo.Param3.IntVal, _OwnerChar, _Target, _OwnerChar.CharAbility.Attack, _BulletPos, _BulletDir[i], _SkillInfo.Param4.FloatVal, _SkillInfo.Param5.FloatVal);
		}
	}

    private void PlaySkillAttkEffect(int param)
    {
        if (_SkillInfo.SkillAttkEffName.Length <= 0)
            return;
        
        Vector3 pos = _OwnerChar.Position3 + (Vector3)(_BulletDir[0] * _SkillInfo.CastOffset.x);
        pos.y += _SkillInfo.CastOffset.y;
        Quaternion rot = Quaternion.identity;
		if (param == 1)
		{
			rot.SetFromToRotation (Vector3.up, _BulletDir[0]);
		}
		
        ZBEffectManager.Instance.PlayEffect(_SkillInfo.SkillAttkEffName, false, null, pos, rot, false, _OwnerChar.CharRot, _AnimSpeed);
    }
}
