/*
 * Gameplay camera state: a drag sets a target position and a pinch sets a target zoom, and Update
 * eases the camera toward them each frame. The Begin calls record the starting screen and world
 * positions and are refused while the camera is touch-locked. The End calls only stop the easing.
 * While pinching, the camera is also shifted so the world point under the pinch centre stays at
 * the same spot on screen.
 */
using UnityEngine;

public class ZBCameraStateGame : ZBCameraState
{
    Vector2 _BaseTouchPos;
    Vector2 _BaseCamPos;

    Vector2 _MoveTargetPos;
    Vector2 _SwScale;
    bool _bTouchMoving;

    Vector2 _SizeBaseScrPos;
    Vector2 _SizeBaseWorldPos;
    Vector2 _SizeTargetPos;
    float _TargetSize;
    bool _bTouchSizing;

    public ZBCameraStateGame(ZBCamera ownerCam)
        : base(ownerCam)
    {
    }

    public override void OnEnter(ZBState prevState, object param1, object param2)
    {
        base.OnEnter(prevState, param1, param2);
        // Flags are cleared on entry so a drag or pinch from earlier does not continue.
        _bTouchMoving = false;
        _bTouchSizing = false;
    }

    /// <summary>
    /// Measures world units per screen pixel from two points one pixel apart; it runs only when a
    /// drag begins, so zooming during a drag keeps the old scale.
    /// </summary>
    void CalculateSWScale()
    {
        Vector2 zeroCamPos = (Vector2)_OwnerCam.UnityCamera.ScreenToWorldPoint(Vector2.zero);
        Vector2 oneCamPos = (Vector2)_OwnerCam.UnityCamera.ScreenToWorldPoint(Vector2.one);

        _SwScale.x = Mathf.Abs(zeroCamPos.x - oneCamPos.x);
        _SwScale.y = Mathf.Abs(zeroCamPos.y - oneCamPos.y);
    }

    public override void BeginTouchMove(Vector2 touchPos)
    {
        if (_OwnerCam.TouchLocked)
            return;

        CalculateSWScale();

        _BaseTouchPos = touchPos;
        _BaseCamPos = _OwnerCam.Position;
        _MoveTargetPos = _BaseCamPos;
        _bTouchMoving = true;
    }

    public override void TouchMove(Vector2 touchPos)
    {
        if (_bTouchMoving)
        {
            // Base minus current makes the camera move opposite to the finger, so the content
            // appears to follow it.
            Vector2 touchDelta = _BaseTouchPos - touchPos;
            Vector2 camDelta = new Vector2(touchDelta.x * _SwScale.x, touchDelta.y * _SwScale.y);
            _MoveTargetPos = _BaseCamPos + camDelta;
        }
    }

    public override void EndTouchMove()
    {
        if (_bTouchMoving)
        {
            _bTouchMoving = false;
        }
    }

    public override void BeginTouchSize(Vector2 touchCenterPos)
    {
        if (_OwnerCam.TouchLocked)
            return;

        _TargetSize = _OwnerCam.Size;
        _SizeBaseScrPos = touchCenterPos;
        _SizeBaseWorldPos = (Vector2)_OwnerCam.UnityCamera.ScreenToWorldPoint(touchCenterPos);
        _bTouchSizing = true;
    }

    public override void TouchSize(float deltaDist)
    {
        if (_bTouchSizing)
        {
            // The target is based on the current zoom, not the zoom at pinch start; a deltaDist of
            // 50 adds 0.5, and SizeTo clamps the result later.
            _TargetSize = _OwnerCam.Size + deltaDist * 0.01f;
        }
    }

    public override void EndTouchSize()
    {
        if (_bTouchSizing)
        {
            _bTouchSizing = false;
        }
    }

    public override void Update()
    {
        base.Update();

        if (_bTouchMoving)
        {
            Vector2 movePos = Vector2.Lerp(_OwnerCam.Position, _MoveTargetPos, ZBGameDef.CAMERA_MOVE_FACTOR);
            _OwnerCam.MoveTo(movePos);
        }

        if (_bTouchSizing)
        {
            float sizeVal = Mathf.Lerp(_OwnerCam.Size, _TargetSize, ZBGameDef.CAMERA_SIZE_FACTOR);
            _OwnerCam.SizeTo(sizeVal);

            // Adjust size
            Vector2 curWorldPos = (Vector2)_OwnerCam.UnityCamera.ScreenToWorldPoint(_SizeBaseScrPos);
            // After the zoom step, the world point under the pinch centre has moved; shifting by
            // the difference puts it back under the centre.
            Vector2 movePos = _SizeBaseWorldPos - curWorldPos;
            _OwnerCam.MoveDelta(movePos);
        }
    }
}
