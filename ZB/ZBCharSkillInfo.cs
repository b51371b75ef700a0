using UnityEngine;

/// <summary>
/// Static skill definition with stat modifiers and six parameter slots.
/// </summary>
public class ZBCharSkillInfo
{
	// 스킬 아이디.
	public int SkillID = 0;
	// 스킬 효과 타입.
	public ECharSkillType SkillType = ECharSkillType.Unknown;
	// 스킬 효과 서브타입.
	public ECharSkillSubType SkillSubType = ECharSkillSubType.Normal;
	// 스킬 사용 방법.
	public ECharSkillKind SkillKind = ECharSkillKind.Unknown;
	// 스킬 사용 대상.
	public ECharSkillTarget SkillTarget = ECharSkillTarget.None;
	// 스킬 사용 상황.
	public ECharSkillOption SkillOption = ECharSkillOption.None;
	// 효과 이펙트 이름.
	public string SkillAttkEffName = string.Empty;
	// 영역 스킬 이펙트 이름.
	public string SkillAreaEffName = string.Empty;
	// 타격 이펙트 이름.
	public string HitEffName = string.Empty;
	// 증감되는 캐릭터 능력치 타입.
	public int[] ModStats = null;
	// 증감시키는 캐릭터 능력지 추가값.
	public float[] StatAddVals = null;
	// 공격 타입.
	public int AttackType = 0;
	// 물리적 기능이 있다면 오프셋에서부터의 범위
	public Vector2 CastOffset = Vector2.zero;
	/// <summary>
	/// Range measured from CastOffset.
	/// </summary>
	public float CastRange = 1.0f;
	public float CastInterval = 0.0f;
	
	//----------------------------------------------------------
	// 파라미터.
	public ZBParam Param1 = ZBParam.Null;
	public ZBParam Param2 = ZBParam.Null;
	public ZBParam Param3 = ZBParam.Null;
	public ZBParam Param4 = ZBParam.Null;
	/// <summary>
	/// Skills have six parameter slots, two more than bullets and grenades.
	/// </summary>
	public ZBParam Param5 = ZBParam.Null;
	public ZBParam Param6 = ZBParam.Null;
};
