/*
 * Starts the lobby music on Awake and hands _BaseObj to the UI manager in Start.
 */
using UnityEngine;

public class ZBUISceneLoader : MonoBehaviour 
{
    [SerializeField]
    private GameObject  _BaseObj;

	private void Awake()
	{
        ZBSingletonObj<ZBSoundManager>.Instance.PlayBGM("BGM_lobby01", "mp3");
	}

	private void Start()
	{
        ZBSingletonObj<ZBUIManager>.Instance.Init(_BaseObj);
	}

    private void Update()
    {
    }
}
