/*
 * Mail dialog with three tabs: pill, help and gift. Each tab has normal and selected tab objects,
 * a count label, a grid of rows and an empty-mailbox label. Activate looks up those objects by
 * child path on first use, runs base activation, rebuilds all three lists from the user's mail
 * inventory and opens the pill tab. Each setup method destroys the old rows, builds at most eight
 * rows from a cached prefab and links them into a circular Prev/Next ring. _CurrentState records
 * the open tab, so reward and delete messages rebuild only that tab. Listeners are added in
 * Activate and removed in OnDisable.
 */
using UnityEngine;
using System;

public class ZBUIMailDlg : ZBUIDlg
{
	protected ZBUITopInformation _HUD;
	
	private GameObject _PillNormalObj;
	private GameObject _PillSelectObj;
	private UIGrid _PillGird;
	private UILabel _PillCountLabel;
	private GameObject _PillNonMailObj;	//우편함이 비었습니다.
	
	private GameObject _HelpNormalObj;
	private GameObject _HelpSelectObj;
	private UIGrid _HelpGrid;
	private UILabel _HelpCountLabel;
	private GameObject _HelpNonMailObj;	//우편함이 비었습니다.
	
	private GameObject _GiftNormalObj;
	private GameObject _GiftSelectObj;
	private UIGrid _GiftGrid;
	private UILabel _GiftCountLabel;
	private GameObject _GiftNonMailObj;	//우편함이 비었습니다.
	
	private ZBUIMailPill _MailPill;
	private ZBUIMailHelp _MailHelp;
	private ZBUIMailGift _MailGift;

	public UIAtlas GoldGemSoulAtlas;
	public UIAtlas ZombieChooseAtlas;

	/// <summary>
	/// Holds the MAILTYPE value, as an int, of the visible tab; only the three tab click handlers
	/// set it.
	/// </summary>
	private int _CurrentState;
	
	public override ZBUIHUD OwnerHUD
	{
		set	
		{ 
			base.OwnerHUD = value;
			// If the HUD is not a ZBUITopInformation, _HUD is null and OnCloseClick cannot clear
			// IsMailOpen.
			_HUD = value as ZBUITopInformation;
		}
	}
	
	public UIGrid GiftGrid
	{
		get	
		{ 
			return _GiftGrid;
		}
	}

