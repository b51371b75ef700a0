/*
 * A mutable stat block for a character, filled from character info or copied from another block.
 * MaxHP is clamped to [0, CHAR_MAX_HP] and HP to [0, MaxHP], so any fill must set MaxHP before HP,
 * as InitFromCharInfo and Copy both do.
 */
using UnityEngine;

public class ZBCharacterAbility
{
	public float Attack;
	public float Armor;
	public float Dodge;
	public int Grade;
	
	public float MoveSpeed;
	public float AttackSpeed;
	public float RunawaySpeed;
	public float AttackCheckDist;
	public float RunawayCheckDist;
	public float Lifespan;
	public float InfectionChance;
	
	private float _MaxHP;
	private float _HP;
	
	public ZBCharacterAbility()
	{
		Init();
	}
	
	public float MaxHP
	{
		get { return _MaxHP; }
		set { _MaxHP = Mathf.Clamp(value, 0.0f, ZBGameDef.CHAR_MAX_HP); }
	}
	
	public float HP
	{
		get { return _HP; }
		// Example: with MaxHP at 100, setting 150 stores 100 and setting -5 stores 0.
		set { _HP = Mathf.Clamp(value, 0.0f, MaxHP); }
	}
	
	public float HPRate
	{
		get { return _HP / _MaxHP; }
	}
	
	/// <summary>
	/// Zeros every stat, including both HP fields, bypassing the clamping setters.
	/// </summary>
	public void Init()
	{
		Attack = 0.0f;
		Armor = 0.0f;
		Dodge = 0.0f;
		Grade = 0;
		
		MoveSpeed = 0.0f;
		AttackSpeed = 0.0f;
		RunawaySpeed = 0.0f;
		AttackCheckDist = 0.0f;
		RunawayCheckDist = 0.0f;
		Lifespan = 0.0f;
		InfectionChance = 0.0f;
		
		_MaxHP = 0.0f;
		_HP = 0.0f;
	}
	
	public void InitFromCharInfo(ZBCharacterInfo ci)
	{
		Attack = ci.Attack;
		Armor = ci.Armor;
		Dodge = ci.Dodge;
		Grade = ci.Grade;
		
		MoveSpeed = ci.MoveSpeed;
		AttackSpeed = ci.AttackSpeed;
		RunawaySpeed = ci.RunawaySpeed;
		AttackCheckDist = ci.AttackCheckDist;
		RunawayCheckDist = ci.RunawayCheckDist;
		Lifespan = ci.Lifespan;
		InfectionChance = ci.InfectionChance;
		
		MaxHP = ci.HP;
		HP = ci.HP;
	}
	
	/// <summary>
	/// Goes through the clamping setters, so the copied HP can never exceed the copied MaxHP.
	/// </summary>
	public void Copy(ZBCharacterAbility rhs)
	{
		Attack = rhs.Attack;
		Armor = rhs.Armor;
		Dodge = rhs.Dodge;
		Grade = rhs.Grade;
		
		MoveSpeed = rhs.MoveSpeed;
		AttackSpeed = rhs.AttackSpeed;
		RunawaySpeed = rhs.RunawaySpeed;
		AttackCheckDist = rhs.AttackCheckDist;
		RunawayCheckDist = rhs.RunawayCheckDist;
		Lifespan = rhs.Lifespan;
		InfectionChance = rhs.InfectionChance;
		
		MaxHP = rhs.MaxHP;
		HP = rhs.HP;
	}
}
