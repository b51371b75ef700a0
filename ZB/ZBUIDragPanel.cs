/*
 * Turns touch input on one panel into a drag-and-drop gesture and a two-finger sizing gesture.
 * Each frame Update runs HandleInput through a delegate; it compares Input.touchCount with last
 * frame's count. A change in count ends the gesture in progress and may start a new one. An
 * unchanged count feeds the current gesture a move. The Inner event methods share _TouchState, so
 * a move or release only counts after a matching down that passed the hit and rect checks.
 * SetDragRectInfo must supply the rects before any drag can start.
 */
using UnityEngine;

public class ZBUIDragPanel : MonoBehaviour 
{
    private enum EState
    {
        None,
        Moving,
        Sizing
    }

    [SerializeField]
    private GameObject  _DragObj;

    private Camera      _UICamera;

    /// <summary>
    /// Raw touch count seen last frame, compared each frame to detect fingers landing or lifting.
    /// </summary>
    private int         _RealTouchCount;
    /// <summary>
    /// Number of fingers in the gesture being tracked; it can be 0 while fingers are down, e.g.
    /// after going from two fingers to one.
    /// </summary>
    private int         _TouchCount;
    private float       _PrevTouchDist;

    private Vector2     _PrevRightMousePos;

    /// <summary>
    /// Gate shared by all Inner handlers: Moving allows one-touch move and up, Sizing allows
    /// two-touch move and up.
    /// </summary>
    private EState      _TouchState;
    private Rect        _DragRectFrom;
    private Rect        _DragRectTo;
    private Vector2     _LastTouchPos = Vector2.zero;

    public System.Action<Vector2>   OnOneTouchDown;
    public System.Action<Vector2>   OnOneTouchMove;
    public System.Action<Vector2, bool>   OnOneTouchUp;

    public System.Action<Vector2, Vector2>    OnTwoTouchDown;
    public System.Action<float>               OnTwoTouchMove;
    public System.Action                      OnTwoTouchUp;

    //-----------------
    // Override method
    //-----------------

    private delegate bool InputHandler();
    private InputHandler    _HandleInput;

    private void Awake()
    {
        _UICamera = NGUITools.FindCameraForLayer(gameObject.layer);
        _HandleInput = HandleInput;
    }

    private void OnEnable()
    {
        Init();
        ShowDragObj(false);
    }

    private void Update()
    {
        _HandleInput();
    }

    //------------------
    // Inner method
    //------------------

    private void Init()
    {
        _RealTouchCount = 0;
        _TouchCount = 0;
        _LastTouchPos = Vector2.zero;
        _PrevTouchDist = 0.0f;
        _PrevRightMousePos = Vector2.zero;

        _TouchState = EState.None;
    }

    public void ShowDragObj(bool bShow)
    {
        _DragObj.SetActive(bShow);
    }

    public void SetDragRectInfo(Rect from, Rect to)
    {
        _DragRectFrom = from;
        _DragRectTo = to;
    }

    public void SetDragObjInfo(UIAtlas atlas, string spriteName)
    {
        var sprite = _DragObj.GetComponent<UISprite>();
        if(sprite != null)
        {
            sprite.atlas = atlas;
            sprite.spriteName = spriteName;
        }
    }

    // 터치된 UI Object 검섹
    private GameObject GetTouchedUIObj(Vector2 touchPos)
    {
        RaycastHit    raycastResult;
 
        if(UICamera.Raycast(touchPos, out raycastResult))
            return raycastResult.collider.gameObject;
 
        return null;
    }

