/*
 * Runs the tutorial's preparation phase. It swaps the normal challenge setup and starting-human
 * spawn for tutorial versions. OnEnter arms a half-second timer, and Update ticks it. When the
 * timer fires, the owner game's StartGame moves play on. Spawning places the Lala character at a
 * map event position, then fills the map start points with humans popped from the current map
 * mode.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class ZBGameStatePrepareTutorial : ZBGameStatePrepare
{
	ZBGameTutorial _OwnerTutorial;
	
	////////// Public Method //////////////////////////////////

	public ZBGameStatePrepareTutorial(ZBGame ownerGame)
		: base(ownerGame)
	{
		// Null when the owner game is not a ZBGameTutorial, in which case SpwanLala would fail.
		_OwnerTutorial = ownerGame as ZBGameTutorial;
	}

	public override void OnEnter (ZBState prevState, object param1, object param2)
	{
		base.OnEnter (prevState, param1, param2);
		
		// The timer only advances through the Update override below, so the state must be updated
		// for StartGame ever to run.
		_Timer.Set(0.5f, OnTimeOver);
	}

	public override void Update ()
	{
		base.Update ();
		
		_Timer.Update();
	}
	
	private void OnTimeOver()
	{
		_OwnerGame.StartGame();
	}

	////////// Protected Method //////////////////////////////////
	
	ZBTimer _Timer = new ZBTimer();
	
	protected override void SetupChallenges ()
	{
		// The tutorial runs with no challenges at all.
		_OwnerGame.ChallengeManager.RemoveAllChallenges();
	}

	protected override void SpawnStartHumans ()
	{
		SpwanLala();
		
		SpawnArmy();
	}

	////////// Private Method //////////////////////////////////

	private void SpwanLala()
	{
		Vector2 pos = _OwnerGame.World.Map.GetEventPos((int)TutorialEventType.Lala);
		
		_OwnerTutorial.SpawnLala(pos);
	}
	
	private void SpawnArmy()
	{
		ZBMapModeInfo mapMode = _OwnerGame.World.Map.CurMode;
		List<ZBStartPoint> startPoints = _OwnerGame.World.Map.StartPoints;
		
		foreach(ZBStartPoint point in startPoints)
		{
			if(!_OwnerGame.CanSpawnMoreHumans())
				return;
			
			// A CharID of 0 means the start-human pool is exhausted, so spawning ends for every
			// remaining point.
			ZBStartHumanInfo startHuman = mapMode.PopRandomStartHumanInfo();
			if(startHuman.CharID == 0)
				return;
			
			ZBHumanInfo humanInfo = mapMode.GetHumanInfo(startHuman.CharID, startHuman.CharInfoIndex);
			if(humanInfo == null)
				continue;
			
			if(humanInfo.CurSpawnCount >= humanInfo.TotSpawnCount)
				continue;
			
			ZBHuman human = _OwnerGame.SpawnHuman(humanInfo, point.Position, ZBCharacter.ESpawnType.Tutorial);
			if(human != null)
			{
				// A stored rotation is one-based, with 0 meaning random. For example, CharRot 3
				// gives rotation 2, and 0 picks an integer from 0 to 3.
				human.CharRot = point.CharRot > 0 ? point.CharRot - 1 : UnityEngine.Random.Range(0, 4);
				humanInfo.CurSpawnCount += 1;
			}
		}
	}
}
