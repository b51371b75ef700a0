/*
 * Arms when sub-tutorial 1002013 completes, but activates only when the friend dialog is opened
 * afterward. A dialog opening seen before the flag is set is ignored. Once active, the step shows
 * an upward cursor 11 and completes on a tutorial-rectangle touch, resetting the friend selection
 * index to 0.
 */
using UnityEngine;

//------------------------------------------------------------------------------------------
// 친구 선택
public class ZBTutorial_1002014 : ZBSubTutorial
{
	public const int TID = 1002014;

	const int COMPLETE_PREV_TT = 1;

	ZBBitFlags _Flags = new ZBBitFlags();


	public ZBTutorial_1002014()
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
			if ((int)param1 == 1002013)
			{
				if (IsNotActive())
					_Flags.Set(COMPLETE_PREV_TT);
			}
		}

		else if (taskID == ZBTTID.FRIEND_ZOMBIE_DLG_OPEN)
		{
			// Unlike the two-event steps, order matters here: the dialog must open after the prior
			// step has completed.
			if (IsNotActive() && _Flags.IsSet(COMPLETE_PREV_TT))
			{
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
		ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel.ShowCursor(11, ZBTT.ECursorType.Up);
	}

	// override
	protected override void OnComplete()
	{
		ZBUITopInformation topInfo = ZBSingletonObj<ZBUIManager>.Instance.TopInfo;
		// The friend choice is reset to index 0 before the cursor is hidden and the base
		// completion runs.
		topInfo.FriendSelect.FriendUserIndex = 0;
		topInfo.TutorialPanel.HideCursor();

		base.OnComplete();
	}
}
