/*
 * Grenade variant with an animated sprite model. When launched it plays, looped, the clip named by
 * the info's SpriteName. It hides or shows the model child through the grenade's model hooks, and
 * it stops the animation on arrival before the base explosion coroutine starts.
 */
using UnityEngine;

public class ZBGrenadeAnim : ZBGrenade 
{
    [SerializeField]
    private Transform _Model = null;

    private tk2dSpriteAnimator _Animator = null;

    #region Unity Callbacks
    //====================<Unity Callbacks>=============================
    protected override void Awake()
    {
        base.Awake();

        _Animator = _Model.GetComponent<tk2dSpriteAnimator>();
        // The sorting order is set once in Awake and is not reset by the pool.
        SetSortingOrder(15);
    }

    //====================</Unity Callbacks>============================
    #endregion

    #region Tool Methods
    //====================<tool method>=================================
    private void SetSortingOrder(int order)
    {
        _Animator.Sprite.SortingOrder = order;
    }

    protected override void AttachModel()
    {
        // If no clip has that name, the method returns and the animator keeps whatever it was
        // playing.
        tk2dSpriteAnimationClip anim = _Animator.Library.GetClipByName(_GrenadeInfo.SpriteName);

        if (anim == null)
            return;

		// The wrap mode is set on the clip object returned by the library, not on this animator.
		anim.wrapMode = tk2dSpriteAnimationClip.WrapMode.Loop;
        _Animator.Play(anim);
    }

    protected override void ShowModel(bool bShow)
    {
        _Model.gameObject.SetActive(bShow);
    }

    protected override void ReachedDestPos()
    {
        // The animation stops before the base method starts the explode delay, so the model
        // freezes while it waits.
        _Animator.Stop();
        base.ReachedDestPos();
    }
    //====================</tool method>================================
    #endregion
}
