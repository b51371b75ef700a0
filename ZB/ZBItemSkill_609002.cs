/***************************************************
 * ZBItemSkill_609002
 * 역   할 : 자석 스킬 - 일정 범위내의 유닛 흡수 ( 지속형 )
***************************************************/

using UnityEngine;
using System.Collections.Generic;

public class ZBItemSkill_609002 : ZBItemSkill
{
	private const float _TargetFindInterval = 0.5f;	//타겟 검색 주기

	private float						_PullRange;
	private List<ZBGameObject>	_TargetObjs = new List<ZBGameObject>();
	private float						_LastTargetFindTime;
	private Vector2					_PrevAnimPos = Vector2.zero;	//지난 프레임의 애니메이션 포지션

	private ZBEffect _Effect;

	public ZBItemSkill_609002(ZBItem ownerItem) : base(ownerItem)
	{

	}

	public override void Cast()
	{
		base.Cast();

		_PullRange = _OwnerItem.ItemInfo.GetAttackRange(_OwnerItem.ItemInfo.ItemLevel);
		// Targets are found at cast and then again only every _TargetFindInterval. Between
		// searches, the same list is pulled.
		FindTargets();	//타겟찾기
		_LastTargetFindTime = Time.time;
		PlayAnim();		//애니메이션
		InitOwnerItemPos();	
		PlayEffect();
	}

	public override void Process()
	{
		base.Process();

		// This stops once the item is no longer a valid world object, so nothing is moved or
		// pulled after it dies.
		if(!ZBWorld.IsValidGameObj(_OwnerItem))
		{
			return;
		}
		
		//실제 포지션 이동 ( 아이템의 AnimClip이 Loop일 경우 포지션이 되돌아오는데 애니메이션 포지션을 더해서 보정해준다 )
		MoveOwnerItem();

		PullTargets();

		//타겟 찾기
		float termTime = Time.time - _LastTargetFindTime;
		if(termTime > _TargetFindInterval)
		{
			// This keeps the leftover fraction so searches stay on a fixed 0.5s grid. For example,
			// a gap of 0.7 sets the last time to now minus 0.2.
			_LastTargetFindTime = Time.time - (termTime%_TargetFindInterval);	//오차보정
			FindTargets();
		}
	
		MoveEffect();
	}

	public override void OwnerItemDied()
	{
		StopEffect();
		base.OwnerItemDied();
	}
	
	public override void Finish()
	{
		_OwnerItem.OwnerWorld.OwnerGame.HUD.ItemUsePanel.ItemUseGrp1.Show(false);	//아이템 사용 그룹 끔
		base.Finish();
	}

	//애니메이션 구동
	private void PlayAnim()
	{
		_OwnerItem.PlayAnim("attk_045", true, false);
		_OwnerItem.PlayNtyAnim("609002_na_suck", true);
	}
	
	//OwnerItem의 포지션을 PlayAnim()후의 포지션으로 설정
	private void InitOwnerItemPos()
	{
		// The animation is sampled so AnimPos already reflects the newly played clip before it is
		// added to Position.
		_OwnerItem.animation.Sample();	//강제로 갱신
		_OwnerItem.Position += _OwnerItem.AnimPos;
		_PrevAnimPos = _OwnerItem.AnimPos;
	}
	
	//실제 포지션 이동 ( 아이템의 AnimClip이 Loop일 경우 포지션이 되돌아오는데 애니메이션 포지션을 더해서 보정해준다 )
	private void MoveOwnerItem()
	{
		// Only the change in AnimPos since the last frame is added. This way a looping clip
		// snapping its offset back does not move the item backward.
		Vector2 moveVec = _OwnerItem.AnimPos - _PrevAnimPos;
		_PrevAnimPos = _OwnerItem.AnimPos;
		_OwnerItem.Position += moveVec;
	}

	//타겟찾기
	private void FindTargets()
	{
		_TargetObjs.Clear();		
		int[] enemyIndices = ZBWorld.ENEMY_INDICES[_OwnerItem.WorldObj.TeamIndex];
		for(int i = 0; i < enemyIndices.Length; ++i)
		{
			_OwnerItem.OwnerWorld.GetObjectsInRange(_OwnerItem, _PullRange, enemyIndices[i], _TargetObjs);
		}
	}
	
	//끌어당김
	private void PullTargets()
	{
		for(int i = 0; i < _TargetObjs.Count; ++i)
		{
			_TargetObjs[i].BePulled(_OwnerItem.WorldObj, _OwnerItem.Position, _OwnerItem.ItemInfo.Param.FloatVal);
		}
	}

	//이펙트
	private void PlayEffect()
	{
		// Any previous effect is stopped first so a repeat cast does not leave an orphaned looping
		// effect.
		StopEffect();
		_Effect = ZBEffectManager.Instance.PlayEffect("609002", true, _OwnerItem.Position3);
	}

	private void StopEffect()
	{
		if(_Effect != null)
		{
			_Effect.Stop();
			_Effect = null;
		}
	}

	private void MoveEffect()
	{
		if(_Effect != null)
		{
			_Effect.transform.localPosition = _OwnerItem.Position3;
		}
	}
}
