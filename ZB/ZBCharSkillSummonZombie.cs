/*
 * Summons on attack animation events. Each "attk" event, and "attk2" or "attk3" at skill levels 2
 * and 3, asks the world to summon with Param3 as the argument, while "attk_eff" plays the cast
 * effect.
 */
using UnityEngine;

public class ZBCharSkillSummonZombie : ZBCharSkill
{
	protected override void OnAnimEventTrigger (tk2dSpriteAnimator animator, tk2dSpriteAnimationClip clip, int frame)
	{
		base.OnAnimEventTrigger (animator, clip, frame);
		
		tk2dSpriteAnimationFrame animFrame = clip.frames[frame];
		if (animFrame.eventInfo.Equals ("attk") || 
			((animFrame.eventInfo.Equals ("attk2") && _OwnerChar.CharInfo.SkillLevel >= 2) || (animFrame.eventInfo.Equals ("attk3") && _OwnerChar.CharInfo.SkillLevel >= 3)))
		{
			SummonZombie ();
		}
        else if (animFrame.eventInfo.Equals("attk_eff"))
        {
			PlaySkillAttkEffect (animFrame.eventInt);
        }
	}
	
	private void SummonZombie ()
	{
		_OwnerChar.OwnerWorld.SummonZombie (_OwnerChar, _SkillInfo.Param3.IntVal);
	}

    private void PlaySkillAttkEffect(int param)
    {
        if (_SkillInfo.SkillAttkEffName.Length <= 0)
            return;
        
        // The effect sits on the owner, raised by CastOffset.y, with no forward offset and no
        // rotation; the event's int value is ignored.
        Vector3 pos = _OwnerChar.Position3;
        pos.y += _SkillInfo.CastOffset.y;
        
        ZBEffectManager.Instance.PlayEffect(_SkillInfo.SkillAttkEffName, false, null, pos, Quaternion.identity, false, _OwnerChar.CharRot, _AnimSpeed);
    }
}
