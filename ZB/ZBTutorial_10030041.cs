/*
 * Runs after 1003004 and waits for the choose result before speaking. Either a CHOOSE_DONE event
 * or a timer set to 5 calls ChooseDone. Its _Flags bit lets only the first caller open the LALA
 * panel with "TUTORIAL_LALA_3_2" over a speech background. After that, the step follows the LALA
 * dialogue sequence: the panel's open event shows the touch-screen layer, and a screen touch
 * starts the step and closes the panel. The panel's close event then completes the step, hiding
 * the background.
 */
using UnityEngine;

//------------------------------------------------------------------------------------------
public class ZBTutorial_10030041 : ZBSubTutorial
{
	public const int TID = 10030041;

	const int CHOOSE_DONE	= 1;

	ZBTimer _Timer = new ZBTimer();
	ZBBitFlags _Flags = new ZBBitFlags();


	public ZBTutorial_10030041()
		: base()
	{
	}

	// override
	public override int TutorialID
	{
		get { return TID; }
	}

	public override void Update()
	{
		// Advances the fallback timer; without it, only the CHOOSE_DONE event can call ChooseDone.
		_Timer.Update();
	}

	public override void OnTutorialTaskDone(int taskID, GameObject instigator, object param1, object param2)
	{
		if (taskID == ZBTTID.TUTORIAL_COMPLETE)
		{
			if ((int)param1 == 1003004)
				if (IsNotActive())
					OnActive();
		}
		else if (taskID == ZBTTID.CHOOSE_DONE)
		{
			if (IsActive())
				ChooseDone();
		}
		else if (taskID == ZBTTID.TUTORIAL_SCREEN_TOUCH)
		{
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
			if (IsActiveButNotCompleted())
				LalaClosed();
		}
	}


	// override
	protected override void OnActive()
	{
		base.OnActive();

		// Fallback so the dialogue opens even if CHOOSE_DONE does not arrive.
		_Timer.Set(5, new System.Action(ChooseDone));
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

	void ChooseDone()
	{
		// Example: if the event arrives first, it sets the bit and opens the panel, and the
		// timer's later call finds the bit set and does nothing.
		if (_Flags.IsSet(CHOOSE_DONE) == false)
		{
			_Flags.Set(CHOOSE_DONE);

			ZBUILobbyTutorial panel = ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel;
			panel.LalaPanel.Open(ZBTT.LALA_IMG_NAME, ZBStringTable.Get("TUTORIAL_LALA_3_2"));
			panel.ShowSpeechBGPanel();
		}
	}
}
