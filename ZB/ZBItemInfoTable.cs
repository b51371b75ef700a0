/*
 * Holds a static table of item definitions keyed by ItemID. Setup fills it, and callers read it
 * through GetItemInfo for one id or ItemInfoDic for all of them. Setup clears the shared
 * dictionary via Init, then registers each item through AddItemInfo, either by setting fields one
 * at a time or with an object initializer; both forms end in the same Add. Name and Desc are
 * fetched from ZBStringTable while Setup runs, keyed by the id and by the id plus "_desc", for
 * example "609001" and "609001_desc".
 */
using System.Collections.Generic;
using UnityEngine;

/*
 * 表驱动(类似Data驱动):
 * Data
 * Table
 */
public static class ZBItemInfoTable
{
	/// <summary>
	/// All members share this dictionary, and it stays empty until Setup runs, so before then
	/// GetItemInfo returns null and ItemInfoDic is empty.
	/// </summary>
	static Dictionary<int, ZBItemInfo> _ItemInfoDic = new Dictionary<int, ZBItemInfo>();
	/*
	 * 根据ID获取ZBItemInfo
	 */
	public static ZBItemInfo GetItemInfo(int id)
	{
		ZBItemInfo outValue;
		// An unregistered id, including any lookup made before Setup, gives null rather than an
		// exception.
		if (_ItemInfoDic.TryGetValue(id, out outValue))
		{
			return outValue;
		}
		return null;
	}
	
	//获取全部道具信息
	public static Dictionary<int, ZBItemInfo> ItemInfoDic
	{
		// Returns the dictionary instance itself rather than a copy. Callers therefore see later
		// clears and refills by Setup, and any change they make alters the table that GetItemInfo
		// reads.
		get{ return _ItemInfoDic;}
	}
	
	//加个道具
	private static void AddItemInfo(ZBItemInfo info)
	{
		// Add throws on a repeated ItemID, so every id registered in Setup must be distinct.
		_ItemInfoDic.Add(info.ItemID, info);
	}
	
	private static void Init()
	{
		// Without this clear, a second Setup call would throw at the first Add, because 609001
		// would already be present.
		_ItemInfoDic.Clear();

	}
	
