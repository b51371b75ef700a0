/// <summary>
/// Bullet classifications: how a bullet moves, whether it damages or heals, and its sprite.
/// </summary>
public enum EBulletMoveType
{
	Straight,
}

public enum EBulletDmgType
{
	Unknown,
	Damage,
	Heal,
}

public enum EBulletDmgSubType
{
	Normal,
	Buff,
}

public enum EBulletSpriteType
{
	Normal,
	Anim,
}

public enum EBulletSpriteSubType
{
	Normal,
	Character,
	Axe,
}
