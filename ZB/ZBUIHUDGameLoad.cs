/*
 * Runs the loading step between scenes, with LockABB held on the UI manager while the object
 * exists. Process starts in Start, not Awake. It first frees unused assets and then branches on
 * ZBApp.LevelLoadingParam. The lobby branch preloads the lobby UI and loads ZBLobby. The ready
 * branch does the same after a one-second wait and sets the UI state to E_READY. Any other value
 * loads the game sounds and UI, then loads ZBGame.
 */
using UnityEngine;
using System.Collections;

public class ZBUIHUDGameLoad : ZBUIHUD
{
	public const int GOTO_GAME = 0;
	public const int GOTO_LOBBY = 1;
	public const int GOTO_READY = 2;

	protected override void Awake()
	{
		base.Awake();
		
		ZBSingletonObj<ZBUIManager>.Instance.LockABB(true);
	}

	protected override void Start()
	{
		base.Start();
		StartCoroutine(Process());
	}
	
	void OnDestroy()
	{
		if (ZBSingletonObj<ZBUIManager>.IsValid()) {
			ZBSingletonObj<ZBUIManager>.Instance.LockABB(false);
		}
	}

	IEnumerator Process () {
		
		yield return Resources.UnloadUnusedAssets();
		System.GC.Collect();
		yield return null;
		
		// Values other than GOTO_LOBBY and GOTO_READY, including GOTO_GAME, fall to the game
		// branch at the end.
		if (ZBApp.LevelLoadingParam.Equals(GOTO_LOBBY))
		{
			yield return StartCoroutine(ZBSingletonObj<ZBUIManager>.Instance.PreloadLobbyUIObjs());

			yield return ZBApp.LoadLevelAsync("ZBLobby");
		}
		else if (ZBApp.LevelLoadingParam.Equals(GOTO_READY))
		{
			yield return new WaitForSeconds(1f);
			yield return StartCoroutine(ZBSingletonObj<ZBUIManager>.Instance.PreloadLobbyUIObjs());
			// The state is set after the preload finishes and before the lobby scene starts
			// loading.
			ZBSingletonObj<ZBUIManager>.Instance.CurrentState = UISTATE.E_READY;

			yield return ZBApp.LoadLevelAsync("ZBLobby");
		}
		else
		{
			ZBSingletonObj<ZBSoundManager>.Instance.ConditionalLoadGameSounds();
			yield return null;

			yield return StartCoroutine(ZBSingletonObj<ZBUIManager>.Instance.PreloadGameUIObj());

			
			yield return ZBApp.LoadLevelAsync("ZBGame");
		}
		
		
		
	}
}
