/*
 * Pooled blood-splat decoration. ResetSprite shows one of nine named sprites picked at random, and
 * the splat is drawn at the shared dummy sorting order. Every Position assignment picks a fresh
 * random depth between BLOOD_MIN_Z and BLOOD_MAX_Z.
 */
using UnityEngine;

public class ZBDummyBlood : ZBDummyObj
{
    private static string[] spriteNames = { "Blood01", "Blood02", "Blood03", "Blood04", "Blood05", "Blood06", "Blood07", "Blood08", "Blood09" };

    protected tk2dSprite _Sprite = null;

    public override Vector2 Position
    {
        // Z is re-randomised on every set, so moving an existing splat also changes its depth
        // among the other splats.
        set { _Trans.localPosition = new Vector3(value.x, value.y, Random.Range(ZBGameDef.BLOOD_MIN_Z, ZBGameDef.BLOOD_MAX_Z)); }
    }

    #region Unity Callbacks
    //====================<Unity Callbacks>=============================
    protected override void Awake()
    {
        base.Awake();

        // The tk2dSprite must be on the same GameObject, because SetSortingOrder uses it right
        // away.
        _Sprite = GetComponent<tk2dSprite>();
        SetSortingOrder(ZBGameDef.SORT_ORDER_DUMMY);
    }
    //====================</Unity Callbacks>============================
    #endregion

    #region Tool Methods
    //====================<tool method>=================================

    private void SetSortingOrder(int order)
    {
        _Sprite.SortingOrder = order;
    }

    public void ResetSprite()
    {
        // The integer overload of Random.Range excludes its upper bound, so the index runs from 0
        // to 8.
        int randIdx = Random.Range(0, spriteNames.Length);
        _Sprite.SetSprite(spriteNames[randIdx]);
    }
    //====================</tool method>================================
    #endregion
}
