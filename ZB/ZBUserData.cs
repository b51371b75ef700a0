/*
 * Holds one player's state: account info, zombie and soul inventories, slots, mail, four friend
 * lists, a zombie book and two event lists. Each collection is created along with the object and
 * exposed through a getter-only property, so callers cannot replace it but can change its
 * contents. Separate public Temp slots and TempFriendZombie let the tutorial methods set up a
 * fixed loadout without touching ZombieSlot or ItemSlot.
 */
using static HSPCore;
using System;
using System.Collections.Generic;
using UnityEngine;
public class ZBUserData
{
	public bool IsNoticePopup = false;
	public bool IsEvent = false;
	public bool IsEventStartPak = false;

	public HSPMappingType HSPLoginType;

	private ZBUserInfo _UserInfo = new ZBUserInfo();
	private ZBZombieInventory _ZombieInven = new ZBZombieInventory();
	private ZBZombieSlot _ZombieSlot = new ZBZombieSlot();
	public ZBZombieSlot TempZombieSlot = new ZBZombieSlot();
	private ZBItemSlot _ItemSlot = new ZBItemSlot();
	public ZBItemSlot TempItemSlot = new ZBItemSlot();
	private ZBSoulInventory _SoulInven = new ZBSoulInventory();
	private ZBMailInventory _MailInven = new ZBMailInventory();
	private List<ZBFriendInfo> _GameFriendList = new List<ZBFriendInfo>();
	private List<ZBFriendInfo> _FindFriendList = new List<ZBFriendInfo>();
	private List<ZBFriendInfo> _InviteFriendList = new List<ZBFriendInfo>();
	private List<ZBFriendInfo> _RandomFriendList = new List<ZBFriendInfo>();
	private Dictionary<int, int> _ZombieBookDic = new Dictionary<int, int>();
	private List<ZBEventInfo> _EventList = new List<ZBEventInfo>();
	private List<ZBEventInfo> _NoticePopupList = new List<ZBEventInfo>();
	public ZBZombieInfo TempFriendZombie = null;


	public ZBUserInfo UserInfo
	{
		get {return _UserInfo;}
	}
	
	public ZBZombieInventory ZombieInven
	{
		get {return _ZombieInven;}
	}
	
	public ZBZombieSlot ZombieSlot
	{
		get {return _ZombieSlot;}
	}
	
	public ZBItemSlot ItemSlot
	{
		get {return _ItemSlot;}
	}
	
	public ZBSoulInventory SoulInven
	{
		get {return _SoulInven;}
	}
	
	public ZBMailInventory MailInven
	{
		get {return _MailInven;}
	}
	
	public List<ZBFriendInfo> GameFriendList
	{
		get {return _GameFriendList;}
	}
	public List<ZBFriendInfo> FindFriendList
	{
		get {return _FindFriendList;}
	}
	public List<ZBFriendInfo> InviteFriendList
	{
		get {return _InviteFriendList;}
	}	
	public List<ZBFriendInfo> RandomFriendList
	{
		get {return _RandomFriendList;}
	}

	public Dictionary<int, int> ZombieBookDic
	{
		get {return _ZombieBookDic;}
	}

	public List<ZBEventInfo> EventList
	{
		get {return _EventList;}
	}

	public List<ZBEventInfo> NoticePopupList
	{
		get {return _NoticePopupList;}
	}
	
	/// <summary>
	/// Returns without effect if the table has no item for the ID; otherwise it sets Count to 10 on
	/// the object the table returned and places that object in the temporary slot.
	/// </summary>
	private void SetItemToTempSlot(int slotIndex, int itemID)
	{
		ZBItemInfo tempItem = ZBItemInfoTable.GetItemInfo(itemID);
		if(tempItem == null)
		{
			return;
		}
		tempItem.Count = 10;
		TempItemSlot.SetItem(slotIndex, tempItem);
	}

	public void SetupTutorialZombies()
	{
		// Clearing first leaves the single tutorial zombie in slot 0 as the only entry.
		TempZombieSlot.Clear();
		ZBZombieInfo info = new ZBZombieInfo(ZBBaseZombieInfoTable.GetBaseZombieInfo(ZBID.ZOMBIE_MAN));
		info.Index = 0;
		// GetNum copies Index, so both are 0 here.
		info.GetNum = info.Index;
		info.HP = 10000;
		info.Attack = 10;
		info.MoveSpeed = 4.5f;
		info.Lifespan = 10000;
		info.InfectionChance = 100;
		info.Level = 1;
		info.SkillLevel = 1;
		TempZombieSlot.SetZombie(0, info);
	}
	
	public void SetupTutorialItems()
	{
		TempItemSlot.Clear();
	}

	public void SetupTutorialFriendZombie()
	{
		// With this null, the tutorial runs with no friend zombie.
		TempFriendZombie = null;
	}
}
