/*
 * Drives the out-of-game menu screens as a state machine over UISTATE. Each Goto method records
 * the current state on a back stack, or clears and reseeds that stack, then sets the new state and
 * calls SetCurrentUIObj. That method destroys the screen object shown before and instantiates the
 * one for the new state under the base object, using prefabs loaded from the "ui" asset bundle.
 * The Escape key goes through OnABB, which offers the press to the top panel and then to the
 * active screen, and otherwise pops the stack with GotoBack. A counter driven by network start and
 * done messages blocks that back handling while requests are open.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ZBUIManager : ZBSingletonObj<ZBUIManager>
{
	/// <summary>
	/// State whose screen is shown; OnABB picks its handler from it and SetCurrentUIObj builds the
	/// screen from it.
	/// </summary>
	private UISTATE _CurrentState;
	public UISHOPSTATE CurrentShopState;
	public bool IsLobbyEffect;
	public bool IsRaidOpenEffect;
	public int ChooseID;
	/// <summary>
	/// When above zero, GameStart sends a raid-help start with this value and GotoBack from the
	/// ready screen jumps to the lobby. GameStateHelpEnd sets it back to zero.
	/// </summary>
	public int MailIndex;
	public int EventShopID;
	public bool IsGemBuy;
	public int MailCount;
	public int FriendCount;
	public int AchieveCount;
	public int CharacterCount;
	public int DNACount;

	/// <summary>
	/// Snapshot written by OldGameStateSave and restored by GameStateHelpEnd.
	/// </summary>
	private EZBGAMEMODE _OldGameMode;
	private int _OldMapId;
	private int _OldMapMode;
	private int _OldCurrentCityID;

	/// <summary>
	/// Screen instances created under _BaseObj on first visit. Leaving a screen destroys it, and
	/// Unity's overloaded == then makes the field compare equal to null, so the next visit
	/// instantiates a fresh copy.
	/// </summary>
	private GameObject _LobbyScene;
	private GameObject _MapSelectScene;
	private GameObject _CharacterScene;
	private GameObject _ReadyScene;
	private GameObject _SoulScene;
	private GameObject _ResultScene;
	private GameObject _ChooseScene;
	private GameObject _AchieveScene;
	private GameObject _FriendScene;
	private GameObject _BookScene;
	private GameObject _ShopScene;
	private GameObject _RankScene;
	private GameObject _TopScene;
	private GameObject _ZombieShopScene;
	private ZBUITopInformation _TopInfo;

	/// <summary>
	/// Cached prefabs; each loader skips a field that is already set, so every prefab is fetched
	/// from the bundle at most once while it stays referenced.
	/// </summary>
	private GameObject _LobbyObj;
	private GameObject _MapSelectObj;
	private GameObject _CharacterObj;
	private GameObject _ReadyObj;
	private GameObject _SoulObj;
	private GameObject _ResultObj;
	private GameObject _ChooseObj;
	private GameObject _AchieveObj;
	private GameObject _FriendObj;
	private GameObject _BookObj;
	private GameObject _ShopObj;
	private GameObject _RankObj;
	private GameObject _TopObj;
	private GameObject _ZombieShopObj;
	private GameObject _GameUIObj;
	private GameObject _CurrentObject;
	private GameObject _BaseObj;

	/// <summary>
	/// Filled by LoadAtlas from Resources and handed out by GetZombieImgAtlas (1 to 5) and
	/// GetZombieIconAtlas (1).
	/// </summary>
	public UIAtlas ZombieAtlas_1;
	public UIAtlas ZombieAtlas_2;
	public UIAtlas ZombieAtlas_3;
	public UIAtlas ZombieAtlas_4;
	public UIAtlas ZombieAtlas_5;
	public UIAtlas ZombieIcon_1;

	protected ZBCameraFade _CameraFade;
	/// <summary>
	/// Count of open locks; any value above zero makes OnABB ignore Escape.
	/// </summary>
	private int _ABBLockCount;
	/// <summary>
	/// Back history that GotoBack pops; a state is pushed when leaving it for another screen.
	/// </summary>
	private Stack<UISTATE> _uiStack = new Stack<UISTATE>();

	public int CurrentContinentID = ZBID.MAP_EAST_ASIA;
	public int CurrentNationID = ZBID.MAP_ASIA_KOREA;
	public int CurrentCityID = ZBID.MAP_ASIA_KOREA_BUSAN;
	public int CurrentDifficult = 1;
	public string ItemPrice = string.Empty;
	public string ItemCurrencyCode = string.Empty;

	public UISTATE CurrentState
	{
		get { return _CurrentState; }
		set { _CurrentState = value; }
	}

	public ZBUITopInformation TopInfo
	{
		get { return _TopInfo; }
	}

	public GameObject LobbyScene
	{
		get { return _LobbyScene; }
	}

	public GameObject MapSelectScene
	{
		get { return _MapSelectScene; }
	}

	public GameObject ReadyScene
	{
		get { return _ReadyScene; }
	}

	public GameObject CharacterScene
	{
		get { return _CharacterScene; }
	}

	public GameObject ChooseScene
	{
		get { return _ChooseScene; }
	}

	public GameObject SoulScene
	{
		get { return _SoulScene; }
	}

	public GameObject ZombieShopScene
	{
		get { return _ZombieShopScene; }
	}

	public GameObject GameUIObj
	{
		get { return _GameUIObj; }
	}

	/// <summary>
	/// Adds the fade component here because SetCurrentUIObj calls it on every screen switch,
	/// including the first one made by Init.
	/// </summary>
	void Awake()
	{
		_CameraFade = gameObject.AddComponent<ZBCameraFade>();
	}

	/// <summary>
	/// Paired with OnDisable, so the lock counter only follows network messages while this object
	/// is enabled.
	/// </summary>
	void OnEnable()
	{
		RegisterMessengerListener();
	}

	void OnDisable()
	{
		UnregisterMessengerListener();
	}

	private void RegisterMessengerListener()
	{
		ZBMessenger.AddListener(ZBMsgID.NET_WWW_START, new ZBCallback(OnWWWStart));
		ZBMessenger.AddListener(ZBMsgID.NET_WWW_DONE, new ZBCallback(OnWWWDone));
	}

	private void UnregisterMessengerListener()
	{
		ZBMessenger.RemoveListener(ZBMsgID.NET_WWW_START, new ZBCallback(OnWWWStart));
		ZBMessenger.RemoveListener(ZBMsgID.NET_WWW_DONE, new ZBCallback(OnWWWDone));
	}

	/// <summary>
	/// Drops every open lock at once, however many starts were counted.
	/// </summary>
	public void InitABBLock()
	{
		_ABBLockCount = 0;
	}

	/// <summary>
	/// Locks nest. Two locks and one unlock leave the count at 1, so Escape stays blocked. An
	/// unlock at zero is ignored, so the count never goes negative.
	/// </summary>
	public void LockABB(bool bLock)
	{
		if (bLock)
		{
			_ABBLockCount++;
		}
		else if (_ABBLockCount > 0)
		{
			_ABBLockCount--;
		}
	}

	public bool IsABBLocked()
	{
		return _ABBLockCount > 0;
	}

	/// <summary>
	/// Resets navigation and counters to lobby defaults but does not touch cached prefabs or screen
	/// instances. LoadAtlas only fills atlases that are still null.
	/// </summary>
	public void InitManager()
	{
		_uiStack.Clear();
		_CurrentState = UISTATE.E_LOBBY;
		CurrentShopState = UISHOPSTATE.E_GEM;
		IsLobbyEffect = false;
		IsRaidOpenEffect = false;
		ChooseID = 0;
		MailIndex = 0;
		MailCount = 0;
		FriendCount = 0;
		AchieveCount = 0;
		CharacterCount = 0;
		DNACount = 0;
		LoadAtlas();
	}

	/// <summary>
	/// Wrapper that lets a caller yield on the whole asynchronous prefab load, which runs on this
	/// MonoBehaviour.
	/// </summary>
	public IEnumerator PreloadLobbyUIObjs()
	{
		yield return StartCoroutine(LoadLobbyUIObjsAsync());
	}

	/// <summary>
	/// Synchronous counterpart of LoadLobbyUIObjsAsync. It loads only prefabs that an earlier
	/// preload did not already cache.
	/// </summary>
	private void LoadLobbyUIObjs()
	{
		if (_LobbyObj == null)
			_LobbyObj = UILoad("Scene Lobby");
		if (_MapSelectObj == null)
			_MapSelectObj = UILoad("Scene MapSelect");
		if (_CharacterObj == null)
			_CharacterObj = UILoad("Scene Character");
		if (_ReadyObj == null)
			_ReadyObj = UILoad("Scene Ready");
		if (_SoulObj == null)
			_SoulObj = UILoad("Scene Soul");
		if (_ResultObj == null)
			_ResultObj = UILoad("Scene Result");
		if (_ChooseObj == null)
			_ChooseObj = UILoad("Scene Draw");
		if (_AchieveObj == null)
			_AchieveObj = UILoad("Scene Achievement");
		if (_FriendObj == null)
			_FriendObj = UILoad("Scene friend");
		if (_BookObj == null)
			_BookObj = UILoad("Scene ZombieBook");
		if (_ShopObj == null)
			_ShopObj = UILoad("Scene Shop");
		if (_RankObj == null)
			_RankObj = UILoad("Scene Rank");
		if (_TopObj == null)
			_TopObj = UILoad("Scene Top");
		if (_ZombieShopObj == null)
			_ZombieShopObj = UILoad("Scene ZombieShop");
	}

	/// <summary>
	/// Loads one prefab at a time in a fixed order and waits for each request before starting the
	/// next. The result is cast with as, so an asset that is not a GameObject leaves the field null
	/// and a later load call tries it again.
	/// </summary>
	private IEnumerator LoadLobbyUIObjsAsync()
	{
		AssetBundleRequest request;

		if (_LobbyObj == null)
		{
			request = UILoadAsync("Scene Lobby");
			yield return request;
			_LobbyObj = request.asset as GameObject;
		}
		if (_MapSelectObj == null)
		{
			request = UILoadAsync("Scene MapSelect");
			yield return request;
			_MapSelectObj = request.asset as GameObject;
		}
		if (_CharacterObj == null)
		{
			request = UILoadAsync("Scene Character");
			yield return request;
			_CharacterObj = request.asset as GameObject;
		}
		if (_ReadyObj == null)
		{
			request = UILoadAsync("Scene Ready");
			yield return request;
			_ReadyObj = request.asset as GameObject;
		}
		if (_SoulObj == null)
		{
			request = UILoadAsync("Scene Soul");
			yield return request;
			_SoulObj = request.asset as GameObject;
		}
		if (_ResultObj == null)
		{
			request = UILoadAsync("Scene Result");
			yield return request;
			_ResultObj = request.asset as GameObject;
		}
		if (_ChooseObj == null)
		{
			request = UILoadAsync("Scene Draw");
			yield return request;
			_ChooseObj = request.asset as GameObject;
		}
		if (_AchieveObj == null)
		{
			request = UILoadAsync("Scene Achievement");
			yield return request;
			_AchieveObj = request.asset as GameObject;
		}
		if (_FriendObj == null)
		{
			request = UILoadAsync("Scene friend");
			yield return request;
			_FriendObj = request.asset as GameObject;
		}
		if (_BookObj == null)
		{
			request = UILoadAsync("Scene ZombieBook");
			yield return request;
			_BookObj = request.asset as GameObject;
		}
		if (_ShopObj == null)
		{
			request = UILoadAsync("Scene Shop");
			yield return request;
			_ShopObj = request.asset as GameObject;
		}
		if (_RankObj == null)
		{
			request = UILoadAsync("Scene Rank");
			yield return request;
			_RankObj = request.asset as GameObject;
		}
		if (_TopObj == null)
		{
			request = UILoadAsync("Scene Top");
			yield return request;
			_TopObj = request.asset as GameObject;
		}
		if (_ZombieShopObj == null)
		{
			request = UILoadAsync("Scene ZombieShop");
			yield return request;
			_ZombieShopObj = request.asset as GameObject;
		}
	}

	public IEnumerator PreloadGameUIObj()
	{
		yield return StartCoroutine(LoadGameUIObjAsync());
	}

	/// <summary>
	/// Loads the in-game UI prefab on its own, outside the lobby set, and only when it is not
	/// already cached.
	/// </summary>
	public void LoadGameUIObj()
	{
		if (_GameUIObj == null)
			_GameUIObj = UILoad("Scene Game");
	}

	private IEnumerator LoadGameUIObjAsync()
	{
		if (_GameUIObj == null)
		{
			AssetBundleRequest request = UILoadAsync("Scene Game");
			yield return request;
			_GameUIObj = request.asset as GameObject;
		}
	}

	/// <summary>
	/// Releases only the cached reference; the next LoadGameUIObj or PreloadGameUIObj fetches the
	/// prefab again.
	/// </summary>
	public void UnloadGameUIObj()
	{
		_GameUIObj = null;
	}

	/// <summary>
	/// The order matters. Prefabs must be loaded before the top panel is instantiated, and _TopInfo
	/// must be set before SetCurrentUIObj, which calls it without a null check. The top panel is
	/// created once and never becomes _CurrentObject, so screen switches do not destroy it.
	/// </summary>
	public void Init(GameObject obj)
	{
		_BaseObj = obj;
		_uiStack.Clear();
		LoadLobbyUIObjs();

		if (_TopScene == null)
		{
			_TopScene = UIInstantiate(_TopObj);
			_TopInfo = _TopScene.GetComponent<ZBUITopInformation>();
		}

		LoadAtlas();
		SetCurrentUIObj();
	}

	/// <summary>
	/// Loads each atlas only while its field is null, so repeated calls from Init and InitManager
	/// cost nothing after the first.
	/// </summary>
	public void LoadAtlas()
	{
		if (ZombieAtlas_1 == null)
			ZombieAtlas_1 = Resources.Load("UI/ui_zombieImg1", typeof(UIAtlas)) as UIAtlas;
		if (ZombieAtlas_2 == null)
			ZombieAtlas_2 = Resources.Load("UI/ui_zombieImg2", typeof(UIAtlas)) as UIAtlas;
		if (ZombieAtlas_3 == null)
			ZombieAtlas_3 = Resources.Load("UI/ui_zombieImg3", typeof(UIAtlas)) as UIAtlas;
		if (ZombieAtlas_4 == null)
			ZombieAtlas_4 = Resources.Load("UI/ui_zombieImg4", typeof(UIAtlas)) as UIAtlas;
		if (ZombieAtlas_5 == null)
			ZombieAtlas_5 = Resources.Load("UI/ui_zombieImg5", typeof(UIAtlas)) as UIAtlas;
		if (ZombieIcon_1 == null)
			ZombieIcon_1 = Resources.Load("UI/ui_zombieIcon1", typeof(UIAtlas)) as UIAtlas;
	}

	/// <summary>
	/// Reacts on key release; in Unity the Android back button also arrives as Escape.
	/// </summary>
	void Update()
	{
		if (Input.GetKeyUp(KeyCode.Escape))
		{
			OnABB();
		}
	}

	public void ShowMessageOk(string strmsg)
	{
		_TopInfo.OnMessageOK(strmsg);
	}

	public void ShowMessageYesNo(string strmsg)
	{
		_TopInfo.OnMessageYesNo(strmsg);
	}

	public void ShowMessageYesNo(string strmsg, int data, Action<int, int> onClose)
	{
		_TopInfo.OnMessageYesNo(strmsg, data, onClose);
	}

	public void ShowMessageYesNo(string strmsg_1, string strmsg_2, int data, Action<int, int> onClose)
	{
		_TopInfo.OnMessageYesNo(strmsg_1, strmsg_2, data, onClose);
	}

	/// <summary>
	/// Maps type 1 to 5 onto the five image atlases; for example, 3 gives ZombieAtlas_3, while 0 or
	/// 6 gives null.
	/// </summary>
	public UIAtlas GetZombieImgAtlas(int type)
	{
		UIAtlas atlas = null;
		switch (type)
		{
			case 1:
				atlas = ZombieAtlas_1;
				break;
			case 2:
				atlas = ZombieAtlas_2;
				break;
			case 3:
				atlas = ZombieAtlas_3;
				break;
			case 4:
				atlas = ZombieAtlas_4;
				break;
			case 5:
				atlas = ZombieAtlas_5;
				break;
			default:
				atlas = null;
				break;
		}
		return atlas;
	}

	/// <summary>
	/// Only type 1 has an icon atlas; any other value gives null.
	/// </summary>
	public UIAtlas GetZombieIconAtlas(int type)
	{
		UIAtlas atlas = null;
		switch (type)
		{
			case 1:
				atlas = ZombieIcon_1;
				break;
			default:
				atlas = null;
				break;
		}
		return atlas;
	}

	/// <summary>
	/// Handles back presses in priority order: the lock count first, then the in-game state, then
	/// the top panel's open popups, then the current screen. Only the listed states consult their
	/// screen. Achieve, friend, book, shop, rank and zombie shop go straight to GotoBack.
	/// </summary>
	private void OnABB()
	{
		if (IsABBLocked())
			return;

		if (CurrentState == UISTATE.E_GAME)
			return;

		if (_TopInfo != null && _TopInfo.OnABB())
			return;

		bool handled = false;
		switch (_CurrentState)
		{
			case UISTATE.E_LOBBY:
				// A screen that is not instantiated counts as unhandled, so the press falls
				// through to GotoBack.
				handled = _LobbyScene != null ? _LobbyScene.GetComponent<ZBUIHUDLobby>().OnABB() : false;
				break;
			case UISTATE.E_SOUL:
				handled = _SoulScene != null ? _SoulScene.GetComponent<ZBUIHUDSoul>().OnABB() : false;
				break;
			case UISTATE.E_CHARACTER:
			case UISTATE.E_CHARACTER_UPGRADE:
				handled = _CharacterScene != null ? _CharacterScene.GetComponent<ZBUIHUDCharacter>().OnABB() : false;
				break;
			case UISTATE.E_MAPSELECT:
				handled = _MapSelectScene != null ? _MapSelectScene.GetComponent<ZBUIMapSelect>().OnABB() : false;
				break;
			case UISTATE.E_READY:
				handled = _ReadyScene != null ? _ReadyScene.GetComponent<ZBUIReady>().OnABB() : false;
				break;
			case UISTATE.E_RESULT:
				handled = _ResultScene != null ? _ResultScene.GetComponent<ZBUIHUDGameResult>().OnABB() : false;
				break;
			case UISTATE.E_CHOOSE:
			case UISTATE.E_MAILCHOOSE:
				handled = _ChooseScene != null ? _ChooseScene.GetComponent<ZBUIChoose>().OnABB() : false;
				break;
		}

		if (!handled)
		{
			GotoBack();
		}
	}

	/// <summary>
	/// All UI prefabs come from the bundle named "ui".
	/// </summary>
	private GameObject UILoad(string AssetName)
	{
		return ZBAssetServer.LoadAsset<GameObject>("ui", AssetName);
	}

	private AssetBundleRequest UILoadAsync(string AssetName)
	{
		return ZBAssetServer.LoadAssetAssync<GameObject>("ui", AssetName);
	}

	/// <summary>
	/// A null prefab gives a null instance, so the screen field stays null and SetCurrentUIObj has
	/// nothing to activate.
	/// </summary>
	private GameObject UIInstantiate(GameObject SceneObj)
	{
		if (SceneObj != null)
		{
			return NGUITools.AddChild(_BaseObj, SceneObj);
		}
		return null;
	}

	/// <summary>
	/// Must run before a raid-help visit changes the game info, so GameStateHelpEnd can write these
	/// values back.
	/// </summary>
	public void OldGameStateSave()
	{
		_OldGameMode = ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.GameMode;
		_OldMapId = ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.MapID;
		_OldMapMode = ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.MapMode;
		_OldCurrentCityID = ZBSingletonObj<ZBUIManager>.Instance.CurrentCityID;
	}

	public void GameStateHelpEnd()
	{
		ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.GameMode = _OldGameMode;
		ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.MapID = _OldMapId;
		ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.MapMode = _OldMapMode;
		ZBSingletonObj<ZBUIManager>.Instance.CurrentCityID = _OldCurrentCityID;
		MailIndex = 0;
	}

	/// <summary>
	/// Returns false on an empty stack; at the lobby the stack has been cleared, so Escape does
	/// nothing more there. On the ready screen during a help visit (MailIndex above zero), it
	/// discards the history, goes to the lobby and restores the saved game state instead of
	/// popping.
	/// </summary>
	public bool GotoBack()
	{
		if (_uiStack.Count <= 0)
			return false;

		if (MailIndex > 0 && _CurrentState == UISTATE.E_READY)
		{
			_uiStack.Clear();
			_CurrentState = UISTATE.E_LOBBY;
			GameStateHelpEnd();
		}
		else
		{
			_CurrentState = _uiStack.Pop();
		}

		// For the character state it only sends the DNA list request and does not call
		// SetCurrentUIObj, so the state changes but this method does not rebuild the displayed
		// object.
		if (_CurrentState == UISTATE.E_CHARACTER)
		{
			ZBSingletonObj<ZBServerManager>.Instance.SendGetZombieDNAList();
		}
		else
		{
			SetCurrentUIObj();
		}
		return true;
	}

	public void ShowTopBackBtn(bool bShow)
	{
		_TopInfo.ShowBackBtn(bShow);
	}

	public void ShowTopMailSetupBtn(bool bShow)
	{
		_TopInfo.ShowMailSetupBtn(bShow);
	}

	private void SetCurrentUIObj()
	{
		SetCurrentUIObj(null, null);
	}

	/// <summary>
	/// The previous screen is destroyed before anything else, and the top panel and mail button are
	/// first reset to visible so each state only turns off what it hides. A state with no case
	/// here, such as E_GAME, leaves _CurrentObject null.
	/// </summary>
	private void SetCurrentUIObj(object param1, object param2)
	{
		if (_CurrentObject != null)
		{
			_CurrentObject.SetActive(false);
			UnityEngine.Object.DestroyImmediate(_CurrentObject);
			_CurrentObject = null;
		}

		_TopInfo.ShowTopPanel(true);
		_TopInfo.ShowMailSetupBtn(true);

		switch (_CurrentState)
		{
			case UISTATE.E_LOBBY:
				if (_LobbyScene == null)
					_LobbyScene = UIInstantiate(_LobbyObj);
				_CurrentObject = _LobbyScene;
				_TopInfo.ShowBackBtn(false);
				_TopInfo.MailCheck();
				break;
			case UISTATE.E_SOUL:
				// The soul screen needs both indices. When either is missing, it redirects to the
				// character screen with a stack of just the lobby. The recursive call does the
				// fade, so this call returns early.
				if (param1 == null || param2 == null)
				{
					_uiStack.Clear();
					_uiStack.Push(UISTATE.E_LOBBY);
					_CurrentState = UISTATE.E_CHARACTER;
					SetCurrentUIObj();
					return;
				}
				if (_SoulScene == null)
					_SoulScene = UIInstantiate(_SoulObj);
				_CurrentObject = _SoulScene;
				ZBUIHUDSoul soul = _SoulScene.GetComponent<ZBUIHUDSoul>();
				// Indices arrive boxed from GotoSoul. For example, GotoSoul(3, 1) passes 3 and 1,
				// which unbox back to ints here.
				soul.SetBasePowSoulInfo((int)param1, (int)param2);
				_TopInfo.ShowBackBtn(true);
				_TopInfo.MailCheck();
				break;
			case UISTATE.E_CHARACTER:
				if (_CharacterScene == null)
					_CharacterScene = UIInstantiate(_CharacterObj);
				_CurrentObject = _CharacterScene;
				_TopInfo.ShowBackBtn(true);
				_TopInfo.MailCheck();
				break;
			case UISTATE.E_CHARACTER_UPGRADE:
				if (_CharacterScene == null)
					_CharacterScene = UIInstantiate(_CharacterObj);
				_CurrentObject = _CharacterScene;
				_TopInfo.ShowBackBtn(true);
				_TopInfo.MailCheck();
				break;
			case UISTATE.E_MAPSELECT:
				if (_MapSelectScene == null)
					_MapSelectScene = UIInstantiate(_MapSelectObj);
				_CurrentObject = _MapSelectScene;
				_TopInfo.ShowBackBtn(true);
				_TopInfo.MailCheck();
				break;
			case UISTATE.E_READY:
				if (_ReadyScene == null)
					_ReadyScene = UIInstantiate(_ReadyObj);
				// The ready screen always rebuilds its history. In limitless mode back leads to
				// rank and then lobby; in other modes it leads to map select and then lobby. This
				// discards whatever callers pushed before.
				_uiStack.Clear();
				_uiStack.Push(UISTATE.E_LOBBY);
				if (ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.GameMode == EZBGAMEMODE.E_LIMITLESS)
					_uiStack.Push(UISTATE.E_RANK);
				else
					_uiStack.Push(UISTATE.E_MAPSELECT);
				_CurrentObject = _ReadyScene;
				_TopInfo.ShowBackBtn(true);
				_TopInfo.MailCheck();
				break;
			case UISTATE.E_RESULT:
				if (_ResultScene == null)
					_ResultScene = UIInstantiate(_ResultObj);
				_CurrentObject = _ResultScene;
				// Result hides the whole top panel and mail button and shows no back button.
				_TopInfo.ShowBackBtn(false);
				_TopInfo.MailCheck();
				_TopInfo.ShowTopPanel(false);
				_TopInfo.ShowMailSetupBtn(false);
				break;
			case UISTATE.E_CHOOSE:
				if (_ChooseScene == null)
					_ChooseScene = UIInstantiate(_ChooseObj);
				_CurrentObject = _ChooseScene;
				_TopInfo.ShowBackBtn(true);
				_TopInfo.MailCheck();
				_TopInfo.ShowMailSetupBtn(false);
				break;
			case UISTATE.E_ACHIEVE:
				if (_AchieveScene == null)
					_AchieveScene = UIInstantiate(_AchieveObj);
				_CurrentObject = _AchieveScene;
				_TopInfo.ShowBackBtn(true);
				_TopInfo.MailCheck();
				break;
			case UISTATE.E_FREIND:
				if (_FriendScene == null)
					_FriendScene = UIInstantiate(_FriendObj);
				_CurrentObject = _FriendScene;
				_TopInfo.ShowBackBtn(true);
				_TopInfo.MailCheck();
				break;
			case UISTATE.E_BOOK:
				if (_BookScene == null)
					_BookScene = UIInstantiate(_BookObj);
				_CurrentObject = _BookScene;
				_TopInfo.ShowBackBtn(true);
				_TopInfo.MailCheck();
				break;
			case UISTATE.E_SHOP:
				if (_ShopScene == null)
					_ShopScene = UIInstantiate(_ShopObj);
				_CurrentObject = _ShopScene;
				_TopInfo.ShowBackBtn(true);
				_TopInfo.MailCheck();
				break;
			// Mail choose leaves the back button as the previous state set it and skips the mail
			// check.
			case UISTATE.E_MAILCHOOSE:
				if (_ChooseScene == null)
					_ChooseScene = UIInstantiate(_ChooseObj);
				_CurrentObject = _ChooseScene;
				break;
			case UISTATE.E_RANK:
				if (_RankScene == null)
					_RankScene = UIInstantiate(_RankObj);
				_CurrentObject = _RankScene;
				_TopInfo.ShowBackBtn(true);
				_TopInfo.MailCheck();
				break;
			case UISTATE.E_ZOMBIESHOP:
				if (_ZombieShopScene == null)
					_ZombieShopScene = UIInstantiate(_ZombieShopObj);
				_CurrentObject = _ZombieShopScene;
				_TopInfo.ShowBackBtn(true);
				_TopInfo.MailCheck();
				break;
		}

		if (_CurrentObject != null)
		{
			_CurrentObject.SetActive(true);
		}

		// Every switch that reaches here asks for a one-second fade with an opaque black overlay
		// and no delay.
		StartAlphaFade(new Color(0f, 0f, 0f, 1f), true, 1f, 0f);
	}

	private void StartAlphaFade(Color newScreenOverlayColor, bool isFadeIn, float fadeDuration, float fadeDelay)
	{
		_CameraFade.StartAlphaFade(newScreenOverlayColor, isFadeIn, fadeDuration, fadeDelay, new Action<bool>(OnFadeFinish));
	}

	/// <summary>
	/// Completion callback passed to the fade component; it takes no action.
	/// </summary>
	private void OnFadeFinish(bool bFadeIn)
	{
	}

	/// <summary>
	/// No push when already on the character screen, so refreshing it does not add a duplicate
	/// history entry.
	/// </summary>
	public void GotoCharacter()
	{
		if (_CurrentState != UISTATE.E_CHARACTER)
		{
			_uiStack.Push(_CurrentState);
			_CurrentState = UISTATE.E_CHARACTER;
		}
		SetCurrentUIObj();
	}

	/// <summary>
	/// Only changes the state and pushes history. It does not rebuild the screen; the upgrade state
	/// shares the character screen object.
	/// </summary>
	public void GotoPow()
	{
		_uiStack.Push(_CurrentState);
		_CurrentState = UISTATE.E_CHARACTER_UPGRADE;
	}

	public void GotoAchieve()
	{
		_uiStack.Push(_CurrentState);
		_CurrentState = UISTATE.E_ACHIEVE;
		SetCurrentUIObj();
	}

	public void GotoMapselect()
	{
		_uiStack.Push(_CurrentState);
		_CurrentState = UISTATE.E_MAPSELECT;
		SetCurrentUIObj();
	}

	/// <summary>
	/// No push needed, because the ready case of SetCurrentUIObj rebuilds the stack itself.
	/// </summary>
	public void GotoReady()
	{
		_CurrentState = UISTATE.E_READY;
		SetCurrentUIObj();
	}

	public void GotoSoul(int zombieIndex, int slotIndex)
	{
		_uiStack.Push(_CurrentState);
		_CurrentState = UISTATE.E_SOUL;
		SetCurrentUIObj(zombieIndex, slotIndex);
	}

	public void GotoChoose()
	{
		_uiStack.Push(_CurrentState);
		_CurrentState = UISTATE.E_CHOOSE;
		SetCurrentUIObj();
	}

	public void GotoLobby()
	{
		_uiStack.Clear();
		_CurrentState = UISTATE.E_LOBBY;
		SetCurrentUIObj();
	}

	/// <summary>
	/// The ready case of SetCurrentUIObj clears these pushes and rebuilds the stack. The final
	/// history is lobby followed by map select, or by rank in limitless mode.
	/// </summary>
	public void GotoReGame()
	{
		_uiStack.Push(UISTATE.E_LOBBY);
		_uiStack.Push(UISTATE.E_MAPSELECT);
		_CurrentState = UISTATE.E_READY;
		SetCurrentUIObj();
	}

	/// <summary>
	/// Pushes lobby onto whatever the stack already holds, so back from this map select always has
	/// at least the lobby to return to.
	/// </summary>
	public void GotoResultMap()
	{
		_uiStack.Push(UISTATE.E_LOBBY);
		_CurrentState = UISTATE.E_MAPSELECT;
		SetCurrentUIObj();
	}

	public void GotoFreind()
	{
		_uiStack.Push(_CurrentState);
		_CurrentState = UISTATE.E_FREIND;
		SetCurrentUIObj();
	}

	/// <summary>
	/// From the upgrade state nothing is pushed, so back skips upgrade. For example, GotoPow from
	/// character leaves the stack as lobby, character; opening the book then and pressing back pops
	/// character.
	/// </summary>
	public void GotoBook()
	{
		if (_CurrentState != UISTATE.E_CHARACTER_UPGRADE)
		{
			_uiStack.Push(_CurrentState);
		}
		_CurrentState = UISTATE.E_BOOK;
		SetCurrentUIObj();
	}

	/// <summary>
	/// Re-entering the shop from itself is ignored, so the history does not gain a shop-to-shop
	/// entry.
	/// </summary>
	public void GotoShop()
	{
		if (_CurrentState == UISTATE.E_SHOP)
			return;

		_uiStack.Push(_CurrentState);
		_CurrentState = UISTATE.E_SHOP;
		SetCurrentUIObj();
	}

	/// <summary>
	/// With bClearStack set, back from rank goes straight to the lobby whatever came before.
	/// </summary>
	public void GotoRank(bool bClearStack)
	{
		if (bClearStack)
		{
			_uiStack.Clear();
			_uiStack.Push(UISTATE.E_LOBBY);
		}
		else
		{
			_uiStack.Push(_CurrentState);
		}
		_CurrentState = UISTATE.E_RANK;
		SetCurrentUIObj();
	}

	public void GotoZombieShop()
	{
		if (_CurrentState == UISTATE.E_ZOMBIESHOP)
			return;

		_uiStack.Push(_CurrentState);
		_CurrentState = UISTATE.E_ZOMBIESHOP;
		SetCurrentUIObj();
	}

	/// <summary>
	/// Together with GotoReGameOnLoad, this sets only the state. The next SetCurrentUIObj, such as
	/// the one at the end of Init, builds that screen.
	/// </summary>
	public void GotoResultOnLoad()
	{
		_uiStack.Clear();
		_CurrentState = UISTATE.E_RESULT;
	}

	public void GotoReGameOnLoad()
	{
		_CurrentState = UISTATE.E_READY;
	}

	/// <summary>
	/// Flags the top panel's mail state before switching, so it is already set when the choose
	/// screen appears.
	/// </summary>
	public void GotoMailChoose()
	{
		_TopInfo.IsMailOpen = true;
		_uiStack.Push(_CurrentState);
		_CurrentState = UISTATE.E_MAILCHOOSE;
		SetCurrentUIObj();
	}

	/// <summary>
	/// Sets the lobby and raid-open effect flags according to the mode, then sends the start
	/// request to the server. Modes other than normal, raid and limitless send nothing but still
	/// broadcast GAME_START.
	/// </summary>
	public void GameStart(int friendIdex)
	{
		EZBGAMEMODE gameMode = ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.GameMode;

		if (gameMode == EZBGAMEMODE.E_NORMAL)
		{
			int raidOpenID = ZBMapInfoTable.GetMapInfo(ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.MapID).RaidOpenID;
			if (raidOpenID > 0)
			{
				// Takes the second and third decimal digits of the raid-open id; for example,
				// 41203 gives "12", so 12 is checked. An id with fewer than three digits makes
				// Substring throw.
				IsRaidOpenEffect = ZBMapInfoTable.IsMapRaidLock(int.Parse(raidOpenID.ToString().Substring(1, 2)));
			}
			else
			{
				IsRaidOpenEffect = false;
			}

			IsLobbyEffect = ZBMapInfoTable.GetMapInfo(ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.MapID).DiffiultClear.Equals(0);

			ZBSingletonObj<ZBServerManager>.Instance.SendStartGame(friendIdex);
		}
		else if (gameMode == EZBGAMEMODE.E_RAID)
		{
			// A raid-help start clears both effect flags, even when the raid has not been cleared.
			IsLobbyEffect = !ZBMapInfoTable.GetMapRaidInfo(ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.MapID).IsClear;

			if (MailIndex > 0)
			{
				IsRaidOpenEffect = false;
				IsLobbyEffect = false;
				ZBSingletonObj<ZBServerManager>.Instance.SendStartRaidHelp(friendIdex, MailIndex);
			}
			else
			{
				ZBSingletonObj<ZBServerManager>.Instance.SendStartRaid(friendIdex);
			}
		}
		else if (gameMode == EZBGAMEMODE.E_LIMITLESS)
		{
			IsRaidOpenEffect = false;
			IsLobbyEffect = false;
			ZBSingletonObj<ZBServerManager>.Instance.SendStartLimitless(friendIdex);
		}

		// The pill timer restarts from now only when the count is exactly 10 at the moment of
		// starting.
		if (ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.Pill.Equals(10))
		{
			ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.PillLastTime = DateTime.Now;
		}

		ZBMessenger.Broadcast(ZBMsgID.GAME_START);
	}

	public void GotoStartGame()
	{
		// The ready screen's item shop keeps the currencies that the start left.
		ZBMessenger.Broadcast(ZBMsgID.GAME_START);
		// E_GAME makes OnABB ignore Escape until a later call sets another state.
		_uiStack.Clear();
		_CurrentState = UISTATE.E_GAME;
		ZBApp.LoadLevel("ZBGameLoad");
	}

	public void OnShopZombieInfo(ZBBaseZombieInfo zInfo, SHOPINFO sInfo)
	{
		_TopInfo.OnShopZombieInfo(zInfo, sInfo);
	}

	public void OnBaseZombieInfo(ZBBaseZombieInfo info)
	{
		_TopInfo.OnBaseZombieInfo(info);
	}

	public void OnZombieInfo(ZBZombieInfo info, int iType)
	{
		_TopInfo.OnZombieInfo(info, iType);
	}

	public void OnZombieInfoHide()
	{
		_TopInfo.OnZombieInfoHide();
	}

	public void OnFriendSelectHide()
	{
		_TopInfo.OnFriendSelectHide();
	}

	public void OnQuitGame()
	{
		_TopInfo.OnQuitGame();
	}

	public void ShowEventNormal()
	{
		_TopInfo.OnEventShow_Normal();
	}

	public void ShowEventTime()
	{
		_TopInfo.OnEventShow_Time();
	}

	/// <summary>
	/// Resets navigation and effect flags without building a screen or touching the mail and count
	/// fields.
	/// </summary>
	public void InitError()
	{
		_uiStack.Clear();
		_CurrentState = UISTATE.E_LOBBY;
		IsLobbyEffect = false;
		IsRaidOpenEffect = false;
	}

	/// <summary>
	/// Each request start adds a lock and each done message removes one, so two overlapping
	/// requests keep Escape blocked until both have finished.
	/// </summary>
	private void OnWWWStart()
	{
		LockABB(true);
	}

	private void OnWWWDone()
	{
		LockABB(false);
	}
}
