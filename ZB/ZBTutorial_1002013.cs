/*
 * Waits until sub-tutorial 1002012 has completed and the ready screen has been entered, then shows
 * a downward cursor 10. Each activation event sets its own bit in _Flags and re-runs
 * ConditionalActive. A touch on the tutorial rectangle hides the cursor, calls the ready screen's
 * game-load method and then completes the step.
 */
using UnityEngine;

//------------------------------------------------------------------------------------------
// 레이디로 진입
public class ZBTutorial_1002013 : ZBSubTutorial
{
	public const int TID = 1002013;

	const int COMPLETE_PREV_TT	= 1;
	const int ENTER_READY		= 2;

	ZBBitFlags _Flags = new ZBBitFlags();

	public ZBTutorial_1002013()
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
			if ((int)param1 == 1002012)
			{
				if (IsNotActive())
				{
					// Guarded by IsNotActive, so once the step is active, repeated events no
					// longer change the flags.
					_Flags.Set(COMPLETE_PREV_TT);
					ConditionalActive();
				}
			}
		}

		else if (taskID == ZBTTID.ENTER_READY)
		{
			if (IsNotActive())
			{
				_Flags.Set(ENTER_READY);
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
		// Evaluated after either bit is set, so the two events may arrive in any order.
		if (_Flags.IsSet(COMPLETE_PREV_TT | ENTER_READY))
			OnActive();
	}

	// override
	protected override void OnActive()
	{
		base.OnActive();
		ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel.ShowCursor(10, ZBTT.ECursorType.Down);
	}

	// override
	protected override void OnComplete()
	{
		ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel.HideCursor();

		// The game load is started here, after the cursor is hidden and before base.OnComplete.
		ZBUIReady hspReady = ZBSingletonObj<ZBUIManager>.Instance.ReadyScene.GetComponent<ZBUIReady>();
		hspReady.OnGotoGameLoad();

		base.OnComplete();
	}
}
