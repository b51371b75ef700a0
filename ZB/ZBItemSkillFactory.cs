/***************************************************
 * ZBItemSkillFactory
 * 역   할 : ZBItem 스킬을 생성
***************************************************/

using UnityEngine;

public static class ZBItemSkillFactory
{
	/// <summary>
	/// Returns a new skill bound to ownerItem for a known skill ID. IDs 609902, 609903 and 609904
	/// all share the ZBItemSkill_609902 class. Any other unlisted ID, such as 609009 or 609010,
	/// gets null, so callers must check the result.
	/// </summary>
	static public ZBItemSkill NewItemSkill(ZBItem ownerItem, int skillID)
	{
		switch(skillID)
		{
            case 609001: return new ZBItemSkill_609001(ownerItem);
            case 609002: return new ZBItemSkill_609002(ownerItem);
            case 609003: return new ZBItemSkill_609003(ownerItem);
            case 609004: return new ZBItemSkill_609004(ownerItem);
            case 609005: return new ZBItemSkill_609005(ownerItem);
            case 609006: return new ZBItemSkill_609006(ownerItem);
            case 609007: return new ZBItemSkill_609007(ownerItem);
            case 609008: return new ZBItemSkill_609008(ownerItem);
            case 609011: return new ZBItemSkill_609011(ownerItem);

            case 609901: return new ZBItemSkill_609901(ownerItem);
            case 609902: case 609903: case 609904: return new ZBItemSkill_609902(ownerItem);
		}

		// Reached only when skillID matched none of the cases above.
		return null;
	}
}
