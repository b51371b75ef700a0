/*
 * Health bar drawn as a sliced bar over a background sprite. The bar's size from the inspector is
 * kept as the full-health size, and SetValue shrinks only its width to a fraction of that size.
 */
using UnityEngine;

public class ZBDummyHpBar : ZBDummyObj
{
    [SerializeField]
    private tk2dSlicedSprite _BarSprite = null;
    [SerializeField]
    private tk2dSprite _BgSprite = null;

    private Vector2 _BarDim = Vector2.zero;

    #region Unity Callbacks
    //====================<Unity Callbacks>=============================
    protected override void Awake()
    {
        base.Awake();

        // The full size is captured once, so every SetValue scales from the original width and not
        // from the last one set.
        _BarDim = _BarSprite.dimensions;
        SetSortingOrder(10);
    }
    //====================</Unity Callbacks>============================
    #endregion

    #region Tool Methods
    //====================<tool method>=================================

    private void SetSortingOrder(int order)
    {
        _BarSprite.SortingOrder = order;
        _BgSprite.SortingOrder = order;
    }

    public void SetValue(float val)
    {
        // Out-of-range input is clamped. For example, 0.25 with a full width of 40 gives 10, and
        // 1.5 gives the full 40.
        val = Mathf.Clamp(val, 0f, 1f);
        _BarSprite.dimensions = new Vector2(val * _BarDim.x, _BarDim.y);
    }
    //====================</tool method>================================
    #endregion
}
