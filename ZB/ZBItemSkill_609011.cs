/***************************************************
 * ZBItemSkill_609011
 * 역   할 : 조종 아이템 스킬
***************************************************/

using UnityEngine;

public class ZBItemSkill_609011 : ZBItemSkill
{
	/// <summary>
	/// Holds the looping effect started after the attack clip, so it can be stopped when the owner
	/// item dies.
	/// </summary>
	ZBEffect _Effect;

	public ZBItemSkill_609011(ZBItem ownerItem) : base(ownerItem)
	{
		
	}
	
	public override void Cast()
	{
		base.Cast();

		PlayAttackAnim();
	}

	public override void OwnerItemDied()
	{
		StopEffect();
		base.OwnerItemDied();
	}
	
	private void PlayAttackAnim()
	{
		// Played without looping, so OnAnimComplete fires when it ends.
		_OwnerItem.PlayAnim("attk_045", false, false);
	}
	
	private void PlayIdleAnim()
	{
		_OwnerItem.PlayAnim("idle_045", false, false);
	}
	
	//공격 애니메이션 완료
	protected override void OnAnimComplete(tk2dSpriteAnimator animator, tk2dSpriteAnimationClip clip)
	{
		// Only the attack clip's completion switches to idle and starts the effect. Idle finishing
		// does nothing, so the effect starts once per cast.
		if(clip.name.Equals("attk_045"))
		{
			//대기 애니메이션
			PlayIdleAnim();
			PlayEffect();
		}
	}

	//이펙트
	private void PlayEffect()
	{
		// Any earlier effect is stopped first, so only one runs at a time.
		StopEffect();
		_Effect = ZBEffectManager.Instance.PlayEffect("Z_meat", true, _OwnerItem.Position3);
	}

	private void StopEffect()
	{
		if(_Effect != null)
		{
			_Effect.Stop();
			_Effect = null;
		}
	}
}
