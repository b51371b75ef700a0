/*
 * Fixed array of NUM_SLOTS (5) zombie references, with empty slots held as null. For indexes of
 * NUM_SLOTS or more, the setters do nothing and the getter returns null. ZombieSlotList hands out
 * the array itself, so writes to it change the slots.
 */
using System;

public class ZBZombieSlot
{
	public const int NUM_SLOTS = 5;
	
	private ZBZombieInfo[] _ZombieList;
	
	public ZBZombieSlot()
	{
		this._ZombieList = new ZBZombieInfo[NUM_SLOTS];
		this.Clear();
	}
	
	public ZBZombieInfo[] ZombieSlotList
	{
		get
		{
			return this._ZombieList;
		}
	}
	
	public int MAXSLOT
	{
		get
		{
			return NUM_SLOTS;
		}
	}
	
	public void Clear()
	{
		for(int i = 0; i < NUM_SLOTS; i++)
		{
			this._ZombieList[i] = null;
		}
	}
	
	public void SetZombie(int slotIndex, ZBZombieInfo info)
	{
		if(slotIndex >= NUM_SLOTS)
		{
			return;
		}
		
		this._ZombieList[slotIndex] = info;
	}
	
	public ZBZombieInfo GetZombieInfo(int slotIndex)
	{
		if(slotIndex >= NUM_SLOTS)
		{
			return null;
		}
		
		return this._ZombieList[slotIndex];
	}
	
	public void RemoveZombie(int slotIndex)
	{
		if(slotIndex >= NUM_SLOTS)
		{
			return;
		}
		
		this._ZombieList[slotIndex] = null;
	}
	
	/// <summary>
	/// Matches by CharID, so any slotted zombie of the same kind counts, whereas IsZombieInfo
	/// matches the individual record by Index.
	/// </summary>
	public bool IsZombieID(ZBZombieInfo info)
	{
		for(int i = 0; i < NUM_SLOTS; i++)
		{
			if(this._ZombieList[i] != null)
			{
				if(this._ZombieList[i].CharID.Equals(info.CharID))
				{
					return true;
				}
			}
		}
		
		return false;
	}
	
	public bool IsZombieInfo(ZBZombieInfo info)
	{
		for(int i = 0; i < NUM_SLOTS; i++)
		{
			if(this._ZombieList[i] != null && this._ZombieList[i].Index.Equals(info.Index))
			{
				return true;
			}
		}
		
		return false;
	}
	
	public bool IsZombieInfo(int idx)
	{
		for(int i = 0; i < NUM_SLOTS; i++)
		{
			if(this._ZombieList[i] != null && this._ZombieList[i].Index.Equals(idx))
			{
				return true;
			}
		}
		
		return false;
	}
	
	/// <summary>
	/// Returns true only when more than one slot is filled: 2 filled slots give true, 1 gives
	/// false.
	/// </summary>
	public bool IsFirstSlotCheck()
	{
		int filledCount = 0;
		for(int i = 0; i < NUM_SLOTS; i++)
		{
			if(this._ZombieList[i] != null)
			{
				filledCount++;
			}
		}
		
		if(filledCount > 1)
		{
			return true;
		}
		
		return false;
	}
}
