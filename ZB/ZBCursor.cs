/*
 * Drag cursor that shows an item's animation. When a drag ends, it either spawns the selected item
 * at its position or shows an X marker. AttachModel loads the item's animation asset, falling back
 * to a default chosen by item type, and starts a looping idle clip.
 */
using UnityEngine;

public class ZBCursor : ZBCursorBase
{
	[SerializeField]
	private Transform			_Model;
	
	[SerializeField]
	private Transform			_XObj;
	
	
	private tk2dSpriteAnimator	_Animator;
	
	private tk2dSprite			_XSprite;
	
	
	
	protected override void Awake()
	{
		base.Awake();


		this._Animator			= this._Model.GetComponent<tk2dSpriteAnimator>();
		this._XSprite			= this._XObj.GetComponent<tk2dSprite>();
		
		this.SetSortingOrder(ZBGameDef.SORT_ORDER_CURSOR);
	}
	
	
	private void SetSortingOrder(int order)
	{
		this._Animator.Sprite.SortingOrder	= order;
		this._XSprite.SortingOrder			= order;
	}
	
	
	/// <summary>
	/// The bundle comes from itemType and the asset name from itemID plus "_Animation". If that
	/// asset is missing, a default ID picked by whether the type is SIT_ZOMBIE is tried. If that
	/// also fails, or the asset has no animation or valid clip, the animator keeps its previous
	/// library.
	/// </summary>
	public override void AttachModel(int itemID, int itemType)
	{
		string bundleName		= ZBGameDef.SIT_BUNDLE_NAME[itemType];	// SIT = Soul Item Type
		string animName			= string.Format("{0}_Animation", itemID);
		
		GameObject animObj		= ZBAssetServer.LoadAsset<GameObject>(bundleName, animName);
		if (animObj == null)
		{
			// 참조 이미지
			int defBaseID		= (itemType == ZBGameDef.SIT_ZOMBIE) ? 120001 : 609001;
			animName			= string.Format("{0}_Animation", defBaseID);
			animObj				= ZBAssetServer.LoadAsset<GameObject>(bundleName, animName);
			if (animObj == null)
			{
				return;
			}
		}
		
		
		tk2dSpriteAnimation	tk2dAnimation	= animObj.GetComponent<tk2dSpriteAnimation>();
		if (tk2dAnimation == null)
			return;
		
		tk2dSpriteAnimationClip	clip		= tk2dAnimation.FirstValidClip;
		if (clip == null)
			return;
		
		
		this._Animator.Library	= tk2dAnimation;
		// The first frame of the first valid clip is shown before playing, so the cursor has a
		// sprite even when no idle_045 clip exists.
		this._Animator.SetSprite(clip.frames[0].spriteCollection, clip.frames[0].spriteId);
		
		this.PlayAnim("idle_045");
		
		this.ShowX(false);
	}
	
	private void PlayAnim(string animName)
	{
		tk2dSpriteAnimationClip	clip	= this._Animator.Library.GetClipByName(animName);
		if (clip == null)
			return;
		
		clip.wrapMode	= tk2dSpriteAnimationClip.WrapMode.Loop;
		this._Animator.Play(clip);
	}
	
	private void ShowX(bool bShow)
	{
		this._XObj.gameObject.SetActive(bShow);
	}
	
	
	
	public override void EndDrag()
	{
		if (this._bDropAnywhere || this._OwnerGame.World.Map.IsWalkablePos(this.Position))
		{
			this._OwnerGame.SpawnSelectedItem(this.Position);
			this._OwnerGame.HideCursor();
		}
		else
			this.ShowX(true);	// X 표시
	}
}