	public override void Activate(object param1, object param2)
	{
		RegisterMessengerListener();
		
		Transform ani = null;
		Transform tfPillTab = null;
		Transform tfHelpTab = null;
		Transform tfGiftTab = null;
		Transform tfPillGrid = null;
		Transform tfHelpGrid = null;
		Transform tfGiftGrid = null;
		// The tab and grid transforms are found only while _PillNormalObj is still unset, and the
		// checks below use them, so all these fields are filled together on that first activation.
		if (_PillNormalObj == null)
		{
			ani = transform.FindChild("ani");
			tfPillTab = ani.FindChild("grp_menu").FindChild("menu1");
			tfHelpTab = ani.FindChild("grp_menu").FindChild("menu2");
			tfGiftTab = ani.FindChild("grp_menu").FindChild("menu3");

			tfPillGrid = ani.FindChild("grp_list_Pill");
			tfHelpGrid = ani.FindChild("grp_list_Help");
			tfGiftGrid = ani.FindChild("grp_list_Gift");			

			_PillNormalObj = tfPillTab.FindChild("normal").gameObject;
		}
		
		if (_PillSelectObj == null)
		{
			_PillSelectObj = tfPillTab.FindChild("select").gameObject;
		}
		
		if (_PillCountLabel == null)
		{
			_PillCountLabel = tfPillTab.FindChild("txt_num").GetComponent<UILabel>();
		}
		
		if (_PillGird == null)
		{
			//우편함에서 아래로 스크롤이 드래그되므로 이 그리드는 중앙을 기준으로 상하로 생성되어야 한다			
			_PillGird = tfPillGrid.FindChild("grid_energy").GetComponent<UIGrid>();
		}
		
		if (_PillNonMailObj == null)
		{
			_PillNonMailObj = tfPillGrid.FindChild("lab_nomail").gameObject;
		}
		
		
		if (_HelpNormalObj == null)
		{
			_HelpNormalObj = tfHelpTab.FindChild("normal").gameObject;
		}
		
		if (_HelpSelectObj == null)
		{
			_HelpSelectObj = tfHelpTab.FindChild("select").gameObject;
		}
		
		if (_HelpCountLabel == null)
		{
			_HelpCountLabel = tfHelpTab.FindChild("txt_num").GetComponent<UILabel>();
		}
		
		if (_HelpGrid == null)
		{
			//우편함에서 아래로 스크롤이 드래그되므로 이 그리드는 중앙을 기준으로 상하로 생성되어야 한다
			_HelpGrid = tfHelpGrid.FindChild("grid_help").GetComponent<UIGrid>();
		}
		
		if (_HelpNonMailObj == null)
		{
			_HelpNonMailObj = tfHelpGrid.FindChild("lab_nomail").gameObject;
		}
		
		
		if (_GiftNormalObj == null)
		{
			_GiftNormalObj = tfGiftTab.FindChild("normal").gameObject;
		}
		
		if (_GiftSelectObj == null)
		{
			_GiftSelectObj = tfGiftTab.FindChild("select").gameObject;
		}
		
		if (_GiftCountLabel == null)
		{
			_GiftCountLabel = tfGiftTab.FindChild("txt_num").GetComponent<UILabel>();
		}
		
		if (_GiftGrid == null)
		{
			//우편함에서 아래로 스크롤이 드래그되므로 이 그리드는 중앙을 기준으로 상하로 생성되어야 한다
			_GiftGrid = tfGiftGrid.FindChild("grid_gift").GetComponent<UIGrid>();
		}
		
		if (_GiftNonMailObj == null)
		{
			_GiftNonMailObj = tfGiftGrid.FindChild("lab_nomail").gameObject;
		}		


		ZBSingletonObj<ZBUIManager>.Instance.MailIndex = 0;

		// Base activation runs before the lists are built, and the pill tab then sets
		// _CurrentState to PILL on every activation.
		base.Activate(param1, param2);
		
		PillSetup();
		HelpSetup();
		GiftSetup();
		
		OnPillTabClick();

		// Switching bg_popup off and on in the same call makes its components receive OnDisable
		// and then OnEnable when it is active in the hierarchy.
		transform.FindChild("ani").FindChild("bg_popup").gameObject.SetActive(false);
		transform.FindChild("ani").FindChild("bg_popup").gameObject.SetActive(true);
	}
	
	public override void Deactivate()
	{
		base.Deactivate();
	}

	void OnEnable()
	{
		// Reports the enter-mail tutorial task each time this component is enabled.
		ZBSingletonObj<ZBTutorialManager>.Instance.TutorialTaskDone(ZBTTID.ENTER_MAIL);
	}
	
	void OnDisable()
	{		
		UnregisterMessengerListener();

		// IsValid is checked before reading the UI manager's state. Character and
		// character-upgrade broadcast CHAR_SELECT_RESOURCE, soul broadcasts SOUL_CHANGE_MONEY,
		// ready broadcasts GET_ITEM, and any other state broadcasts nothing.
		if(ZBSingletonObj<ZBUIManager>.IsValid())
		{
			if (ZBSingletonObj<ZBUIManager>.Instance.CurrentState == UISTATE.E_CHARACTER || 
				ZBSingletonObj<ZBUIManager>.Instance.CurrentState == UISTATE.E_CHARACTER_UPGRADE)
			{			
				ZBMessenger.Broadcast(ZBMsgID.CHAR_SELECT_RESOURCE);
			}
			else if (ZBSingletonObj<ZBUIManager>.Instance.CurrentState == UISTATE.E_SOUL)
			{			
				ZBMessenger.Broadcast(ZBMsgID.SOUL_CHANGE_MONEY);
			}
			else if (ZBSingletonObj<ZBUIManager>.Instance.CurrentState == UISTATE.E_READY)
			{			
				ZBMessenger.Broadcast(ZBMsgID.GET_ITEM);
			}
		}

	}

	private void RegisterMessengerListener()
	{
		ZBMessenger.AddListener(ZBMsgID.MAIL_REWARD, OnMailReward);
		ZBMessenger.AddListener(ZBMsgID.MAIL_DELETE, OnMailDelete);
	}
	
