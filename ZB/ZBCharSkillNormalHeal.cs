/*
 * Heals allied characters on animation attack frames and, for range heals, shows a radius marker
 * while the skill is active. SetSkillInfo binds the heal routine and the marker routine by target
 * type. Cast records the facing and shows the marker, and the marker is removed both in Finish and
 * when the animation completes. The heal amount in each routine is the owner's Attack ability, and
 * targets always come from the owner's own side.
 */
using UnityEngine;
using System.Collections.Generic;

public class ZBCharSkillNormalHeal : ZBCharSkill
{
    /// <summary>
    /// Set on each Cast and used for area searches and cast-effect placement.
    /// </summary>
    private Vector2 _HealDir;
    //这个是用来显示一个范围区域用的，目前只用在heal技能
    private ZBDummyRange _RangeObj;
    
    //在每种技能类型初始化的时候把相应的函数赋值过来
    private System.Action _Heal;
    //在每种技能类型初始化的时候就把该范围显示函数赋值过来
    private System.Action<bool> _ShowHealArea;
    /// <summary>
    /// Shared result list, cleared before each area or range heal so no ally is healed twice from
    /// one earlier frame.
    /// </summary>
    private List<ZBGameObject> _TargetObjs = new List<ZBGameObject>();
    
    public override void SetSkillInfo(ZBCharSkillInfo csi)
    {
        base.SetSkillInfo(csi);
        // The switch reads the new _SkillInfo; until this runs, _Heal and _ShowHealArea are null
        // and Cast would fail.
        ResetDelegateFuncs();
    }

    public override void Cast(ZBGameObject target)
    {
        base.Cast(target);
        if (ZBWorld.IsValidGameObj(_Target))
        {
            _HealDir = (_Target.Position - _OwnerChar.Position).normalized;
        }
        else
        {
        	_HealDir = _OwnerChar.GetDirFromRot4();
        }
                
        // Shows the marker only for range heals; the other target types use an empty routine.
        _ShowHealArea(true);
    }
    
    public override void Finish()
    {
    	//若技能中断的时候不放，要进行逻辑处理
		_ShowHealArea(false);
        // Hiding here covers a skill that ends before its animation completes.
        base.Finish();
    }
    
    protected override void OnAnimEventTrigger(tk2dSpriteAnimator animator, tk2dSpriteAnimationClip clip, int frame)
    {
        base.OnAnimEventTrigger(animator, clip, frame);
        tk2dSpriteAnimationFrame animFrame = clip.frames[frame];
        // Level gating: "attk2" frames heal only from level 2, "attk3" only from level 3, and
        // "attk" at every level.
        if (animFrame.eventInfo.Equals("attk") ||
                 (animFrame.eventInfo.Equals("attk2") && _OwnerChar.CharInfo.SkillLevel >= 2) ||
                 (animFrame.eventInfo.Equals("attk3") && _OwnerChar.CharInfo.SkillLevel >= 3))
        {
            _Heal();
        }
        else if (animFrame.eventInfo.Equals("attk_eff"))
        {
            PlaySkillAttkEffect(animFrame.eventInt);
        }
    }
    
    protected override void OnAnimComplete(tk2dSpriteAnimator animator, tk2dSpriteAnimationClip clip)
    {
    	// Finish may hide the marker again later; the null check in HideRangeObj makes that a
    	// no-op.
    	_ShowHealArea(false);//使用完技能heal区域就消失
    	base.OnAnimComplete(animator, clip);
    }

    private void ResetDelegateFuncs()
    {
        // Area and Range heal every ally found; any other target type heals only the cast target.
        switch (_SkillInfo.SkillTarget)
        {
            case ECharSkillTarget.Area:
                _Heal = Heal_Area;
                _ShowHealArea = ShowHealArea_None;
                break;
            case ECharSkillTarget.Range:
                _Heal = Heal_Range;
                _ShowHealArea = ShowHealArea_Range;
                break;
            default:
                _Heal = Heal_Target;
                _ShowHealArea = ShowHealArea_None;
                break;
        }
    }

    private void ShowHealArea_None(bool bShow)
    {
    }
    
    private void Heal_Target()
    {
    	// The target must still be within Param1 when the frame event fires.
    	if (_OwnerChar.IsTargetInRange(_Target, _SkillInfo.Param1.FloatVal))
    	{
    		_Target.TakeHeal(_OwnerChar.WorldObj, _OwnerChar.CharAbility.Attack);
    		PlayHitEffect(_Target);
        }
    }
    
