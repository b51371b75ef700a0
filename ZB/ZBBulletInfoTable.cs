/*
 * Keeps a fixed table of bullet definitions in a static dictionary keyed by BulletID and hands
 * them out by id. Setup must run before any lookup succeeds. It clears the dictionary through
 * Init, then builds ids 1 to 27 in code, one new ZBBulletInfo per entry, and registers each
 * through AddBulletInfo. GetBulletInfo only reads the dictionary and returns null for an id that
 * was never added, which includes every id before Setup has run.
 */
using UnityEngine;
using System.Collections.Generic;

public static class ZBBulletInfoTable
{
	/// <summary>
	/// Only AddBulletInfo fills this, keyed by the BulletID the entry had when it was added.
	/// </summary>
	private static Dictionary<int,ZBBulletInfo> _BulletInfoDic = new Dictionary<int,ZBBulletInfo>();
	
	/// <summary>
	/// Returns the stored instance itself, not a copy. A caller that changes fields on the result
	/// changes that bullet for every later lookup. Unknown ids, such as 0 or 28 after Setup, give
	/// null, so callers must check before use.
	/// </summary>
	public static ZBBulletInfo GetBulletInfo(int id)
	{
		ZBBulletInfo info;
		// TryGetValue avoids the KeyNotFoundException the indexer would throw for a missing id.
		if (_BulletInfoDic.TryGetValue(id,out info))
		{
			return info;	
		}
		
		return null;
	}
	
	/// <summary>
	/// Dictionary.Add throws ArgumentException when the BulletID is already present. A duplicate id
	/// in Setup would therefore stop it partway, keeping only the entries added before it. BulletID
	/// must be set before this call.
	/// </summary>
	private static void AddBulletInfo(ZBBulletInfo info)
	{
		_BulletInfoDic.Add(info.BulletID,info);
	}
	
	
	/// <summary>
	/// Emptying the dictionary first lets Setup run more than once; otherwise the second run would
	/// throw on its first Add with a duplicate id.
	/// </summary>
	private static void Init()
	{
		_BulletInfoDic.Clear();
	}
	
