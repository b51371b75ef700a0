/*
 * Shows a soldier line in the Lala panel after tutorial 1001012 completes, then ends the tutorial
 * scene. When the Lala panel closes, every human in the world's human list is sent to Roam and a
 * fade starts. The fade's callback completes the step, and completion then loads the ZBGameLoad
 * level.
 */
using UnityEngine;

public class ZBTutorial_1001013: ZBSubTutorial
{
	public const int TID = 1001013;
	public override int TutorialID { get { return TID; } }

	public override void OnTutorialTaskDone(int taskID, GameObject instigator, object param1, object param2)
	{
		if (taskID == ZBTTID.TUTORIAL_COMPLETE)
		{
			// The previous tutorial is matched here by its literal ID 1001012 rather than by a TID
			// constant.
			if ((int)param1 == 1001012)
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
		ZBGameTutorial game = (ZBGameTutorial)ZBSingletonObj<ZBApp>.Instance.CurGame;
		game.HUD.TutorialPanel.LalaPanel.Open(ZBTT.SOLDIER_IMG_NAME, ZBStringTable.Get("TUTORIAL_SOLDIER_1_1"));
		game.HUD.TutorialPanel.ShowSpeechBGPanel();
	}

	protected override void OnStart()
	{
		base.OnStart();
		ZBGameTutorial game = (ZBGameTutorial)ZBSingletonObj<ZBApp>.Instance.CurGame;
		game.HUD.TutorialPanel.LalaPanel.Close();
		game.HUD.TutorialPanel.HideTouchScreenPanel();
	}

	protected override void OnComplete()
	{
		base.OnComplete();
		// Level loading comes after base.OnComplete, so the base completion work runs before the
		// scene change is requested.
		ZBApp.LoadLevel("ZBGameLoad", 1);
	}

	private void LalaOpened()
	{
		ZBSingletonObj<ZBApp>.Instance.CurGame.HUD.TutorialPanel.ShowTouchScreenPanel();
	}

	private void LalaClosed()
	{
		ZBGameTutorial game = (ZBGameTutorial)ZBSingletonObj<ZBApp>.Instance.CurGame;
		SetAllHumanStateToRoam();
		// Completion waits for this fade's callback, not for the panel close itself.
		game.HUD.StartAlphaFade(new Color(0f, 0f, 0f, 1f), false, 1f, 0f, OnFadeFinish);
	}

	void OnFadeFinish(bool bFadeIn)
	{
		OnComplete();
	}

	void SetAllHumanStateToRoam()
	{
		ZBWorld world = ZBSingletonObj<ZBApp>.Instance.CurGame.World;
		// Count is read again on each pass, and GotoState("Roam") is called on every entry in the
		// human list.
		for (int i = 0; i < world.Objects[(int)ZBWorld.EType.Human].Count; ++i)
		{
			ZBHuman human = (ZBHuman)world.Objects[(int)ZBWorld.EType.Human][i];
			human.GotoState("Roam");
		}
	}
}
