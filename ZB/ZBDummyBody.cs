/*
 * Pooled copy of a character body left in the world. CopySprite reproduces the frame and flip of a
 * live sprite and tints it. SetShadowPos moves the shadow child, which is assigned in the
 * inspector. Every Position assignment picks a random depth between BODY_MIN_Z and BODY_MAX_Z.
 */
using UnityEngine;

public class ZBDummyBody : ZBDummyObj
{
	[SerializeField]
	private Transform _Shadow = null;
	
	protected tk2dSprite _Sprite = null;

    public override Vector2 Position
    {
        // Z is re-randomised on each set, so repositioning a body can change its draw depth
        // relative to other bodies.
        set { _Trans.localPosition = new Vector3(value.x, value.y, Random.Range(ZBGameDef.BODY_MIN_Z, ZBGameDef.BODY_MAX_Z)); }
    }

    #region Unity Callbacks
    //====================<Unity Callbacks>=============================
    protected override void Awake()
    {
        base.Awake();

        _Sprite = GetComponent<tk2dSprite>();
        SetSortingOrder(ZBGameDef.SORT_ORDER_DUMMY);
    }
    //====================</Unity Callbacks>============================
    #endregion

	#region Tool Methods
	//====================<tool method>=================================

	private void SetSortingOrder(int order) {
        _Sprite.SortingOrder = order;
	}

	public void CopySprite(tk2dBaseSprite src, Color color) {
		// The sprite is set by collection and id, so the copy shows exactly the source frame even
		// when that frame comes from a collection other than its current one.
		_Sprite.SetSprite(src.Collection, src.spriteId);
		_Sprite.FlipX = src.FlipX;
		_Sprite.FlipY = src.FlipY;
		// The tint replaces the sprite's colour outright and does not multiply the source sprite's
		// colour.
		_Sprite.color = color;
	}

	public void SetShadowPos(Vector3 pos) {
		_Shadow.localPosition = pos;
	}
	//====================</tool method>================================
	#endregion
}
