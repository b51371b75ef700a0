/*
 * Doctor dialogue following 1004001. Activation opens the doctor panel with "TUTORIAL_DOCTOR_4_1"
 * and shows the speech background. The doctor panel's open event shows the touch-screen layer. A
 * screen touch starts the step, closing the panel and hiding that layer. The close event completes
 * the step and hides the speech background. Events outside these gates, such as a touch before
 * activation or a close after completion, are ignored.
 */
using UnityEngine;

//------------------------------------------------------------------------------------------
public class ZBTutorial_1004002 : ZBSubTutorial
{
	public const int TID = 1004002;

	public ZBTutorial_1004002()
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
			if ((int)param1 == 1004001)
				if (IsNotActive())
					OnActive();
		}

		else if (taskID == ZBTTID.TUTORIAL_SCREEN_TOUCH)
		{
			// Only the first touch after activation starts the step.
			if (IsActiveButNotStarted())
				OnStart();
		}

		else if (taskID == ZBTTID.DOCTOR_OPENED)
		{
			if (IsActiveButNotCompleted())
				DoctorOpened();
		}

		else if (taskID == ZBTTID.DOCTOR_CLOSED)
		{
			if (IsActiveButNotCompleted())
				DoctorClosed();
		}
	}


	// override
	protected override void OnActive()
	{
		base.OnActive();

		ZBUILobbyTutorial panel = ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel;
		panel.DoctorPanel.Open(ZBTT.DOCTOR_IMG_NAME, ZBStringTable.Get("TUTORIAL_DOCTOR_4_1"));
		panel.ShowSpeechBGPanel();
	}

	// override
	protected override void OnStart()
	{
		base.OnStart();

		ZBUILobbyTutorial panel = ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel;
		panel.DoctorPanel.Close();
		panel.HideTouchScreenPanel();
	}

	// override
	protected override void OnComplete()
	{
		ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel.HideSpeechBGPanel();

		base.OnComplete();
	}

	void DoctorOpened()
	{
		ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel.ShowTouchScreenPanel();
	}

	void DoctorClosed()
	{
		OnComplete();
	}
}
