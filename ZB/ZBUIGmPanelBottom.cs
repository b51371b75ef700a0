/*
 * Runs the bottom slot bar of the game HUD: nine slots in one set of parallel arrays, with item
 * slots starting at 0, zombie slots at 3 and the friend zombie at 8. InitPanel picks the user's
 * real or tutorial slot data, fills each slot and clears the selection. Button handlers then tell
 * the current game which item or zombie is chosen, highlight the slot, and open an item-use group
 * for two item IDs. _SlotStatus records whether each slot is ready (1) or closed (0), and the
 * Close methods disable a slot after use.
 */
using UnityEngine;

public class ZBUIGmPanelBottom : MonoBehaviour
{	
	private const int INDEX_ITEM_SLOT = 0;
	/// <summary>
	/// Zombie list index n maps to slot n + 3, so zombie 0 is slot 3 and zombie 4 is slot 7.
	/// </summary>
	private const int INDEX_ZOMBIE_SLOT = 3;//여러개를 위해 수정
	private const int INDEX_FRIEND_ZOMBIE_SLOT = 8;
	private const int NUM_ALL_SLOTS = 9;
			
	[SerializeField]
	private GameObject[] _SlotBtns;
	[SerializeField]
	private UISprite[] _SlotIcons;
	[SerializeField]
	private UISprite[] _DisabledSlotIcons;
	[SerializeField]
	private GameObject[] _SelectedSlotImages;
	[SerializeField]
	private GameObject[] _EmptyLabels;

	private ZBUIHUDGame _OwnerHUD = null;
	
	private ZBZombieSlot _ZombieSlot = null;
	private ZBItemSlot _ItemSlot = null;
	private ZBZombieInfo _FriendZombieInfo = null;
	
	private int[] _SlotStatus;
	/// <summary>
	/// Starts outside every slot index; InitPanel then sets it to -1, meaning nothing is selected.
	/// </summary>
	private int _CurSelSlotIndex = -999;
	
	void Awake()
	{
		// Allocated here, so InitPanel must run after Awake.
		_SlotStatus = new int[NUM_ALL_SLOTS];	// 0 : 닫힘, 1 : 대기	
	}
	
	public void InitPanel(ZBUIHUDGame ownerHUD, bool bShow)
	{
		_OwnerHUD = ownerHUD;
		
		// Slot data must be chosen first, because the Init*Slots calls read _ItemSlot, _ZombieSlot
		// and _FriendZombieInfo.
		SetSlotInfos();
		InitSlotStatus();
		InitItemSlots();
		InitZombieSlots();
		InitFriendZombieSlot();
		SetSelectedSlot(-1);
		
		Show(bShow);
	}
	
	public void Show(bool bShow)
	{
		gameObject.SetActive(bShow);
	}
	
	void SetSlotInfos()
	{
		EZBGAMEMODE gameMode = ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.GameMode;
		// Tutorial games read the temporary slot sets instead of the user's own.
		if(gameMode == EZBGAMEMODE.E_TUTORIAL)
		{
			_ZombieSlot 		= ZBSingletonObj<ZBApp>.Instance.UserData.TempZombieSlot;
			_ItemSlot 			= ZBSingletonObj<ZBApp>.Instance.UserData.TempItemSlot;
			_FriendZombieInfo 	= ZBSingletonObj<ZBApp>.Instance.UserData.TempFriendZombie;
		}
		else
		{
			_ZombieSlot 		= ZBSingletonObj<ZBApp>.Instance.UserData.ZombieSlot;
			_ItemSlot 			= ZBSingletonObj<ZBApp>.Instance.UserData.ItemSlot;
			_FriendZombieInfo 	= ZBSingletonObj<ZBApp>.Instance.UserData.ZombieInven.ZombieFriendInfo;
		}
	}
		
	void InitSlotStatus()
	{
		for(int i=0; i<_SlotStatus.Length; i++) 
		{
			_SlotStatus[i] = 0;	
		}
	}
	