	public static void Setup()
	{
		Init();
		
		ZBItemInfo item;
		
		item = new ZBItemInfo();
		item.ItemID = 609001;
		// Attacks, AttackRanges and LifeSpans are null, single-entry or four-entry depending on
		// the item, so code reading them cannot assume a fixed length.
		item.Attacks = new float[] { 30, 50, 80, 100 };
		item.AttackRanges = null;
		item.LifeSpans = new float[] { 10 };
		item.SpriteName = "ico_item_310001";
		item.Name = ZBStringTable.Get(609001.ToString());
		item.Desc = ZBStringTable.Get((609001).ToString() + "_desc");
		item.MoneyType = 1;
		// Every priced item pairs four Prices with three UpgradeCosts.
		item.Prices = new int[]{300, 400, 500, 700};
		item.UpgradeCosts = new int[]{5000, 15000, 45000};
		AddItemInfo( item );
		item = new ZBItemInfo();
		item.ItemID = 609002;
		// Only 609002 and 609003 set ItemType to Normal explicitly. Entries with no ItemType line
		// keep whatever ZBItemInfo holds by default.
		item.ItemType = EItemType.Normal; // 这个用单调指令，多条指令按时间触发。
		item.Attacks = null;
		item.AttackRanges = new float[] { 20, 30, 40, 60 };
		item.LifeSpans = new float[] { 5 };
		item.NtyAnimName = "609002_na_suck";
		item.SpriteName = "ico_item_609002";
		item.Name = ZBStringTable.Get(609002.ToString());
		item.Desc = ZBStringTable.Get((609002).ToString() + "_desc");
		item.MoneyType = 1;
		item.Prices = new int[]{300, 400, 500, 700};
		item.UpgradeCosts = new int[]{5000, 15000, 45000};
		// 609002 is the only entry that sets Param, here to 3.0.
		item.Param.FloatVal = 3.0f;
		AddItemInfo( item );
		
		item = new ZBItemInfo();
		item.ItemID = 609003;
		item.ItemType = EItemType.Normal; // 这个用单调指令，多条指令按时间触发。
		item.Attacks = null;
		item.AttackRanges = new float[] { 20, 30, 40, 60 };
		item.LifeSpans = null;
		item.NtyAnimName = "609003_na_attk";
		item.SpriteName = "ico_item_609003";
		item.Name = ZBStringTable.Get(609003.ToString());
		item.Desc = ZBStringTable.Get((609003).ToString() + "_desc");
		// 609003 alone uses MoneyType 2, with a flat price of 9 at every position, where the other
		// priced items use MoneyType 1.
		item.MoneyType = 2;
		item.Prices = new int[]{9, 9, 9, 9};
		item.UpgradeCosts = new int[]{10000, 20000, 40000};
		AddItemInfo( item );
		
		// 磁铁道具，隐藏状态，点击激活后，拾取范围增大。
		AddItemInfo(new ZBItemInfo() { ItemID = 609004, bHideOnUse = true,
			Attacks = new float[] { 0.2f }, AttackRanges = new float[] { 10, 15, 20, 25 }, LifeSpans = new float[] { 5 },
			SpriteName = "ico_item_310004", Name = ZBStringTable.Get(609004.ToString()), Desc = ZBStringTable.Get((609004).ToString() + "_desc"),
			MoneyType = 1, Prices = new int[] { 200, 300, 400, 500 }, UpgradeCosts = new int[] { 2500, 10000, 30000 } });
		
		item = new ZBItemInfo();
		item.ItemID = 609005;
		// bHideOnUse is set for 609004, 609005 and 609007 only.
		item.bHideOnUse = true;
		item.Attacks = null;
		item.AttackRanges = new float[] { 1000};
		item.LifeSpans = new float[] { 2, 3, 4, 5 };
		item.SpriteName = "ico_item_310005";
		item.Name = ZBStringTable.Get(609005.ToString());
		item.Desc = ZBStringTable.Get((609005).ToString() + "_desc");
		item.MoneyType = 1;
		item.Prices = new int[]{300, 400, 500, 700};
		item.UpgradeCosts = new int[]{5000, 15000, 45000};
		AddItemInfo( item );
		
		item = new ZBItemInfo();
		item.ItemID = 609006;
		item.Attacks = new float[] { 40, 60, 80, 100 };
		item.AttackRanges = new float[] { 5 };
		item.LifeSpans = null;
		item.SpriteName = "ico_item_310006";
		item.Name = ZBStringTable.Get(609006.ToString());
		item.Desc = ZBStringTable.Get((609006).ToString() + "_desc");
		item.MoneyType = 1;
		item.Prices = new int[]{200, 300, 400, 500};
		item.UpgradeCosts = new int[]{2500, 10000, 30000};
		AddItemInfo( item );
		
		// 随机加血道具，隐藏状态，点击激活。
		AddItemInfo(new ZBItemInfo() { ItemID = 609007, bHideOnUse = true,
			Attacks = new float[] { 0.2f }, AttackRanges = new float[] { 10}, LifeSpans = new float[] { 4, 5, 6, 8 },
			SpriteName = "ico_item_310007", Name = ZBStringTable.Get(609007.ToString()), Desc = ZBStringTable.Get((609007).ToString() + "_desc"),
			MoneyType = 1, Prices = new int[] { 200, 300, 400, 500 }, UpgradeCosts = new int[] { 2500, 10000, 30000 } });

		item = new ZBItemInfo();
		item.ItemID = 609008;
		// Trap is the type of 609008 and of the test entry 609901.
		item.ItemType = EItemType.Trap;
		item.Attacks = new float[] { 30, 50, 70, 90 };
		item.AttackRanges = new float[] { 10 };
		item.LifeSpans = null;
		item.SpriteName = "ico_item_310008";
		item.Name = ZBStringTable.Get(609008.ToString());
		item.Desc = ZBStringTable.Get((609008).ToString() + "_desc");
		item.MoneyType = 1;
		item.Prices = new int[]{100, 200, 300, 400};
		item.UpgradeCosts = new int[]{2000, 8000, 20000};
		AddItemInfo( item );

		// 招财猫
		item = new ZBItemInfo();
		item.ItemID = 609011;
		// Meat is used by this entry only. It carries no Attacks or AttackRanges, just four
		// LifeSpans.
		item.ItemType = EItemType.Meat; // 征费机制特别
		item.Attacks = null;
		item.AttackRanges = null;
		item.LifeSpans = new float[] { 3, 4, 5, 6 };
		item.SpriteName = "ico_item_609011";
		item.Name = ZBStringTable.Get(609011.ToString());
		item.Desc = ZBStringTable.Get((609011).ToString() + "_desc");
		item.MoneyType = 1;
		item.Prices = new int[]{50, 100, 200, 300};
		item.UpgradeCosts = new int[]{1000, 5000, 10000};
		AddItemInfo( item );

		// !!! 测试玩法道具用
		// - 地雷
		item = new ZBItemInfo();
		// The test entries from here on set no Name, Desc, MoneyType, Prices or UpgradeCosts, and
		// they reuse existing icons: 609901 uses 609008's, and the rest use 609006's.
		item.ItemID = 609901;
		item.ItemType = EItemType.Trap;
		item.Attacks = null;
		item.AttackRanges = new float[] { 10 };
		item.LifeSpans = null;
		item.SpriteName = "ico_item_310008";
		AddItemInfo( item );

		// - 红药水
		item = new ZBItemInfo();
		item.ItemID = 609902;
		item.Attacks = null;
		// 609902 to 609904 are identical apart from their single AttackRanges value: 5, 6 and 7.
		item.AttackRanges = new float[] { 5 };
		item.LifeSpans = null;
		item.SpriteName = "ico_item_310006";
		AddItemInfo( item );

		// - 绿药水
		item = new ZBItemInfo();
		item.ItemID = 609903;
		item.Attacks = null;
		item.AttackRanges = new float[] { 6 };
		item.LifeSpans = null;
		item.SpriteName = "ico_item_310006";
		AddItemInfo( item );

		// - 蓝药水
		item = new ZBItemInfo();
		item.ItemID = 609904;
		item.Attacks = null;
		item.AttackRanges = new float[] { 7 };
		item.LifeSpans = null;
		item.SpriteName = "ico_item_310006";
		AddItemInfo( item );
	}
};
