/***************************************************
 * ZBItemSkill_609003
 * 역   할 : 지진의 발판 스킬 - 근접광역공격
***************************************************/

using UnityEngine;
using System.Collections.Generic;

public class ZBItemSkill_609003 : ZBItemSkill
{
	private float						_AttackRange;
	private List<ZBGameObject>	_TargetObjs = new List<ZBGameObject>();
	private Vector2					_PrevAnimPos = Vector2.zero;	//지난 프레임의 애니메이션 포지션

	public ZBItemSkill_609003(ZBItem ownerItem) : base(ownerItem)
	{

	}
	
	public override void Cast()
	{
		base.Cast();

		_AttackRange = _OwnerItem.ItemInfo.GetAttackRange(_OwnerItem.ItemInfo.ItemLevel);
		// This enlarges the shadow for the jump animation. MoveOwnerItem then adjusts its Y each
		// frame.
		_OwnerItem.SetShadowScale(10f);
		PlayAnim();	//애니메이션
		InitOwnerItemPos();	
	}
	
	public override void Process()
	{
		base.Process();
		
		//실제 포지션 이동 ( 아이템의 AnimClip이 Loop일 경우 포지션이 되돌아오는데 애니메이션 포지션을 더해서 보정해준다 )
		MoveOwnerItem();
	}

	//애니메이션 이벤트
	protected override void OnAnimEventTrigger(tk2dSpriteAnimator animator, tk2dSpriteAnimationClip clip, int frame)
	{
		// Only frames tagged "attk" deal damage, play effects and shake the camera. Other event
		// frames are ignored.
		tk2dSpriteAnimationFrame aFrame = clip.frames[frame];

		if(aFrame.eventInfo.Equals("attk"))
		{
			Attack();
			PlayEffect();
			ShakeCamera();
		}
	}

	//애니메이션 구동
	private void PlayAnim()
	{
		_OwnerItem.PlayAnim("attk_270", true, false);
		_OwnerItem.PlayNtyAnim("609003_na_attk", true);
	}
	
	//OwnerItem의 포지션을 PlayAnim()후의 포지션으로 설정
	private void InitOwnerItemPos()
	{
		_OwnerItem.animation.Sample();	//강제로 갱신
		_OwnerItem.Position += _OwnerItem.AnimPos;
		_PrevAnimPos = _OwnerItem.AnimPos;
	}
	
	//실제 포지션 이동 ( 아이템의 AnimClip이 Loop일 경우 포지션이 되돌아오는데 애니메이션 포지션을 더해서 보정해준다 )
	private void MoveOwnerItem()
	{
		Vector2 moveVec = _OwnerItem.AnimPos - _PrevAnimPos;
		_PrevAnimPos = _OwnerItem.AnimPos;
		_OwnerItem.Position += moveVec;

		//ShadowPosY 보정
		float shadowY = _OwnerItem.AnimShadowPosY - _OwnerItem.AnimPos.y;
		if(shadowY > 0f)	//위로 올라갔을때는 보정하지 않는다
		{
			shadowY = 0f;
		}
		_OwnerItem.SetShadowPosY(shadowY);

		//Map의 범위를 벗어나면 사라지도록 함
		if(ZBWorld.IsValidGameObj(_OwnerItem))
		{
			// The item is killed once it passes the map's left edge. The kill check happens only
			// while the item is still valid, so it is not killed twice.
			if(_OwnerItem.Position.x < _OwnerItem.OwnerWorld.Map.MapRect.xMin)
			{
				_OwnerItem.OwnerWorld.KillObject(_OwnerItem);
			}
		}
	}

	//일정 범위의 타겟을 찾아 공격
	private void Attack()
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
			// Damage is a rate of 1 applied to targets, not the item's attack value.
			_TargetObjs[i].TakeRateDamage(_OwnerItem.WorldObj, 0, 1f);
		}	
	}

	//이펙트
	private void PlayEffect()
	{
		ZBEffectManager.Instance.PlayEffect("Frog_dust", false, _OwnerItem.Position3);
		ZBEffectManager.Instance.PlayEffect("Frog_crack", false, _OwnerItem.Position3);
	}

	//게임카메라 흔들림
	private void ShakeCamera()
	{
		_OwnerItem.OwnerWorld.OwnerGame.GameCamera.PlayAnim("gamecam_shake", false);
	}
}
