/// <summary>
/// Integer task type codes, numbered consecutively from 100 through 104.
/// </summary>
public static class ZBTaskType {
	public const int
		KILL_HUMAN						= 100,
		USE_ZOMBIE 						= 101,
		KILL_ALL_HUMANS					= 102,
		EARN_GOLD						= 103,
		USE_ITEM						= 104;	
	
}
