/*
 * Drives a 2D view through a tk2dCamera child found in Awake, wrapping its position and zoom and
 * keeping the visible world area inside a lock rectangle. Per-frame behaviour and touch handling
 * belong to a state machine of camera states registered in Awake, with Start, Update and
 * LateUpdate forwarding to it. MoveTo and SizeTo act only when the value really changes, then push
 * the view back inside the lock rectangle and raise CameraModified. Touch calls go to whichever
 * state is current, so what a drag or pinch does depends on that state.
 */
using UnityEngine;

public class ZBCamera : MonoBehaviour
{
    /// <summary>
    /// SizeTo clamps every zoom request into this range, e.g. 2.5 becomes 2.0 and 0.4 becomes 1.0.
    /// </summary>
    const float MIN_SIZE = 1.0f;
    const float MAX_SIZE = 2.0f;

    ZBGame _OwnerGame = null;
    Camera _UnityCamera = null;
    tk2dCamera _Tk2dCamera = null;
    Transform _Trans = null;
    Animation _Animation = null;
    ZBFSM<ZBCameraState> _FSM = null;
    /// <summary>
    /// Captured in Awake so the Position setter can keep the camera's depth unchanged while x and y
    /// move.
    /// </summary>
    float _DefPosZ = 0.0f;
    Rect _LockRect;

    public System.Action CameraModified = null;

    public ZBGame OwnerGame
    {
        get { return _OwnerGame; }
        set { _OwnerGame = value; }
    }

    public Camera UnityCamera
    {
        get { return _UnityCamera; }
    }

    new Transform transform
    {
        get { return base.transform; }
    }

    public Vector2 Position
    {
        get { return _Trans.localPosition; }
        // Only x and y come from the value; z is reset to the depth captured in Awake on each set.
        set { _Trans.localPosition = new Vector3(value.x, value.y, _DefPosZ); }
    }

    public bool TouchLocked
    {
        get;
        set;
    }

    public Vector2 TargetPos
    {
        get;
        set;
    }

    public float OrthographicPixelsPerMeter
    {
        get { return _Tk2dCamera.CameraSettings.orthographicPixelsPerMeter; }
        set
        {
            _Tk2dCamera.CameraSettings.orthographicPixelsPerMeter = value;
            // The matrix is updated at once, so the viewport-to-world conversions done right after
            // in AdjustPosition use the new zoom.
            _Tk2dCamera.UpdateCameraMatrix();
        }
    }

    public float Size
    {
        get { return _Tk2dCamera.ZoomFactor; }
        set
        {
            _Tk2dCamera.ZoomFactor = value;
            _Tk2dCamera.UpdateCameraMatrix();
        }
    }

    public Rect LockRect
    {
        get { return _LockRect; }
        set { _LockRect = value; }
    }

    void Awake()
    {
        _Trans = transform;
        // A child named tk2dCamera must exist; otherwise the lines below dereference null.
        Transform tk2dCameraTrans = _Trans.Find("tk2dCamera");
        _UnityCamera = tk2dCameraTrans.camera;
        _Tk2dCamera = tk2dCameraTrans.GetComponent<tk2dCamera>();
        _Animation = tk2dCameraTrans.animation;
        _FSM = new ZBFSM<ZBCameraState>();
        _DefPosZ = _Trans.localPosition.z;
        // Default lock area of 100 by 100 world units from the origin, used until ResetLockRect or
        // the LockRect setter replaces it.
        _LockRect = new Rect(0.0f, 0.0f, 100.0f, 100.0f);

        // States must be registered before the start state is set, because SetStartState looks up
        // the name Init.
        RegisterAllStates();
        SetStartState();
    }

    void Start()
    {
        _FSM.Start();
    }

    void Update()
    {
        _FSM.Update();
    }

    void LateUpdate()
    {
        _FSM.LateUpdate();
    }

    void RegisterState(string stateName, ZBCameraState state, int priority)
    {
        _FSM.RegisterState(stateName, state, priority);
    }

    void RegisterAllStates()
    {
        RegisterState("Init", new ZBCameraStateInit(this), 0);
        RegisterState("Game", new ZBCameraStateGame(this), 0);
    }

    void SetStartState()
    {
        _FSM.SetStartState("Init");
    }

    public void GotoStateEx(string stateName, System.Object param1, System.Object param2, bool bForcedly)
    {
        _FSM.ChangeState(stateName, param1, param2, bForcedly);
    }