	private void UnregisterMessengerListener()
	{
		ZBMessenger.RemoveListener(ZBMsgID.MAIL_REWARD, OnMailReward);
		ZBMessenger.RemoveListener(ZBMsgID.MAIL_DELETE, OnMailDelete);
	}
	
	
	/// <summary>
	/// A reward rebuilds the pill or gift list only when that tab is open; with the help tab open
	/// it does nothing.
	/// </summary>
	public void OnMailReward()
	{
		if (_CurrentState.Equals((int)MAILTYPE.PILL))
		{
			PillSetup();
			OnPillTabClick();
		}		
		else if (_CurrentState.Equals((int)MAILTYPE.GIFT))
		{
			GiftSetup();
			OnGiftTabClick();
		}
		
	}
	
	/// <summary>
	/// A delete rebuilds only the help list, and only while the help tab is open.
	/// </summary>
	public void OnMailDelete()
	{
		if (_CurrentState.Equals((int)MAILTYPE.HELP))
		{
			HelpSetup();
			OnHelpTabClick();		
		}		
	}
	
	public void OnCloseClick()
	{
		_HUD.IsMailOpen = false;
		HideSelf();
	}
	
	private void PillSetup()
	{
		if (_MailPill == null)
		{
			// The row prefab is loaded once and cached. If it has no ZBUIMailPill, setup stops
			// before the grid, leaving the old rows and labels in place.
			_MailPill = ZBAssetServer.LoadAsset<GameObject>("ui", "Mail_list_energy").GetComponent<ZBUIMailPill>();
			if (_MailPill == null)
			{
				return;
			}
		}

		int childCount = _PillGird.transform.childCount;
		if (childCount > 0)
		{
			// Going from the last child to the first keeps the lower indices valid as each row is
			// detached and destroyed.
			for(int i = childCount-1; i >= 0; --i)
			{
				Transform tran = _PillGird.transform.GetChild(i);
				if (tran == null)
				{
					continue;
				}
				
				GameObject go = tran.gameObject;
				if (go == null)
				{
					continue;
				}
				
				go.transform.parent = null;
				NGUITools.DestroyImmediate(go);
			}		
		}

		// The inventory is sorted before rows are made, so row i is built from index i of the
		// sorted list.
		ZBSingletonObj<ZBApp>.Instance.UserData.MailInven.SortPill();

		_PillNonMailObj.SetActive(false);
		// The label counts the whole inventory against MAX_MAIL in green markup, so 12 mails show
		// 12 even though only 8 rows are built.
		_PillCountLabel.text = string.Format("[00ff00]{0}[-]/{1}", 
			ZBSingletonObj<ZBApp>.Instance.UserData.MailInven.MailPill.Count, 
			ZBGameDef.MAX_MAIL);
		
		// At most eight rows are built; zero mails shows the empty label and builds no ring.
		int rowCount = System.Math.Min(8, ZBSingletonObj<ZBApp>.Instance.UserData.MailInven.MailPill.Count);
		if (rowCount <= 0)
		{
			_PillNonMailObj.SetActive(true);						
			return;
		}

		ZBUIMailPill firstPill = null;
		ZBUIMailPill prevPill = null;
		// For three rows the loop links r0→r1→r2, then the lines after it set r2.Next to r0 and
		// r0.Prev to r2.
		for(int i = 0; i < rowCount; ++i)
		{			
			ZBUIMailPill cloneMailPill = null;
			cloneMailPill = NGUITools.AddChild(_PillGird.gameObject, _MailPill.gameObject).GetComponent<ZBUIMailPill>();		
			cloneMailPill.SetMailPill(i, this);
			cloneMailPill.ListIndex = i;
			
			cloneMailPill.Prev = prevPill;
			cloneMailPill.Next = null;
			
			if (prevPill != null)
			{
				prevPill.Next = cloneMailPill;
			}
			else
			{
				firstPill = cloneMailPill;
			}
			
			prevPill = cloneMailPill;
		}
				
		// Reached only when rowCount is at least 1, so firstPill is set. A single row becomes its
		// own Prev and Next.
		prevPill.Next = firstPill;
		firstPill.Prev = prevPill;
	}
	
