using UnityEngine;

/// <summary>
/// Base character stats plus zombie level, mutation and shop listing data.
/// </summary>
public class ZBBaseZombieInfo : ZBBaseCharacterInfo
{
	// Job
	public int Job = 0;
	// 추가 레벨
	public int MaxLevel = 0;
	// 추가 변이
	public int Mutation = 0;
	// 추가 변이 레벨
	public int MaxMutationLevel = 0;
	// 경험치 카드 사용 여부.
	public bool bExpCard = false;
	// 경험치 카드 획득 포인트.
	public float ExpCardPoint = 0.0f;
	// BsAtlasImage
	public int AtlasImgType = 0;
	// BsAtlasItemIcon
	public int AtlasIconType = 0;
	// SHOPINFO
	public SHOPINFO ShopInfo;
	// ShopMap
	public int ShopMap = 0;
	// ShopMap
	public int ShopMapDefault = 0;
	// ShopGold
	public int ShopGold = 0;
	// ShopGem
	public int ShopGem = 0;
	// IsShopOpen
	public bool IsShopOpen = false;
};
