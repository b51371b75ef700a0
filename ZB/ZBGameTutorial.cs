/*
 * A ZBGame variant for the tutorial. It turns off recording, nation sound, game processing and the
 * FGO timer by overriding them with empty bodies. It registers the two tutorial states, so that
 * PrepareGame enters "PrepareTutorial" and StartGame enters "Tutorial". It places selected zombies
 * and items without the base game's rules. It reports zombie and human deaths to the tutorial
 * manager as finished tasks. It owns the Lala zombie, which it spawns and kills on request.
 */
using UnityEngine;

public class ZBGameTutorial : ZBGame
{	
	/// <summary>
	/// Reference to the tutorial's Lala zombie; it is null before SpawnLala, after a failed spawn
	/// and after KillLala.
	/// </summary>
	ZBZombie _Lala;
	
	////////// Public Method //////////////////////////////////
	
	#region ZBGame Methods

	public ZBGameTutorial()
		: base()
	{}
		
	public ZBZombie Lala { get { return _Lala; } }
	
	public override void StartRecording()
	{ }
	public override void StopRecording(int mapID, int mapMode, string mapName, float battleTime, int killCount, bool bMissionClear)
	{ }
	public override void PauseRecording()
	{ }
	public override void ResumeRecording()
	{ }
	
	protected override void RegisterAllStates()
	{
		base.RegisterAllStates();
		
		// The state names here must match the strings passed to GotoState in PrepareGame and
		// StartGame.
		RegisterState( "PrepareTutorial", new ZBGameStatePrepareTutorial(this) );
		RegisterState( "Tutorial", new ZBGameStateTutorial(this) );
	}
	protected override void PrepareGame()
	{
		GotoState( "PrepareTutorial" );
	}
	public override void StartGame()
	{
		GotoState( "Tutorial" );
	}
	
	protected override AudioClip PlayNationSound()
	{
		return null;
	}
		
	public override void ProcessGame()
	{}
	protected override void StartFGOTimer()
	{}
	
	public override ZBGameObject SpawnSelectedItem(Vector2 pos)
	{
		// No placement while the game is over or the world is paused.
		if( _bGameOver || _World.IsPaused )
			return null;
	
		if( !IsSelectedItem() )
			return null;
	
		ZBGameObject spawnedObj = null;
		
		if( _SelectedItem.ItemType == ZBGameDef.SIT_ZOMBIE )
		{
			ZBZombieInfo spawnZInfo;
			// A friend item takes the temporary friend zombie. Otherwise the zombie comes from the
			// temporary zombie slot at the selected index.
			if(_SelectedItem.bFriendItem)
				spawnZInfo = ZBSingletonObj<ZBApp>.Instance.UserData.TempFriendZombie;
			else
				spawnZInfo = ZBSingletonObj<ZBApp>.Instance.UserData.TempZombieSlot.GetZombieInfo(_SelectedItem.SlotIndex);
			
			ZBZombie newZombie = _World.SpawnZombie(spawnZInfo, pos, ZBCharacter.ESpawnType.Normal, 0);
			if( newZombie == null )
				return null;
			
			spawnedObj = newZombie;
			
			// The used slot is closed only after a successful spawn, so a failed placement leaves
			// the slot usable.
			if(_SelectedItem.bFriendItem)
				_HUD.BottomPanel.CloseFriendZombieSlot();
			else
				_HUD.BottomPanel.CloseZombieSlot(_SelectedItem.SlotIndex);
		}
		else if( _SelectedItem.ItemType == ZBGameDef.SIT_ITEM )
		{
			ZBItemInfo itemInfo = ZBItemInfoTable.GetItemInfo(_SelectedItem.ItemId);
			
			ZBItem newItem = _World.SpawnItem(itemInfo, null, pos);
			if( newItem == null )
				return null;
			
			spawnedObj = newItem;

			_HUD.BottomPanel.CloseItemSlot(_SelectedItem.SlotIndex);
		}
		else
		{
			return null;
		}
		
		// The first successful placement starts the battle, and later placements do not start it
		// again.
		if( !_bBattleStarted )
			StartBattle();
		
		// Clears the selection and the highlighted slot, so each selection places exactly one
		// object.
		InitSelectedItem();
		_HUD.BottomPanel.SetSelectedSlot(-1);
		
		return spawnedObj;
	}
	
	public override void OnWorldObjectDie(ZBGameObject obj)
	{
		// Deaths are turned into tutorial progress: a zombie death counts as ZombieAttacked and a
		// human death as HumanAttacked. Item deaths report nothing.
		switch(obj.WorldObj.ObjType)
		{
			case (int)ZBWorld.EType.Zombie:
				ZBSingletonObj<ZBTutorialManager>.Instance.TutorialTaskDone((int)TutorialEventType.ZombieAttacked);
				break;
			
			case (int)ZBWorld.EType.Human:
				ZBSingletonObj<ZBTutorialManager>.Instance.TutorialTaskDone((int)TutorialEventType.HumanAttacked);
				break;

			case (int)ZBWorld.EType.Item:
				break;
		}
	}

	#endregion

	public void SpawnLala(Vector2 spawnPos)
	{
		ZBBaseZombieInfo lalaInfo = ZBBaseZombieInfoTable.GetBaseZombieInfo(ZBID.HUMAN_LALA);
		// Builds a fresh zombie info from the base table entry for HUMAN_LALA rather than from the
		// user's slots.
		ZBZombieInfo spawnZInfo = new ZBZombieInfo(lalaInfo);
		
		_Lala = _World.SpawnZombie(spawnZInfo, spawnPos, ZBCharacter.ESpawnType.Tutorial);
		if(_Lala == null)
			return;
		
		// A fixed facing, in the same 0–3 range that the start points use.
		_Lala.CharRot = 2;
	}
	
	public void KillLala()
	{
		_World.KillObject(_Lala);
		// The reference is cleared so that the Lala property reports no zombie after the kill.
		_Lala = null;
	}
}
