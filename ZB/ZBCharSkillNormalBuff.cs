/*
 * Applies buffs to allies or enemies on animation attack frames and, for range skills, shows a
 * radius marker while the skill plays. SetSkillInfo binds both the buff routine and the marker
 * routine from the target type. Cast records the facing and shows the marker. Finish and animation
 * completion both hide the marker. GetCheckTargetIndices picks enemies or allies from the skill
 * type, and the area and range routines also play an area effect after applying buffs.
 */
using UnityEngine;
using System.Collections.Generic;

public class ZBCharSkillNormalBuff : ZBCharSkill
{
    /// <summary>
    /// Set per Cast and used for area searches, the cast effect and the area effect position.
    /// </summary>
    private Vector2 _BuffDir;
    //这个是用来显示一个范围区域用的，目前只用在buff技能
    private ZBDummyRange _RangeObj;

    //在每种技能类型初始化的时候把相应的函数赋值过来
    private System.Action _Buff;
    //在每种技能类型初始化的时候就把该范围显示函数赋值过来
    private System.Action<bool> _ShowBuffArea;
    /// <summary>
    /// Reused buffer, cleared at the start of each area or range buff before the searches append to
    /// it.
    /// </summary>
    private List<ZBGameObject> _TargetObjs = new List<ZBGameObject>();

    public override void SetSkillInfo(ZBCharSkillInfo csi)
    {
        base.SetSkillInfo(csi);
        // Binding needs the new _SkillInfo, and until it runs both delegates are null, so Cast
        // would fail.
        ResetDelegateFuncs();
    }

    public override void Cast(ZBGameObject target)
    {
        base.Cast(target);
        if (ZBWorld.IsValidGameObj(_Target))
        {
            _BuffDir = (_Target.Position - _OwnerChar.Position).normalized;
        }
        else
        {
        	_BuffDir = _OwnerChar.GetDirFromRot4();
        }
                
        // Only range skills show a marker; other target types are bound to a routine that does
        // nothing.
        _ShowBuffArea(true);
    }

    public override void Finish()
    {
    	//若技能中断的时候不放，要进行逻辑处理
		_ShowBuffArea(false);
        // The marker is removed before the base finish so it does not stay behind when the skill
        // ends early.
        base.Finish();
    }

    protected override void OnAnimEventTrigger(tk2dSpriteAnimator animator, tk2dSpriteAnimationClip clip, int frame)
    {
        base.OnAnimEventTrigger(animator, clip, frame);
        tk2dSpriteAnimationFrame animFrame = clip.frames[frame];
        // "attk" buffs at any level, "attk2" from level 2 and "attk3" from level 3.
        if (animFrame.eventInfo.Equals("attk") ||
                 (animFrame.eventInfo.Equals("attk2") && _OwnerChar.CharInfo.SkillLevel >= 2) ||
                 (animFrame.eventInfo.Equals("attk3") && _OwnerChar.CharInfo.SkillLevel >= 3))
        {
            _Buff();
        }
        else if (animFrame.eventInfo.Equals("attk_eff"))
        {
            PlaySkillAttkEffect(animFrame.eventInt);
        }
    }

    protected override void OnAnimComplete(tk2dSpriteAnimator animator, tk2dSpriteAnimationClip clip)
    {
    	// Both this and Finish may hide the marker; the second call finds _RangeObj null and does
    	// nothing.
    	_ShowBuffArea(false);//使用完技能buff区域就消失
    	base.OnAnimComplete(animator, clip);
    }

    private void ResetDelegateFuncs()
    {
        switch (_SkillInfo.SkillTarget)
        {
            // Area buffs show no marker; range buffs show a circle of radius Param1.
            case ECharSkillTarget.Area:
                _Buff = Buff_Area;
                _ShowBuffArea = ShowBuffArea_None;
                break;
            case ECharSkillTarget.Range:
                _Buff = Buff_Range;
                _ShowBuffArea = ShowBuffArea_Range;
                break;
            default:
                _Buff = Buff_Target;
                _ShowBuffArea = ShowBuffArea_None;
                break;
        }
    }

    private void ShowBuffArea_None(bool bShow)
    {
    }
    
    private void Buff_Target()
    {
    	if (_OwnerChar.IsTargetInRange(_Target, _SkillInfo.Param1.FloatVal))
    	{
    		// Param3 is the buff id as an integer, Param4 to Param6 are the buff's float values,
    		// and the owner's Attack ability is passed last.
    		_Target.TakeBuff(_OwnerChar.WorldObj, _SkillInfo.Param3.IntVal, _SkillInfo.Param4.FloatVal, _SkillInfo.Param5.FloatVal, _SkillInfo.Param6.FloatVal, _OwnerChar.CharAbility.Attack);
    		PlayHitEffect(_Target);
        }
    }
    
