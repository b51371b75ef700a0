/*
 * Runs a Lala dialogue step after tutorial 1001010 completes, and completes only through
 * CheckComplete, which tests two events together: Lala reaching map event position 3 and the Lala
 * panel closing. OnStart sends Lala moving with an arrival callback, closes the panel and starts a
 * fade. LalaClosed and the movement callback each set their own bit in _Flags before calling
 * CheckComplete, so either may arrive first.
 */
using UnityEngine;

public class ZBTutorial_1001011 : ZBSubTutorial
{
	public const int TID = 1001011;
	public override int TutorialID { get { return TID; } }

	private const int REACH_DEST_POS = 1 << 0;
	private const int SPEECH_END = 1 << 1;

	/// <summary>
	/// Holds REACH_DEST_POS (1) and SPEECH_END (2); the bits are set in whatever order the arrival
	/// callback and the panel-close event come in.
	/// </summary>
	private ZBBitFlags _Flags = new ZBBitFlags();

	public override void OnTutorialTaskDone(int taskID, GameObject instigator, object param1, object param2)
	{
		if (taskID == ZBTTID.TUTORIAL_COMPLETE)
		{
			if ((int)param1 == ZBTutorial_1001010.TID)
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
		game.HUD.TutorialPanel.LalaPanel.Open(ZBTT.LALA_IMG_NAME, ZBStringTable.Get("TUTORIAL_LALA_1_3"));
		game.HUD.TutorialPanel.ShowSpeechBGPanel();
	}

	protected override void OnStart()
	{
		base.OnStart();
		ZBGameTutorial game = (ZBGameTutorial)ZBSingletonObj<ZBApp>.Instance.CurGame;
		Vector2 pos = game.World.Map.GetEventPos(3);
		// OnLalaReachDestPos is handed to the move state as its arrival callback, and that
		// callback is the only place that sets REACH_DEST_POS.
		ZBZombieStateMoveTo.EnterParam param = new ZBZombieStateMoveTo.EnterParam(pos, "Stand", OnLalaReachDestPos);
		game.Lala.GotoState("MoveTo", param, null);
		game.HUD.TutorialPanel.LalaPanel.Close();
		game.HUD.TutorialPanel.HideTouchScreenPanel();
		
		game.HUD.StartAlphaFade(new Color(0f, 0f, 0f, 1f), false, 1f, 3f, null);
	}

	protected override void OnComplete()
	{
		ZBGameTutorial game = (ZBGameTutorial)ZBSingletonObj<ZBApp>.Instance.CurGame;
		// Lala is killed before base.OnComplete runs, so she is already gone when the base
		// completion work happens.
		game.KillLala();
		base.OnComplete();
	}

	private void LalaOpened()
	{
		ZBSingletonObj<ZBApp>.Instance.CurGame.HUD.TutorialPanel.ShowTouchScreenPanel();
	}

	private void LalaClosed()
	{
		_Flags.Set(SPEECH_END);
		ZBSingletonObj<ZBApp>.Instance.CurGame.HUD.TutorialPanel.HideSpeechBGPanel();
		CheckComplete();
	}

	private void OnLalaReachDestPos(ZBCharacter ch)
	{
		_Flags.Set(REACH_DEST_POS);
		CheckComplete();
	}
	private void CheckComplete()
	{
		// The combined mask REACH_DEST_POS | SPEECH_END is 1 | 2 = 3, covering both events in one
		// test.
		if (_Flags.IsSet(REACH_DEST_POS | SPEECH_END))
		{
			OnComplete();
		}
	}
}
