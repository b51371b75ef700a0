/*
 * Dialogue step after 1003001. Activation opens the LALA panel with the "TUTORIAL_LALA_3_1" text
 * over a speech background. The panel's open event shows the touch-screen layer. A screen touch
 * then starts the step, closing the panel and hiding that layer. The panel's close event completes
 * the step, which hides the speech background. The required order is: active, panel opened, screen
 * touch, panel closed.
 */
using UnityEngine;

//------------------------------------------------------------------------------------------
public class ZBTutorial_10030011 : ZBSubTutorial
{
	public const int TID = 10030011;

	public ZBTutorial_10030011()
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
			if ((int)param1 == 1003001)
				if (IsNotActive())
					OnActive();
		}
		else if (taskID == ZBTTID.TUTORIAL_SCREEN_TOUCH)
		{
			// Only the first touch after activation counts; once the step has started, later
			// touches are ignored.
			if (IsActiveButNotStarted())
				OnStart();
		}
		else if (taskID == ZBTTID.LALA_OPENED)
		{
			if (IsActiveButNotCompleted())
				LalaOpened();
		}
		else if (taskID == ZBTTID.LALA_CLOSED)
		{
			// Completion waits for the panel to report it is closed, not for the touch, so the
			// background stays up until then.
			if (IsActiveButNotCompleted())
				LalaClosed();
		}
	}


	// override
	protected override void OnActive()
	{
		base.OnActive();

		ZBUILobbyTutorial panel = ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel;
		panel.LalaPanel.Open(ZBTT.LALA_IMG_NAME, ZBStringTable.Get("TUTORIAL_LALA_3_1"));
		panel.ShowSpeechBGPanel();
	}

	// override
	protected override void OnStart()
	{
		base.OnStart();

		ZBUILobbyTutorial panel = ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel;
		panel.LalaPanel.Close();
		panel.HideTouchScreenPanel();
	}

	// override
	protected override void OnComplete()
	{
		ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel.HideSpeechBGPanel();

		base.OnComplete();
	}

	void LalaOpened()
	{
		ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel.ShowTouchScreenPanel();
	}

	void LalaClosed()
	{
		OnComplete();
	}
}
