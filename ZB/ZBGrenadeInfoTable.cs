/*
 * Builds and serves a static lookup of twelve grenade and projectile definitions keyed by
 * GrenadeID. Setup must run before GetGrenadeInfo can find anything. It empties the shared
 * dictionary through Init, then fills a fresh ZBGrenadeInfo for each of ids 1 to 12 and registers
 * it through AddGrenadeInfo. Every entry uses the Damage type, a zero explode delay and a collider
 * centred at the origin. Entries differ in move type, damage range, collider radius, sprite and
 * effect names, and, for Buff entries, in the four Param slots.
 */
using System.Collections.Generic;
using UnityEngine;

/*
 * 手雷信息表
 */
public static class ZBGrenadeInfoTable
{
	/// <summary>
	/// Every method in the class shares this dictionary, and it starts empty, so a lookup made
	/// before Setup returns null for any id.
	/// </summary>
	static Dictionary<int, ZBGrenadeInfo> _GrenadeInfoDic = new Dictionary<int, ZBGrenadeInfo>();
	/*
	 * 根据ID获取ZBGrenadeInfo
	 */
	public static ZBGrenadeInfo GetGrenadeInfo(int id)
	{
		ZBGrenadeInfo outValue;
		// TryGetValue avoids the KeyNotFoundException an indexer would throw, so an unregistered
		// id such as 0 or 13 yields null, which callers have to check for.
		if (_GrenadeInfoDic.TryGetValue(id, out outValue))
		{
			return outValue;
		}
		return null;
	}
	
	//加个手雷
	private static void AddGrenadeInfo(ZBGrenadeInfo info)
	{
		// Dictionary.Add throws ArgumentException on a repeated key. If two blocks in Setup used
		// the same GrenadeID, Setup would stop at the second one, and the table would hold only
		// the entries added before it.
		_GrenadeInfoDic.Add(info.GrenadeID, info);
	}
	
	private static void Init()
	{
		// Clearing first is what lets Setup be called again without the Add calls failing on ids
		// that are already present.
		_GrenadeInfoDic.Clear();

	}
	
