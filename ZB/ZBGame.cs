using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ZBGame : MonoBehaviour
{
	protected ZBGameController _Controller;
	protected ZBCamera _Camera;
	protected ZBWorld _World;
	protected ZBFSM<ZBGameState> _FSM;
	protected ZBActionManager<ZBGameAction> _ActionManager;
	protected ZBChallengeManager _ChallengeManager;
	protected ZBUIHUDGame _HUD;
	protected ZBCursorBase _Cursor;
	protected SelectedItemInfo _SelectedItem;
	protected bool _bBattleStarted;
	protected float _BattleStartTime;
	protected bool _bBattleOver;
	protected bool _bGameOver;
	protected EWinner _Winner;
	protected float _LastHsCheckTime;	//. 인간 스폰 체크했던 시간
	protected int _HsCheckCount;	//. 인간 스폰 체크할 횟수
	protected int _BattleOverCount;	//. 승부가 났을 때 overlay 하는 카운트
	protected bool _bBattleOverCountStarted;
	protected float _LastBattleOverCountTime;
	//+for FGO(Finishing Game Out): FGO라는 게임화면밖으로 화면을 터치했을 때 좀비가 인간쪽으로 스폰되는 이유로 인해 인간의 승리로 끝나는 것을 방지하기 위한 조치
	private const float FGO_TIME = 20f;
	private const float FGO_MSG_TIME = 10f;
	protected bool _bWarnFGO;
	protected bool _bFGOStarted;
	protected float _FGOCheckTime;

	protected Vector2 _GoldCollectPoint = Vector2.zero;


	public ZBGameController Controller { get { return _Controller; } }
	public ZBCamera GameCamera { get { return _Camera; } }
	public ZBWorld World { get { return _World; } }
	public ZBChallengeManager ChallengeManager { get { return _ChallengeManager; } }
	public ZBUIHUDGame HUD { get { return _HUD; } }
	public ZBCursorBase Cursor { get { return _Cursor; } }
	public SelectedItemInfo SelectedItem { get { return _SelectedItem; } }
	public bool IsBattleStarted { get { return _bBattleStarted; } }
	public float BattleStartTime { get { return _BattleStartTime; } }
	public Vector2 GoldCollectPoint { get { return _GoldCollectPoint; } }
	public EWinner Winner { get { return _Winner; } }


	//. Mono methods
	void Awake()
	{
		_Controller = gameObject.GetComponent<ZBGameController>();

		_Camera = GameObject.FindWithTag("MainCamera").GetComponent<ZBCamera>();
		_Camera.OwnerGame = this;
		_Camera.CameraModified = CameraModified;

		_World = GameObject.FindWithTag("World").GetComponent<ZBWorld>();
		_World.OwnerGame = this;

		_SelectedItem = new SelectedItemInfo();
		_FSM = new ZBFSM<ZBGameState>();
		_ActionManager = new ZBActionManager<ZBGameAction>();
		_ChallengeManager = new ZBChallengeManager();

		RegisterAllStates();
		InitActions();

		CreateCursor();
		LoadHUD();

		SetStartState();

		InitGame();
	}

	void Start()
	{
		_FSM.Start();
		_ActionManager.Start();

		PrepareGame();
	}

	void Update()
	{
		_ChallengeManager.Update();
		_FSM.Update();
		_ActionManager.Update();
	}
	void LateUpdate()
	{
		_FSM.LateUpdate();
		_ActionManager.LateUpdate();
	}
	void OnEnable()
	{
		RegisterMessengerListener();
	}
	void OnDisable()
	{
		StopAllCoroutines();
		UnregisterMessengerListener();
	}


	//. 메신저 구독
	protected virtual void RegisterMessengerListener()	//. Call from OnEnable() method.
	{
		_ChallengeManager.RegisterMessengerListener();

		ZBMessenger.AddListener(ZBMsgID.NET_PROCESSING, OnNetProcessing);
		ZBMessenger.AddListener(ZBMsgID.NET_PROCESS_DONE, OnNetProcessDone);
		ZBMessenger<ZBChallenge>.AddListener(ZBMsgID.CHALLENGE_SUCCEEDED, ChallengeSucceeded);
		ZBMessenger<ZBChallenge>.AddListener(ZBMsgID.CHALLENGE_FAILED, ChallengeFailed);
		ZBMessenger<ZBMission>.AddListener(ZBMsgID.MISSION_COMPLETED, MissionCompleted);
		ZBMessenger.AddListener(ZBMsgID.END_GAME, OnEndGame);
	}
	protected virtual void UnregisterMessengerListener()	//. Call from OnDisable() method.
	{
		ZBMessenger.RemoveListener(ZBMsgID.NET_PROCESSING, OnNetProcessing);
		ZBMessenger.RemoveListener(ZBMsgID.NET_PROCESS_DONE, OnNetProcessDone);
		ZBMessenger<ZBChallenge>.RemoveListener(ZBMsgID.CHALLENGE_SUCCEEDED, ChallengeSucceeded);
		ZBMessenger<ZBChallenge>.RemoveListener(ZBMsgID.CHALLENGE_FAILED, ChallengeFailed);
		ZBMessenger<ZBMission>.RemoveListener(ZBMsgID.MISSION_COMPLETED, MissionCompleted);
		ZBMessenger.RemoveListener(ZBMsgID.END_GAME, OnEndGame);
		_ChallengeManager.UnregisterMessengerListener();
	}


	#region //. State
	//----------------------------------------------------------//
	//. Methods about State
	//----------------------------------------------------------//
	//. 현재의 State에 대상 State를 등록을 한다
	protected void RegisterState(string stateName, ZBGameState state, int priority = 0)
	{
		_FSM.RegisterState(stateName, state, priority);
	}

	//. 모든 State 등록
	protected virtual void RegisterAllStates()
	{
		RegisterState("Init", new ZBGameState(), 0);
		RegisterState("Prepare", new ZBGameStatePrepare(this), 0);
		RegisterState("Game", new ZBGameStateGame(this), 0);
		RegisterState("GameOver", new ZBGameStateGameOver(this), 0);
	}
	//. Start State 셋팅
	protected virtual void SetStartState()
	{
		_FSM.SetStartState("Init");	//. 첫 state는 대략 init이 보편적으로 쓰이므로 공통작이로 셋팅
	}
	//. State 변경 & param 전달
	public void GotoStateEx(string stateName, object param1, object param2, bool bForcedly)
	{
		_FSM.ChangeState(stateName, param1, param2, bForcedly);
	}
	//. 단순히 state 변경
	public void GotoState(string stateName, object param1, object param2)
	{
		GotoStateEx(stateName, param1, param2, false);
	}
	//. 단순히 state 변경: no param
	public void GotoState(string stateName)
	{
		GotoStateEx(stateName, null, null, false);
	}
	#endregion	//. State


	#region //. Action
	//----------------------------------------------------------//
	//. Methods about Action
	//----------------------------------------------------------//
	//. Action 추가
	protected void AddAction(string name, ZBGameAction action, bool bActive)
	{
		if (action == null) return;

		_ActionManager.AddAction(name, action);
		action.SetActive(bActive);
	}
	//. 모든 Action 등록
	protected virtual void InitActions()
	{
	}
	public void ActivateAction(string name, bool bActive)
	{
		_ActionManager.ActivateAction(name, bActive);
	}
	#endregion


	#region //. Cursor
	//----------------------------------------------------------//
	//. Methods for cursor obj
	//----------------------------------------------------------//
	private void CreateCursor()
	{
		GameObject cursorPrefab = Resources.Load("GameObj/Cursor/cursor") as GameObject;
		if (cursorPrefab == null)
			return;
		GameObject cursorObj = Instantiate(cursorPrefab) as GameObject;
		cursorObj.name = "_" + cursorObj.name;
		ZBAttach.Attach(cursorObj, _World.gameObject);
		
		_Cursor = cursorObj.GetComponent<ZBCursorBase>();
		_Cursor.OwnerGame = this;
		_Cursor.Show(false);
	}
	public void ShowCursor(int itemID, int itemType, Vector2 scrPos, bool dropAnywhere)
	{
		Vector2 wPos = _Camera.UnityCamera.ScreenToWorldPoint(scrPos);
		_Cursor.AttachModel(itemID, itemType);
		_Cursor.Position = wPos;
		_Cursor.DropAnywhere = dropAnywhere;
		_Cursor.Show(true);
	}
	public void ShowSelectedItemCursor(Vector2 scrPos)
	{
		ShowCursor(_SelectedItem.ItemId, _SelectedItem.ItemType, scrPos, _SelectedItem.bHideOnUse);
	}
	public void HideCursor()
	{
		_Cursor.Show(false);
	}
	#endregion


	#region //. HUD
	//----------------------------------------------------------//
	//. Methods for HUD
	//----------------------------------------------------------//
	private void LoadHUD()
	{
		ZBSingletonObj<ZBUIManager>.Instance.LoadGameUIObj();
		if (ZBSingletonObj<ZBUIManager>.Instance.GameUIObj == null)
			return;
		
		GameObject hudObj = Instantiate(ZBSingletonObj<ZBUIManager>.Instance.GameUIObj) as GameObject;
		ZBAttach.Attach(hudObj, gameObject);
		_HUD = hudObj.GetComponent<ZBUIHUDGame>();

		ZBSingletonObj<ZBUIManager>.Instance.UnloadGameUIObj();
	}
	#endregion


	#region //. Camera
	//----------------------------------------------------------//
	//. Methods for camera
	//----------------------------------------------------------//
	public Vector2 UIToZBWorldPos(Vector2 uiPos)
	{
		Vector2 viewPos = _HUD.UICamera.WorldToViewportPoint(uiPos);
		Vector2 unityWorldPos = _Camera.UnityCamera.ViewportToWorldPoint(viewPos);
		return _World.UnityWorldToZBWorldPos(unityWorldPos);
	}
	public virtual void CameraModified()
	{
		_GoldCollectPoint = UIToZBWorldPos(new Vector2(-1.35f, 0.65f));
	}
	#endregion


	#region //. Game Info
	//----------------------------------------------------------//
	//. Methods for game info
	//----------------------------------------------------------//
	//. for gold
	public void AddGold(int count)
	{
		if (_bGameOver)
			return;

		ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.Gold += count;
		ZBSingletonObj<ZBApp>.Instance.GameData.GameResult.TotEarnedGold.val += count;
		ZBTaskManager.TaskDone(ZBTaskType.EARN_GOLD, new ZBParam(count));
		_HUD.TopPanel.UpdateGold();
	}
	public virtual void OnGetCoin()
	{
		AddGold(ZBGameDef.COIN_VALUE);
	}
	#endregion


	#region //. Event
	//----------------------------------------------------------//
	//. Event Handling  -  도전 에러시 이벤트 처리
	//----------------------------------------------------------//
	protected virtual void ChallengeSucceeded(ZBChallenge ch)
	{
		ch.ChallengeInfo.bClear = true;

		_HUD.ShowDlg(ZBRes.EDlgID.GM_MissionState, 0, ch.ChallengeInfo);
	}
	protected virtual void ChallengeFailed(ZBChallenge ch)
	{
	}
	protected virtual void MissionCompleted(ZBMission mission)
	{
		_HUD.ShowDlg(ZBRes.EDlgID.GM_Scenario, ZBUIGmDlgScenario.Type.MissionClear, null);
	}
	#endregion	//. Event Handling


	//. Games
	protected virtual void InitGame()
	{
		_bGameOver = false;

		_bBattleStarted = false;
		_BattleStartTime = 0f;
		_bBattleOver = false;
		_Winner = EWinner.Unknown;

		_bWarnFGO = false;
		_bFGOStarted = false;
		_FGOCheckTime = 0;

		InitSelectedItem();
	}
	protected virtual void PrepareGame()
	{
		//. set game state
		GotoState("Prepare");
	}
	public virtual void StartGame()
	{
		//. set game state
		GotoState("Game");

		StartFGOTimer();
	}
	protected virtual void GameOver()
	{
		if (_bGameOver)
			return;

		_bGameOver = true;

		//. set game state 
		GotoState("GameOver");
	}
	public virtual void FinishGame()
	{
		FinishBattle(EWinner.Human, false);
	}
	protected virtual void OnEndGame()
	{
		_FSM.CurrentState.OnEndGame();
	}
	public virtual bool HandleInput()
	{
		return _FSM.CurrentState.HandleInput();
	}
	protected bool IsScreenBeingTouched()
	{			
#if UNITY_EDITOR || UNITY_STANDALONE_WIN
		return Input.GetMouseButton(0);
#else
		return Input.touchCount > 0;
#endif
	}
	public virtual void ProcessGame()
	{
		if (_bGameOver)
			return;
		if (_World.IsPaused)
			return;

		//.
		if (_bFGOStarted)
		{
			if (IsScreenBeingTouched())
			{
				ResetFGOTimer();
			}
			else
			{
				UpdateFGOTimer();
			}
		}
		if (_bBattleOverCountStarted)
		{
			UpdateBattleOverCount();
		}

		if (_bBattleOver)
			return;

		if (_World.DeadCount[(int)ZBWorld.EType.Human].val >= _World.Map.CurMode.TotKillCount)
		{
			ZBTaskManager.TaskDone(ZBTaskType.KILL_ALL_HUMANS);
			FinishBattle(EWinner.Zombie, true);
			return;
		}

		if (Time.time - _LastHsCheckTime > ZBGameDef.HUMAN_SPAWN_CHECK_INT)
		{
			_LastHsCheckTime = Time.time;

			//. check spawn infos
			SpawnHumansFromSpawnInfos();
		}
	}
	public virtual bool CanSpawnMoreHumans()
	{
		return ((_World.SpawnCount[(int)ZBWorld.EType.Human].val < _World.Map.CurMode.TotKillCount) && 
			((_World.SpawnCount[(int)ZBWorld.EType.Human].val - _World.DeadCount[(int)ZBWorld.EType.Human].val) < _World.Map.CurMode.MaxHumanCount));
	}
	protected void SpawnHumansFromSpawnInfos()
	{
		if (_HsCheckCount > 0)
		{
			int spawnedCount = 0;

			List<ZBSpawnInfo> infos = _World.Map.CurMode.SpawnInfos;
			foreach (ZBSpawnInfo si in infos)
			{
				if (CanSpawnMoreHumans() == false)
					return;
				if (SpawnHumanFromSpawnInfo(si))
					spawnedCount++;
			}

			if (spawnedCount > 0)
			{
				_HsCheckCount--;
			}
		}
	}
	protected bool SpawnHumanFromSpawnInfo(ZBSpawnInfo si)
	{
		if (_World.DeadCount[(int)ZBWorld.EType.Human].val < si.SpawnCond.DeadHumanCount)
			return false;

		if (si.CurSpawnCount >= si.SpawnCount)
			return false;

		ZBHumanInfo hi = _World.Map.CurMode.GetHumanInfo(si.CharID, si.CharInfoIndex);
		if (hi == null)
			return false;

		if (hi.CurSpawnCount >= hi.TotSpawnCount)
			return false;

		if (Time.time - si.LastSpawnTime < si.SpawnInterval)
			return false;
		si.LastSpawnTime = Time.time;

		//. should spawn
		Vector2 pos = (si.RegenPointID == 0) ? _World.Map.GetRandomRegenPos() : _World.Map.GetRegenPos(si.RegenPointID);
		ZBHuman spawned = SpawnHuman(hi, pos, ZBCharacter.ESpawnType.Normal);
		if (spawned != null)
		{
			si.CurSpawnCount++;
			hi.CurSpawnCount++;
		}
		return true;
	}
	public ZBHuman SpawnEventHuman(int charID, int charInfoIndex, Vector2 spawnPos)
	{
		ZBHumanInfo hi = _World.Map.CurMode.GetHumanInfo(charID, charInfoIndex);
		if (hi == null)
			return null;

		return SpawnHuman(hi, spawnPos, ZBCharacter.ESpawnType.Normal);
	}
	public ZBHuman SpawnHuman(ZBHumanInfo hi, Vector2 spawnPos, ZBCharacter.ESpawnType st)
	{
		int dressID = -1;	//. for ZBHumanCivilian

		switch (hi.CharID)
		{
			case ZBID.HUMAN_MAN:	dressID = _World.Map.GetRandomCivilianID((int)ECharGender.Man); break;
			case ZBID.HUMAN_WOMAN:	dressID = _World.Map.GetRandomCivilianID((int)ECharGender.Woman); break;
		}

		if (dressID < 0)
			dressID = hi.CharID;

		//..
		return _World.SpawnHuman(hi, dressID, spawnPos, st);
	}
	public virtual void OnWorldObjectSpawn(ZBGameObject obj)
	{
		if (_bGameOver)
			return;

		switch ((ZBWorld.EType)obj.WorldObj.ObjType)
		{
			case ZBWorld.EType.Zombie:
			{
				if (_bBattleOver && _Winner == EWinner.Human)
					ResumeBattle();
			}
			break;
		}
	}
	public virtual void OnWorldObjectDie(ZBGameObject obj)
	{
		if (_bGameOver)
			return;

		switch ((ZBWorld.EType)obj.WorldObj.ObjType)
		{
			case ZBWorld.EType.Zombie:
			{
				if (_bBattleStarted && (_World.SpawnCount[(int)ZBWorld.EType.Zombie].val - _World.DeadCount[(int)ZBWorld.EType.Zombie].val) <= 0)
				{
					if (_HUD.BottomPanel.IsAllZombieSlotsClosed())
					{
						FinishBattle(EWinner.Human, true);
					}
					else
					{
						StartFGOTimer();
					}
				}
			}
			break;

			case ZBWorld.EType.Human:
			{
				_HsCheckCount++;
				_HUD.TopPanel.UpdateKillCount();

				//. make dummy gold
				_World.SpawnDummyObj("DummyGold", obj.Position);
			}
			break;

			case ZBWorld.EType.MapObject:
			{
				ZBMapObjectDestructible destructible = obj as ZBMapObjectDestructible;
				if (destructible != null)
				{
					for (int i = 0; i < destructible.GoldCount; ++i)
					{
						Vector2 goldPos = ZBWorld.GetRandomAroundPos(obj.Position, 2f);
						_World.SpawnDummyObj("DummyGold", goldPos);
					}
				}
			}
			break;
		}
	}
	protected void InitSelectedItem()
	{
		_SelectedItem.SlotIndex = -1;
		_SelectedItem.ItemId = 0;
		_SelectedItem.ItemType = ZBGameDef.SIT_UNKNOWN;
		_SelectedItem.bFriendItem = false;
		_SelectedItem.bHideOnUse = false;
	}
	public void ResetSelectedItem(int slotIndex, int itemId, int itemType, bool bFriendItem, bool bHideOnUse)
	{
		//. NOTE: SlotIndex has changed must set ItemId to 0 then call HideCursor.
		if (_SelectedItem.ItemId > 0 && _SelectedItem.ItemId != itemId)
		{
			HideCursor();
		}

		_SelectedItem.SlotIndex = slotIndex;
		_SelectedItem.ItemId = itemId;
		_SelectedItem.ItemType = itemType;
		_SelectedItem.bFriendItem = bFriendItem;
		_SelectedItem.bHideOnUse = bHideOnUse;
	}
	public bool IsSelectedItem()
	{
		return (_SelectedItem.ItemId > 0 && _SelectedItem.SlotIndex >= 0);
	}
	public virtual ZBGameObject SpawnSelectedItem(Vector2 pos)	//. called from ZBInputHandlerSpawnItem.
	{
		if (_bGameOver || _World.IsPaused)
			return null;

		if (IsSelectedItem() == false)
			return null;

		ZBGameObject spawnedObj = null;
		if (_SelectedItem.ItemType == ZBGameDef.SIT_ZOMBIE)	//. Is zombie
		{
			//. Get char info
			ZBZombieInfo zi = null;
			if (_SelectedItem.bFriendItem)
			{
				zi = ZBSingletonObj<ZBApp>.Instance.UserData.ZombieInven.ZombieFriendInfo;
			}
			else
			{
				zi = ZBSingletonObj<ZBApp>.Instance.UserData.ZombieSlot.GetZombieInfo(_SelectedItem.SlotIndex);
			}
			if (zi != null)
			{
				//. spawn zombie
				spawnedObj = _World.SpawnZombie(zi, pos, ZBCharacter.ESpawnType.Normal, 0);
				if (spawnedObj != null)
				{
					//. task
					ZBTaskManager.TaskDone(ZBTaskType.USE_ZOMBIE, this, null, new ZBParam(zi.CharID), new ZBParam(_SelectedItem.bFriendItem ? 1 : 0));
				}
			}

			//. close zombie slot
			if (_SelectedItem.bFriendItem)
			{
				_HUD.BottomPanel.CloseFriendZombieSlot();
			}
			else
			{
				_HUD.BottomPanel.CloseZombieSlot(_SelectedItem.SlotIndex);
			}
		}
		else if (_SelectedItem.ItemType == ZBGameDef.SIT_ITEM)	//. Is item
		{
			//. Get item info
			ZBItemInfo ii = ZBItemInfoTable.GetItemInfo(_SelectedItem.ItemId);
			if (ii != null)
			{
				//. spawn item
				spawnedObj = _World.SpawnItem(ii, null, pos);
				if (spawnedObj != null)
				{
					//. task
					ZBTaskManager.TaskDone(ZBTaskType.USE_ITEM, this, null, new ZBParam(_SelectedItem.ItemId), ZBParam.Null);

					//. send stock packet
					ZBSingletonObj<ZBServerManager>.Instance.SendUseItem(_SelectedItem.ItemId);
				}
			}

			//. close item slot
			_HUD.BottomPanel.CloseItemSlot(_SelectedItem.SlotIndex);
		}
		else
		{
			//. NOTE: Never reach here.
		}

		//. unselect selected slot
		InitSelectedItem();
		_HUD.BottomPanel.SetSelectedSlot(-1);

		//. 
		if (spawnedObj == null)
			return null;

		//. check battle infos
		StopFGOTimer();
		if (_bBattleStarted == false)
		{
			StartBattle();
		}

		//..
		return spawnedObj;
	}


	#region //. Battle
	//..........................................................//
	//. Methods for battle
	//..........................................................//
	protected void StartBattle()	//. call in SpawnSelectedItem() method
	{
		_bBattleStarted = true;
		_BattleStartTime = Time.time;
		_bBattleOver = false;
		_Winner = EWinner.Unknown;

		//. 
		_ChallengeManager.BattleStarted();
		_HUD.BattleStarted();
		PlayBattleSound();
	}
	protected void FinishBattle(EWinner winner, bool bCount)
	{
		if (_bBattleOver)
			return;

		_bBattleOver = true;
		_Winner = winner;

		if (bCount)
			StartBattleOverCount(winner);
		else
			GameOver();
	}
	protected void ResumeBattle()	//. call when zombie spawn instead of FinishBattle.
	{
		if (_bBattleOver == false)
			return;

		_bBattleOver = false;
		_Winner = EWinner.Unknown;

		if (_bFGOStarted)
			StopFGOTimer();
		if (_bBattleOverCountStarted)
			StopBattleOverCount();
	}

	//. for battle over count
	protected void StartBattleOverCount(EWinner winner)
	{
		_bBattleOverCountStarted = true;
		_BattleOverCount = 4;
		_LastBattleOverCountTime = 0f;

		//. NOTE: winner is same the panel index to show for EWinner and EPanel.
		_HUD.GameCountPanel.ShowCount((int)winner);

		UpdateBattleOverCount();
	}
	protected void StopBattleOverCount()	//. Call when zombie spawns while overlay count.
	{
		_HUD.GameCountPanel.HideCount();
		_bBattleOverCountStarted = false;
	}
	protected void UpdateBattleOverCount()
	{
		if (Time.time - _LastBattleOverCountTime > 1f)
		{
			_LastBattleOverCountTime = Time.time;
			_BattleOverCount--;

			if (_BattleOverCount > 0)
			{
				_HUD.GameCountPanel.UpdateCount(_BattleOverCount);
			}
			else
			{
				_HUD.GameCountPanel.HideCount();
				GameOver();
				return ;
			}
		}
	}

	//. FGO timer
	protected void UpdateFGOTimer()
	{
		if (_bBattleOver || _bGameOver)
			return;

		_FGOCheckTime += Time.deltaTime;

		if (_FGOCheckTime >= FGO_TIME)
		{
			ForcedlyFinishBattle();
		}
		else
		{
			if ((_bWarnFGO == false) && (_FGOCheckTime >= FGO_MSG_TIME))
			{
				WarnFGO(true);
			}
		}
	}
	protected virtual void StartFGOTimer()
	{
		_bFGOStarted = true;
		_FGOCheckTime = 0f;

		WarnFGO(false);
	}
	protected void StopFGOTimer()
	{
		_bFGOStarted = false;
		_FGOCheckTime = 0f;

		WarnFGO(false);
	}
	protected void ResetFGOTimer()	//. Call when is touched screen.
	{
		if (_bGameOver)
			return;

		_FGOCheckTime = 0f;
		WarnFGO(false);

		if (_bBattleOverCountStarted == true && _Winner == EWinner.Human && !_HUD.BottomPanel.IsAllZombieSlotsClosed())
		{
			StopBattleOverCount();
			_bBattleOver = false;
		}
	}
	private void WarnFGO(bool bWarn)
	{
		if (_bWarnFGO != bWarn)
		{
			_bWarnFGO = bWarn;
			_HUD.ShowFGOMessage(_bWarnFGO);
		}
	}
	private void ForcedlyFinishBattle()	//. Call this method when specified time elapsed.
	{
		_HUD.ShowFGOMessage(false);
		FinishBattle(EWinner.Human, true);
	}

	//. at this game over
	public virtual void ShoutForJoy(EWinner winner)
	{
		int type = (winner == EWinner.Human) ? (int)ZBWorld.EType.Human : (int)ZBWorld.EType.Zombie;
		List<ZBGameObject> winnerObjs = _World.Objects[type];
		for (int i = 0; i < winnerObjs.Count; ++i)
		{
			ZBCharacter character = winnerObjs[i] as ZBCharacter;
			if (ZBWorld.IsValidGameObj(character))
			{
				character.ShoutForJoy();
			}
		}
	}
	#endregion	//. Battle


	#region //. Sound
	//----------------------------------------------------------//
	//. Playing sounds
	//----------------------------------------------------------//
	public void PlayBGM()
	{
		AudioClip clip = PlayNationSound();
		if (clip != null)
		{
			StartCoroutine(WaitForNationSound(clip.length - 0.5f));
		}
		else
		{
			OnNationSoundPlayEnd();
		}
	}
	protected virtual AudioClip PlayNationSound()
	{
		if (ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.GameMode != EZBGAMEMODE.E_RAID)	//. is not normal battle
			return null;

		int mapID = ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.MapID;

		ZBMapInfo mapInfo = ZBMapInfoTable.GetMapInfo(mapID);
		if (mapInfo == null)
			return null;

		ZBMapNationInfo nationInfo = mapInfo.Parent;
		if (nationInfo == null)
			return null;

		if (nationInfo.SoundName == null || nationInfo.SoundName.Length <= 0)
			return null;
		
		AudioClip clip = ZBSingletonObj<ZBSoundManager>.Instance.PlayBGM(nationInfo.SoundName, "mp3");
		if (clip == null)
			return null;

		return clip;
	}
	private IEnumerator WaitForNationSound(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);

		OnNationSoundPlayEnd();
	}
	private void OnNationSoundPlayEnd()
	{
		if (_bBattleStarted == false)
		{
			PlayPreBattleSound();
		}
	}
	protected virtual void PlayPreBattleSound()
	{
		ZBSingletonObj<ZBSoundManager>.Instance.PlayBGM("BGM_ingame_wait01", "mp3");
	}
	protected virtual void PlayBattleSound()
	{
		switch (Random.Range(0, 3))
		{
		case 0: ZBSingletonObj<ZBSoundManager>.Instance.PlayBGM("BGM_ingame_battle01", "mp3"); break;
		case 1: ZBSingletonObj<ZBSoundManager>.Instance.PlayBGM("BGM_ingame_battle02", "mp3"); break;
		default: ZBSingletonObj<ZBSoundManager>.Instance.PlayBGM("BGM_ingame_battle03", "mp3"); break;
		}
	}
	#endregion //. Sound


	#region //. Input proc for Attractor
	//. @zombie attractor
	public void ActivateZombieAttractor(bool bActive, Vector2 scrPos)
	{
		Vector2 wPos = _Camera.UnityCamera.ScreenToWorldPoint(scrPos);
		_World.ActivateZombieAttractor(bActive, wPos);
	}
	public void MoveZombieAttractor(Vector2 scrPos)
	{
		Vector2 wPos = _Camera.UnityCamera.ScreenToWorldPoint(scrPos);
		_World.MoveZombieAttractor(wPos);
	}
	#endregion	//. Proc for Input


	#region //. Recording
	//----------------------------------------------------------//
	//. Record Game
	//----------------------------------------------------------//
	public virtual void StartRecording()
	{
		if (Kamcord.IsEnabled() == false)
			return;

		Kamcord.StartRecording();
	}
	public virtual void StopRecording(int mapID, int mapMode, string mapName, float battleTime, int killCount, bool bMissionClear)
	{
		if (Kamcord.IsEnabled() == false)
			return;

		Kamcord.StopRecording();

		Kamcord.SetVideoTitle("Zombie Virus");
		Kamcord.SetLevelAndScore(mapID.ToString(), killCount);
		Kamcord.SetDeveloperMetadata(Kamcord.MetadataType.CUSTOM_KEY, "MapName", mapName);
	}
	public virtual void PauseRecording()
	{
		if (Kamcord.IsEnabled() == false)
			return;

		Kamcord.Pause();
	}
	public virtual void ResumeRecording()
	{
		if (Kamcord.IsEnabled() == false)
			return;

		Kamcord.Resume();
	}
	#endregion	//. Recording

	
	#region //. For message notify msg
	private void OnNetProcessing()
	{
		_FSM.CurrentState.OnNetProcessing();
	}
	private void OnNetProcessDone()
	{
		_FSM.CurrentState.OnNetProcessDone();
	}

	#endregion	//. For message


	//.
	public class SelectedItemInfo	//. NOTE: ZombieSlot.Num가 변경시 변경필요
	{
		//. Selected item's info
		public int SlotIndex;
		public int ItemId;		//. Zombie or Item
		public int ItemType;	//. EDeck.Type
		public bool bFriendItem;
		public bool bHideOnUse;
	};
	public enum EWinner
	{
		Unknown,
		Human,
		Zombie
	}
}
