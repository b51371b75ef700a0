/***************************************************
 * ZBItemSkill_609006
 * 역   할 : 폭탄 아이템 스킬 - 일정범위내 폭발
***************************************************/

using UnityEngine;
using System.Collections.Generic;

public class ZBItemSkill_609006 : ZBItemSkill
{
	private float						_Damage;
	private float						_AttackRange;
	private List<ZBGameObject>	_TargetObjs = new List<ZBGameObject>();
	private ZBAlarm					_Alarm;

	public ZBItemSkill_609006(ZBItem ownerItem) : base(ownerItem)
	{
		// The alarm is created once per skill instance. Cast clears it, so a recast does not keep
		// timers from an earlier explosion.
		_Alarm = new ZBAlarm();
		_Alarm.OnAlarm = OnAlarm;
	}
	
	public override void Cast()
	{
		base.Cast();

		_Damage = _OwnerItem.ItemInfo.GetAttack(_OwnerItem.ItemInfo.ItemLevel);
		_AttackRange = _OwnerItem.ItemInfo.GetAttackRange(_OwnerItem.ItemInfo.ItemLevel);

		// Drops any alarms still pending from a previous cast.
		_Alarm.Clear();
		
		PlayAnim();
	}
	
	public override void Process()
	{
		base.Process();

		// Alarm timers only advance while Process is called each frame, and the post-explosion
		// chain depends on them.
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

		// Frames tagged "eff" show the number stored in the frame's eventInt. The frame tagged
		// "attk" sets off the explosion.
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
		// The item is hidden but not killed here; alarm 99 kills it later.
		_OwnerItem.Show(false);

		PlayExplosionEffect(0.5f);	//폭발 작은것 이펙트
		GiveDamage();	//대미지

		SetAlarm();	//4차 폭발에 사용될 알림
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
	
	private void SetAlarm()
	{
		// Integer Random.Range excludes its upper bound, so cnt is 1 or 2. Each of those extra
		// effects fires after a random 0.2–0.6 delay, and alarm 99 fires after 0.1.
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
			KillItem();
			break;
		default:
			// Any alarm ID other than 99 plays an extra explosion effect, scattered within 4 units
			// rather than the 0.5 used for the first blast.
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
			// Places the number above the item, at the bounding box height minus 1.5. For example,
			// a box height of 4 puts it 2.5 units up.
			Vector3 pos = _OwnerItem.Position3 + new Vector3(0f, _OwnerItem.BBox.size.y-1.5f, 0f);	//캐릭터 머리위로 이동
			ZBEffectManager.Instance.PlayEffect(numEff, false, null, pos);
		}	
	}
	
	private void PlayExplosionEffect(float range)
	{
		// A random point around zero within range, used as an offset from the item's position.
		Vector3 pos = _OwnerItem.Position3 + (Vector3)ZBWorld.GetRandomAroundPos(Vector2.zero, range);
		ZBEffectManager.Instance.PlayEffect("Bomb_Explosion", false, pos);
	}

	private void KillItem()
	{
		_OwnerItem.OwnerWorld.KillObject(_OwnerItem);
	}
}
