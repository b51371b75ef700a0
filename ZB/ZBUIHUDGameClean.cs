/*
 * Runs the transition out of a finished game. LockABB is held on the UI manager from Awake until
 * OnDestroy. Awake also starts a coroutine that unloads the game sounds and unused assets, forces
 * a collection and preloads the lobby UI. It then uses ZBApp.LevelLoadingParam to choose the
 * lobby's first screen and starts loading the lobby scene.
 */
using UnityEngine;
using System.Collections;

public class ZBUIHUDGameClean : ZBUIHUD
{
	public const int GOTO_RESULT = 0;
	public const int GOTO_CHARACTER = 1;

	protected override void Awake()
	{
		base.Awake();
		
		ZBSingletonObj<ZBUIManager>.Instance.LockABB(true);
		StartCoroutine(Process());
	}

	void OnDestroy()
	{
		if (ZBSingletonObj<ZBUIManager>.IsValid()) {
			ZBSingletonObj<ZBUIManager>.Instance.LockABB(false);
		}
	}

	IEnumerator Process () {

		ZBSingletonObj<ZBSoundManager>.Instance.ConditionalUnloadGameSounds();
		yield return null;
		
		yield return Resources.UnloadUnusedAssets();
		System.GC.Collect();
		yield return null;

		yield return StartCoroutine(ZBSingletonObj<ZBUIManager>.Instance.PreloadLobbyUIObjs());

		// Any value other than GOTO_CHARACTER, GOTO_RESULT included, sends the lobby to the result
		// screen.
		if(ZBApp.LevelLoadingParam == GOTO_CHARACTER)
			ZBSingletonObj<ZBUIManager>.Instance.GotoReGameOnLoad();
		else
			ZBSingletonObj<ZBUIManager>.Instance.GotoResultOnLoad();

		ZBApp.LoadLevelAsync("ZBLobby");
	}

}