    public void GotoState(string stateName, System.Object param1, System.Object param2)
    {
        GotoStateEx(stateName, param1, param2, false);
    }

    public void GotoState(string stateName)
    {
        GotoStateEx(stateName, null, null, false);
    }

    public void ResetLockRect()
    {
        // Makes the lock area exactly the world area visible now, so later moves are pushed back
        // to keep the view within it.
        Vector2 minSceenPos = (Vector2)_UnityCamera.ViewportToWorldPoint(Vector2.zero);
        Vector2 maxScreenPos = (Vector2)_UnityCamera.ViewportToWorldPoint(Vector2.one);
        _LockRect = new Rect(minSceenPos.x, minSceenPos.y, maxScreenPos.x - minSceenPos.x, maxScreenPos.y - minSceenPos.y);
    }

    public void PlayAnim(string animName, bool bLoop)
    {
        // Clip names the Animation does not contain are ignored.
        if (null == _Animation[animName])
            return;

        _Animation[animName].wrapMode = bLoop ? WrapMode.Loop : WrapMode.Once;
        _Animation.Play(animName);
    }

    public void MoveDelta(Vector2 deltaPos)
    {
        MoveTo(Position + deltaPos);
    }

    public void MoveTo(Vector2 pos)
    {
        // Skipping equal positions avoids raising CameraModified when nothing moved.
        if (Position != pos)
        {
            Position = pos;
            AdjustPosition();

            if (null != CameraModified)
            {
                CameraModified();
            }
        }
    }

    public void SizeDelta(float deltaSize)
    {
        SizeTo(Size + deltaSize);
    }

    public void SizeTo(float size)
    {
        size = Mathf.Clamp(size, MIN_SIZE, MAX_SIZE);
        // If the clamped value matches the current zoom, e.g. a request of 2.5 while already at
        // 2.0, nothing changes and no event fires.
        if (false == Mathf.Approximately(Size, size))
        {
            Size = size;
            AdjustPosition();

            if (null != CameraModified)
            {
                CameraModified();
            }
        }
    }

    /// <summary>
    /// Shifts the camera so the visible corners lie inside the lock area, e.g. lock xMin 0 and view
    /// x from -3 to 7 gives a shift of +3 and a view from 0 to 10. Per axis only one side is
    /// corrected, and the low side is checked first, so a view wider than the area lines up with
    /// its low edge.
    /// </summary>
    void AdjustPosition()
    {
        Vector2 adjustPos = Vector2.zero;
        Vector2 minSceenPos = (Vector2)_UnityCamera.ViewportToWorldPoint(Vector2.zero);
        Vector2 maxScreenPos = (Vector2)_UnityCamera.ViewportToWorldPoint(Vector2.one);

        if (minSceenPos.x < _LockRect.xMin)
        {
            adjustPos.x = _LockRect.xMin - minSceenPos.x;
        }
        else if (maxScreenPos.x > _LockRect.xMax)
        {
            adjustPos.x = _LockRect.xMax - maxScreenPos.x;
        }

        if (minSceenPos.y < _LockRect.yMin)
        {
            adjustPos.y = _LockRect.yMin - minSceenPos.y;
        }
        else if (maxScreenPos.y > _LockRect.yMax)
        {
            adjustPos.y = _LockRect.yMax - maxScreenPos.y;
        }

        Position += adjustPos;
    }

    #region Touch Event Handling
    public void BeginTouchMove(Vector2 touchPos)
    {
        // Forwarded to the current state; states that do not override the hook ignore it.
        _FSM.CurrentState.BeginTouchMove(touchPos);
    }

    public void TouchMove(Vector2 touchPos)
    {
        _FSM.CurrentState.TouchMove(touchPos);
    }

    public void EndTouchMove()
    {
        _FSM.CurrentState.EndTouchMove();
    }

    public void BeginTouchSize(Vector2 touchCenterPos)
    {
        _FSM.CurrentState.BeginTouchSize(touchCenterPos);
    }

    public void TouchSize(float deltaDist)
    {
        _FSM.CurrentState.TouchSize(deltaDist);
    }

    public void EndTouchSize()
    {
        _FSM.CurrentState.EndTouchSize();
    }
    #endregion

    public Vector2 ScreenToWorldPos(Vector2 scrPos)
    {
        // The Vector2 becomes a Vector3 with z 0 before conversion.
        return (Vector2)_UnityCamera.ScreenToWorldPoint(scrPos);
    }
}