    private void Buff_Area()
    {
    	_TargetObjs.Clear();
        // The skill type decides whether enemies or allies are searched.
        int[] teamIndices = GetCheckTargetIndices();
        for (int i = 0; i < teamIndices.Length; i++)
        {
	    	_OwnerChar.OwnerWorld.GetObjectsInArea(_OwnerChar, _BuffDir, _SkillInfo.Param1.FloatVal, _SkillInfo.Param2.FloatVal, teamIndices[i], _TargetObjs);
     	}
     	for (int i = 0; i < _TargetObjs.Count; i++)
     	{
     		_TargetObjs[i].TakeBuff(_OwnerChar.WorldObj, _SkillInfo.Param3.IntVal, _SkillInfo.Param4.FloatVal, _SkillInfo.Param5.FloatVal, _SkillInfo.Param6.FloatVal, _OwnerChar.CharAbility.Attack);
     		PlayHitEffect(_TargetObjs[i]);
        }
        // The area effect plays after the buffs even when no target was found.
        PlayBuffAreaEffect();
    }
    
    private void Buff_Range()
    {
    	_TargetObjs.Clear();
        int[] teamIndices = GetCheckTargetIndices();
        for (int i = 0; i < teamIndices.Length; i++)
        {
	    	// Range mode uses only Param1 around the owner; _BuffDir does not affect the search.
	    	_OwnerChar.OwnerWorld.GetObjectsInRange(_OwnerChar, _SkillInfo.Param1.FloatVal, teamIndices[i], _TargetObjs);
     	}
     	for (int i = 0; i < _TargetObjs.Count; i++)
     	{
     		_TargetObjs[i].TakeBuff(_OwnerChar.WorldObj, _SkillInfo.Param3.IntVal, _SkillInfo.Param4.FloatVal, _SkillInfo.Param5.FloatVal, _SkillInfo.Param6.FloatVal, _OwnerChar.CharAbility.Attack);
     		PlayHitEffect(_TargetObjs[i]);
        }
        PlayBuffAreaEffect();
    }
    
    private int[] GetCheckTargetIndices()
    {
   		// Attack-type skills target the owner's enemies; any other type targets the owner's own
   		// side.
   		if (_SkillInfo.SkillType == ECharSkillType.Attack)
    	{
    		return ZBWorld.ENEMY_INDICES[_OwnerChar.WorldObj.TeamIndex];
    	}
    	
    	return ZBWorld.OUR_FORCE_INDICES[_OwnerChar.WorldObj.TeamIndex];
    }
    
    private void ShowBuffArea_Range(bool bShow)
    {
    	if (bShow)
    	{
    		// ShowRangeObj removes any existing marker first, so repeated shows never leave two
    		// markers.
    		ShowRangeObj();
    	}
    	else
    	{
    		HideRangeObj();
    	}
    }
    
    private void ShowRangeObj()
    {
        HideRangeObj();
        // If the spawned object is not a ZBDummyRange, the cast gives null and no marker is
        // configured.
        _RangeObj = _OwnerChar.OwnerWorld.SpawnDummyObj("DummyRange", _OwnerChar.Position) as ZBDummyRange;
        if (_RangeObj != null)
        {
            // Human-side owners get the "_H" circle sprite; every other owner type gets the "_Z"
            // sprite.
            bool isHeros = _OwnerChar.WorldObj.ObjType == (int)ZBWorld.EType.Human;
            string sprName = isHeros ? "heal_circle_H" : "heal_circle_Z";
            _RangeObj.SetSprite(sprName);
            // The marker radius matches the Param1 search radius used by Buff_Range.
            _RangeObj.SetRadius(_SkillInfo.Param1.FloatVal);
        }
    }

    private void HideRangeObj()
    {
        if (_RangeObj != null)
        {
            _RangeObj.DestroySelf();
            // Clearing the reference makes later hide calls harmless.
            _RangeObj = null;
        }
    }

    private void PlaySkillAttkEffect(int param)
    {
        if (_SkillInfo.SkillAttkEffName.Length <= 0)
            return;

        // Example: CastOffset (0.5, 1) with direction (1, 0) places the effect 0.5 units ahead and
        // 1 unit up.
        Vector3 pos = _OwnerChar.Position3 + (Vector3)(_BuffDir * _SkillInfo.CastOffset.x);
        pos.y += _SkillInfo.CastOffset.y;
        Quaternion rot = Quaternion.identity;
        if (param == 1)
        {
            // With frame parameter 1 the effect's up axis turns toward the buff direction.
            rot.SetFromToRotation(Vector3.up, (Vector3)_BuffDir);
        }
        ZBEffectManager.Instance.PlayEffect(_SkillInfo.SkillAttkEffName, false, null, pos, rot,
            false, (float)_OwnerChar.CharRot, _AnimSpeed);
    }

    private void PlayBuffAreaEffect()
    {
        if (_SkillInfo.SkillAreaEffName.Length <= 0)
            return;

        // The area effect sits halfway along Param1 in the facing direction; Param1 4 with
        // direction (0, 1) puts it 2 units ahead.
        Vector3 pos = _OwnerChar.Position3 + (Vector3)(_BuffDir * _SkillInfo.Param1.FloatVal * 0.5f);
        ZBEffectManager.Instance.PlayEffect(_SkillInfo.SkillAreaEffName, false, pos);
    }

    private void PlayHitEffect(ZBGameObject target)
    {
        if (target == null || _SkillInfo.HitEffName.Length <= 0)
            return;

        // The hit effect is centred on each target's collider.
        Vector3 pos = target.Position3 + (Vector3)target.ColliderZB.Center;
        ZBEffectManager.Instance.PlayEffect(_SkillInfo.HitEffName, false, null, pos, Quaternion.identity,
            false, (float)_OwnerChar.CharRot, _AnimSpeed);
    }

}
