/*
 * Static-sprite bullet: Awake finds the tk2dSprite on the serialized model and sets the bullet
 * sorting order, and AttachModel swaps in the sprite named by the bullet info.
 */
using UnityEngine;

public class ZBBulletNormal : ZBBullet
{
	[SerializeField]
	private Transform		_Model;
	
	
	private tk2dSprite		_Sprite;
	
	
	
	protected override void Awake()
	{
		base.Awake();

		this._Sprite	= this._Model.GetComponent<tk2dSprite>();
		
		this.SetSortingOrder(ZBGameDef.SORT_ORDER_BULLET);
	}
	
	
	private void SetSortingOrder(int order)
	{
		this._Sprite.SortingOrder	= order;
	}
	
	
	protected override void AttachModel()
	{
		this._Sprite.SetSprite(this._BulletInfo.SpriteName);
	}
}
