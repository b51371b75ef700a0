/// <summary>
/// Kinds of a character skill. The skill table sets them by name; ZBCharSkillFactory builds one skill
/// class per ECharSkillKind.
/// </summary>
public enum ECharSkillType
{
	Unknown,
	Attack,
	Heal,
	Generate,
}

public enum ECharSkillSubType
{
	Normal,
	Heal,
	Buff,
}

public enum ECharSkillKind
{
	Unknown,
	NormalAttack,
	NormalHeal,
	NormalBuff,
	RushAttack,
	Shoot,
	ElecAttack,
	SummonZombie,
	ThrowGrenade,
	GenerateItem,
	WarpAttack,
	ShadowClone,
	ShieldDash,
	MovingAttack,
	MovingStunAttack,
}

/// <summary>
/// Target hits the skill's one target, Area the enemies in an area along the attack direction, Range
/// the enemies within range of the caster.
/// </summary>
public enum ECharSkillTarget
{
	None,
	Target,
	Area,
	Range,
}

public enum ECharSkillOption
{
	None,
	ExceptSelf,
}
