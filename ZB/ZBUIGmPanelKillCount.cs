/*
 * Announces kill milestones. ShowCount fires at 10, 30, 50, 70 and 100 kills, then every 50 after
 * that, and ShowFinalCount shows the final total on its own group.
 */
using UnityEngine;

public class ZBUIGmPanelKillCount : MonoBehaviour
{
	private static int[] COUNTS = { 10, 30, 50, 70, 100 };

	[SerializeField]
	private ZBUIGmKillCountGrp[] _KCGroup;
	
	[SerializeField]
	private ZBUIGmKillCountGrp _KCGroup_Final;
	
	private ZBUIHUDGame _OwnerHUD = null;
	
	private int _NextIndex = 0;
	private int _NextCount = 10;
	
	public void InitPanel(ZBUIHUDGame ownerHUD, bool bShow)
	{
		_OwnerHUD = ownerHUD;
		
		Show(bShow);
	}
	
	public void Show(bool bShow)
	{
		gameObject.SetActive(bShow);
	}
	
	void ShowCount(int grpIndex, int count)
	{
		for(int i=0; i<_KCGroup.Length; i++)
		{
			// If any other group is still on screen this milestone is skipped, though the caller
			// still advances to the next target.
			if(i != grpIndex && _KCGroup[i].IsShown()) return;
		}
		
		_KCGroup[grpIndex].ShowCount(count);
	}

	public void ShowCount(int count)
	{			
		if(count < _NextCount) return;		
		
		// Multiples of 100 use group 1; every other milestone uses group 0.
		int grpIndex = (_NextCount % 100 == 0) ? 1 : 0;
		
		ShowCount(grpIndex, _NextCount);
		
		// Only one milestone passes per call, so a count jumping from 5 to 60 shows 10 and sets
		// the next target to 30; after 100 the targets run 150, 200, 250.
		if(_NextIndex >= COUNTS.Length - 1)
		{
			_NextCount += 50;
		}
		else
		{
			_NextCount = COUNTS[++_NextIndex];
		}
	}
	
	public void ShowFinalCount(int count)
	{
		_KCGroup_Final.ShowCount(count);
	}
}
