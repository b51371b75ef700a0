/*
 * Shows a speech balloon: a text label over a sliced background sprite that is sized to the text,
 * follows a target object at an offset, and removes itself once its delay has passed. ResetBalloon
 * stores the target and offset. It then calls ResetBalloonInfo, which records the type and delay,
 * writes the text, resizes the background and stamps the show time, and finally places the balloon
 * with InitPos. Each Update moves the balloon back onto its target and compares the elapsed time
 * with the delay. DestroySelf fires OnBallonDestroy, drops the target and returns the object to
 * the pool through the base class.
 */
using UnityEngine;
using System;

/// <summary>
/// 말풍선 Dummy Object.
/// </summary>
public class ZBDummyBalloon : ZBDummyObj 
{
	[SerializeField]
	protected TextMesh _BalloonLabel = null;
	[SerializeField]
	protected tk2dSlicedSprite _BalloonBg = null;
    protected ZBObject _TargetObj = null;
    protected Vector2 _Offset = Vector2.zero;
	protected Transform _LabelTrans = null;

	protected int _BalloonType;

	protected float _Delay;

	protected float _ShowTime = 0f;

    public Action OnBallonDestroy = null;

	public override Vector2 Position {
		// Z is always BALLOON_Z, so unlike the other dummies the balloon's depth does not follow
		// its y coordinate.
		set { _Trans.localPosition = new Vector3(value.x, value.y, ZBGameDef.BALLOON_Z); }
	}

	public int BalloonType { get { return _BalloonType; } }
	
	#region Unity Callbacks
	//====================<Unity Callbacks>=============================
    protected override void Awake()
    {
        base.Awake();
		// The label Transform is cached because ResetBalloonSize moves it on every reset.
		// _BalloonLabel must be assigned in the inspector, or Awake throws here.
		_LabelTrans = _BalloonLabel.transform;
    }
	
	protected override void Update()
	{
		base.Update();
        // Without a target the balloon stays where InitPos put it, at the offset taken as a plain
        // position.
        if (_TargetObj != null)
            Position = _TargetObj.Position + _Offset;
		
        // _ShowTime is restamped by ResetBalloonInfo, so sending new text restarts the countdown.
        // For example, with delay 3 and show time 10, the balloon is destroyed on the first frame
        // after time 13.
        if (Time.time - _ShowTime > _Delay)
        {
            DestroySelf();
        }
	}
    //====================</Unity Callbacks>============================
    #endregion

    #region Tool Methods
    //====================<tool method>=================================

    public void SetSortingOrder(int order)
    {
        _BalloonLabel.renderer.sortingOrder = order;
        _BalloonBg.renderer.sortingOrder = order;
    }

	private void InitPos() {
		if(_TargetObj != null)
			Position = _TargetObj.Position + _Offset;
		else
			Position = _Offset;
	}
	
    public void ResetBalloon(int type, string txt, float delay, ZBObject target, Vector2 offset)
    {
        _TargetObj = target;
        _Offset = offset;

        ResetBalloonInfo(type, txt, delay);

		InitPos ();
    }
	
	public void ResetBalloonInfo(int type, string txt, float delay) {
        _BalloonType = type;
        _Delay = delay;
        
		_BalloonLabel.text = txt;
		ResetBalloonSize();
        
		_ShowTime = Time.time;
	}

	protected virtual void ResetBalloonSize() {
		Bounds lblBounds = _BalloonLabel.renderer.bounds;
		
		// The label rises with its own height: a label 1 unit tall sits at y = 1 * 0.5 + 1.55 =
		// 2.05, slightly in front of the background.
		_LabelTrans.localPosition = new Vector3(0, lblBounds.size.y * 0.5f + 1.55f, -0.1f);
		// For example, label bounds of 2 by 1 give a background of 2 * 20 + 50 = 90 by 1 * 1.5 *
		// 20 + 50 = 80.
		_BalloonBg.dimensions = new Vector2(lblBounds.size.x * 20 + 50, lblBounds.size.y * 1.5f * 20 + 50);
	}

    public override void DestroySelf()
    {
        // The callback runs before the target is cleared and the object is despawned.
        if (OnBallonDestroy != null)
            OnBallonDestroy();

        _TargetObj = null;
        base.DestroySelf();
    }
//====================</tool method>================================
#endregion
}