    private void Heal_Area()
    {
    	_TargetObjs.Clear();
        // OUR_FORCE_INDICES gives the owner's allied team indices; unlike the buff skill, heals
        // never search enemies.
        int[] teamIndices = ZBWorld.OUR_FORCE_INDICES[_OwnerChar.WorldObj.TeamIndex];
        for (int i = 0; i < teamIndices.Length; i++)
        {
	    	// Param1 and Param2 with the heal direction describe the searched area.
	    	_OwnerChar.OwnerWorld.GetObjectsInArea(_OwnerChar, _HealDir, _SkillInfo.Param1.FloatVal, _SkillInfo.Param2.FloatVal, teamIndices[i], _TargetObjs);
     	}
     	for (int i = 0; i < _TargetObjs.Count; i++)
     	{
     		_TargetObjs[i].TakeHeal(_OwnerChar.WorldObj, _OwnerChar.CharAbility.Attack);
     		PlayHitEffect(_TargetObjs[i]);
        }
    }
    
    private void Heal_Range()
    {
    	_TargetObjs.Clear();
        int[] teamIndices = ZBWorld.OUR_FORCE_INDICES[_OwnerChar.WorldObj.TeamIndex];
        for (int i = 0; i < teamIndices.Length; i++)
        {
	    	// Range mode uses only Param1 around the owner and ignores _HealDir.
	    	_OwnerChar.OwnerWorld.GetObjectsInRange(_OwnerChar, _SkillInfo.Param1.FloatVal, teamIndices[i], _TargetObjs);
     	}
     	for (int i = 0; i < _TargetObjs.Count; i++)
     	{
     		_TargetObjs[i].TakeHeal(_OwnerChar.WorldObj, _OwnerChar.CharAbility.Attack);
     		PlayHitEffect(_TargetObjs[i]);
        }
    }
    
    private void ShowHealArea_Range(bool bShow)
    {
    	if (bShow)
    	{
    		ShowRangeObj();
    	}
    	else
    	{
    		HideRangeObj();
    	}
    }
    
    private void ShowRangeObj()
    {
        // Clearing any old marker first keeps at most one marker per skill.
        HideRangeObj();
        _RangeObj = _OwnerChar.OwnerWorld.SpawnDummyObj("DummyRange", _OwnerChar.Position) as ZBDummyRange;
        if (_RangeObj != null)
        {
            // Human-side owners get the "_H" circle sprite and all others get the "_Z" sprite.
            bool isHeros = _OwnerChar.WorldObj.ObjType == (int)ZBWorld.EType.Human;
            string sprName = isHeros ? "heal_circle_H" : "heal_circle_Z";
            _RangeObj.SetSprite(sprName);
            // The marker radius equals the Param1 radius used by Heal_Range.
            _RangeObj.SetRadius(_SkillInfo.Param1.FloatVal);
        }
    }

    private void HideRangeObj()
    {
        if (_RangeObj != null)
        {
            _RangeObj.DestroySelf();
            // After this, repeated hide calls do nothing.
            _RangeObj = null;
        }
    }

    private void PlaySkillAttkEffect(int param)
    {
        if (_SkillInfo.SkillAttkEffName.Length <= 0)
            return;
            
        // Example: CastOffset (1, 0.5) with direction (0, 1) puts the effect at owner + (0, 1.5,
        // 0).
        Vector3 pos = _OwnerChar.Position3 + (Vector3)(_HealDir * _SkillInfo.CastOffset.x);
        pos.y += _SkillInfo.CastOffset.y;
        Quaternion rot = Quaternion.identity;
        if (param == 1)
        {
            // Frame parameter 1 turns the effect's up axis toward the heal direction.
            rot.SetFromToRotation(Vector3.up, (Vector3)_HealDir);
        }
        ZBEffectManager.Instance.PlayEffect(_SkillInfo.SkillAttkEffName, false, null, pos, rot,
            false, (float)_OwnerChar.CharRot, _AnimSpeed);
    }

    private void PlayHitEffect(ZBGameObject target)
    {
        if (target == null || _SkillInfo.HitEffName.Length <= 0)
            return;

        // Hit effects appear at each healed target's collider centre.
        Vector3 pos = target.Position3 + (Vector3)target.ColliderZB.Center;
        ZBEffectManager.Instance.PlayEffect(_SkillInfo.HitEffName, false, null, pos, Quaternion.identity,
            false, (float)_OwnerChar.CharRot, _AnimSpeed);
    }

}
