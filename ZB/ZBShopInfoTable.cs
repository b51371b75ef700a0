/*
 * Holds the shop's gem, gold and pill entries in three static six-slot arrays that stay null until
 * Setup runs. Setup first calls Init, which allocates new arrays, and then fills every slot with a
 * new ZBShopInfo. Each call therefore discards the previous arrays and objects and rebuilds the
 * same values.
 */
using UnityEngine;

public static class ZBShopInfoTable
{
	/// <summary>
	/// Code that reads these arrays before Setup gets null; GemInfos is null explicitly and the
	/// other two by default.
	/// </summary>
	public static ZBShopInfo[] GemInfos = null;
	public static ZBShopInfo[] GoldInfos;
	public static ZBShopInfo[] PillInfos;
	
	private static void Init()
	{
		GemInfos = new ZBShopInfo[6];
		GoldInfos = new ZBShopInfo[6];
		PillInfos = new ZBShopInfo[6];
	}
	
	public static void Setup()
	{
		Init();
		ZBShopInfo info = null;
		info = new ZBShopInfo();
		info.DefaultNum = 27;
		info.BonusNum = 0;
		info.EventNum = 0;
		GemInfos[0] = info;
		info = new ZBShopInfo();
		info.DefaultNum = 45;
		info.BonusNum = 0;
		info.EventNum = 0;
		GemInfos[1] = info;
		info = new ZBShopInfo();
		info.DefaultNum = 90;
		info.BonusNum = 5;
		info.EventNum = 0;
		GemInfos[2] = info;
		info = new ZBShopInfo();
		info.DefaultNum = 270;
		info.BonusNum = 27;
		info.EventNum = 0;
		GemInfos[3] = info;
		info = new ZBShopInfo();
		info.DefaultNum = 450;
		info.BonusNum = 70;
		info.EventNum = 0;
		GemInfos[4] = info;
		info = new ZBShopInfo();
		// Only this last gem slot has a non-zero EventNum, 320, on top of a bonus of 160 on a base
		// of 810.
		info.DefaultNum = 810;
		info.BonusNum = 160;
		info.EventNum = 320;
		GemInfos[5] = info;
		
		info = new ZBShopInfo();
		info.DefaultNum = 5000;
		info.BonusNum = 0;
		info.EventNum = 0;
		GoldInfos[0] = info;
		info = new ZBShopInfo();
		info.DefaultNum = 10000;
		info.BonusNum = 0;
		info.EventNum = 0;
		GoldInfos[1] = info;
		// Gold bonuses grow as a share of the base amount: none for the first two slots, then 2500
		// of 25000 (10%), 7500 of 50000 (15%), 25000 of 125000 (20%) and 62500 of 250000 (25%).
		info = new ZBShopInfo();
		info.DefaultNum = 25000;
		info.BonusNum = 2500;
		info.EventNum = 0;
		GoldInfos[2] = info;
		info = new ZBShopInfo();
		info.DefaultNum = 50000;
		info.BonusNum = 7500;
		info.EventNum = 0;
		GoldInfos[3] = info;
		info = new ZBShopInfo();
		info.DefaultNum = 125000;
		info.BonusNum = 25000;
		info.EventNum = 0;
		GoldInfos[4] = info;
		info = new ZBShopInfo();
		info.DefaultNum = 250000;
		info.BonusNum = 62500;
		info.EventNum = 0;
		GoldInfos[5] = info;
		
		// All six pill slots get zero-valued entries, so after Setup this array holds no null
		// elements.
		info = new ZBShopInfo();
		info.DefaultNum = 0;
		info.BonusNum = 0;
		info.EventNum = 0;
		PillInfos[0] = info;
		info = new ZBShopInfo();
		info.DefaultNum = 0;
		info.BonusNum = 0;
		info.EventNum = 0;
		PillInfos[1] = info;
		info = new ZBShopInfo();
		info.DefaultNum = 0;
		info.BonusNum = 0;
		info.EventNum = 0;
		PillInfos[2] = info;
		info = new ZBShopInfo();
		info.DefaultNum = 0;
		info.BonusNum = 0;
		info.EventNum = 0;
		PillInfos[3] = info;
		info = new ZBShopInfo();
		info.DefaultNum = 0;
		info.BonusNum = 0;
		info.EventNum = 0;
		PillInfos[4] = info;
		info = new ZBShopInfo();
		info.DefaultNum = 0;
		info.BonusNum = 0;
		info.EventNum = 0;
		PillInfos[5] = info;
	}
}
