/// <summary>
/// A fixed array of three item slots, indexed by slot type. SetItem, GetItem and RemoveItem ignore
/// any index at or above NUM_SLOTS. Lookups by item ID scan the slots in order and skip empty ones.
/// </summary>
public class ZBItemSlot
{
	private ZBItemInfo[] _ItemSlotList = new ZBItemInfo[NUM_SLOTS];         // 슬롯 아이템 정보 : index = (e_SLOTITEMTYPE)e_itemSlotType
	public ZBItemInfo[] ItemSlotList { get { return _ItemSlotList; } }

	public int MAXSLOT { get { return NUM_SLOTS; } }
	public const int NUM_SLOTS = 3;

	public ZBItemSlot()
	{
		Clear();
	}

	public void Clear()
	{
		for (int i = 0; i < NUM_SLOTS; i++)
		{
			_ItemSlotList[i] = null;
		}
	}

	public void SetItem(int slotIndex, ZBItemInfo info)
	{
		// An index of NUM_SLOTS or more is ignored without any error.
		if (slotIndex >= NUM_SLOTS)
		{
			return;
		}
		_ItemSlotList[slotIndex] = info;
	}

	/// <summary> slotIndex : e_SLOTITEMTYPE </summary>
	public ZBItemInfo GetItem(int slotIndex)
	{
		if (slotIndex >= NUM_SLOTS)
		{
			return null;
		}
		return _ItemSlotList[slotIndex];
	}

	/// <summary> slotIndex : e_SLOTITEMTYPE </summary>
	public void RemoveItem(int slotIndex)
	{
		if (slotIndex >= NUM_SLOTS)
		{
			return;
		}
		_ItemSlotList[slotIndex] = null;
	}

	/// <summary> slot 장비 여부 </summary>
	public bool IsItemInfo(int id)
	{
		// True if any non-empty slot holds an item with this ID.
		for (int i = 0; i < NUM_SLOTS; i++)
		{
			if (_ItemSlotList[i] != null && _ItemSlotList[i].ItemID.Equals(id))
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Returns the first slot that holds the ID, or -1 if none does. For example, an item in slots
	/// 0 and 2 gives 0.
	/// </summary>
	public int GetSlotIndexByItemID(int id)
	{
		for (int i = 0; i < NUM_SLOTS; i++)
		{
			if (_ItemSlotList[i] != null && _ItemSlotList[i].ItemID == id)
			{
				return i;
			}
		}
		return -1;
	}
}
