/*
 * Describes one item with per-level stat, price and upgrade cost tables. Each Get method takes an
 * item level starting at 1, turns it into an array index clamped to the table, and returns zero
 * when the table is null or empty. GetAbility picks which of the stat tables matters by item ID.
 */
using UnityEngine;

public class ZBItemInfo
{
	// 아이템 개별 아이디.
	public int ItemID = 0;
	// 아이템 타입.
	public EItemType ItemType = EItemType.Normal;
	// 사용하자 마자 사라지는지
	public bool bHideOnUse = false;
	// 공격력.
	public float[] Attacks = null;
	// 공격 영역.
	public float[] AttackRanges = null;
	// 지속 시간.
	public float[] LifeSpans = null;
	// ㅇㅣ미지 애니메이션
	public string NtyAnimName = string.Empty;
	// 이미지 이름.
	public string SpriteName = string.Empty;
	// 필요한 돈 타입.
	public int MoneyType = 1;
	// 필요한 돈.
	public int[] Prices = null;
	// 강화하는 데 필요한 돈.
	public int[] UpgradeCosts = null;
	// 갯수.
	public int Count = 0;
	// 아이템 이름.
	public string Name = string.Empty;
	// 아이템 설명문.
	public string Desc = string.Empty;

	//----------------------------------------------------------
	// 파라미터.
	public ZBParam Param = ZBParam.Null;

	// 아이템 레벨.
	private int _ItemLevel;
	/// <summary>
	/// Repeats the field defaults and sets the level through the property so its clamp applies.
	/// </summary>
	public ZBItemInfo()
	{
		ItemID = 0;
		ItemType = EItemType.Normal;
		bHideOnUse = false;
		Attacks = null;
		AttackRanges = null;
		LifeSpans = null;
		NtyAnimName = string.Empty;
		SpriteName = string.Empty;
		MoneyType = 1;
		Prices = null;
		UpgradeCosts = null;
		Count = 0;
		Name = string.Empty;
		Desc = string.Empty;
		Param = ZBParam.Null;
		// 아이템 레벨.
		ItemLevel = 1;
	}
	// 아이템 레벨.
	public int ItemLevel
	{
		get		{ return _ItemLevel; }
		// Levels are kept within 1 to 4, e.g. 0 becomes 1 and 7 becomes 4.
		set		{ _ItemLevel = Mathf.Clamp(value, 1, 4); }
	}

	// 아이템 레벨 1부터,
	public float GetAttack(int itemLevel)
	{
		if(Attacks != null && Attacks.Length >= 1)
		{
			// Level 1 maps to index 0; past the table end the last entry is used, e.g. level 5 on
			// a three-entry table reads index 2, and level 0 or below reads index 0. The argument
			// is not limited by the ItemLevel clamp.
			int nIndex = itemLevel - 1;
			nIndex = Mathf.Clamp(nIndex, 0, Attacks.Length - 1);
			return Attacks[nIndex];
		}
		return 0.0f;
	}
	public float GetAttackRange(int itemLevel)
	{
		if(AttackRanges != null && AttackRanges.Length >= 1)
		{
			int nIndex = itemLevel - 1;
			nIndex = Mathf.Clamp(nIndex, 0, AttackRanges.Length - 1);
			return AttackRanges[nIndex];
		}
		return 0.0f;
	}
	public float GetLifeSpan(int itemLevel)
	{
		if(LifeSpans != null && LifeSpans.Length >= 1)
		{
			int nIndex = itemLevel - 1;
			nIndex = Mathf.Clamp(nIndex, 0, LifeSpans.Length - 1);
			return LifeSpans[nIndex];
		}
		return 0.0f;
	}
	public int GetPrice(int itemLevel)
	{
		if(Prices != null && Prices.Length >= 1)
		{
			int nIndex = itemLevel - 1;
			nIndex = Mathf.Clamp(nIndex, 0, Prices.Length - 1);
			return Prices[nIndex];
		}
		return 0;
	}
	
	public string GetMoneyIconName() 
	{
		// MoneyType indexes the icon name table directly; a value outside it yields an empty name.
		if( MoneyType >= 0 && MoneyType < ZBGameDef.MONEY_ICON_NAMES.Length )
		{
			return ZBGameDef.MONEY_ICON_NAMES[ MoneyType ];
		}
		return string.Empty;
	}

	public int GetUpgradeCost(int itemLevel)
	{
		if(UpgradeCosts != null && UpgradeCosts.Length >= 1)
		{
			int nIndex = itemLevel - 1;
			nIndex = Mathf.Clamp(nIndex, 0, UpgradeCosts.Length - 1);
			return UpgradeCosts[nIndex];
		}
		return 0;
	}
	
	public float GetAbility(int itemLevel)
	{
		float fAbility = 0.0f;
		// Item IDs not listed here give an ability of 0.
		switch(ItemID)
		{
		case 609001:	//Pea Shooter
		case 609006:	//Grenade
		case 609008:	//Shotgun
			fAbility = GetAttack(itemLevel);
			break;
		case 609002:	//Catapult
		case 609003:	//Ice tower
		case 609004:	//Fire tower
			fAbility = GetAttackRange(itemLevel);
			break;
		case 609005:	//Bomb
		case 609007:	//Decoy
		case 609011:	//Police		
			fAbility = GetLifeSpan(itemLevel);
			break;
		}
		return fAbility;
	}
};
