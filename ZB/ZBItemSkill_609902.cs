/***************************************************
 * ZBItemSkill_609902
 * 역   할 : 아이템 9902 ~ 9904 공용 스킬
***************************************************/

using UnityEngine;
using System.Collections.Generic;

public class ZBItemSkill_609902 : ZBItemSkill
{
	private float						_AttackRange;
	private List<ZBGameObject>	_TargetObjs = new List<ZBGameObject>();
	private ZBAlarm						_Alarm;

	public ZBItemSkill_609902(ZBItem ownerItem) : base(ownerItem)
	{
		// Created once per instance, with its callback wired here. Cast clears it before each use.
		_Alarm = new ZBAlarm();
		_Alarm.OnAlarm = OnAlarm;
	}
	
	public override void Cast()
	{
		base.Cast();

		_AttackRange = _OwnerItem.ItemInfo.GetAttackRange(_OwnerItem.ItemInfo.ItemLevel);
		// Drops any alarms still pending from a previous cast.
		_Alarm.Clear();		
		PlayAnim();
	}
	
	public override void Process()
	{
		base.Process();
		
		_Alarm.Update();
	}
	
	//애니메이션
	private void PlayAnim()
	{
		_OwnerItem.PlayAnim("attk_045", true, false);
	}

	//애니메이션 이벤트
	protected override void OnAnimEventTrigger(tk2dSpriteAnimator animator, tk2dSpriteAnimationClip clip, int frame)
	{
		tk2dSpriteAnimationFrame aFrame = clip.frames[frame];

		// Frames tagged "eff" show the number stored in eventInt. The frame tagged "attk" sets off
		// the explosion.
		if(aFrame.eventInfo.Equals("eff"))
		{
			PlayNumEffect(aFrame.eventInt);
		}
		else if(aFrame.eventInfo.Equals("attk"))
		{
			Explode();
		}
	}
	
	//폭발
	private void Explode()
	{
		// The item is hidden here; alarm 99 kills it later.
		_OwnerItem.Show(false);
		PlayExplosionEffect(0.5f);	//폭발 작은것 이펙트
		GiveDamage();	//대미지
		SetAlarm();	//4차 폭발에 사용될 알림
	}

	private void GiveDamage()
	{
		// Damage is credited to the item's Owner. If the owner is no longer valid, the explosion
		// does no damage, but the effects and alarms still run.
		ZBWorldObj owner = _OwnerItem.Owner;
		if(!ZBWorld.IsValidWorldObj(owner))
		{
			return;
		}
		
		//타겟찾기
		_TargetObjs.Clear();		
		int[] enemyIndices = ZBWorld.ENEMY_INDICES[owner.TeamIndex];
		for(int i = 0; i < enemyIndices.Length; ++i)
		{
			_OwnerItem.OwnerWorld.GetObjectsInRange(_OwnerItem, _AttackRange, enemyIndices[i], _TargetObjs);
		}

		//공격력 만큼 데미지
		for(int i = 0; i < _TargetObjs.Count; ++i)
		{
			// Each enemy takes the owner's current Ability.Attack. For example, an owner with
			// Attack 30 deals 30 to every enemy in _AttackRange.
			_TargetObjs[i].TakeDamage(owner, 0, owner.Ability.Attack);
		}		
	}
	
	private void SetAlarm()
	{
		// cnt is 1 or 2, because the integer upper bound is excluded. The extra explosion IDs are
		// 0 and 1, and each fires after a random 0.2–0.6 delay.
		for(int i = 0, cnt = UnityEngine.Random.Range(1, 3); i < cnt; ++i)
		{
			_Alarm.AddAlarm(new ZBAlarm.Elem(i, UnityEngine.Random.Range(0.2f, 0.6f), true, false));
		}
		_Alarm.AddAlarm(new ZBAlarm.Elem(99, 0.1f));
	}
	
	private void OnAlarm(int alarmID)
	{
		switch(alarmID)
		{
		case 99:
			// Alarm 99, due 0.1 seconds after the explosion, removes the item from the world.
			KillItem();
			break;
		default:
			PlayExplosionEffect(4f);
			break;
		}
	}
	
	private void PlayNumEffect(int num)
	{
		ZBEffectNumber numEff = ZBEffectManager.Instance.GetEffect("Number") as ZBEffectNumber;
		if(numEff != null)
		{
			numEff.Number = num;
			// Places the number at the bounding box height minus 1.5 above the item. For example,
			// a height of 4 puts it 2.5 units up.
			Vector3 pos = _OwnerItem.Position3 + new Vector3(0f, _OwnerItem.BBox.size.y-1.5f, 0f);	//캐릭터 머리위로 이동
			ZBEffectManager.Instance.PlayEffect(numEff, false, null, pos);
		}	
	}
	
	private void PlayExplosionEffect(float range)
	{
		Vector3 pos = _OwnerItem.Position3 + (Vector3)ZBWorld.GetRandomAroundPos(Vector2.zero, range);
		ZBEffectManager.Instance.PlayEffect("Bomb_Explosion", false, pos);
	}

	private void KillItem()	//kill item
	{
		_OwnerItem.OwnerWorld.KillObject(_OwnerItem);
	}
}
