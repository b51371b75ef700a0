/***************************************************
 * ZBItemSkill_609008
 * 역   할 : 근접지뢰 아이템 스킬 - 일정범위내 폭발
***************************************************/

using UnityEngine;
using System.Collections.Generic;

public class ZBItemSkill_609008 : ZBItemSkill
{
	private float						_Damage;
	private float						_AttackRange;
	/// <summary>
	/// Stays null until the mine is triggered. Process checks for null, so no alarm runs before
	/// then.
	/// </summary>
	private ZBAlarm						_Alarm;
	private List<ZBGameObject>	_TargetObjs = new List<ZBGameObject>();

	public ZBItemSkill_609008(ZBItem ownerItem) : base(ownerItem)
	{

	}

	public override void Cast()
	{
		base.Cast();
	
		_Damage = _OwnerItem.ItemInfo.GetAttack(_OwnerItem.ItemInfo.ItemLevel);
		_AttackRange = _OwnerItem.ItemInfo.GetAttackRange(_OwnerItem.ItemInfo.ItemLevel);
		
		PlayAnim();
	}
	
	public override void Process()
	{
		base.Process();
		
		if(_Alarm != null)
		{
			_Alarm.Update();
		}
	}
	
	//애니메이션
	private void PlayAnim()
	{
		// The idle clip loops; nothing further happens until a collision.
		_OwnerItem.PlayAnim("idle_045", true, false);
	}

	//충돌 처리
	public override void OnCollideWith(ZBGameObject other)
	{
		// The colliding object is not inspected, so any collision reported to this skill sets off
		// the mine.
		Explode();
		KillItem();
	}
	
	//폭발
	private void Explode()
	{
		ZBSingletonObj<ZBSoundManager>.Instance.PlayGameSound("Explo_Mine01");
		_OwnerItem.Show(false);

		PlayExplosionEffect(0.5f);	//폭발 작은것 이펙트
		GiveDamage();	//대미지
	}

	private void GiveDamage()
	{
		//타겟찾기
		_TargetObjs.Clear();		
		int[] enemyIndices = ZBWorld.ENEMY_INDICES[_OwnerItem.WorldObj.TeamIndex];
		for(int i = 0; i < enemyIndices.Length; ++i)
		{
			_OwnerItem.OwnerWorld.GetObjectsInRange(_OwnerItem, _AttackRange, enemyIndices[i], _TargetObjs);
		}

		//공격력 만큼 데미지
		for(int i = 0; i < _TargetObjs.Count; ++i)
		{
			_TargetObjs[i].TakeDamage(_OwnerItem.WorldObj, 0, _Damage);
		}		
	}
	
	private void KillItem()
	{
		_OwnerItem.OwnerWorld.KillObject(_OwnerItem);
		// After KillObject, the status is forced to Dying. The change to Dead is left to alarm 99.
		_OwnerItem.LifeStatus = ZBGameObject.ELife.Dying;
		SetAlarm();
	}
	
	private void SetAlarm()
	{
		// A fresh alarm is built on each trigger. IDs start at 1, so no explosion ID clashes with
		// 99.
		_Alarm = new ZBAlarm();
		_Alarm.OnAlarm = OnAlarm;
	
		// Integer Random.Range excludes its upper bound, so there are 1 or 2 extra explosions,
		// each after a random 0.2–0.6 delay.
		for(int i = 0, cnt = UnityEngine.Random.Range(1, 3); i < cnt; ++i)
		{
			_Alarm.AddAlarm(new ZBAlarm.Elem(i+1, UnityEngine.Random.Range(0.2f, 0.6f), true, false));
		}
		_Alarm.AddAlarm(new ZBAlarm.Elem(99, 0.1f));
	}
	
	private void OnAlarm(int alarmID)
	{
		if(alarmID == 99)
		{
			// Alarm 99, set for 0.1 seconds, moves the item from Dying to Dead.
			_OwnerItem.LifeStatus = ZBGameObject.ELife.Dead;
		}
		else
		{
			PlayExplosionEffect(4f);
		}
	}

	private void PlayExplosionEffect(float range)
	{
		Vector3 pos = _OwnerItem.Position3 + (Vector3)ZBWorld.GetRandomAroundPos(Vector2.zero, range);
		ZBEffectManager.Instance.PlayEffect("Bomb_Explosion", false, pos);
	}
}
