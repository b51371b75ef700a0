/*
 * Two reward tabs, each backed by a pair of objects: element 0 is shown while the tab is
 * unselected and element 1 while it is selected. Init stores the message target and deselects
 * both; a click selects one tab and sends OnRewardTabClick with its index to the target.
 */
using UnityEngine;

public class ZBUIRankRewardTab : MonoBehaviour
{
	#region INSPECTOR FIELDS
	
	[SerializeField]	private GameObject[]		_Button1;
	[SerializeField]	private GameObject[]		_Button2;
	
	#endregion
	
	
	#region PRIVATE VARIABLES
	
	private GameObject		_MsgTarget;
	/// <summary>
	/// Rows are the tab values and columns are the unselected and selected objects; SelectButton
	/// compares row numbers 0 and 1 with the index, so a tab shows as selected only when its value
	/// is in that range.
	/// </summary>
	private GameObject[,]	_Buttons = new GameObject[2, 2];
	
	#endregion
	
	
	#region PUBLIC METHODS
	
	public void Init(GameObject msgTarget)
	{
		_MsgTarget	= msgTarget;
		
		SetupButtons();
		
		// Index -1 matches no row, so both tabs start unselected.
		SelectButton(-1);
	}
	
	#endregion
	
	
	#region PRIVATE METHODS
	
	/// <summary>
	/// btn must hold at least two objects.
	/// </summary>
	private void SetupButton(int index, GameObject[] btn)
	{
		_Buttons[index, 0] = btn[0];
		_Buttons[index, 1] = btn[1];
	}
	private void SetupButtons()
	{
		SetupButton((int)ZBUIDefine.RankRwdTab.BAGET, _Button1);
		SetupButton((int)ZBUIDefine.RankRwdTab.RAID,  _Button2);
	}


	private void OnButton1Click()
	{
		OnButtonClick((int)ZBUIDefine.RankRwdTab.BAGET);
	}
	private void OnButton2Click()
	{
		OnButtonClick((int)ZBUIDefine.RankRwdTab.RAID);
	}
	public void OnButtonClick(int index)
	{
		SelectButton(index);
				
		if (_MsgTarget != null)
			_MsgTarget.SendMessage("OnRewardTabClick", index, SendMessageOptions.DontRequireReceiver);
	}
	
	/// <summary>
	/// For each row, exactly one of the two objects is active.
	/// </summary>
	private void SelectButton(int index)
	{
		for (int i = 0; i < _Buttons.GetLength(0); ++i)
		{
			bool isSelected = (i == index);
			
			_Buttons[i, 0].SetActive(!isSelected);
			_Buttons[i, 1].SetActive(isSelected);
		}
	}
	#endregion
}
