/*
 * Last step of tutorial 1003. Once 1003005 has completed and the choose screen has been entered,
 * each recorded in _Flags, it shows an upward cursor 9. A tutorial-rectangle touch hides the
 * cursor, lifts the input block panel and calls the choose screen's back handler before
 * completing.
 */
using UnityEngine;

//------------------------------------------------------------------------------------------
public class ZBTutorial_1003006 : ZBSubTutorial
{
	public const int TID = 1003006;

	const int COMPLETE_PREV_TT	= 1;
	const int ENTER_CHOOSE		= 2;


	ZBBitFlags _Flags = new ZBBitFlags();


	public ZBTutorial_1003006()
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
			if ((int)param1 == 1003005)
			{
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
		// Runs after each recorded event, so the two may arrive in any order.
		if (_Flags.IsSet(COMPLETE_PREV_TT | ENTER_CHOOSE))
			OnActive();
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
		// Pairs with ShowInputBlockPanel in 1003001; no step between them hides it, so input stays
		// blocked across the chain until here.
		topInfo.TutorialPanel.HideInputBlockPanel();

		ZBUIChoose hspChoose = ZBSingletonObj<ZBUIManager>.Instance.ChooseScene.GetComponent<ZBUIChoose>();
		hspChoose.OnBack();

		base.OnComplete();
	}
}
