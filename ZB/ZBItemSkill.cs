/***************************************************
 * ZBItemSkill
 * 역   할 : ZBItem 스킬 정의
***************************************************/

using UnityEngine;

/// <summary>
/// Base type for item skills. Attached routes the owner item's animation events into the two
/// virtual handlers, and Detached removes them. Cast records the cast time. Every other virtual
/// method does nothing unless a subclass overrides it.
/// </summary>
public class ZBItemSkill
{
	protected ZBItem	_OwnerItem;
	protected float		_CastTime;

	public ZBItemSkill(ZBItem ownerItem)
	{
		_OwnerItem = ownerItem;	
	}

	//이벤트 처리
	protected virtual void OnAnimEventTrigger(tk2dSpriteAnimator animator, tk2dSpriteAnimationClip clip, int frame)
	{
	
	}
	
	protected virtual void OnAnimComplete(tk2dSpriteAnimator animator, tk2dSpriteAnimationClip clip)
	{
		
	}

	//스킬구동
	public virtual void Attached()
	{
		_OwnerItem.SetAnimEventHandler(OnAnimEventTrigger, OnAnimComplete);
	}

	public virtual void Detached()
	{
		_OwnerItem.ClearAnimEventHandler();
	}
	
	public virtual void Cast()
	{
		// Each subclass Cast shown here calls this first, so _CastTime holds the Time.time of the
		// latest cast.
		_CastTime = Time.time;
	}
	
	public virtual void Process()
	{

	}

	public virtual void Finish()
	{
		
	}

	public virtual void OnCollideWith(ZBGameObject other)
	{
	
	}

	public virtual void OwnerItemDied()
	{

	}
}