	void InitSlot(int slotIndex, UIAtlas atlas, string spriteName, bool bActive)
	{
		if(slotIndex < 0 || slotIndex >= _SlotBtns.Length) return;
		
		// A null atlas or an empty sprite name keeps whatever the icons already had; empty slots
		// pass both.
		if(atlas != null)
		{
			_SlotIcons[slotIndex].atlas = atlas;
			_DisabledSlotIcons[slotIndex].atlas = atlas;
		}
		
		if(spriteName.Length > 0)
		{
			_SlotIcons[slotIndex].spriteName = spriteName;
			_DisabledSlotIcons[slotIndex].spriteName = spriteName;
		}
		
		// Every slot button is shown. An inactive slot loses its collider so it cannot be tapped,
		// and it shows its empty label instead of the icon.
		_SlotBtns[slotIndex].SetActive(true);
		_SlotBtns[slotIndex].GetComponent<Collider>().enabled = bActive;
		_SlotIcons[slotIndex].gameObject.SetActive(bActive);
		_DisabledSlotIcons[slotIndex].gameObject.SetActive(false);
		_EmptyLabels[slotIndex].SetActive(!bActive);
		
		_SlotStatus[slotIndex] = bActive ? 1 : 0;
	}
	
	void InitItemSlots()
	{
		ZBItemInfo[] itemSlotList = _ItemSlot.ItemSlotList;
		for(int i=0; i<itemSlotList.Length; i++)
		{
			int tempIndex = i;
			if(itemSlotList[i] != null)
			{
					InitSlot(tempIndex, null, itemSlotList[i].SpriteName, true);

					// An item with no count left is set up normally and then closed at once, which
					// shows its disabled icon.
					if(itemSlotList[i].Count <= 0)
					{
						CloseItemSlot(tempIndex);
					}
			}
			else
			{
				InitSlot(tempIndex, null, string.Empty, false);
			}
			
		}
	}
	
	void InitZombieSlots()
	{
		ZBZombieInfo[] zombieSlotList = _ZombieSlot.ZombieSlotList;
		for(int i=0; i<zombieSlotList.Length; i++)
		{
			int tempIndex = i + INDEX_ZOMBIE_SLOT;
			if(zombieSlotList[i] != null)
			{
				InitSlot(tempIndex, ZBSingletonObj<ZBUIManager>.Instance.GetZombieIconAtlas(zombieSlotList[i].AtlasIconType), zombieSlotList[i].SpriteName, true);
			}
			else
			{
				InitSlot(tempIndex, null, string.Empty, false);
			}
		}
	}
	
	void InitFriendZombieSlot()
	{
		int friendSlotIndex = INDEX_FRIEND_ZOMBIE_SLOT;
		if(_FriendZombieInfo != null)
		{
			ZBBaseZombieInfo baseZombieInfo = ZBBaseZombieInfoTable.GetBaseZombieInfo(_FriendZombieInfo.CharID);
			// The icon comes from the base zombie table, looked up by the friend's CharID.
			InitSlot(friendSlotIndex, ZBSingletonObj<ZBUIManager>.Instance.GetZombieIconAtlas(baseZombieInfo.AtlasIconType), baseZombieInfo.SpriteName, true);
		}
		else
		{
			InitSlot(friendSlotIndex, null, string.Empty, false);
		}
	}
		
	void CloseSlot(int slotIndex)
	{
		// Closing keeps the button visible but swaps to the disabled icon and marks the slot
		// closed.
		if(slotIndex < 0 || slotIndex >= _SlotBtns.Length) return;

		_SlotBtns[slotIndex].GetComponent<Collider>().enabled = false;
		_SlotIcons[slotIndex].gameObject.SetActive(false);
		_DisabledSlotIcons[slotIndex].gameObject.SetActive(true);
		_SlotStatus[slotIndex] = 0;
	}
	
	public void CloseItemSlot(int slotIndex)
	{
		CloseSlot(slotIndex);
	}
	
	public void CloseZombieSlot(int slotIndex)
	{
		CloseSlot(slotIndex + INDEX_ZOMBIE_SLOT);
	}
	
