/***************************************************
 * ZBItemSkill_609004
 * 역   할 : 버프 아이템 스킬 - 광역 버프 지역 생성
***************************************************/

using UnityEngine;
using System.Collections.Generic;

public class ZBItemSkill_609004 : ZBItemSkill
{
	private float						_BuffVal;
	private float						_BuffRange;
	private List<ZBGameObject>	_TargetObjs = new List<ZBGameObject>();

	public ZBItemSkill_609004(ZBItem ownerItem) : base(ownerItem)
	{
		
	}
	
	public override void Cast()
	{
		base.Cast();

		// The attack stat at the item's level is used as the buff amount, and the attack range as
		// the buff radius.
		_BuffVal = _OwnerItem.ItemInfo.GetAttack(_OwnerItem.ItemInfo.ItemLevel);
		_BuffRange = _OwnerItem.ItemInfo.GetAttackRange(_OwnerItem.ItemInfo.ItemLevel);
		PlayEffect();
		GiveBuff();
	}
	
	//버프주기
	private void GiveBuff()
	{
		//타겟찾기
		_TargetObjs.Clear();		
		// Searches the allied team indices for the item's team. The list is cleared once, then
		// filled by the call for each team.
		int[] ourForceIndices = ZBWorld.OUR_FORCE_INDICES[_OwnerItem.WorldObj.TeamIndex];
		for(int i = 0; i < ourForceIndices.Length; ++i)
		{
			_OwnerItem.OwnerWorld.GetObjectsInRange(_OwnerItem, _BuffRange, ourForceIndices[i], _TargetObjs);
		}

		//버프
		for(int i = 0; i < _TargetObjs.Count; ++i)
		{
			// Each ally in range gets ATTACK_UP for the item's LifeSpan. This runs only once, at
			// cast, so units entering the area later are not buffed.
			_TargetObjs[i].TakeBuff(_OwnerItem.WorldObj, (int)ZBWorldObj.BUFF.ATTACK_UP, _BuffVal, _OwnerItem.LifeSpan, 0f, 0f);
		}		
	}
	
	private void PlayEffect()
	{
		ZBEffectManager.Instance.PlayEffect("BuffArea", false, _OwnerItem.Position3);
	}
}
