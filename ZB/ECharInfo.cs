public enum ECharSizeRating
{
	Small,
	Normal,
	Big,
}

/// <summary>
/// Also indexes the civilian groups of a map: CivilianGroupID[0] holds the men, [1] the women.
/// </summary>
public enum ECharGender
{
	Man = 0,
	Woman = 1,
}

/// <summary>
/// Bits of ZBCharacter.CharStatus; bit 1 is ZBCharacter.CS_INVINCIBLE.
/// </summary>
public static class ECharStatus
{
	public const int
		AntiControl		= 2,
		Avoid			= 4;
}

public enum EHumanType
{
	Normal,
	IgnoreItemEffect,
}
