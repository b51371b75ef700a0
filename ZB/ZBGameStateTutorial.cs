/*
 * Game-play state for the tutorial. On entry it reports the HumanAdded tutorial task as done. It
 * also reports every input event as handled without running the base handling.
 */
using UnityEngine;

public class ZBGameStateTutorial : ZBGameStateGame
{
	ZBGameTutorial _OwnerTutorial;
	
	////////// Public Method //////////////////////////////////

	public ZBGameStateTutorial(ZBGame ownerGame)
		: base(ownerGame)
	{
		_OwnerTutorial = ownerGame as ZBGameTutorial;
	}
		
	public override void OnEnter (ZBState prevState, object param1, object param2)
	{
		base.OnEnter (prevState, param1, param2);

		ZBSingletonObj<ZBTutorialManager>.Instance.TutorialTaskDone((int)TutorialEventType.HumanAdded);
	}
	
	public override bool HandleInput ()
	{
		// Returning true without calling the base skips the normal game-play input handling.
		return true;
	}
}
