/*
 * Lists the top rankers held in the game data, with InfoCount giving the number of entries to the
 * base list. ResetItemsInfo refills only as many item views as both the data and the existing
 * items allow.
 */
using System;
using UnityEngine;

public class ZBUIRankerList : ZBUIList
{
	#region PROPERTIES

	public override int InfoCount 
	{
		get { return ZBSingletonObj<ZBApp>.Instance.GameData.RankerList.GetCount(); }
	}

	#endregion
	
	
	#region PROTECTED METHODS
	
	protected override void ResetItemsInfo()
	{
		ZBRankerList rankerList = ZBSingletonObj<ZBApp>.Instance.GameData.RankerList;

		// E.g. 50 rankers and 20 item views update the first 20 views; extra views keep whatever
		// they showed before.
		int min = Mathf.Min(rankerList.GetCount(), _ItemList.Count);
		for (int i = 0; i < min; ++i)
		{
			_ItemList[i].ResetInfo(i);
		}
	}
	
	#endregion
}
