/*
 * Holds a list of zombie records plus a separate friend record, with list entries identified by
 * their Index. Adds skip Indexes already present, lookups and removals match by Index, and unknown
 * Indexes give null, false or 0. The Sort methods reorder the shared list in place, and because
 * ZombieInvenList returns that same list, callers see the new order. The Has/Have queries scan the
 * list and handle exp cards separately from other zombies.
 */
using System;
using System.Collections.Generic;

public class ZBZombieInventory
{
	private ZBZombieInfo _ZombieFriendInfo;
	private List<ZBZombieInfo> _ZombieInfoList;
	
	public ZBZombieInventory()
	{
		this._ZombieInfoList =  new List<ZBZombieInfo>();
	}
	
	public ZBZombieInfo ZombieFriendInfo
	{
		get
		{
			return this._ZombieFriendInfo;
		}
	}
	
	public List<ZBZombieInfo> ZombieInvenList
	{
		get
		{
			return this._ZombieInfoList;
		}
	}
	
	public bool IsFull()
	{
		// Full once the count reaches ZBGameDef.MAX_ZOMBIE; AddZombieInfo does not consult this.
		return this._ZombieInfoList.Count >= ZBGameDef.MAX_ZOMBIE;
	}
	
	public void SetFriendZombie(ZBZombieInfo info)
	{
		this._ZombieFriendInfo = info;
	}
	
	public ZBZombieInfo GetZombieInfoIndex(int zombieIndex)
	{
		foreach(ZBZombieInfo zombieInfo in this._ZombieInfoList)
		{
			if(zombieInfo.Index.Equals(zombieIndex))
			{
				return zombieInfo;
			}
		}
		
		return null;
	}
	
	/// <summary>
	/// Looks for another entry (different Index) with the same CharID. The first such entry is
	/// taken only if its SkillLevel is at most zinfo's. After that, any later match with a lower
	/// Level replaces it, whatever its SkillLevel. Returns null if no match qualifies.
	/// </summary>
	public ZBZombieInfo GetSameZombieInfo(ZBZombieInfo zinfo)
	{
		ZBZombieInfo result = null;
		foreach(ZBZombieInfo zombieInfo in this._ZombieInfoList)
		{
			if(!zombieInfo.Index.Equals(zinfo.Index) && zombieInfo.CharID.Equals(zinfo.CharID))
			{
				if(result != null)
				{
					if(result.Level > zombieInfo.Level)
					{
						result = zombieInfo;
					}
				}
				else if(zombieInfo.SkillLevel <= zinfo.SkillLevel)
				{
					result = zombieInfo;
				}
			}
		}
		
		return result;
	}
	
	public int GetZombieCountID(int zombieID)
	{
		int count = 0;
		foreach(ZBZombieInfo zombieInfo in this._ZombieInfoList)
		{
			if(zombieInfo.CharID.Equals(zombieID))
			{
				count++;
			}
		}
		
		return count;
	}
	
	public void AddZombieInfo(ZBZombieInfo zombieInfo)
	{
		foreach(ZBZombieInfo zinfo in this._ZombieInfoList)
		{
			// An entry whose Index is already present is ignored, so re-adding does nothing.
			if(zinfo.Index.Equals(zombieInfo.Index))
			{
				return;
			}
		}
		
		this._ZombieInfoList.Add(zombieInfo);
	}
	
	public void RemoveZombieInfo(ZBZombieInfo zombieInfo)
	{
		foreach(ZBZombieInfo zinfo in this._ZombieInfoList)
		{
			if(zinfo.Index.Equals(zombieInfo.Index))
			{
				// Break right after Remove: continuing a foreach over a list it just changed would
				// throw InvalidOperationException.
				this._ZombieInfoList.Remove(zinfo);
				break;
			}
		}
	}
	
	public bool MutationLevelup(int zombieIndex, int level)
	{
		foreach(ZBZombieInfo zombieInfo in this._ZombieInfoList)
		{
			if(zombieInfo.Index.Equals(zombieIndex))
			{
				if(zombieInfo.MaxMutationLevel < zombieInfo.Level)
				{
					zombieInfo.Level += level;
					return true;
				}
				
				return false;
			}
		}
		
		return false;
	}
	
