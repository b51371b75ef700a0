/*
 * Animated bullet that picks a tk2d clip by sprite subtype. Character and axe bullets append a
 * direction postfix and flip the sprite for mirrored headings, while others play the clip named in
 * the info. On reaching its destination it disables its collider and switches to an idle clip. It
 * then waits three seconds, fades out and is killed.
 */
using System.Collections;

using UnityEngine;

public class ZBBulletAnim : ZBBullet
{
	/// <summary>
	/// Indexed by the value from GetRotFromDir4 or GetRotFromDir8; repeated postfixes serve both
	/// mirrored headings, told apart by FlipX in PlayCharAnim and PlayAxeAnim.
	/// </summary>
	private static string[] CHAR_ANIM_ROT_POSTFIX	= new string[] { "_135", "_135", "_045", "_045" };
	private static string[] AXE_ANIM_ROT_POSTFIX	= new string[] { "_090", "_135", "_180", "_135", "_090", "_045", "_000", "_045" };
	
	
	[SerializeField]
	private Transform			_Model;
	
	
	private tk2dSpriteAnimator	_Animator;
	
	
	private Color				_FadeColor		= Color.white;
	
	
	
	protected override void Awake()
	{
		base.Awake();

		this._Animator			= this._Model.GetComponent<tk2dSpriteAnimator>();
		
		this.SetSortingOrder(ZBGameDef.SORT_ORDER_BULLET);
	}
	
	
	private void SetSortingOrder(int order)
	{
		this._Animator.Sprite.SortingOrder	= order;
	}
	
	
	protected override void AttachModel()
	{
		switch (this._BulletInfo.SpriteSubType)
		{
		case EBulletSpriteSubType.Character:
			this.AttachCharacterModel();
			break;
		
		case EBulletSpriteSubType.Axe:
			this.AttachAxeModel();
			break;

		default:
			this.AttachNormalModel();
			break;
		}
		
		this._Animator.Sprite.color	= Color.white;
	}
	
	private void AttachNormalModel()
	{
		this.PlayAnim(this._BulletInfo.SpriteName);
	}

	private void AttachCharacterModel()
	{
		this.PlayCharAnim(this._BulletInfo.SpriteName, ZBConvert.GetRotFromDir4(this._MoveDir));
	}

	private void AttachAxeModel()
	{
		this.PlayAxeAnim(this._BulletInfo.SpriteName, ZBConvert.GetRotFromDir8(this._MoveDir));
	}
	
	
	protected override void ReachedDestPos()
	{
		this._State	= EState.MoveEnd;
		
		// With the collider off, the idle, fading bullet can no longer hit anything.
		this.EnableZBCollider(false);
		
		
		switch (this._BulletInfo.SpriteSubType)
		{
		case EBulletSpriteSubType.Character:
			this.PlayCharAnim("idle", ZBConvert.GetRotFromDir4(this._MoveDir));
			break;
		
		case EBulletSpriteSubType.Axe:
			this.PlayAxeAnim(this._BulletInfo.SpriteName + "_idle", ZBConvert.GetRotFromDir8(this._MoveDir));
			break;
			
		default:
			this.PlayAnim(this._BulletInfo.SpriteName + "_idle");
			break;
		}
		
		
		// 페이드 아웃 연출 후
		base.StartCoroutine(this.FadeOut());
	}
	
	/// <summary>
	/// Alpha drops by deltaTime each frame, so the fade takes about one second after the 3 s wait.
	/// Clamping to 0 makes the last shown frame fully transparent before the kill.
	/// </summary>
	private IEnumerator FadeOut()
	{
		// 대기
		yield return new WaitForSeconds(3f);
		
		// 페이드
		this._FadeColor.a	= 1f;
		while (this._FadeColor.a > 0f)
		{
			this._FadeColor.a	-= Time.deltaTime;
			if (this._FadeColor.a < 0f)
				this._FadeColor.a	= 0f;

			this._Animator.Sprite.color	= this._FadeColor;
			
			yield return null;
		}
		
		this._OwnerWorld.KillObject(this);
	}
	
	
	#region anim methods
	private void PlayAnim(string animName)
	{
		tk2dSpriteAnimationClip	clip	= this._Animator.Library.GetClipByName(animName);
		if (clip == null)
			return;

		this._Animator.Play(clip);
	}
	
	private void PlayCharAnim(string animName, int rot)
	{
		// Clamping keeps an out-of-range rotation inside the table; for example, rot 2 plays the
		// "_045" clip with FlipX on.
		rot				= Mathf.Clamp(rot, 0, CHAR_ANIM_ROT_POSTFIX.Length - 1);
		animName		+= CHAR_ANIM_ROT_POSTFIX[rot];

		this.PlayAnim(animName);
		
		this._Animator.Sprite.FlipX	= (rot == 1 || rot == 2) ? true : false;
	}
	
	private void PlayAxeAnim(string animName, int rot)
	{
		rot				= Mathf.Clamp(rot, 0, AXE_ANIM_ROT_POSTFIX.Length - 1);
		animName		+= AXE_ANIM_ROT_POSTFIX[rot];

		this.PlayAnim(animName);
		
		this._Animator.Sprite.FlipX	= (rot >= 3 && rot <= 5) ? true : false;
	}
	#endregion // anim methods
}
