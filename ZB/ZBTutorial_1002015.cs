/*
 * Activates when sub-tutorial 1002014 completes and shows a downward cursor 12. A touch on the
 * tutorial rectangle hides the cursor and invokes the friend selection dialog's OnOk handler
 * before the base completion runs.
 */
using UnityEngine;

//------------------------------------------------------------------------------------------
// 게임으로 진입
public class ZBTutorial_1002015 : ZBSubTutorial
{
	public const int TID = 1002015;


	public ZBTutorial_1002015()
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
			if ((int)param1 == 1002014)
			{
				if (IsNotActive())
					OnActive();
			}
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
		ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel.ShowCursor(12, ZBTT.ECursorType.Down);
	}

	// override
	protected override void OnComplete()
	{
		ZBUITopInformation topInfo = ZBSingletonObj<ZBUIManager>.Instance.TopInfo;
		topInfo.TutorialPanel.HideCursor();
		// OK is pressed from code, after the cursor is gone and before this step reports
		// completion.
		topInfo.FriendSelect.OnOk();

		base.OnComplete();
	}
}
