/***************************************************
 * ZBItemSkill_609901
 * 역   할 : 아이템 9901 스킬
***************************************************/

using UnityEngine;
using System.Collections.Generic;

public class ZBItemSkill_609901 : ZBItemSkill
{
	private float						_AttackRange;
	private List<ZBGameObject>	_TargetObjs = new List<ZBGameObject>();
	private ZBAlarm						_Alarm;

	public ZBItemSkill_609901(ZBItem ownerItem) : base(ownerItem)
	{

	}
	
	public override void Cast()
	{
		base.Cast();

		// Only the range comes from item info. Damage comes from the owner when the mine explodes.
		_AttackRange = _OwnerItem.ItemInfo.GetAttackRange(_OwnerItem.ItemInfo.ItemLevel);
		PlayAnim();
	}
	
	/// <summary>
	/// Before the mine is triggered _Alarm is null, so this does nothing.
	/// </summary>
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
		_OwnerItem.PlayAnim("idle_045", true, false);
	}

	//충돌 처리
	public override void OnCollideWith(ZBGameObject other)
	{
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
		ZBWorldObj owner = _OwnerItem.Owner;
		// Damage is credited to, and sized by, the item's Owner rather than the item itself. If
		// the owner is no longer valid, the explosion deals no damage.
		if(!ZBWorld.IsValidWorldObj(owner))
		{
			return;
		}
		
		//타겟찾기
		_TargetObjs.Clear();		
		// Enemy teams are taken from the owner's team index, not the item's WorldObj.
		int[] enemyIndices = ZBWorld.ENEMY_INDICES[owner.TeamIndex];
		for(int i = 0; i < enemyIndices.Length; ++i)
		{
			_OwnerItem.OwnerWorld.GetObjectsInRange(_OwnerItem, _AttackRange, enemyIndices[i], _TargetObjs);
		}

		//공격력 만큼 데미지
		for(int i = 0; i < _TargetObjs.Count; ++i)
		{
			// The damage equals the owner's Ability.Attack at the moment of explosion, not the
			// item's level stats.
			_TargetObjs[i].TakeDamage(owner, 0, owner.Ability.Attack);
		}		
	}
	
	private void KillItem()
	{
		_OwnerItem.OwnerWorld.KillObject(_OwnerItem);
		// Forced to Dying after KillObject. Alarm 99 later sets Dead.
		_OwnerItem.LifeStatus = ZBGameObject.ELife.Dying;
		SetAlarm();
	}
	
	private void SetAlarm()
	{
		_Alarm = new ZBAlarm();
		_Alarm.OnAlarm = OnAlarm;
	
		// Integer Random.Range excludes its upper bound, so there are 1 or 2 extra explosions,
		// with IDs 1 and 2, clear of 99.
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
			// The final step: alarm 99 marks the item Dead 0.1 seconds after the trigger.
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