	/// <summary>
	/// Adds growth for each level above 1 to the zombie's current stats, scaled by grade. Example:
	/// Grade 3 at Level 5 gives hpUp 20, attackUp 7 and speedUp 6, so HP rises by 8, Attack by 2.8
	/// and MoveSpeed by 0.24. Grade 1 starts speedUp at 5, and Level 1 adds nothing. Each call adds
	/// the bonus again on top of the current values.
	/// </summary>
	public void CheckLevel(ZBZombieInfo zombie)
	{
		float hpUp = 10f;
		float attackUp = 5f;
		float speedUp = 4f;
		
		hpUp += (zombie.Grade - 1f) * 5f;
		attackUp += (zombie.Grade - 1f) * 1f;
		if(zombie.Grade == 1)
		{
			speedUp = 5f;
		}
		speedUp += (zombie.Grade - 1f) * 1f;
		
		int levelTemp = zombie.Level - 1;
		zombie.HP += levelTemp * hpUp / 10f;
		zombie.Attack += levelTemp * attackUp / 10f;
		zombie.MoveSpeed += levelTemp * speedUp / 100f;
	}
	
	/// <summary>
	/// Exp cards give their fixed ExpCardPoint, other zombies give the table Exp for their grade
	/// and level plus 50, and an unknown Index gives 0.
	/// </summary>
	public float GetExp(int zombieIndex)
	{
		foreach(ZBZombieInfo zombieInfo in this._ZombieInfoList)
		{
			if(zombieInfo.Index.Equals(zombieIndex))
			{
				if(zombieInfo.bExpCard == true)
				{
					return zombieInfo.ExpCardPoint;
				}
				
				return ZBExpTable.GetExpInfo(zombieInfo.Grade, zombieInfo.Level).Exp + 50f;
			}
		}
		
		return 0;
	}
	
	/// <summary>
	/// Sorts ascending by Attack; List.Sort is not stable, so entries with equal values may swap
	/// order.
	/// </summary>
	public void SortAttack()
	{
		this._ZombieInfoList.Sort(new Comparison<ZBZombieInfo>(this.SortAttack));
	}
	
	private int SortAttack(ZBZombieInfo z1, ZBZombieInfo z2)
	{
		ZBZombieInfo za = z1;
		ZBZombieInfo zb = z2;
		
		if(za.Attack < zb.Attack)
		{
			return -1;
		}
		if(za.Attack > zb.Attack)
		{
			return 1;
		}
		
		return 0;
	}
	
	public void SortHP()
	{
		this._ZombieInfoList.Sort(new Comparison<ZBZombieInfo>(this.SortHP));
	}
	
	private int SortHP(ZBZombieInfo z1, ZBZombieInfo z2)
	{
		ZBZombieInfo za = z1;
		ZBZombieInfo zb = z2;
		
		if(za.HP < zb.HP)
		{
			return -1;
		}
		if(za.HP > zb.HP)
		{
			return 1;
		}
		
		return 0;
	}
	
	public void SortJob()
	{
		this._ZombieInfoList.Sort(new Comparison<ZBZombieInfo>(this.SortJob));
	}
	
	private int SortJob(ZBZombieInfo z1, ZBZombieInfo z2)
	{
		ZBZombieInfo za = z1;
		ZBZombieInfo zb = z2;
		if(za.Job < zb.Job)
		{
			return -1;
		}
		if(za.Job > zb.Job)
		{
			return 1;
		}
		
		return 0;
	}
	
	public void SortGetNum()
	{
		this._ZombieInfoList.Sort(new Comparison<ZBZombieInfo>(this.SortGetNum));
	}
	
	private int SortGetNum(ZBZombieInfo z1, ZBZombieInfo z2)
	{
		ZBZombieInfo za = z1;
		ZBZombieInfo zb = z2;
		if(za.GetNum < zb.GetNum)
		{
			return -1;
		}
		if(za.GetNum > zb.GetNum)
		{
			return 1;
		}
		
		return 0;
	}
	
	/// <summary>
	/// Uses SortGradeUp, which puts the highest Grade first.
	/// </summary>
	public void SortGrade()
	{
		this._ZombieInfoList.Sort(new Comparison<ZBZombieInfo>(this.SortGradeUp));
	}
	
	private int SortGradeDown(ZBZombieInfo z1, ZBZombieInfo z2)
	{
		ZBZombieInfo za = z1;
		ZBZombieInfo zb = z2;
		
		if(za.Grade < zb.Grade)
		{
			return -1;
		}
		if(za.Grade > zb.Grade)
		{
			return 1;
		}
		
		return 0;
	}
	
	private int SortGradeUp(ZBZombieInfo z1, ZBZombieInfo z2)
	{
		ZBZombieInfo za = z1;
		ZBZombieInfo zb = z2;
		
		if(za.Grade < zb.Grade)
		{
			return 1;
		}
		if(za.Grade > zb.Grade)
		{
			return -1;
		}
		
		return 0;
	}
	
