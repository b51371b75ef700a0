/*
 * Creates a new skill object for a skill kind. Each call returns a fresh instance, so the owner,
 * target and timing fields of one character's skill are never shared with another. Kinds that are
 * not listed return null.
 */
using UnityEngine;

public static class ZBCharSkillFactory
{
    public static ZBCharSkill NewCharSkill(ECharSkillKind skillKind)
    {
        switch (skillKind) {
            case ECharSkillKind.NormalAttack:
                return new ZBCharSkillNormalAttack();
            case ECharSkillKind.NormalHeal:
                return new ZBCharSkillNormalHeal();
            case ECharSkillKind.NormalBuff:
                return new ZBCharSkillNormalBuff();
            case ECharSkillKind.RushAttack:
                return new ZBCharSkillRushAttack();
            case ECharSkillKind.Shoot:
                return new ZBCharSkillShoot();
            case ECharSkillKind.ElecAttack:
                return new ZBCharSkillElecAttack();
            case ECharSkillKind.SummonZombie:
                return new ZBCharSkillSummonZombie();
            case ECharSkillKind.ThrowGrenade:
                return new ZBCharSkillThrowGrenade();
            case ECharSkillKind.GenerateItem:
                return new ZBCharSkillGenerateItem();
            case ECharSkillKind.WarpAttack:
                return new ZBCharSkillWarpAttack();
            case ECharSkillKind.ShadowClone:
                return new ZBCharSkillShadowClone();
            case ECharSkillKind.ShieldDash:
                return new ZBCharSkillShieldDash();
            case ECharSkillKind.MovingAttack:
                return new ZBCharSkillMovingAttack();
            case ECharSkillKind.MovingStunAttack:
                return new ZBCharSkillMovingStunAttack();
            // Callers must handle null here, since an unlisted kind returns it rather than raising
            // an error.
            default:
                return null;
        }
    }
}
