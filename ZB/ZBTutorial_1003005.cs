/*
 * After 10030041 completes, this step shows a downward cursor 22. A tutorial-rectangle touch hides
 * the cursor and calls OnOkCancle on the choose screen's ChooseGold part, then completes.
 */
using UnityEngine;

//------------------------------------------------------------------------------------------
public class ZBTutorial_1003005 : ZBSubTutorial
{
	public const int TID = 1003005;

	
	public ZBTutorial_1003005()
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
			if ((int)param1 == 10030041)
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
		ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel.ShowCursor(22, ZBTT.ECursorType.Down);
	}

	// override
	protected override void OnComplete()
	{
		ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel.HideCursor();

		ZBUIChoose hspChoose = ZBSingletonObj<ZBUIManager>.Instance.ChooseScene.GetComponent<ZBUIChoose>();
		// Called after the cursor is hidden and before the base completion runs.
		hspChoose.ChooseGold.OnOkCancle();

		base.OnComplete();
	}
}
