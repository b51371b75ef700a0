/*
 * Activates after sub-tutorial 1004003 completes and the character screen is entered. Each event
 * sets a distinct bit in _Flags, which ConditionalActive checks after every update. The step then
 * shows an upward cursor 24. A tutorial-rectangle touch hides the cursor and calls the character
 * screen's OnIntension handler before completing.
 */
using UnityEngine;

//------------------------------------------------------------------------------------------
public class ZBTutorial_1004004 : ZBSubTutorial
{
	public const int TID = 1004004;

	const int COMPLETE_PREV_TT	= 1;
	const int ENTER_CHARACTER	= 2;


	ZBBitFlags _Flags = new ZBBitFlags();

	
	public ZBTutorial_1004004()
		: base()
	{
	}

	// override
	public override int TutorialID
	{
		get { return TID; }
	}

	public override void OnTutorialTaskDone(int taskID, GameObject instigator, object param1, object param2)
	{
		if (taskID == ZBTTID.TUTORIAL_COMPLETE)
		{
			if ((int)param1 == 1004003)
			{
				// Once the step is active, further activation events skip the flag update.
				if (IsNotActive())
				{
					_Flags.Set(COMPLETE_PREV_TT);
					ConditionalActive();
				}
			}
		}

		else if (taskID == ZBTTID.ENTER_CHARACTER)
		{
			if (IsNotActive())
			{
				_Flags.Set(ENTER_CHARACTER);
				ConditionalActive();
			}
		}

		else if (taskID == ZBTTID.TUTORIAL_RECT_TOUCH)
		{
			if (IsActiveButNotCompleted())
				OnComplete();
		}
	}


	void ConditionalActive()
	{
		// Checked after each event, so the two may arrive in any order.
		if (_Flags.IsSet(COMPLETE_PREV_TT | ENTER_CHARACTER))
			OnActive();
	}

	// override
	protected override void OnActive()
	{
		base.OnActive();
		ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel.ShowCursor(24, ZBTT.ECursorType.Up);
	}

	// override
	protected override void OnComplete()
	{
		ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel.HideCursor();

		ZBUIHUDCharacter hspCharacter = ZBSingletonObj<ZBUIManager>.Instance.CharacterScene.GetComponent<ZBUIHUDCharacter>();
		// The handler runs after the cursor is hidden and before the base completion.
		hspCharacter.OnIntension();

		base.OnComplete();
	}
}
