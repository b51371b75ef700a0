/*
 * Follows 1004002 with a downward cursor 23. A tutorial-rectangle touch hides the cursor and calls
 * the ready screen's OnGoCharacter handler; the next step then waits on the character screen being
 * entered.
 */
using UnityEngine;

//------------------------------------------------------------------------------------------
public class ZBTutorial_1004003 : ZBSubTutorial
{
	public const int TID = 1004003;


	public ZBTutorial_1004003()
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
			if ((int)param1 == 1004002)
				if (IsNotActive())
					OnActive();
		}

		else if (taskID == ZBTTID.TUTORIAL_RECT_TOUCH)
		{
			if (IsActiveButNotCompleted())
				OnComplete();
		}
	}


	// override
	protected override void OnActive()
	{
		base.OnActive();
		ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel.ShowCursor(23, ZBTT.ECursorType.Down);
	}

	// override
	protected override void OnComplete()
	{
		ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel.HideCursor();

		ZBUIReady hspReady = ZBSingletonObj<ZBUIManager>.Instance.ReadyScene.GetComponent<ZBUIReady>();
		// Called before base.OnComplete, while this step is still active.
		hspReady.OnGoCharacter();

		base.OnComplete();
	}
}
