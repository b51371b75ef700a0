/*
 * Shows a count overlay for the round outcome. ShowCount activates the panel, shows the human or
 * zombie win caption and resets the count to 0. UpdateCount then writes each new value, and
 * HideCount deactivates the panel.
 */
using UnityEngine;

public class ZBUIGmPanelGameCount : MonoBehaviour
{
	[SerializeField]
	private UILabel _HumanWinLabel;
	[SerializeField]
	private UILabel _ZombieWinLabel;
	[SerializeField]
	private UILabel _CountLabel;
	
	private ZBUIHUDGame _OwnerHUD = null;
	
	public void InitPanel(ZBUIHUDGame ownerHUD, bool bShow)
	{
		_OwnerHUD = ownerHUD;
		
		Show(bShow);
	}
	
	public void Show(bool bShow)
	{
		gameObject.SetActive(bShow);
	}
	
	public void ShowCount(int param)
	{
		Show(true);
		// Param 1 shows the human caption, 2 shows the zombie caption, and any other value hides
		// both.
		_HumanWinLabel.gameObject.SetActive(param == 1);
		_ZombieWinLabel.gameObject.SetActive(param == 2);
		_CountLabel.text = "0";
	}
	
	public void HideCount()
	{
		Show(false);
	}
	
	public void UpdateCount(int count)
	{
		_CountLabel.text = count.ToString();
	}
	
}