	/// <summary>
	/// Builds the help list the same way as PillSetup, but without sorting the inventory first.
	/// </summary>
	private void HelpSetup()
	{
		if (_MailHelp == null)
		{ 
			_MailHelp = ZBAssetServer.LoadAsset<GameObject>("ui", "Mail_list_help").GetComponent<ZBUIMailHelp>();
			if (_MailHelp == null)
			{
				return;
			}
		}

		int childCount = _HelpGrid.transform.childCount;
		if (childCount > 0)
		{
			for(int i = childCount-1; i >= 0; --i)
			{
				Transform tran = _HelpGrid.transform.GetChild(i);
				if (tran == null)
				{
					continue;
				}
				
				GameObject go = tran.gameObject;
				if (go == null)
				{
					continue;
				}
				
				go.transform.parent = null;
				NGUITools.DestroyImmediate(go);
			}		
		}

		_HelpNonMailObj.SetActive(false);
		_HelpCountLabel.text = string.Format("[00ff00]{0}[-]/{1}",
			ZBSingletonObj<ZBApp>.Instance.UserData.MailInven.MailHelp.Count, 
			ZBGameDef.MAX_MAIL);
		
		// Capped at eight rows, like the pill list, while the label above still shows the full
		// count.
		int rowCount = System.Math.Min(8, 
			ZBSingletonObj<ZBApp>.Instance.UserData.MailInven.MailHelp.Count);
		if (rowCount <= 0)
		{
			_HelpNonMailObj.SetActive(true);						
			return;
		}

		ZBUIMailHelp firstHelp = null;
		ZBUIMailHelp prevHelp = null;

		for(int i = 0; i < rowCount; ++i)
		{
			ZBUIMailHelp cloneMailHelp = null;
			cloneMailHelp = NGUITools.AddChild(_HelpGrid.gameObject, _MailHelp.gameObject).GetComponent<ZBUIMailHelp>();		
			cloneMailHelp.SetMailHelp(i, this);
			cloneMailHelp.ListIndex = i;
			
			cloneMailHelp.Prev = prevHelp;
			cloneMailHelp.Next = null;
			
			if (prevHelp != null)
			{
				prevHelp.Next = cloneMailHelp;
			}
			else
			{
				firstHelp = cloneMailHelp;
			}
			
			prevHelp = cloneMailHelp;
		}
		
		// Closes the help ring, so the last row's Next is the first row and the first row's Prev
		// is the last.
		prevHelp.Next = firstHelp;
		firstHelp.Prev = prevHelp;
	}
	
	/// <summary>
	/// Builds the gift list the same way as the pill list, sorting with SortGift first.
	/// </summary>
	private void GiftSetup()
	{
		if (_MailGift == null)
		{ 
			_MailGift = ZBAssetServer.LoadAsset<GameObject>("ui", "Mail_list_gift").GetComponent<ZBUIMailGift>();
			if (_MailGift == null)
			{
				return;
			}
		}

		int childCount = _GiftGrid.transform.childCount;
		if (childCount > 0)
		{
			for(int i = childCount-1; i >= 0; --i)
			{
				Transform tran = _GiftGrid.transform.GetChild(i);
				if (tran == null)
				{
					continue;
				}
				
				GameObject go = tran.gameObject;
				if (go == null)
				{
					continue;
				}
				
				go.transform.parent = null;
				NGUITools.DestroyImmediate(go);
			}		
		}

		ZBSingletonObj<ZBApp>.Instance.UserData.MailInven.SortGift();

		_GiftNonMailObj.SetActive(false);
		_GiftCountLabel.text = string.Format("[00ff00]{0}[-]/{1}", 
			ZBSingletonObj<ZBApp>.Instance.UserData.MailInven.MailGift.Count, 
			ZBGameDef.MAX_MAIL);
		
		// Capped at eight rows; an empty gift inventory shows the empty label and returns before
		// any linking.
		int rowCount = System.Math.Min(8, ZBSingletonObj<ZBApp>.Instance.UserData.MailInven.MailGift.Count);
		if (rowCount <= 0)
		{
			_GiftNonMailObj.SetActive(true);						
			return;
		}

		ZBUIMailGift firstGift = null;
		ZBUIMailGift prevGift = null;
		
		for(int i = 0; i < rowCount; ++i)
		{
			ZBUIMailGift cloneMailGift = null;
			cloneMailGift = NGUITools.AddChild(_GiftGrid.gameObject, _MailGift.gameObject).GetComponent<ZBUIMailGift>();		
			cloneMailGift.SetMailGift(i, this);
			cloneMailGift.ListIndex = i;
			
			cloneMailGift.Prev = prevGift;
			cloneMailGift.Next = null;
			
			if (prevGift != null)
			{
				prevGift.Next = cloneMailGift;
			}
			else
			{
				firstGift = cloneMailGift;
			}
			
			prevGift = cloneMailGift;
		}
		
		// Closes the gift ring; with one row, that row points to itself both ways.
		prevGift.Next = firstGift;
		firstGift.Prev = prevGift;
	}
	