	public static void Setup()
	{
		Init();
		
		// One variable is reused for every entry, but each block assigns a new instance before
		// setting fields, so no two stored entries share an object.
		ZBGrenadeInfo gi;
		
		// id 1 : 测试用手雷
		gi = new ZBGrenadeInfo();
		// Ids 1 to 4 share parabolic motion with MoveFactor -0.1, a 0.5 collider and bRotToDir
		// false. They differ only in DamageRange (5, 4.5, 5.5, 6.5) and, for ids 3 and 4, in the
		// explosion effect name.
		gi.GrenadeID = 1;
		gi.DamageType = EGrenadeDmgType.Damage;
		gi.DamageSubType = EGrenadeDmgSubType.Normal;
		gi.DamageRange = 5.0f;
		gi.MoveType = EGrenadeMoveType.Parabola;
		gi.MoveFactor = -0.1f;
		gi.ExplodeDelay = 0.0f;
		gi.SpriteName = "grenade";
		gi.CollCenter = Vector2.zero;
		gi.CollRadius = 0.5f;
		gi.bRotToDir = false;
		gi.ExplodeFxName = "Bomb_Explosion";
		AddGrenadeInfo(gi);

		// id 2 : 测试用手雷
		gi = new ZBGrenadeInfo();
		gi.GrenadeID = 2;
		gi.DamageType = EGrenadeDmgType.Damage;
		gi.DamageSubType = EGrenadeDmgSubType.Normal;
		gi.DamageRange = 4.5f;
		gi.MoveType = EGrenadeMoveType.Parabola;
		gi.MoveFactor = -0.1f;
		gi.ExplodeDelay = 0.0f;
		gi.SpriteName = "grenade";
		gi.CollCenter = Vector2.zero;
		gi.CollRadius = 0.5f;
		gi.bRotToDir = false;
		gi.ExplodeFxName = "Bomb_Explosion";
		AddGrenadeInfo(gi);

		// id 3 : 测试用手雷
		gi = new ZBGrenadeInfo();
		gi.GrenadeID = 3;
		gi.DamageType = EGrenadeDmgType.Damage;
		gi.DamageSubType = EGrenadeDmgSubType.Normal;
		gi.DamageRange = 5.5f;
		gi.MoveType = EGrenadeMoveType.Parabola;
		gi.MoveFactor = -0.1f;
		gi.ExplodeDelay = 0.0f;
		gi.SpriteName = "grenade";
		gi.CollCenter = Vector2.zero;
		gi.CollRadius = 0.5f;
		gi.bRotToDir = false;
		gi.ExplodeFxName = "Bomb_Explosion2";
		AddGrenadeInfo(gi);

		// id 4 : 测试用手雷
		gi = new ZBGrenadeInfo();
		gi.GrenadeID = 4;
		gi.DamageType = EGrenadeDmgType.Damage;
		gi.DamageSubType = EGrenadeDmgSubType.Normal;
		gi.DamageRange = 6.5f;
		gi.MoveType = EGrenadeMoveType.Parabola;
		gi.MoveFactor = -0.1f;
		gi.ExplodeDelay = 0.0f;
		gi.SpriteName = "grenade";
		gi.CollCenter = Vector2.zero;
		gi.CollRadius = 0.5f;
		gi.bRotToDir = false;
		gi.ExplodeFxName = "Bomb_Explosion3";
		AddGrenadeInfo(gi);

		// id 5 : 测试用火箭弹
		gi = new ZBGrenadeInfo();
		gi.GrenadeID = 5;
		gi.DamageType = EGrenadeDmgType.Damage;
		gi.DamageSubType = EGrenadeDmgSubType.Normal;
		gi.DamageRange = 4.5f;
		// Ids 5 to 7 and 11 move straight with MoveFactor 0 and set bRotToDir. They are the only
		// entries that set GrenadeFxName.
		gi.MoveType = EGrenadeMoveType.Straight;
		gi.MoveFactor = 0.0f;
		gi.ExplodeDelay = 0.0f;
		gi.SpriteName = "rpg-7";
		gi.CollCenter = Vector2.zero;
		gi.CollRadius = 0.4f;
		gi.bRotToDir = true;
		gi.GrenadeFxName = "Fire2bomb";
		gi.ExplodeFxName = "Bomb_Explosion";
		AddGrenadeInfo(gi);

		// id 6 : 测试用火箭弹
		gi = new ZBGrenadeInfo();
		gi.GrenadeID = 6;
		gi.DamageType = EGrenadeDmgType.Damage;
		gi.DamageSubType = EGrenadeDmgSubType.Normal;
		gi.DamageRange = 6.5f;
		gi.MoveType = EGrenadeMoveType.Straight;
		gi.MoveFactor = 0.0f;
		gi.ExplodeDelay = 0.0f;
		gi.SpriteName = "rpg-7_2";
		gi.CollCenter = Vector2.zero;
		gi.CollRadius = 0.4f;
		gi.bRotToDir = true;
		gi.GrenadeFxName = "Fire2bomb";
		gi.ExplodeFxName = "Bomb_Explosion2";
		AddGrenadeInfo(gi);

		// id 7 : 测试用火箭弹
		gi = new ZBGrenadeInfo();
		gi.GrenadeID = 7;
		gi.DamageType = EGrenadeDmgType.Damage;
		gi.DamageSubType = EGrenadeDmgSubType.Normal;
		gi.DamageRange = 8.0f;
		gi.MoveType = EGrenadeMoveType.Straight;
		gi.MoveFactor = 0.0f;
		gi.ExplodeDelay = 0.0f;
		gi.SpriteName = "rpg-7_3";
		gi.CollCenter = Vector2.zero;
		gi.CollRadius = 0.4f;
		gi.bRotToDir = true;
		gi.GrenadeFxName = "Fire2bomb";
		gi.ExplodeFxName = "Bomb_Explosion3";
		AddGrenadeInfo(gi);

		// id 8 : 测试用Buff手雷
		gi = new ZBGrenadeInfo();
		gi.GrenadeID = 8;
		gi.DamageType = EGrenadeDmgType.Damage;
		// Buff is the subtype for ids 8, 9, 10 and 12, and only those entries fill ExplodeFxName2
		// and Param1 to Param4. Normal entries leave those members untouched.
		gi.DamageSubType = EGrenadeDmgSubType.Buff;
		gi.DamageRange = 6.5f;
		gi.MoveType = EGrenadeMoveType.Parabola;
		// The Buff grenades use -0.2 where ids 1 to 4 use -0.1, together with a larger 0.8
		// collider.
		gi.MoveFactor = -0.2f;
		gi.ExplodeDelay = 0.0f;
		gi.SpriteName = "pie";
		gi.CollCenter = Vector2.zero;
		gi.CollRadius = 0.8f;
		gi.bRotToDir = true;
		gi.ExplodeFxName = "Toxic_area";
		gi.ExplodeFxName2 = "ToxicWater_Area";
		gi.Param1.IntVal = 4; // 目标角色数量
		gi.Param2.FloatVal = 0.0f; // buff 效果
		gi.Param3.FloatVal = 3.0f; // buff 持续时间
		gi.Param4.FloatVal = 1.0f; // 判定延迟
		AddGrenadeInfo(gi);

		// id 9 : 测试用Buff手雷
		gi = new ZBGrenadeInfo();
		gi.GrenadeID = 9;
		gi.DamageType = EGrenadeDmgType.Damage;
		gi.DamageSubType = EGrenadeDmgSubType.Buff;
		// Across ids 8, 9 and 10, DamageRange grows 6.5, 8, 9.5 and Param3 grows 3, 4, 5. Param1
		// stays at 4, Param2 at 0 and Param4 at 1.
		gi.DamageRange = 8.0f;
		gi.MoveType = EGrenadeMoveType.Parabola;
		gi.MoveFactor = -0.2f;
		gi.ExplodeDelay = 0.0f;
		gi.SpriteName = "pie";
		gi.CollCenter = Vector2.zero;
		gi.CollRadius = 0.8f;
		gi.bRotToDir = true;
		gi.ExplodeFxName = "Toxic_area2";
		gi.ExplodeFxName2 = "ToxicWater_Area2";
		gi.Param1.IntVal = 4; // 目标角色数量
		gi.Param2.FloatVal = 0.0f; // buff 效果
		gi.Param3.FloatVal = 4.0f; // buff 持续时间
		gi.Param4.FloatVal = 1.0f; // 判定延迟
		AddGrenadeInfo(gi);

		// id 10 : 测试用Buff手雷
		gi = new ZBGrenadeInfo();
		gi.GrenadeID = 10;
		gi.DamageType = EGrenadeDmgType.Damage;
		gi.DamageSubType = EGrenadeDmgSubType.Buff;
		gi.DamageRange = 9.5f;
		gi.MoveType = EGrenadeMoveType.Parabola;
		gi.MoveFactor = -0.2f;
		gi.ExplodeDelay = 0.0f;
		gi.SpriteName = "pie";
		gi.CollCenter = Vector2.zero;
		gi.CollRadius = 0.8f;
		gi.bRotToDir = true;
		gi.ExplodeFxName = "Toxic_area3";
		gi.ExplodeFxName2 = "ToxicWater_Area3";
		gi.Param1.IntVal = 4; // 目标角色数量
		gi.Param2.FloatVal = 0.0f; // buff 效果
		gi.Param3.FloatVal = 5.0f; // buff 持续时间
		gi.Param4.FloatVal = 1.0f; // 判定延迟
		AddGrenadeInfo(gi);
		
		// id 11 : 战车火箭弹
		gi = new ZBGrenadeInfo();
		gi.GrenadeID = 11;
		gi.DamageType = EGrenadeDmgType.Damage;
		gi.DamageSubType = EGrenadeDmgSubType.Normal;
		// Id 11 repeats id 5's motion, sprite and effect names, but with a 5.0 range and a 0.5
		// collider where id 5 has 4.5 and 0.4.
		gi.DamageRange = 5.0f;
		gi.MoveType = EGrenadeMoveType.Straight;
		gi.MoveFactor = 0.0f;
		gi.ExplodeDelay = 0.0f;
		gi.SpriteName = "rpg-7";
		gi.CollCenter = Vector2.zero;
		gi.CollRadius = 0.5f;
		gi.bRotToDir = true;
		gi.GrenadeFxName = "Fire2bomb";
		gi.ExplodeFxName = "Bomb_Explosion";
		AddGrenadeInfo(gi);
		
		// id 12 : 战车子弹，毒性子弹。
		gi = new ZBGrenadeInfo();
		gi.GrenadeID = 12;
		gi.DamageType = EGrenadeDmgType.Damage;
		gi.DamageSubType = EGrenadeDmgSubType.Buff;
		gi.DamageRange = 2.0f;
		// Id 12 is the only Buff entry that moves straight, and unlike the other straight entries
		// it sets no GrenadeFxName. Its 2.0 range is the smallest in the table.
		gi.MoveType = EGrenadeMoveType.Straight;
		gi.MoveFactor = 0.0f;
		gi.ExplodeDelay = 0.0f;
		gi.SpriteName = "flower";
		gi.CollCenter = Vector2.zero;
		gi.CollRadius = 0.5f;
		gi.bRotToDir = true;
		gi.ExplodeFxName = "Hit_toxicBullet";
		gi.ExplodeFxName2 = "ToxicWater_Area_s";
		gi.Param1.IntVal = 4; // 目标角色数量
		gi.Param2.FloatVal = 0.0f; // buff 效果
		gi.Param3.FloatVal = 2.0f; // buff 持续时间
		gi.Param4.FloatVal = 1.0f; // 判定延迟
		AddGrenadeInfo(gi);

	}
};