	/// <summary>
	/// Uses SortLevelUp, so the highest Level comes first.
	/// </summary>
	public void SortLevel()
	{
		this._ZombieInfoList.Sort(new Comparison<ZBZombieInfo>(this.SortLevelUp));
	}
	
	private int SortLevelDown(ZBZombieInfo z1, ZBZombieInfo z2)
	{
		ZBZombieInfo za = z1;
		ZBZombieInfo zb = z2;
		
		if(za.Level < zb.Level)
		{
			return -1;
		}
		if(za.Level > zb.Level)
		{
			return 1;
		}
		
		return 0;
	}
	
	private int SortLevelUp(ZBZombieInfo z1, ZBZombieInfo z2)
	{
		ZBZombieInfo za = z1;
		ZBZombieInfo zb = z2;
		if(za.Level < zb.Level)
		{
			return 1;
		}
		if(za.Level > zb.Level)
		{
			return -1;
		}
		
		return 0;
	}
	
	/// <summary>
	/// Puts CharIDs whose value divided by 100 is 1101 (e.g. 110105) ahead of all others, with each
	/// group ascending by CharID.
	/// </summary>
	public void SortMaterial()
	{
		this._ZombieInfoList.Sort(new Comparison<ZBZombieInfo>(this.SortMaterialUp));
	}
	
	private int SortMaterialDown(ZBZombieInfo z1, ZBZombieInfo z2)
	{
		ZBZombieInfo za = z1;
		ZBZombieInfo zb = z2;
		if((za.CharID / 100).Equals(1101))
		{
			if((zb.CharID / 100).Equals(1101))
			{
				if(za.CharID < zb.CharID)
				{
					return 1;
				}
				if(za.CharID > zb.CharID)
				{
					return -1;
				}
			}
			else
			{
				return 1;
			}
		}
		else
		{
			if((zb.CharID / 100).Equals(1101))
			{
				return -1;
			}
			if(za.CharID < zb.CharID)
			{
				return 1;
			}
			if(za.CharID > zb.CharID)
			{
				return -1;
			}
		}
		
		return 0;
	}
	
	private int SortMaterialUp(ZBZombieInfo z1, ZBZombieInfo z2)
	{
		ZBZombieInfo za = z1;
		ZBZombieInfo zb = z2;
		if((za.CharID / 100).Equals(1101))
		{
			if((zb.CharID / 100).Equals(1101))
			{
				if(za.CharID < zb.CharID)
				{
					return -1;
				}
				if(za.CharID > zb.CharID)
				{
					return 1;
				}
			}
			else
			{
				return -1;
			}
		}
		else
		{
			if((zb.CharID / 100).Equals(1101))
			{
				return 1;
			}
			if(za.CharID < zb.CharID)
			{
				return -1;
			}
			if(za.CharID > zb.CharID)
			{
				return 1;
			}
		}
		
		return 0;
	}
	
	public bool HaveExpChar()
	{
		for(int i = 0; i < this._ZombieInfoList.Count; i++)
		{
			if(this._ZombieInfoList[i].bExpCard == true)
			{
				return true;
			}
		}
		
		return false;
	}
	
	public bool HasAvailableZombieNotSlotted()
	{
		for(int i = 0; i < this._ZombieInfoList.Count; i++)
		{
			if(this._ZombieInfoList[i].bExpCard != true && this._ZombieInfoList[i].bSlot != true)
			{
				return true;
			}
		}
		
		return false;
	}
	
	/// <summary>
	/// Exp cards are skipped; returns true if any other zombie has a non-null entry among its first
	/// SoketCount Soulinfo positions.
	/// </summary>
	public bool HasZombieDNAEquiped()
	{
		for(int i = 0; i < this._ZombieInfoList.Count; i++)
		{
			if(this._ZombieInfoList[i].bExpCard == true)
			{
				continue;
			}
			
			for(int k = 0; k < this._ZombieInfoList[i].SoketCount; k++)
			{
				if(this._ZombieInfoList[i].Soulinfo[k] != null)
				{
					return true;
				}
			}
		}
		
		return false;
	}
	
	/// <summary>
	/// Same scan as HasZombieDNAEquiped, but returns true on the first empty socket instead.
	/// </summary>
	public bool HasZombieHasAvailableSocket()
	{
		for(int i = 0; i < this._ZombieInfoList.Count; i++)
		{
			if(this._ZombieInfoList[i].bExpCard == true)
			{
				continue;
			}
			
			for(int k = 0; k < this._ZombieInfoList[i].SoketCount; k++)
			{
				if(this._ZombieInfoList[i].Soulinfo[k] == null)
				{
					return true;
				}
			}
		}
		
		return false;
	}
}
