/*
 * First step of tutorial 1004, tried on each ready-screen entry while the step is inactive. It
 * waits while tutorial 1002, 1099 or 1003 is active, or while HaveExpChar reports false. Once
 * active, it blocks input and opens the LALA panel with "TUTORIAL_LALA_4_1" over a speech
 * background. The panel's open event shows the touch-screen layer, a screen touch starts the step,
 * and the close event completes it. Unlike the 1003 dialogue steps, completion leaves the speech
 * background up.
 */
using UnityEngine;

//------------------------------------------------------------------------------------------
public class ZBTutorial_1004001 : ZBSubTutorial
{
	public const int TID = 1004001;

	// 먼저 완료되어야 하는 튜토리얼 id
	int[] _PriorTutorials = new int[]{1002, 1099, 1003};

	
	public ZBTutorial_1004001()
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
		if (taskID == ZBTTID.ENTER_READY)
		{
			if (IsNotActive())
				ConditionalActive();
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


	void ConditionalActive()
	{
		if (ZBSingletonObj<ZBTutorialManager>.Instance.IsAnyTutorialActive(_PriorTutorials))
			return;

		// If this is false, activation waits for a later ready-screen entry.
		if (ZBSingletonObj<ZBApp>.Instance.UserData.ZombieInven.HaveExpChar() == false)
			return;

		OnActive();
	}

	// override
	protected override void OnActive()
	{
		base.OnActive();

		ZBUILobbyTutorial panel = ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel;
		panel.ShowInputBlockPanel();

		panel.LalaPanel.Open(ZBTT.LALA_IMG_NAME, ZBStringTable.Get("TUTORIAL_LALA_4_1"));
		panel.ShowSpeechBGPanel();
	}

	// override
	protected override void OnStart()
	{
		base.OnStart();

		ZBUILobbyTutorial panel = ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel;
		panel.LalaPanel.Close();
		// Closing the panel here leads to the LALA_CLOSED event that completes this step.
		panel.HideTouchScreenPanel();
	}

	// override
	protected override void OnComplete()
	{
		// The speech background is left visible; the following doctor step hides it on its own
		// completion.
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
