/*
 * Groups the two item-use panels so the HUD can reach each one by property and act on both at
 * once. Awake builds the list, InitPanel initialises each group, and HideAllItemUseGroups hides
 * the groups not currently in use.
 */
using UnityEngine;

public class ZBUIGmPanelItemUse : MonoBehaviour
{
	[SerializeField]
	private ZBUIGmItemUseGrp1 _ItemUseGrp1;

	[SerializeField]
	private ZBUIGmItemUseGrp2 _ItemUseGrp2;
	
	private System.Collections.Generic.List<ZBUIGmItemUseGrp> _ItemUseGrpList;
	
	private ZBUIHUDGame _OwnerHUD = null;
	
	public ZBUIGmItemUseGrp1 ItemUseGrp1
	{
		get { return _ItemUseGrp1; }
	}
	
	public ZBUIGmItemUseGrp2 ItemUseGrp2
	{
		get { return _ItemUseGrp2; }
	}

	void Awake()
	{
		SetupItemUseGrpList();
	}
	
	void SetupItemUseGrpList()
	{
		// Built in Awake, so InitPanel and HideAllItemUseGroups need Awake to have run first.
		_ItemUseGrpList = new System.Collections.Generic.List<ZBUIGmItemUseGrp>();
		
		_ItemUseGrpList.Add(_ItemUseGrp1);
		_ItemUseGrpList.Add(_ItemUseGrp2);
	}

	public void InitPanel(ZBUIHUDGame ownerHUD, bool bShow)
	{
		_OwnerHUD = ownerHUD;
		
		for(int i=0; i<_ItemUseGrpList.Count; i++)
		{
			_ItemUseGrpList[i].Init();
		}
		
		Show(bShow);
	}
	
	public void Show(bool bShow)
	{
		gameObject.SetActive(bShow);
	}
	
	public void HideAllItemUseGroups()
	{
		for(int i=0; i<_ItemUseGrpList.Count; i++)
		{
			// A group whose use is still in progress stays visible.
			if(_ItemUseGrpList[i].IsUsing()) continue;
			
			_ItemUseGrpList[i].Show(false);
		}
	}
}
