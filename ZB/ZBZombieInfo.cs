/*
 * Extends ZBCharacterInfo with a zombie's level, experience, shop data and three soul slots. The
 * constructor that takes a ZBBaseZombieInfo copies that template's fields and starts the zombie at
 * level 1 with no experience and no souls. It also derives the socket count from Grade, and
 * DismantlePrice maps Grade to a fixed price. Soul lookups return null for empty slots and for
 * indexes that don't match.
 */
using UnityEngine;

public class ZBZombieInfo : ZBCharacterInfo
{
	public int Index;                           // 인덱스
	public int Level;                           // 레벨
	public int GetNum;                          // 포획 시간 (AM:0, PM:1)
	public int Job;                             // 종족
	public float Expoint;                       // 보유 경험치
	public int SoketCount;                      // 소켓 갯수
	public int MaxLevel;                        // 최대 레벨
	public int Mutation = 0;                    // 돌연변이
	public int MaxMutationLevel = 0;            // 최대돌연변이 확률
	public bool bExpCard = false;               // 경험치 획득 카드 여부
	public float ExpCardPoint = 0;              // 경험치 획득 카드적용 포인트
	public int AtlasImgType;                    // 아이콘 atlas img 타입
	public int AtlasIconType;                   // 아이콘 atlas 타입
	public bool bSlot = false;
	public SHOPINFO ShopInfo;                   // 상점 일반 장소
	public int ShopMap;                         // 상점 출몰 장소
	public int ShopMapDefault;                  // 상점 출몰 순서
	public int ShopGold;                        // 상점 구매가격 : Gold
	public int ShopGem;                         // 상점 구매가격 : Gem
	/// <summary>
	/// Three fixed soul slots, where null means the slot is empty.
	/// </summary>
	public ZBSoulInfo[] Soulinfo = new ZBSoulInfo[3] { null, null, null };

	public ZBZombieInfo() { }

	public ZBZombieInfo(ZBBaseZombieInfo bzi)
	: base(bzi)
	{
		Index = 0;
		Level = 1;
		GetNum = 0;
		Job = bzi.Job;
		Expoint = 0;
		MaxLevel = bzi.MaxLevel;
		Mutation = bzi.Mutation;
		MaxMutationLevel = bzi.MaxMutationLevel;
		bExpCard = bzi.bExpCard;
		ExpCardPoint = bzi.ExpCardPoint;
		AtlasImgType = bzi.AtlasImgType;
		AtlasIconType = bzi.AtlasIconType;
		bSlot = false;
		for (int i = 0; i < Soulinfo.Length; i++ )
		{
			Soulinfo[i] = null;
		}

		// Grade 1 gives one socket, grade 2 gives two, grades 3 through 6 give three, and any
		// other grade gives none.
		switch (bzi.Grade)
		{
			case 1: SoketCount = 1; break;
			case 2: SoketCount = 2; break;
			case 3: case 4: case 5: case 6: SoketCount = 3; break;
			default: SoketCount = 0; break;
		}

		ShopInfo = bzi.ShopInfo;
		ShopMap = bzi.ShopMap;
		ShopMapDefault = bzi.ShopMapDefault;
		ShopGold = bzi.ShopGold;
		ShopGem = bzi.ShopGem;
	}

	public int DismantlePrice()
	{
		int Price = 0;

		// Grade is inherited from ZBCharacterInfo. For example, grade 4 gives 2000, and any grade
		// outside 1 to 6 gives 0.
		switch (Grade)
		{
			case 1:
				Price = 300;
				break;
			case 2:
				Price = 600;
				break;
			case 3:
				Price = 1000;
				break;
			case 4:
				Price = 2000;
				break;
			case 5:
				Price = 3000;
				break;
			case 6:
				Price = 4000;
				break;
		}
		return Price;
	}

	public ZBSoulInfo GetSoulInfo(int index)
	{
		// An out-of-range index gives null, the same result as an empty slot.
		if (index >= 0 && index < Soulinfo.Length )
		{
			return Soulinfo[index];
		}
		return null;
	}

	public ZBSoulInfo FindSoulInfoBySoulIndex(int soulIndex)
	{
		// Returns the first non-empty slot whose SoulIndex matches, skipping empty slots.
		for(int i = 0; i < Soulinfo.Length; ++i)
		{
			ZBSoulInfo info = Soulinfo[i];
			if(info != null && info.SoulIndex == soulIndex){
				return info;
			}
		}
		return null;
	}
}
