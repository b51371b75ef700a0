/// <summary>
/// What the tutorial game reports to the tutorials (task ids of ZBTTID), and Lala's event point on
/// the tutorial map (the point ZBTutorial_1001009 also spawns her at).
/// </summary>
public enum TutorialEventType
{
	Lala = 1,
	HumanAdded = ZBTTID.TUTORIAL_GAME_START,
	HumanAttacked = ZBTTID.KILL_HUMAN,
	ZombieAttacked = ZBTTID.ZOMBIE_DIED,
}
