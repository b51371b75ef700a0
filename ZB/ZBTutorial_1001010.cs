/*
 * Runs one doctor-dialogue step that wakes when tutorial 1001009 reports completion, opening the
 * doctor panel with its text over a speech background. A screen touch closes the panel and hides
 * the touch-screen panel. The doctor panel's own events drive the rest: its opened event shows the
 * touch-screen panel and its closed event completes the step.
 */
using UnityEngine;

public class ZBTutorial_1001010: ZBSubTutorial
{
	public const int TID = 1001010;
	public override int TutorialID { get { return TID; } }

	public override void OnTutorialTaskDone(int taskID, GameObject instigator, object param1, object param2)
	{
		if (taskID == ZBTTID.TUTORIAL_COMPLETE)
		{
			// param1 is unboxed straight to int, so a TUTORIAL_COMPLETE event must carry the
			// finished tutorial's ID as a boxed int; any other type would throw
			// InvalidCastException.
			if ((int)param1 == ZBTutorial_1001009.TID)
			{
				if (IsNotActive())
				{
					OnActive();
				}
			}
		}
		else if (taskID == ZBTTID.TUTORIAL_SCREEN_TOUCH)
		{
			if (IsActiveButNotStarted())
			{
				OnStart();
			}
		}
		else if (taskID == ZBTTID.DOCTOR_OPENED)
		{
			if (IsActiveButNotCompleted())
			{
				DoctorOpened();
			}
		}
		else if (taskID == ZBTTID.DOCTOR_CLOSED)
		{
			if (IsActiveButNotCompleted())
			{
				DoctorClosed();
			}
		}
	}

	protected override void OnActive()
	{
		base.OnActive();
		ZBGameTutorial game = (ZBGameTutorial)ZBSingletonObj<ZBApp>.Instance.CurGame;
		game.HUD.TutorialPanel.DoctorPanel.Open(ZBTT.DOCTOR_IMG_NAME, ZBStringTable.Get("TUTORIAL_DOCTOR_1_2"));
		game.HUD.TutorialPanel.ShowSpeechBGPanel();
	}

	protected override void OnStart()
	{
		base.OnStart();
		ZBGameTutorial game = (ZBGameTutorial)ZBSingletonObj<ZBApp>.Instance.CurGame;
		game.HUD.TutorialPanel.DoctorPanel.Close();
		game.HUD.TutorialPanel.HideTouchScreenPanel();
	}

	protected override void OnComplete()
	{
		base.OnComplete();
	}

	private void DoctorOpened()
	{
		ZBSingletonObj<ZBApp>.Instance.CurGame.HUD.TutorialPanel.ShowTouchScreenPanel();
	}

	private void DoctorClosed()
	{
		OnComplete();
	}
}
