/*
 * Shows a second Lala dialogue after 10020021 completes, with the same flow as 1002002. A touch
 * closes the panel, the panel's opened event shows the touch-screen panel, and its closed event
 * completes the step. Completion here also hides the speech background before the base completion
 * runs.
 */
using UnityEngine;

public class ZBTutorial_1002003 : ZBSubTutorial
{
	public const int TID = 1002003;
	public override int TutorialID { get { return TID; } }

	public override void OnTutorialTaskDone(int taskID, GameObject instigator, object param1, object param2)
	{
		if (taskID == ZBTTID.TUTORIAL_COMPLETE)
		{
			if ((int)param1 == 10020021)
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
		else if (taskID == ZBTTID.LALA_OPENED)
		{
			if (IsActiveButNotCompleted())
			{
				LalaOpened();
			}
		}
		else if (taskID == ZBTTID.LALA_CLOSED)
		{
			if (IsActiveButNotCompleted())
			{
				LalaClosed();
			}
		}
	}

	protected override void OnActive()
	{
		base.OnActive();
		ZBUILobbyTutorial tuPanel = ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel;
		tuPanel.LalaPanel.Open(ZBTT.LALA_IMG_NAME, ZBStringTable.Get("TUTORIAL_LALA_2_2"));
		tuPanel.ShowSpeechBGPanel();
	}

	protected override void OnStart()
	{
		base.OnStart();
		ZBUILobbyTutorial tuPanel = ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel;
		tuPanel.LalaPanel.Close();
		tuPanel.HideTouchScreenPanel();
	}

	protected override void OnComplete()
	{
		// Hides the speech background left up by the preceding dialogues, before base completion
		// runs.
		ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel.HideSpeechBGPanel();
		base.OnComplete();
	}

	private void LalaOpened()
	{
		ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel.ShowTouchScreenPanel();
	}

	private void LalaClosed()
	{
		OnComplete();
	}
}
