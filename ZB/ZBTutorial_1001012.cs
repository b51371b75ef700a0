/*
 * Stages a scene after tutorial 1001011 completes. Activation spawns five soldiers and a
 * commander, each walking to map event positions, and starts a fade. The screen-touch start is
 * held back until the commander's arrival callback has set COMMANDER_REACH_DEST_POS; that callback
 * also opens the doctor panel with the commander's image and text. The doctor panel's opened and
 * closed events then show the touch-screen panel and complete the step.
 */
using UnityEngine;

public class ZBTutorial_1001012: ZBSubTutorial
{
	public const int TID = 1001012;
	public override int TutorialID { get { return TID; } }

	private const int COMMANDER_REACH_DEST_POS = 1 << 0;

	private ZBBitFlags _Flags = new ZBBitFlags();

	public override void OnTutorialTaskDone(int taskID, GameObject instigator, object param1, object param2)
	{
		if (taskID == ZBTTID.TUTORIAL_COMPLETE)
		{
			if ((int)param1 == ZBTutorial_1001011.TID)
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
				// A touch before the commander arrives is dropped, not queued, so the player has
				// to touch again after the commander's dialogue appears.
				if (_Flags.IsSet(COMMANDER_REACH_DEST_POS))
				{
					OnStart();
				}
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
		SpawnSoldiers();
		SpawnCommander();
		ZBSingletonObj<ZBApp>.Instance.CurGame.HUD.StartAlphaFade(new Color(0f, 0f, 0f, 1f), true, 1f, 0f, null);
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

	private void SpawnSoldiers()
	{
		ZBGameTutorial game = (ZBGameTutorial)ZBSingletonObj<ZBApp>.Instance.CurGame;
		ZBHumanInfo spawnInfo = game.World.Map.CurMode.GetHumanInfo(230005, 0);
		// Without this human info, no soldiers are spawned, but activation still goes on to spawn
		// the commander.
		if (spawnInfo == null)
		{
			return;
		}
		// Soldier i spawns at event position 10 + i and walks to 20 + i, so the five soldiers use
		// positions 10 to 14 and 20 to 24; they get no arrival callback.
		for (int i = 0; i < 5; i++)
		{
			Vector2 spawnPos = game.World.Map.GetEventPos(10 + i);
			Vector2 destPos = game.World.Map.GetEventPos(20 + i);
			ZBHuman human = game.SpawnHuman(spawnInfo, spawnPos, ZBCharacter.ESpawnType.Tutorial);
			ZBHumanStateMoveTo.EnterParam param = new ZBHumanStateMoveTo.EnterParam(destPos, "Stand", null);
			human.GotoState("MoveTo", param, null);
		}
	}

	private void SpawnCommander()
	{
		ZBGameTutorial game = (ZBGameTutorial)ZBSingletonObj<ZBApp>.Instance.CurGame;
		ZBHumanInfo spawnInfo = game.World.Map.CurMode.GetHumanInfo(250003, 0);
		// Without commander info, OnCommanderReachDestPos never runs, so the flag stays clear and
		// the screen-touch start in this class never passes its check.
		if (spawnInfo == null)
		{
			return;
		}
		Vector2 spawnPos = game.World.Map.GetEventPos(30);
		Vector2 destPos = game.World.Map.GetEventPos(31);
		ZBHuman human = game.SpawnHuman(spawnInfo, spawnPos, ZBCharacter.ESpawnType.Tutorial);
		ZBHumanStateMoveTo.EnterParam param = new ZBHumanStateMoveTo.EnterParam(destPos, "Stand", OnCommanderReachDestPos);
		human.GotoState("MoveTo", param, null);
	}

	private void OnCommanderReachDestPos(ZBCharacter ch)
	{
		_Flags.Set(COMMANDER_REACH_DEST_POS);
		ZBGameTutorial game = (ZBGameTutorial)ZBSingletonObj<ZBApp>.Instance.CurGame;
		// The commander's line is shown through DoctorPanel, which is why the DOCTOR_OPENED and
		// DOCTOR_CLOSED events drive this step.
		game.HUD.TutorialPanel.DoctorPanel.Open(ZBTT.COMMANDER_IMG_NAME, ZBStringTable.Get("TUTORIAL_COMMANDER_1_1"));
		game.HUD.TutorialPanel.ShowSpeechBGPanel();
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
