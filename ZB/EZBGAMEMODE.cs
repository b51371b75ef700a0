/// <summary>
/// The value indexes ZBUIGmDlgMissionList's groups (Normal, Raid, LM), so the first three keep that
/// order.
/// </summary>
public enum EZBGAMEMODE
{
	E_NORMAL = 0,
	E_RAID,
	E_LIMITLESS,
	E_TUTORIAL,
}

/// <summary>
/// Map modes that are not a difficulty: ZBMap picks the child "mode_" + MapMode.
/// </summary>
public enum EZBSELECTMODE
{
	E_BABEL = 0,
}
