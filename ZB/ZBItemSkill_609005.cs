/***************************************************
 * ZBItemSkill_609005
 * 역   할 : 디버프 아이템 스킬 - 광역 디버프 지역 생성
***************************************************/

using UnityEngine;
using System.Collections.Generic;

public class ZBItemSkill_609005 : ZBItemSkill
{
	private float						_BuffRange;
	private List<ZBGameObject>	_TargetObjs = new List<ZBGameObject>();

	public ZBItemSkill_609005(ZBItem ownerItem) : base(ownerItem)
	{
		
	}
	
	public override void Cast()
	{
		base.Cast();

		// Only the range is read here; no attack value is used.
		_BuffRange = _OwnerItem.ItemInfo.GetAttackRange(_OwnerItem.ItemInfo.ItemLevel);
		PlayEffect();
		GiveBuff();
	}
	
	//버프주기
	private void GiveBuff()
	{
		//타겟찾기
		_TargetObjs.Clear();		
		// Enemy team indices for the item's team. The list is cleared once, then filled by the
		// call for each team.
		int[] enemyIndices = ZBWorld.ENEMY_INDICES[_OwnerItem.WorldObj.TeamIndex];
		for(int i = 0; i < enemyIndices.Length; ++i)
		{
			_OwnerItem.OwnerWorld.GetObjectsInRange(_OwnerItem, _BuffRange, enemyIndices[i], _TargetObjs);
		}

		//버프
		for(int i = 0; i < _TargetObjs.Count; ++i)
		{
			// Each enemy found gets the SPEED_UP buff ID with a value of 0 for the item's
			// LifeSpan. This is applied once, at cast.
			_TargetObjs[i].TakeBuff(_OwnerItem.WorldObj, (int)ZBWorldObj.BUFF.SPEED_UP, 0f, _OwnerItem.LifeSpan, 0f, 0f);
		}		
	}
	
	private void PlayEffect()
	{
		ZBEffectManager.Instance.PlayEffect("ElectricSpark", false, _OwnerItem.Position3);
	}
}
