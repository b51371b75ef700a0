/*
 * Once sub-tutorial 1002011 completes, this step shows an upward cursor 9 and waits for a touch on
 * the tutorial rectangle. On completion it hides the cursor and performs the top bar's back click
 * before the base completion runs.
 */
using UnityEngine;

//------------------------------------------------------------------------------------------
// 캐릭터에서 로비로 나가기
public class ZBTutorial_1002012 : ZBSubTutorial
{
	public const int TID = 1002012;

	public ZBTutorial_1002012()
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
			if ((int)param1 == 1002011)
			{
				if (IsNotActive())
					OnActive();
			}
		}

		else if (taskID == ZBTTID.TUTORIAL_RECT_TOUCH)
		{
			// Touches that arrive before activation or after completion are ignored by this gate.
			if (IsActiveButNotCompleted())
				OnComplete();
		}
	}


	// override
	protected override void OnActive()
	{
		base.OnActive();
		ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel.ShowCursor(9, ZBTT.ECursorType.Up);
	}

	// override
	protected override void OnComplete()
	{
		ZBUITopInformation topInfo = ZBSingletonObj<ZBUIManager>.Instance.TopInfo;
		topInfo.TutorialPanel.HideCursor();
		topInfo.OnBackClick();

		base.OnComplete();
	}
}
