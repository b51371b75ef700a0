/// <summary>
/// Carries a world object's combat stats as plain floats. Init zeroes them all, and
/// ResetFromCharAbility copies a ZBCharacterAbility. Copy takes CurInfectionChance from the source
/// as it stands, while a reset sets it back to the base InfectionChance. ZBWorld.SummonZombie reads
/// these values to build a summoned zombie.
/// </summary>
public class ZBWorldObjAbility
{
    public float MaxHP;
    public float Attack;
    public float MoveSpeed;
    public float AttackSpeed;
    public float Lifespan;
    public float InfectionChance;
    public float AttackCheckDist;
    public float CurInfectionChance;

    public void Init()
    {
        MaxHP = 0f;
        Attack = 0f;
        MoveSpeed = 0f;
        AttackSpeed = 0f;
        Lifespan = 0f;
        InfectionChance = 0f;
        AttackCheckDist = 0f;
        CurInfectionChance = 0f;
    }

    /// <summary>
    /// ca must be non-null; unlike Copy, there is no null check here.
    /// </summary>
    public void ResetFromCharAbility(ZBCharacterAbility ca)
    {
        MaxHP = ca.MaxHP;
        Attack = ca.Attack;
        MoveSpeed = ca.MoveSpeed;
        AttackSpeed = ca.AttackSpeed;
        Lifespan = ca.Lifespan;
        InfectionChance = ca.InfectionChance;
        AttackCheckDist = ca.AttackCheckDist;
        // The current chance starts at the base value rather than at zero.
        CurInfectionChance = ca.InfectionChance;
    }

    public void Copy(ZBWorldObjAbility rhs)
    {
        if (rhs == null)
        {
            return;
        }

        MaxHP = rhs.MaxHP;
        Attack = rhs.Attack;
        MoveSpeed = rhs.MoveSpeed;
        AttackSpeed = rhs.AttackSpeed;
        Lifespan = rhs.Lifespan;
        InfectionChance = rhs.InfectionChance;
        AttackCheckDist = rhs.AttackCheckDist;
        CurInfectionChance = rhs.CurInfectionChance;
    }
}
