/*
 * Pooled coin that first plays a drop tween and an animation on its model, then flies with growing
 * speed toward the game's gold collect point. On arrival it credits the coin, plays an effect and
 * a sound, and despawns. The pool's spawn hook runs ResetObject, which restarts the tween and
 * animation and turns flight off. OnTweenFinished captures the target and heading once and turns
 * flight on, after which Update advances the coin each frame until ReachThresholdTest reports
 * arrival.
 */
using UnityEngine;

public class ZBDummyGold : ZBDummyObj
{
    [SerializeField]
    private Transform _Model = null;

    private TweenPosition _TweenPos = null;
    private tk2dSpriteAnimator _Animator = null;

    private Vector2 _FlyTargetPos = Vector2.zero;
    private Vector2 _FlyDir = Vector2.zero;
    private bool _bFlyToTargetPos = false;
    private float _FlySpeed = ZBGameDef.COIN_SPEED;

    public override Vector2 Position
    {
        // Depth is derived from y through ZBWorld.CalcZ, scaled and offset by the gold constants,
        // so coins at different heights draw at different depths.
        set { _Trans.localPosition = new Vector3(value.x, value.y, ZBWorld.CalcZ(value.y) * ZBGameDef.GOLD_Z_SCALE_FACTOR + ZBGameDef.GOLD_Z); }
    }

    #region Unity Callbacks
    //====================<Unity Callbacks>=============================
    protected override void Awake()
    {
        base.Awake();

        _TweenPos = _Model.GetComponent<TweenPosition>();
        _Animator = _Model.GetComponent<tk2dSpriteAnimator>();
        SetSortingOrder(ZBGameDef.SORT_ORDER_GOLD);
    }

    protected override void Update()
    {
        base.Update();

        if (_bFlyToTargetPos)
            FlyToTargetPos();
    }
    //====================</Unity Callbacks>============================
    #endregion

    #region Tool Methods
    //====================<tool method>=================================
    private void SetSortingOrder(int order)
    {
        _Animator.Sprite.SortingOrder = order;
    }

    protected override void ResetObject()
    {
        base.ResetObject();

        _TweenPos.ignoreTimeScale = false;
        // The tween factor is rewound to 0 before PlayForward, so a reused coin replays its drop
        // from the start rather than from where its last use ended.
        _TweenPos.tweenFactor = 0f;
        _TweenPos.PlayForward();

        _Animator.PlayFrom(0f);

        _bFlyToTargetPos = false;
        // Speed is restored here because FlyToTargetPos raises it every frame.
        _FlySpeed = ZBGameDef.COIN_SPEED;
    }

    protected override void ClearObject()
    {
        // Flight is turned off before despawning, so a pooled coin stays still while inactive.
        _bFlyToTargetPos = false;
        base.ClearObject();
    }

    public void OnTweenFinished()
    {
        UpdateFlyTargetPos();
        _bFlyToTargetPos = true;
    }

    private void UpdateFlyTargetPos()
    {
        _FlyTargetPos = _OwnerWorld.OwnerGame.GoldCollectPoint;
        // The heading is fixed at this moment. If the collect point moves afterwards, the coin
        // keeps its original direction, and the overshoot check ends the flight once it passes the
        // stored target.
        _FlyDir = (_FlyTargetPos - Position).normalized;
    }

    private void FlyToTargetPos()
    {
        // Speed grows by COIN_ACCEL per second, and the step uses the already increased speed.
        _FlySpeed += ZBGameDef.COIN_ACCEL * Time.deltaTime;
        Position += _FlyDir * _FlySpeed * Time.deltaTime;

        if (ReachThresholdTest(Position, _FlyTargetPos, _FlyDir, ZBGameDef.REACH_THRESHOLD_SQ))
            ReachedFlyTargetPos();
    }

    private void ReachedFlyTargetPos()
    {
        _OwnerWorld.OwnerGame.OnGetCoin();
        // The effect is placed at the coin's x and y but at the fixed GOLD_Z depth.
        ZBEffectManager.Instance.PlayEffect("GetCoin", false, new Vector3(Position.x, Position.y, ZBGameDef.GOLD_Z));
        ZBSoundManager.Instance.PlayGameSound("get_coin");

        DestroySelf();
    }

    private bool ReachThresholdTest(Vector2 curPos, Vector2 targetPos, Vector2 moveDir, float thresholdSq)
    {
        // Arrival means the coin is within the square root of thresholdSq of the target, or the
        // target now lies behind the movement direction. For example, moving along (1,0) with the
        // target at x 5 and the coin stepped to x 5.3 gives a negative dot product, so an
        // overshooting step still counts.
        Vector2 diff = targetPos - curPos;

        if (diff.sqrMagnitude < thresholdSq)
            return true;

        diff.Normalize();

        if (Vector2.Dot(diff, moveDir) < 0f) // 반대방향이면
            return true;

        return false;
    }
    //====================</tool method>================================
    #endregion
}
