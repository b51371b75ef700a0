using UnityEngine;

/// <summary>
/// Table-side base stats copied into ZBCharacterInfo when a live character is built.
/// </summary>
public class ZBBaseCharacterInfo
{
	// 캐릭터 아이디.
	public int CharID = 210001;
	// 캐릭터 이름.
	public string Name = string.Empty;
	// 기본 스킬 아이디.
	public int DefSkillID = 0;
	// 추가 스킬 아이디 테이블. DefSkillID에 더해져 붙는 형식.
	public int[] ExtSkillIDs = null;
	// 캐릭터 등급.
	public int Grade = 1;
	// 캐릭터 성별.
	public ECharGender Gender = ECharGender.Man;
	// 캐릭터 크기.
	public ECharSizeRating SizeRating = ECharSizeRating.Small;

	// 체력
	public float HP = 100.0f;
	// 공격력
	public float Attack = 1.0f;
	// 방어력
	public float Armor = 1.0f;
	// 회피력
	public float Dodge = 1.0f;
	// 이동 속도
	public float MoveSpeed = 1.0f;
	// 공격 속도
	public float AttackSpeed = 1.0f;
	// 도망 속도
	public float RunawaySpeed = 1.0f;
	// 공격 감지 거리
	public float AttackCheckDist = 20.0f;
	// 도망 감지 거리
	public float RunawayCheckDist = 20.0f;
	// 이미지 이름.
	public string SpriteName = string.Empty;
	// 이펙트 이름.
	public string EffectName = string.Empty;
	// 수명.
	public float Lifespan = 5.0f;
	// 감염 확률.
	public float InfectionChance = 10.0f;
};

public class ZBBaseHumanInfo
{
	// 캐릭터 아이디.
	public int CharID = 0;
	// 캐릭터 스킬 아이디.
	public int SkillID = 0;
	// 성별.
	public ECharGender Gender = ECharGender.Man;
	// 감염 되지 않는 사람.
	public bool	 bNotInfected = false;
};
