using System;
using UnityEngine;

[Serializable]
public class ZBCharacterInfo
{
	// 캐릭터 아이디.
	private int _CharID;
	// 캐릭터 이름.
	private string _Name;
	// 기본 스킬 아이디.
	private int _DefSkillID;
	// 추가 스킬 아이디 테이블. 0부터 시작. DefSkillID에 더해져 붙는 형식.
	private int[] _ExtSkillIDs;
	// 스킬 레벨. 1부터 시작. 2부터 _ExtSkillIDs를 적용한다.
	private int _SkillLevel;
	// 캐릭터 등급.
	private int _Grade;
	// 캐릭터 성별.
	private ECharGender _Gender;
	// 캐릭터 크기.
	private ECharSizeRating _SizeRating;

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
	private string _SpriteName;
	// 이펙트 이름.
	private string _EffectName;
	// 수명.
	private float _Lifespan;
	// 감염 확률.
	private float _InfectionChance;

	/// <summary>
	/// Parameterless construction uses the same defaults as Reset.
	/// </summary>
	public ZBCharacterInfo()
	{
		Init();
	}

	/// <summary>
	/// Builds live stats from a base table entry; skill level always starts at 1.
	/// </summary>
	public ZBCharacterInfo(ZBBaseCharacterInfo bci)
	{
		// 전투 수치에 추가.
		HP					= bci.HP;					//체력
		Attack				= bci.Attack;				//공격력
		Armor				= bci.Armor;				//방어력
		Dodge				= bci.Dodge;				//회피력
		MoveSpeed			= bci.MoveSpeed;			//이동 속도
		AttackSpeed			= bci.AttackSpeed;			//공격 속도
		RunawaySpeed		= bci.RunawaySpeed;			//도망 속도
		AttackCheckDist		= bci.AttackCheckDist;		//공격 감지 거리
		RunawayCheckDist	= bci.RunawayCheckDist;		//도망 감지 거리
		_SpriteName			= bci.SpriteName;			//이미지 이름.
		_EffectName			= bci.EffectName;			//이펙트 이름.
		_Lifespan			= bci.Lifespan;				//수명.
		_InfectionChance	= bci.InfectionChance;		//감염 확률.

		_CharID = bci.CharID;							//캐릭터 아이디.
		_Name = bci.Name;								//캐릭터 이름.
		_DefSkillID = bci.DefSkillID;					//스킬 아이디.
		// The copy from bci.ExtSkillIDs below replaces this null only when the source array is
		// non-empty, so an empty source table still leaves null here.
		_ExtSkillIDs = null;							//추가 스킬 아이디 테이블. 0부터 시작.
		_SkillLevel = 1;								//스킬 레벨. 1부터 시작.
		_Grade = bci.Grade;								//캐릭터 등급.
		_Gender = bci.Gender;							//캐릭터 성별.
		_SizeRating = bci.SizeRating;					//캐릭터 크기.

		if(bci.ExtSkillIDs != null && bci.ExtSkillIDs.Length > 0)
		{
			// Copies element by element so later edits to this array never reach the shared base
			// table entry.
			_ExtSkillIDs = new int[bci.ExtSkillIDs.Length];
			for(int i = 0; i < bci.ExtSkillIDs.Length; ++i)
			{
				_ExtSkillIDs[i] = bci.ExtSkillIDs[i];
			}
		}
	}

	//캐릭터 아이디.
	public int CharID
	{
		get			{ return _CharID; }
		set			{ _CharID = value; }
	}

	// 캐릭터 이름.
	public string Name
	{
		get			{ return _Name; }
		set			{ _Name = value; }
	}

	// 기본 스킬 아이디.
	public int DefSkillID
	{
		get			{ return _DefSkillID; }
		set			{ _DefSkillID = value; }
	}

	// 추가 스킬 아이디 테이블. 0부터 시작. DefSkillID에 더해져 붙는 형식.
	public int[] ExtSkillIDs
	{
		get			{ return _ExtSkillIDs; }
		set			{ _ExtSkillIDs = value; }
	}

	// 스킬 레벨. 1부터 시작.
	public int SkillLevel
	{
		get			{ return _SkillLevel; }
		// Values below 1 are raised to 1, so GetSkillID always sees a level of at least 1.
		set			{ _SkillLevel = Mathf.Max(1, value); }
	}
	
	// 캐릭터 등급.
	public int Grade
	{
		get			{ return _Grade; }
		set			{ _Grade = value; }
	}

	// 캐릭터 성별.
	public ECharGender Gender
	{
		get			{ return _Gender; }
		set			{ _Gender = value; }
	}

	// 캐릭터 크기.
	public ECharSizeRating SizeRating
	{
		get			{ return _SizeRating; }
		set			{ _SizeRating = value; }
	}

	// 이미지 이름.
	public string SpriteName
	{
		get			{ return _SpriteName; }
		set			{ _SpriteName = value; }
	}

	// 이펙트 이름.
	public string EffectName
	{
		get			{ return _EffectName; }
		set			{ _EffectName = value; }
	}

	// 수명.
	public float Lifespan
	{
		get			{ return _Lifespan; }
		set			{ _Lifespan = value; }
	}

	// 감염 확률.
	public float InfectionChance
	{
		get			{ return _InfectionChance; }
		set			{ _InfectionChance = value; }
	}

	/// <summary>
	/// Subclasses override this and must call the base to restore character defaults.
	/// </summary>
	public virtual void Reset()
	{
		Init();
	}

	private void Init()
	{
		HP					= 100.0f;	//체력
		Attack				= 1.0f;		//공격력
		Armor				= 1.0f;		//방어력
		Dodge				= 1.0f;		//회피력
		MoveSpeed			= 1.0f;		//이동 속도
		AttackSpeed			= 1.0f;		//공격 속도
		RunawaySpeed		= 1.0f;		//도망 속도
		AttackCheckDist		= 20.0f;	//공격 감지 거리
		RunawayCheckDist	= 20.0f;	//도망 감지 거리

		_CharID = 210001;				//캐릭터 아이디.
		_Name = string.Empty;			//캐릭터 이름.
		_DefSkillID = 0;				//기본 스킬 아이디.
		_ExtSkillIDs = null;			//추가 스킬 아이디 테이블. 0부터 시작.
		_SkillLevel = 1;				//스킬 레벨. 1부터 시작.
		// Init resets grade to 0, while ZBBaseCharacterInfo defaults to 1.
		_Grade = 0;						//캐릭터 등급.
		_Gender = ECharGender.Man;		//캐릭터 성별.
		_SizeRating = ECharSizeRating.Small;//캐릭터 크기.

		_SpriteName = string.Empty;		//이미지 이름.
		_EffectName = string.Empty;		//이펙트 이름.
		_Lifespan = 5.0f;				//수명.
		_InfectionChance = 10.0f;		//감염 확률.
	}

	// 스킬 레벨에 따른 스킬 ID 구함.
	public int GetSkillID(int skillLevel)
	{
		// Level 1, a null table or an empty table all fall back to the plain default skill ID.
		if(skillLevel >= 2 && _ExtSkillIDs != null && _ExtSkillIDs.Length > 0)
		{
			// Level 2 uses index 0; levels past the table's end reuse the last entry.
			int nAryIndex = Mathf.Min(skillLevel - 2, _ExtSkillIDs.Length - 1);
			// The extra ID is appended as one more decimal digit, e.g. DefSkillID 1234 with entry
			// 5 gives 12345.
			return _DefSkillID * 10 + _ExtSkillIDs[nAryIndex];
		}

		return _DefSkillID;
	}
};
