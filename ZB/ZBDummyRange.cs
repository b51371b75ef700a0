/*
 * Attack-range marker: a sprite scaled to a requested radius, with depth derived from y, that
 * fades out when removed before going back to the pool. ResetObject restores unit scale on spawn,
 * and SetSprite makes the sprite opaque white again. DestroySelf starts the FadeOut coroutine
 * instead of despawning at once, and the coroutine calls DestroySelfInner once alpha reaches zero.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// 공격 범위 표시.
/// GameObj 와는 개념적으로 다르므로(GameObj 는 World 상의 object. 서버에서 제어.
///                                  Dummy 는 장식 오브젝트. 서버에서 제어 하지 않음.)
/// 클래스를 따로 만듬.
/// </summary>
public class ZBDummyRange : ZBDummyObj
{
    private tk2dSprite _Sprite = null;
    private Color _FadeColor = Color.white;

    public override Vector2 Position
    {
        set { _Trans.localPosition = new Vector3(value.x, value.y, ZBWorld.CalcZ(value.y) * ZBGameDef.RANGE_Z_SCALE_FACTOR + ZBGameDef.RANGE_Z); }
    }

    #region Unity Callbacks
    //====================<Unity Callbacks>=============================
    protected override void Awake()
    {
        base.Awake();

        _Sprite = GetComponent<tk2dSprite>();
        SetSortingOrder(ZBGameDef.SORT_ORDER_RANGE);
    }
    //====================</Unity Callbacks>============================
    #endregion

    #region Tool Methods
    //====================<tool method>=================================
    protected override void ResetObject()
    {
        base.ResetObject();

        // Unit scale is restored so a reused marker does not keep the radius scale from its
        // previous use.
        Scale = 1f;
    }

    private void SetSortingOrder(int order)
    {
        _Sprite.SortingOrder = order;
    }

    public void SetSprite(string spriteName)
    {
        _Sprite.SetSprite(spriteName);
        // The colour goes back to opaque white because an earlier FadeOut leaves the sprite fully
        // transparent.
        _Sprite.color = Color.white;
    }

    public void SetRadius(float radius)
    {
        // For example, a sprite 20 units wide with radius 3 gives a scale of 20 / 20 * 3 * 2 = 6.
        float spriteWidth = _Sprite.GetBounds().size.x;

        Scale = spriteWidth / 20f * radius * 2f;
    }

    public override void DestroySelf()
    {
        // The fade colour restarts at opaque white, so the fade always begins at full alpha.
        _FadeColor = Color.white;
        StartCoroutine(FadeOut());
    }

    private IEnumerator FadeOut()
    {
        while (_FadeColor.a > 0f)
        {
            // Alpha drops by 3 per second, so a fade from 1 lasts about a third of a second.
            _FadeColor.a -= Time.deltaTime * 3f;

            // The clamp makes the last frame write exactly 0 before the loop ends.
            if (_FadeColor.a < 0f)
                _FadeColor.a = 0f;

            _Sprite.color = _FadeColor;
            yield return null;
        }

        // The object returns to the pool only after the sprite is fully transparent.
        DestroySelfInner();
    }
    //====================</tool method>================================
    #endregion
}