    private bool HandleInput()
    {
        int prevTouchCount = _RealTouchCount;
        _RealTouchCount = Input.touchCount;

        // 터치 상태가 변했을때
        if(prevTouchCount != _RealTouchCount)
        {
            _TouchCount = 0;

            // The lifted finger is no longer in Input's touches, so the release uses the position
            // stored on the last frame it was down.
            if(prevTouchCount == 1)
                OnOneTouchUpInner(_LastTouchPos);
            else if(prevTouchCount == 2)
                OnTwoTouchUpInner();

            // A single finger starts a drag only when nothing was down before; going from 2 to 1
            // leaves _TouchCount at 0, so the remaining finger is ignored until all fingers lift.
            if(prevTouchCount == 0 && _RealTouchCount == 1)
            {
                _TouchCount = 1;
                _LastTouchPos = Input.GetTouch(0).position;
                OnOneTouchDownInner(Input.GetTouch(0).position);
            }
            else if(_RealTouchCount == 2)
            {
                _TouchCount = 2;
                // Stores the starting distance so the first move reports a change relative to
                // where the pinch began.
                _PrevTouchDist = Vector2.Distance(Input.GetTouch(0).position, Input.GetTouch(1).position);
                OnTwoTouchDownInner(Input.GetTouch(0).position, Input.GetTouch(1).position);
            }

            return true;
        }
        else
        {
            if(_TouchCount == 1)    // 누르고 있을때
            {
                _LastTouchPos = Input.GetTouch(0).position;
                OnOneTouchMoveInner(Input.GetTouch(0).position);

                return true;
            }
            else if(_TouchCount == 2)
            {
                float touchDist = Vector2.Distance(Input.GetTouch(0).position, Input.GetTouch(1).position);
                // Positive when fingers spread and negative when they close, e.g. 100 px to 120 px
                // gives +20; the stored distance is then updated so each frame reports only its
                // own change.
                float deltaDist = touchDist - _PrevTouchDist;

                OnTwoTouchMoveInner(deltaDist);

                _PrevTouchDist = touchDist;

                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Mouse version: the left button acts as one touch; the right button acts as a two-touch
    /// gesture at a single point. Horizontal direction gives the sign, e.g. (100,100) to (103,104)
    /// gives +5.
    /// </summary>
    private bool HandleInput_Editor()
    {
        HandleInput();

        if(Input.GetMouseButtonDown(0))
        {
            OnOneTouchDownInner(Input.mousePosition);

            return true;
        }
        else if(Input.GetMouseButtonUp(0))
        {
            OnOneTouchUpInner(Input.mousePosition);

            return true;
        }
        else if(Input.GetMouseButton(0))
        {
            OnOneTouchMoveInner(Input.mousePosition);

            return true;
        }
        else if(Input.GetMouseButtonDown(1))
        {
            _PrevRightMousePos = Input.mousePosition;
            OnTwoTouchDownInner(Input.mousePosition, Input.mousePosition);

            return true;
        }
        else if(Input.GetMouseButtonUp(1))
        {
            OnTwoTouchUpInner();

            return true;
        }
        else if(Input.GetMouseButton(1))
        {
            float mul = Input.mousePosition.x > _PrevRightMousePos.x ? 1.0f : -1.0f;
            float deltaDist = Vector2.Distance(Input.mousePosition, _PrevRightMousePos) * mul;

            OnTwoTouchMoveInner(deltaDist);

            _PrevRightMousePos = Input.mousePosition;

            return true;
        }

        return false;
    }

    private Vector2 TouchPosToLocalPos(Vector2 touchPos)
    {
        // The Vector3 world point is narrowed to Vector2, dropping z before it is mapped into this
        // panel's local space.
        Vector2 scrPos = _UICamera.ScreenToWorldPoint(touchPos);

        return transform.InverseTransformPoint(scrPos);
    }

    //------------------
    // Event method
    //------------------

    private void OnOneTouchDownInner(Vector2 touchPos)
    {
        // Only a touch whose raycast hit is this panel's own collider can start a drag.
        if(GetTouchedUIObj(touchPos) != gameObject)
            return;

        Vector2 localPos = TouchPosToLocalPos(touchPos);

        if(!_DragRectFrom.Contains(localPos))
            return;

        _TouchState = EState.Moving;
        // Places the drag object under the finger before it is shown, so it never appears at a
        // stale position.
        _DragObj.transform.localPosition = localPos;
        ShowDragObj(true);

        if(OnOneTouchDown != null)
            OnOneTouchDown(touchPos);
    }

    private void OnOneTouchMoveInner(Vector2 touchPos)
    {
        if(_TouchState != EState.Moving)
            return;

        _DragObj.transform.localPosition = TouchPosToLocalPos(touchPos);

        if(OnOneTouchMove != null)
            OnOneTouchMove(touchPos);
    }

    private void OnOneTouchUpInner(Vector2 touchPos)
    {
        if(_TouchState != EState.Moving)
            return;

        _TouchState = EState.None;
        ShowDragObj(false);

        if(OnOneTouchUp != null)
        {
            // Success needs the release to hit this panel and fall inside _DragRectTo; it is only
            // computed when someone listens.
            bool bOk = (GetTouchedUIObj(touchPos) == gameObject && _DragRectTo.Contains(TouchPosToLocalPos(touchPos)));

            OnOneTouchUp(touchPos, bOk);
        }
    }

    private void OnTwoTouchDownInner(Vector2 touchPos1, Vector2 touchPos2)
    {
        // Both points must hit this panel; the mouse path passes the same point twice.
        if(GetTouchedUIObj(touchPos1) != gameObject || GetTouchedUIObj(touchPos2) != gameObject)
            return;

        _TouchState = EState.Sizing;

        if(OnTwoTouchDown != null)
            OnTwoTouchDown(touchPos1, touchPos2);
    }

    private void OnTwoTouchMoveInner(float deltaDist)
    {
        if(_TouchState != EState.Sizing)
            return;

        if(OnTwoTouchMove != null)
            OnTwoTouchMove(deltaDist);
    }

    private void OnTwoTouchUpInner()
    {
        if(_TouchState != EState.Sizing)
            return;

        _TouchState = EState.None;

        if(OnTwoTouchUp != null)
            OnTwoTouchUp();
    }
}