	//在此配置静态数据表
	public static void Setup()
	{
		Init();
		ZBBulletInfo info;
		
		// Each entry starts from a new object. Reusing the previous one would alter the instance
		// already stored under the earlier id, because the dictionary holds the reference. Fields
		// an entry does not set keep ZBBulletInfo's defaults, so entries that omit SpriteType,
		// SpriteSubType, bPenetrate, BulletFxName or the Param fields get those defaults.
		info = new ZBBulletInfo();
		info.BulletID = 1;
		info.DamageType = EBulletDmgType.Damage;
		info.MoveType = EBulletMoveType.Straight;
		info.SpriteName = "pizza_01";
		// This is the only entry whose collision circle is offset from the origin, by 0.5 on y;
		// all others use Vector2.zero.
		info.CollCenter = new Vector2(0, 0.5f);
		info.CollRadius = 1;
		info.bRotToDir = false;
		info.DestroyFxName = "Hit_toxicBullet";
        AddBulletInfo(info);
		
		info = new ZBBulletInfo();
		info.BulletID = 2;
		info.DamageType = EBulletDmgType.Damage;
		info.MoveType = EBulletMoveType.Straight;
		info.SpriteName = "card_01";
		info.CollCenter = Vector2.zero;
		// Ids 2 to 4 share every other setting and differ only in sprite name and collision
		// radius, which grows 0.45, 0.5, 0.6. Ids 5 to 7 and 17 to 19 follow the same pattern with
		// radii 0.5, 0.6, 0.7.
		info.CollRadius = 0.45f;
		info.bRotToDir = true;
		info.DestroyFxName = "Hit_slash";
		info.bPenetrate = true;
        AddBulletInfo(info);

		info = new ZBBulletInfo();
		info.BulletID = 3;
		info.DamageType = EBulletDmgType.Damage;
		info.MoveType = EBulletMoveType.Straight;
		info.SpriteName = "card_02";
		info.CollCenter = Vector2.zero;
		info.CollRadius = 0.5f;
		info.bRotToDir = true;
		info.DestroyFxName = "Hit_slash";
		info.bPenetrate = true;
        AddBulletInfo(info);
		
		info = new ZBBulletInfo();
		info.BulletID = 4;
		info.DamageType = EBulletDmgType.Damage;
		info.MoveType = EBulletMoveType.Straight;
		info.SpriteName = "card_03";
		info.CollCenter = Vector2.zero;
		info.CollRadius = 0.6f;
		info.bRotToDir = true;
		info.DestroyFxName = "Hit_slash";
		info.bPenetrate = true;
        AddBulletInfo(info);

		info = new ZBBulletInfo();
		info.BulletID = 5;
		info.DamageType = EBulletDmgType.Damage;
		info.MoveType = EBulletMoveType.Straight;
		info.SpriteName = "bullet";
		info.CollCenter = Vector2.zero;
		info.CollRadius = 0.5f;
		info.bRotToDir = true;
		info.DestroyFxName = "hit_effect";
        AddBulletInfo(info);	
		
		info = new ZBBulletInfo();
		info.BulletID = 6;
		info.DamageType = EBulletDmgType.Damage;
		info.MoveType = EBulletMoveType.Straight;
		info.SpriteName = "bullet2";
		info.CollCenter = Vector2.zero;
		info.CollRadius = 0.6f;
		info.bRotToDir = true;
		info.DestroyFxName = "hit_effect";
        AddBulletInfo(info);	
	
		info = new ZBBulletInfo();
		info.BulletID = 7;
		info.DamageType = EBulletDmgType.Damage;
		info.MoveType = EBulletMoveType.Straight;
		info.SpriteName = "bullet3";
		info.CollCenter = Vector2.zero;
		info.CollRadius = 0.7f;
		info.bRotToDir = true;
		info.DestroyFxName = "hit_effect";
        AddBulletInfo(info);	
		
		info = new ZBBulletInfo();
		info.BulletID = 8;
		info.DamageType = EBulletDmgType.Damage;
		info.MoveType = EBulletMoveType.Straight;
		// This is the first entry to set SpriteType to Anim; ids 1 to 7 keep the default.
		info.SpriteType = EBulletSpriteType.Anim;
		info.SpriteName = "burger";
		info.CollCenter = Vector2.zero;
		info.CollRadius = 0.5f;
		info.bRotToDir = true;
		info.DestroyFxName = "Hit_toxicBullet";
        AddBulletInfo(info);
		
		info = new ZBBulletInfo();
		info.BulletID = 9;
		info.DamageType = EBulletDmgType.Damage;
		info.DamageSubType = EBulletDmgSubType.Buff;
		info.MoveType = EBulletMoveType.Straight;
		info.SpriteType = EBulletSpriteType.Anim;
		info.SpriteName = "burger";
		info.CollCenter = Vector2.zero;
		info.CollRadius = 0.5f;
		info.bRotToDir = true;
		info.DestroyFxName = "Hit_toxicBullet";
		// Id 9 repeats id 8's sprite, collision and effect settings and adds the Buff subtype with
		// four parameters. Param1 is written through IntVal, while Param2 to Param4 are written
		// through FloatVal.
		info.Param1.IntVal = 4;
		info.Param2.FloatVal = 0;
		info.Param3.FloatVal = 3;
		info.Param4.FloatVal = 1;
        AddBulletInfo(info);
		
		info = new ZBBulletInfo();
		info.BulletID = 10;
		info.DamageType = EBulletDmgType.Damage;
		// Id 10 matches id 5 in every field set here, except DamageValType, which only this entry
		// sets.
		info.DamageValType = 1;
		info.MoveType = EBulletMoveType.Straight;
		info.SpriteName = "bullet";
		info.CollCenter = Vector2.zero;
		info.CollRadius = 0.5f;
		info.bRotToDir = true;
		info.DestroyFxName = "hit_effect";
        AddBulletInfo(info);	
		
		info = new ZBBulletInfo();
		info.BulletID = 11;
		info.DamageType = EBulletDmgType.Damage;
		info.MoveType = EBulletMoveType.Straight;
		info.SpriteType = EBulletSpriteType.Anim;
		// Ids 11, 12 and 27 share the Character subtype, a 1.5 radius, rotation off and the same
		// destroy effect; they differ only in SpriteName.
		info.SpriteSubType = EBulletSpriteSubType.Character;
		info.SpriteName = "mokeyKING";
		info.CollCenter = Vector2.zero;
		info.CollRadius = 1.5f;
		info.bRotToDir = false;
		info.DestroyFxName = "monkeyking_dust";
        AddBulletInfo(info);	
		
		info = new ZBBulletInfo();
		info.BulletID = 12;
		info.DamageType = EBulletDmgType.Damage;
		info.MoveType = EBulletMoveType.Straight;
		info.SpriteType = EBulletSpriteType.Anim;
		info.SpriteSubType = EBulletSpriteSubType.Character;
		info.SpriteName = "100130_mokeyKING";
		info.CollCenter = Vector2.zero;
		info.CollRadius = 1.5f;
		info.bRotToDir = false;
		info.DestroyFxName = "monkeyking_dust";
        AddBulletInfo(info);	
		
		info = new ZBBulletInfo();
		info.BulletID = 13;
		info.DamageType = EBulletDmgType.Damage;
		info.MoveType = EBulletMoveType.Straight;
		info.SpriteType = EBulletSpriteType.Anim;
		info.SpriteName = "magicball_small";
		info.CollCenter = Vector2.zero;
		info.CollRadius = 0.5f;
		info.bRotToDir = true;
		info.DestroyFxName = "FireBall_Explosion";
        AddBulletInfo(info);	
		
		info = new ZBBulletInfo();
		info.BulletID = 14;
		info.DamageType = EBulletDmgType.Damage;
		info.MoveType = EBulletMoveType.Straight;
		info.SpriteType = EBulletSpriteType.Anim;
		info.SpriteName = "magicball";
		info.CollCenter = Vector2.zero;
		// Ids 14 to 16 penetrate, with radii 0.8, 0.9 and 1. Id 13, with the smaller sprite, has
		// radius 0.5 and no penetration.
		info.CollRadius = 0.8f;		
		info.bRotToDir = true;
		info.DestroyFxName = "FireBall_Explosion_blue";
		info.bPenetrate = true;
        AddBulletInfo(info);	
		
		info = new ZBBulletInfo();
		info.BulletID = 15;
		info.DamageType = EBulletDmgType.Damage;
		info.MoveType = EBulletMoveType.Straight;
		info.SpriteType = EBulletSpriteType.Anim;
		info.SpriteName = "magicball2";
		info.CollCenter = Vector2.zero;
		info.CollRadius = 0.9f;		
		info.bRotToDir = true;
		info.DestroyFxName = "FireBall_Explosion_blue2";
		info.bPenetrate = true;
        AddBulletInfo(info);	
		
		info = new ZBBulletInfo();
		info.BulletID = 16;
		info.DamageType = EBulletDmgType.Damage;
		info.MoveType = EBulletMoveType.Straight;
		info.SpriteType = EBulletSpriteType.Anim;
		info.SpriteName = "magicball3";
		info.CollCenter = Vector2.zero;
		info.CollRadius = 1f;		
		info.bRotToDir = true;
		info.DestroyFxName = "FireBall_Explosion_blue3";
		info.bPenetrate = true;
        AddBulletInfo(info);	
		
		info = new ZBBulletInfo();
		info.BulletID = 17;
		info.DamageType = EBulletDmgType.Damage;
		info.MoveType = EBulletMoveType.Straight;
		info.SpriteType = EBulletSpriteType.Anim;
		info.SpriteName = "TennisBall";
		info.CollCenter = Vector2.zero;
		info.CollRadius = 0.5f;
		info.bRotToDir = true;
		info.DestroyFxName = "hit_effect";
        AddBulletInfo(info);	
		
		info = new ZBBulletInfo();
		info.BulletID = 18;
		info.DamageType = EBulletDmgType.Damage;
		info.MoveType = EBulletMoveType.Straight;
		info.SpriteType = EBulletSpriteType.Anim;
		info.SpriteName = "TennisBall2";
		info.CollCenter = Vector2.zero;
		info.CollRadius = 0.6f;
		info.bRotToDir = true;		
		info.DestroyFxName = "hit_effect";
        AddBulletInfo(info);	
		
		info = new ZBBulletInfo();
		info.BulletID = 19;
		info.DamageType = EBulletDmgType.Damage;
		info.MoveType = EBulletMoveType.Straight;
		info.SpriteType = EBulletSpriteType.Anim;
		info.SpriteName = "TennisBall3";
		info.CollCenter = Vector2.zero;
		info.CollRadius = 0.7f;
		info.bRotToDir = true;
		info.DestroyFxName = "hit_effect";
        AddBulletInfo(info);
		
		info = new ZBBulletInfo();
		info.BulletID = 20;
		info.DamageType = EBulletDmgType.Damage;
		info.MoveType = EBulletMoveType.Straight;
		info.SpriteName = "flower_d01_001";
		info.CollCenter = Vector2.zero;
		info.CollRadius = 0.5f;
		info.bRotToDir = true;
		info.DestroyFxName = "Hit_toxicBullet";
        AddBulletInfo(info);
		
		info = new ZBBulletInfo();
		info.BulletID = 21;
		info.DamageType = EBulletDmgType.Damage;
		info.MoveType = EBulletMoveType.Straight;
		info.SpriteType = EBulletSpriteType.Anim;
		info.SpriteName = "apple";		
		info.CollCenter = Vector2.zero;
		info.CollRadius = 0.5f;
		info.bRotToDir = true;
		info.DestroyFxName = "Hit_toxicBullet";
        AddBulletInfo(info);
		
		info = new ZBBulletInfo();
		info.BulletID = 22;
		info.DamageType = EBulletDmgType.Damage;
		info.MoveType = EBulletMoveType.Straight;
		info.SpriteType = EBulletSpriteType.Anim;
		info.SpriteName = "GolfBall";		
		info.CollCenter = Vector2.zero;
		info.CollRadius = 0.5f;
		info.bRotToDir = true;
		info.DestroyFxName = "hit_effect";
        AddBulletInfo(info);
		
		info = new ZBBulletInfo();
		info.BulletID = 23;
		info.DamageType = EBulletDmgType.Damage;
		info.MoveType = EBulletMoveType.Straight;
		info.SpriteType = EBulletSpriteType.Anim;
		// Ids 23 to 26 share the Axe subtype and sprite, with rotation off and penetration on. Id
		// 23 has no buff. Ids 24 to 26 each add the Buff subtype, their own BulletFxName and
		// parameters in which only Param3 and the radius change: radius 2.5, 2.9, 3.2 against
		// Param3 0.35, 0.45, 0.6.
		info.SpriteSubType = EBulletSpriteSubType.Axe;
		info.SpriteName = "axe";
		info.CollCenter = Vector2.zero;
		info.CollRadius = 2;
		info.bRotToDir = false;
		info.DestroyFxName = "Hit_slash";
		info.bPenetrate = true;
        AddBulletInfo(info);
		
		info = new ZBBulletInfo();
		info.BulletID = 24;
		info.DamageType = EBulletDmgType.Damage;
		info.DamageSubType = EBulletDmgSubType.Buff;
		info.MoveType = EBulletMoveType.Straight;		
		info.SpriteType = EBulletSpriteType.Anim;
		info.SpriteSubType = EBulletSpriteSubType.Axe;
		info.SpriteName = "axe";
		info.CollCenter = Vector2.zero;
		info.CollRadius = 2.5f;
		info.bRotToDir = false;
		// Ids 24 to 26 are the only entries that set BulletFxName.
		info.BulletFxName = "AXE_ElectricSpark";
		info.DestroyFxName = "Hit_slash";		
		info.bPenetrate = true;
		info.Param1.IntVal = 1;
		info.Param2.FloatVal = 0;
		info.Param3.FloatVal = 0.35f;
		info.Param4.FloatVal = 0;
        AddBulletInfo(info);
		
		info = new ZBBulletInfo();
		info.BulletID = 25;
		info.DamageType = EBulletDmgType.Damage;
		info.DamageSubType = EBulletDmgSubType.Buff;
		info.MoveType = EBulletMoveType.Straight;		
		info.SpriteType = EBulletSpriteType.Anim;
		info.SpriteSubType = EBulletSpriteSubType.Axe;
		info.SpriteName = "axe";
		info.CollCenter = Vector2.zero;
		info.CollRadius = 2.9f;
		info.bRotToDir = false;
		info.BulletFxName = "AXE_ElectricSpark2";
		info.DestroyFxName = "Hit_slash";		
		info.bPenetrate = true;
		info.Param1.IntVal = 1;
		info.Param2.FloatVal = 0;
		info.Param3.FloatVal = 0.45f;
		info.Param4.FloatVal = 0;
        AddBulletInfo(info);
		
		info = new ZBBulletInfo();
		info.BulletID = 26;
		info.DamageType = EBulletDmgType.Damage;
		info.DamageSubType = EBulletDmgSubType.Buff;
		info.MoveType = EBulletMoveType.Straight;		
		info.SpriteType = EBulletSpriteType.Anim;
		info.SpriteSubType = EBulletSpriteSubType.Axe;
		info.SpriteName = "axe";
		info.CollCenter = Vector2.zero;
		info.CollRadius = 3.2f;
		info.bRotToDir = false;
		info.BulletFxName = "AXE_ElectricSpark3";
		info.DestroyFxName = "Hit_slash";		
		info.bPenetrate = true;
		info.Param1.IntVal = 1;
		info.Param2.FloatVal = 0;
		info.Param3.FloatVal = 0.6f;
		info.Param4.FloatVal = 0;
        AddBulletInfo(info);
		
		info = new ZBBulletInfo();
		// This is the highest id. A new entry needs an id not used above, or AddBulletInfo throws.
		info.BulletID = 27;
		info.DamageType = EBulletDmgType.Damage;
		info.MoveType = EBulletMoveType.Straight;
		info.SpriteType = EBulletSpriteType.Anim;
		info.SpriteSubType = EBulletSpriteSubType.Character;
		info.SpriteName = "200044";
		info.CollCenter = Vector2.zero;
		info.CollRadius = 1.5f;
		info.bRotToDir = false;
		info.DestroyFxName = "monkeyking_dust";
        AddBulletInfo(info);	
	}
}
