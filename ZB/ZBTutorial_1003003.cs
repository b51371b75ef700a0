/*
 * Waits for sub-tutorial 10030021 to complete and the choose screen to be entered, recording each
 * as a bit in _Flags, then shows a downward cursor 20. A tutorial-rectangle touch hides the cursor
 * and invokes the choose screen's gold-choice handler. The step then completes, which is the event
 * 1003004 waits on.
 */
using UnityEngine;

//------------------------------------------------------------------------------------------
public class ZBTutorial_1003003 : ZBSubTutorial
{
	public const int TID = 1003003;

	const int COMPLETE_PREV_TT	= 1;
	const int ENTER_CHOOSE		= 2;


	ZBBitFlags _Flags = new ZBBitFlags();


	public ZBTutorial_1003003()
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
			if ((int)param1 == 10030021)
			{
				// Both activation paths are guarded by IsNotActive, so once the step is active,
				// repeated events no longer change the flags.
				if (IsNotActive())
				{
					_Flags.Set(COMPLETE_PREV_TT);
					ConditionalActive();
				}
			}
		}

		else if (taskID == ZBTTID.ENTER_CHOOSE)
		{
			if (IsNotActive())
			{
				_Flags.Set(ENTER_CHOOSE);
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
		// Checked after each bit is recorded, so the arrival order does not matter.
		if (_Flags.IsSet(COMPLETE_PREV_TT | ENTER_CHOOSE))
			OnActive();
	}

	// override
	protected override void OnActive()
	{
		base.OnActive();
		ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel.ShowCursor(20, ZBTT.ECursorType.Down);
	}

	// override
	protected override void OnComplete()
	{
		ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel.HideCursor();

		ZBUIChoose hspChoose = ZBSingletonObj<ZBUIManager>.Instance.ChooseScene.GetComponent<ZBUIChoose>();
		// The gold-choice handler is called before the base completion.
		hspChoose.OnChooseGold();

		base.OnComplete();
	}


}