	/// <summary>
	/// Selects the pill tab and shows the pill grid's parent scroll view, while the other two tabs
	/// go back to normal and their scroll views are hidden.
	/// </summary>
	public void OnPillTabClick()
	{
		_PillNormalObj.SetActive(false);
		_PillSelectObj.SetActive(true);
		_PillGird.transform.parent.gameObject.SetActive(true);
		
		_HelpNormalObj.SetActive(true);
		_HelpSelectObj.SetActive(false);
		_HelpGrid.transform.parent.gameObject.SetActive(false);
		
		_GiftNormalObj.SetActive(true);
		_GiftSelectObj.SetActive(false);
		_GiftGrid.transform.parent.gameObject.SetActive(false);


		//가장 먼제 보관중이던 데이터의 위치로 스크롤 위치를 초기화 해주어야 한다
		_PillGird.Reposition();
		// Reposition lays out the freshly built rows before ResetPosition moves the scroll view
		// back to its start and the panel is refreshed.
		_PillGird.transform.parent.GetComponent<UIScrollView>().ResetPosition();	
		_PillGird.transform.parent.GetComponent<UIPanel>().Refresh();
		
		_CurrentState = (int)MAILTYPE.PILL;
	}

	/// <summary>
	/// Mirrors OnPillTabClick for the help tab and sets _CurrentState to HELP, which OnMailDelete
	/// checks.
	/// </summary>
	public void OnHelpTabClick()
	{
		_PillNormalObj.SetActive(true);
		_PillSelectObj.SetActive(false);
		_PillGird.transform.parent.gameObject.SetActive(false);
		
		_HelpNormalObj.SetActive(false);
		_HelpSelectObj.SetActive(true);
		_HelpGrid.transform.parent.gameObject.SetActive(true);
		
		_GiftNormalObj.SetActive(true);
		_GiftSelectObj.SetActive(false);
		_GiftGrid.transform.parent.gameObject.SetActive(false);
		

		//가장 먼제 보관중이던 데이터의 위치로 스크롤 위치를 초기화 해주어야 한다
		_HelpGrid.Reposition();
		_HelpGrid.transform.parent.GetComponent<UIScrollView>().ResetPosition();	
		_HelpGrid.transform.parent.GetComponent<UIPanel>().Refresh();
		
		_CurrentState = (int)MAILTYPE.HELP;
	}

	/// <summary>
	/// Mirrors OnPillTabClick for the gift tab and sets _CurrentState to GIFT, which OnMailReward
	/// checks.
	/// </summary>
	public void OnGiftTabClick()
	{
		_PillNormalObj.SetActive(true);
		_PillSelectObj.SetActive(false);
		_PillGird.transform.parent.gameObject.SetActive(false);
		
		_HelpNormalObj.SetActive(true);
		_HelpSelectObj.SetActive(false);
		_HelpGrid.transform.parent.gameObject.SetActive(false);
		
		_GiftNormalObj.SetActive(false);
		_GiftSelectObj.SetActive(true);
		_GiftGrid.transform.parent.gameObject.SetActive(true);
		

		//가장 먼제 보관중이던 데이터의 위치로 스크롤 위치를 초기화 해주어야 한다
		_GiftGrid.Reposition();
		_GiftGrid.transform.parent.GetComponent<UIScrollView>().ResetPosition();	
		_GiftGrid.transform.parent.GetComponent<UIPanel>().Refresh();
		
		_CurrentState = (int)MAILTYPE.GIFT;
	}


	/// <summary>
	/// OnABB closes the dialog the same way as the close button, clearing the HUD's IsMailOpen flag
	/// before hiding.
	/// </summary>
	public override void OnABB()
	{
		OnCloseClick();
	}
}
