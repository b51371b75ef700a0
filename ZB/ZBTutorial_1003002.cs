/*
 * Follows 10030011 with a downward cursor 19. A touch on the tutorial rectangle hides the cursor
 * and calls the ready screen's zombie-choose handler before the step completes.
 */
using UnityEngine;

//------------------------------------------------------------------------------------------
public class ZBTutorial_1003002 : ZBSubTutorial
{
	public const int TID = 1003002;

	public ZBTutorial_1003002()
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
			if ((int)param1 == 10030011)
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
		ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel.ShowCursor(19, ZBTT.ECursorType.Down);
	}

	// override
	protected override void OnComplete()
	{
		ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel.HideCursor();

		ZBUIReady hspReady = ZBSingletonObj<ZBUIManager>.Instance.ReadyScene.GetComponent<ZBUIReady>();
		// Invoked directly, after the cursor is hidden and before base.OnComplete.
		hspReady.OnZombieChoose();

		base.OnComplete();
	}
}
