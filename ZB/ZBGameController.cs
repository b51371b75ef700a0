/*
 * Adds the game component that matches the current game mode on Awake, registers it with the app,
 * sends it input every LateUpdate, and keeps a pause flag so the time controllers are paused or
 * resumed only once per change.
 */
using UnityEngine;

public class ZBGameController : MonoBehaviour
{
	private ZBGame _Game;
	private bool _bPaused = false;

	public ZBGame Game { get { return _Game; } }


	//. Mono methods
	void Awake()
	{
		ZBSingletonObj<ZBApp>.ExplicitInit();//IosFacebookBillingTest에서 App class의 초기화가 이루어지지 않고 게임으로 넘어 왔기 때문에 여기서 초기화.
		ZBSingletonObj<ZBSoundManager>.Instance.ConditionalLoadGameSounds();
		ZBTimeController.Init();

		CreateGame();
	}

	void LateUpdate()
	{
		HandleInput();
	}
	void OnDestroy()
	{
		// Undoes a pause started here before the object is destroyed.
		if (IsGamePaused())
			ResumeGame();

		if (ZBSingletonObj<ZBApp>.IsValid())
			ZBSingletonObj<ZBApp>.Instance.CurGame = null;
	}
	
	
	//. for create game
	private void CreateGame()
	{
		ZBSingletonObj<ZBApp>.Instance.GameData.GameResult.Init();

		EZBGAMEMODE mode = ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.GameMode;
		switch (mode)
		{
			case EZBGAMEMODE.E_RAID:		_Game = gameObject.AddComponent<ZBGameRaid>(); break;
			case EZBGAMEMODE.E_LIMITLESS:	_Game = gameObject.AddComponent<ZBGameLimitless>(); break;
			case EZBGAMEMODE.E_TUTORIAL:	_Game = gameObject.AddComponent<ZBGameTutorial>(); break;
			// Any mode not listed falls back to the base game class.
			default:						_Game = gameObject.AddComponent<ZBGame>(); break;
		}

		ZBSingletonObj<ZBApp>.Instance.CurGame = _Game;
	}
	
	
	//. Input 처리
	private bool HandleInput()
	{
		return _Game.HandleInput();
	}

	
	//. Pausing or resuming game
	public void PauseGame()
	{
		// Repeated calls return early, so the timers are never paused twice; ResumeGame uses the
		// same guard.
		if (_bPaused)
			return;
		
		ZBTimeController.Pause();
		ZBRealTime.Pause();
		
		_bPaused = true;
	}
	public void ResumeGame()
	{
		if (!_bPaused)
			return;

		ZBTimeController.Resume();
		ZBRealTime.Resume();

		_bPaused = false;
	}
	public bool IsGamePaused()
	{
		return _bPaused;
	}
}
