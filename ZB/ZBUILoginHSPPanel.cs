/*
 * Shows or hides this panel's GameObject when the login HUD calls Activate.
 */
using UnityEngine;

public class ZBUILoginHSPPanel : MonoBehaviour 
{
	public void Activate(bool bActive)
	{
		gameObject.SetActive(bActive);
	}
}