	public void CloseFriendZombieSlot()
	{
		CloseSlot(INDEX_FRIEND_ZOMBIE_SLOT);
	}
	
	public bool IsAllZombieSlotsClosed()
	{
		// Scans from the first zombie slot to the end, so friend slot 8 counts too; the result is
		// true only when slots 3 through 8 are all closed.
		for(int i=INDEX_ZOMBIE_SLOT; i<_SlotStatus.Length; i++)
		{
			if(_SlotStatus[i] == 1) return false;
		}
		
		return true;
	}
	
	public void SetSelectedSlot(int slotIndex)
	{
		for(int i=0; i<_SelectedSlotImages.Length; i++)
		{	
			// Passing -1, or any index outside the array, clears every highlight.
			_SelectedSlotImages[i].SetActive(i == slotIndex);
		}
		
		_CurSelSlotIndex = slotIndex;
	}
	
	void SlotSelected(int slotIndex, int itemID)
	{
		// Tapping the slot that is already selected does nothing.
		if(slotIndex == _CurSelSlotIndex) return;
		
		SetSelectedSlot(slotIndex);
		// Groups still in use stay visible and the others are hidden; then the group for this item
		// is shown, and any other ID opens no group.
		_OwnerHUD.ItemUsePanel.HideAllItemUseGroups();
		
		switch(itemID)
		{
		case 609002:	//좀비 소환
			_OwnerHUD.ItemUsePanel.ItemUseGrp1.Show(true);
			break;
		case 609003:	//순간 이동
			_OwnerHUD.ItemUsePanel.ItemUseGrp2.Show(true);
			break;
		}
	}
	
	public void OnItemSelect(int index)
	{	
		ZBItemInfo item = _ItemSlot.GetItem(index);
		if(item == null) return;
			
		// Item slots start at 0, so the same index serves both the game call and the highlight.
		ZBSingletonObj<ZBApp>.Instance.CurGame.ResetSelectedItem(index, item.ItemID, ZBGameDef.SIT_ITEM, false, item.bHideOnUse);
		SlotSelected(index, item.ItemID);
	}
		
	void OnZombieSelect(int index)
	{
		ZBZombieInfo zombie = _ZombieSlot.GetZombieInfo(index);
		if(zombie == null ) return;

		// The game receives the zombie-list index, but the highlight needs the bar index, shifted
		// by INDEX_ZOMBIE_SLOT.
		ZBSingletonObj<ZBApp>.Instance.CurGame.ResetSelectedItem(index, zombie.CharID, ZBGameDef.SIT_ZOMBIE, false, false);
		SlotSelected(index + INDEX_ZOMBIE_SLOT, zombie.CharID);
	}
	
	void OnFriendZombieSelect()
	{
		if(_FriendZombieInfo == null) return;
		
		// The friend zombie is reported with index 0 and the friend flag set to true.
		ZBSingletonObj<ZBApp>.Instance.CurGame.ResetSelectedItem(0, _FriendZombieInfo.CharID, ZBGameDef.SIT_ZOMBIE, true, false);
		SlotSelected(INDEX_FRIEND_ZOMBIE_SLOT, _FriendZombieInfo.CharID);
	}
	
	
	//----------------------UI EVENT FUNCTIONS----------------------//
	public void OnItemButtonClick1()
	{
		OnItemSelect(0);
	}
	
	public void OnItemButtonClick2()
	{
		OnItemSelect(1);
	}
	
	public void OnItemButtonClick3()
	{
		OnItemSelect(2);
	}
		
	public void OnZombieButtonClick1()
	{
		OnZombieSelect(0);
	}
	
	public void OnZombieButtonClick2()
	{
		OnZombieSelect(1);
	}
	
	public void OnZombieButtonClick3()
	{
		OnZombieSelect(2);
	}
	
	public void OnZombieButtonClick4()
	{
		OnZombieSelect(3);
	}
	
	public void OnZombieButtonClick5()
	{
		OnZombieSelect(4);
	}
	
	public void OnFriendZombieButtonClick()
	{
		OnFriendZombieSelect();
	}
}
