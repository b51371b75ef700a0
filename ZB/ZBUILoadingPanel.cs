/*
 * Shows a loading background as soon as the panel is enabled and reveals the loading object one
 * second later. If the panel is disabled within that second, the object never appears.
 */
using UnityEngine;

public class ZBUILoadingPanel : MonoBehaviour 
{
	//==========================================================
	//
	//	Instance variables
	//
	//==========================================================
	[SerializeField]
	private GameObject _LoadingBG;
	[SerializeField]
	private GameObject _LoadingObj;


	//==========================================================
	//
	//	MonoBehaviour member functions
	//
	//==========================================================
	private void OnEnable()
	{
		_LoadingBG.SetActive( true );
		_LoadingObj.SetActive( false );
		Invoke( "ActivateLoadingObj", 1f );
	}
	
	private void OnDisable()
	{
		// Cancels the pending one-second call so it cannot fire while the panel is hidden; the
		// next enable starts the delay again.
		CancelInvoke();
	}
	
	
	//==========================================================
	//
	//	Private member functions
	//
	//==========================================================
	private void ActivateLoadingObj()
	{
		_LoadingObj.SetActive( true );
	}
}
