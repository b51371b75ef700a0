/*
 * Turns raw touch input into one-finger and two-finger gesture events and sends them to handlers
 * chosen once, when the object is built, from the current game mode. HandleInput compares the
 * touch count with last frame's to fire down and up events, then fires move events while the count
 * stays the same. A down, its moves and its up share _TouchState, _PickedObj, _DragObj and
 * _PickPos. In normal mode, a one-finger touch on empty ground pans the camera and two fingers
 * zoom it; in limitless mode, empty ground drives the zombie attractor and two fingers only switch
 * the gesture state. Start must run before input is handled, because the raycasts need the cameras
 * it fetches.
 */
using UnityEngine;

public class ZBGameInput {
    /// <summary>
    /// Records which gesture a down event started. Move and up handlers drop events that do not
    /// match it, so a touch that began on UI, which leaves None, is ignored until it is released.
    /// </summary>
    private enum EState {
        None,
        Moving,
        Sizing,        
    }
    
    /// <summary>
    /// These are squared pixel distances, compared with sqrMagnitude to avoid a square root. 25
    /// means a finger must move more than 5 pixels from the pick point before a drag starts, and
    /// 100 means it must lift within 10 pixels to count as a click.
    /// </summary>
    const float DRAG_THRESHOLD_DISTSQ   = 25.0f;
    const float CLICK_THRESHOLD_DISTSQ  = 100.0f;
    
    protected ZBGame _OwnerGame;    
    private Vector2 _PickPos            = Vector2.zero;
    private Vector2 _LastTouchPos       = Vector2.zero;

    private ZBCamera _GameCamera        = null;
    private Camera _UICamera            = null;
    
    private ZBObject _PickedObj         = null;
    private ZBObject _DragObj           = null;
    
    /// <summary>
    /// _RealTouchCount is last frame's Input.touchCount. _TouchCount is the gesture being tracked
    /// (0, 1 or 2); it stays 0 when the count changes in a way that starts no gesture.
    /// </summary>
    private int _RealTouchCount         = 0;
    private int _TouchCount             = 0;
    
    /// <summary>
    /// Holds the finger spread from the previous frame, so two-finger moves report only the change
    /// per frame.
    /// </summary>
    private float _PrevTouchDist        = 0;
    
    private bool _bDragBegan            = false;
    
    EState _TouchState                  = EState.None;
        
    public ZBGameInput(ZBGame ownerGame) {
        _OwnerGame = ownerGame;
        ResetDelegateFuncs();
    }

    public virtual void Start() {
        _GameCamera = _OwnerGame.GameCamera;
        _UICamera = _OwnerGame.HUD.UICamera;
    }

    /// <summary>
    /// Returns true on any frame where the touch count changed or a gesture is being tracked, and
    /// false otherwise.
    /// </summary>
    public virtual bool HandleInput() { 
        int prevTouchCount = _RealTouchCount;
        _RealTouchCount = Input.touchCount;
        
        // Traces: going from 0 to 1 fires a one-touch down. Going from 1 to 2 ends the one-finger
        // gesture at its last position, then starts a two-finger one. Going from 2 to 1 ends the
        // pinch, but only 0 to 1 starts a single touch, so the remaining finger is ignored until
        // every finger lifts. Any change that lands on 2, such as 3 to 2, starts a pinch with no
        // matching up.
        if(prevTouchCount != _RealTouchCount) {
            _TouchCount = 0;
            if(prevTouchCount == 1) {
                // The finger has already lifted, so the last position stored during its moves
                // stands in for the release point.
                _OnOneTouchUp(_LastTouchPos);
            }
            else if(prevTouchCount == 2) {
                _OnTwoTouchUp();
            }
            
            if(prevTouchCount == 0 && _RealTouchCount == 1) {
                _TouchCount = 1;
                _LastTouchPos = Input.GetTouch(0).position;
                _OnOneTouchDown(Input.GetTouch(0).position);
            }
            else if(_RealTouchCount == 2) {
                _TouchCount = 2;
                // Seeding the spread here means the first move reports a change relative to the
                // spread at touch-down.
                _PrevTouchDist = Vector2.Distance(
                    Input.GetTouch(0).position, Input.GetTouch(1).position);
                _OnTwoTouchDown(
                    Input.GetTouch(0).position, Input.GetTouch(1).position);
            }
            
            return true;
        }
        
        if(_TouchCount == 1) {
            _LastTouchPos = Input.GetTouch(0).position;
            _OnOneTouchMove(Input.GetTouch(0).position);
            return true;
        }
        
        if(_TouchCount == 2) {
            float touchDist = Vector2.Distance(
                Input.GetTouch(0).position, Input.GetTouch(1).position);
            // Positive when the fingers spread apart and negative when they pinch; for example,
            // 200 then 230 pixels gives +30.
            float deltaDist = touchDist - _PrevTouchDist;
        
            _OnTwoTouchMove(deltaDist);
            _PrevTouchDist = touchDist;            
            return true;
        }
        
        return false;
    }
    
    /// <summary>
    /// Raycasts from the UI camera against the GUI layer only and returns the hit collider's
    /// GameObject or null, so the handlers can leave touches on HUD elements alone.
    /// </summary>
    protected GameObject GetTouchedUIObj(Vector2 touchPos) {
        int layerMask = 1 << ZBGameDef.LAYER_GUI;
        RaycastHit hit;
        Ray ray = _UICamera.ScreenPointToRay(touchPos);
        if(Physics.Raycast(ray, out hit,
                float.PositiveInfinity, layerMask)) {
            return hit.collider.gameObject;
        }
        return null;
    }
    
    protected GameObject GetTouchedGameObj(Vector2 touchPos) {
        // The inverted mask covers every layer except GUI, and the ray is cast through the game
        // camera.
        int layerMask = ~(1 << ZBGameDef.LAYER_GUI);
        RaycastHit hit;
        Ray ray = _GameCamera.UnityCamera.ScreenPointToRay(touchPos);
        if(Physics.Raycast(ray, out hit,
                float.PositiveInfinity, layerMask)) {
            return hit.collider.gameObject;
        }
        return null;
    }
    
    #region StateFunctions
    /// <summary>
    /// These callbacks are bound once by ResetDelegateFuncs; the editor subclass also calls them
    /// directly from mouse input.
    /// </summary>
    protected System.Action<Vector2> _OnOneTouchDown;
    protected System.Action<Vector2> _OnOneTouchMove;
    protected System.Action<Vector2> _OnOneTouchUp;
    protected System.Action<Vector2, Vector2> _OnTwoTouchDown;
    protected System.Action<float> _OnTwoTouchMove;
    protected System.Action _OnTwoTouchUp;

    private void ResetDelegateFuncs() {
        // The mode is read from app game data during construction. That data must therefore be set
        // before this object is created, and a later mode change does not rebind the handlers.
        EZBGAMEMODE gameMode = ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.GameMode;
        if(gameMode == EZBGAMEMODE.E_LIMITLESS) {
            _OnOneTouchDown = IM_OnOneTouchDown;
            _OnOneTouchMove = IM_OnOneTouchMove;
            _OnOneTouchUp = IM_OnOneTouchUp;
            _OnTwoTouchDown = IM_OnTwoTouchDown;
            _OnTwoTouchMove = IM_OnTwoTouchMove;
            _OnTwoTouchUp = IM_OnTwoTouchUp;
        }
        else {
            _OnOneTouchDown = NM_OnOneTouchDown;
            _OnOneTouchMove = NM_OnOneTouchMove;
            _OnOneTouchUp = NM_OnOneTouchUp;
            _OnTwoTouchDown = NM_OnTwoTouchDown;
            _OnTwoTouchMove = NM_OnTwoTouchMove;
            _OnTwoTouchUp = NM_OnTwoTouchUp;
        }
    }
    
    #region StateFunctions : Normal Mode
    /// <summary>
    /// A touch on UI returns before _TouchState is set, so the later moves and the up for this
    /// touch are dropped.
    /// </summary>
    private void NM_OnOneTouchDown(Vector2 touchPos) {
        if(GetTouchedUIObj(touchPos) != null)
            return;
    
        _TouchState = EState.Moving;
        _PickedObj = null;
        _DragObj = null;
        _bDragBegan = false;
        
        bool bDragCursor = false;
        // With an item selected, the game's cursor becomes the drag target and starts dragging at
        // once, with no threshold. Otherwise a touched ZBObject is pressed and, if it is
        // draggable, becomes a drag candidate that waits for the threshold in the move handler.
        if(_OwnerGame.IsSelectedItem()) {
            // 선택한 item 을 game 에 적용
            _OwnerGame.ShowSelectedItemCursor(touchPos);
            _DragObj = _OwnerGame.Cursor;
            bDragCursor = true;
        }
        else {
            GameObject pickedGameObj = GetTouchedGameObj(touchPos);
            if(pickedGameObj != null) {
                ZBObject pickedObj = pickedGameObj.GetComponent<ZBObject>();
                if(pickedObj != null) {
                    _PickedObj = pickedObj;
                    _PickPos = touchPos;
                    
                    _PickedObj.Pressed();
                    
                    if(pickedObj.Draggable) {
                        _DragObj = pickedObj;
                    }
                }
            }
        }
        
        if(_DragObj != null) {
            if(bDragCursor) {
                _DragObj.BeginDrag(touchPos);
                _bDragBegan = true;
            }
        }
        else {
            // There is nothing to drag, which includes an object that was pressed but is not
            // draggable, so the finger pans the camera.
            _GameCamera.BeginTouchMove(touchPos);
        }
    }
    
    private void NM_OnOneTouchMove(Vector2 touchPos) {
        if(_TouchState != EState.Moving)
            return;

        if(_DragObj != null) {
            // Example: picked at (0,0), a move to (4,3) gives 25, which is not above the
            // threshold, so nothing happens. A move to (6,0) gives 36 and begins the drag there,
            // and later moves call Drag.
            if(!_bDragBegan) {
                if((touchPos - _PickPos).sqrMagnitude > DRAG_THRESHOLD_DISTSQ) {
                    _DragObj.BeginDrag(touchPos);
                    _bDragBegan = true;
                }
            }
            else {
                _DragObj.Drag(touchPos);
            }
        }
        else {
            _GameCamera.TouchMove(touchPos);
        }
    }
    
    private void NM_OnOneTouchUp(Vector2 touchPos) {
        if(_TouchState != EState.Moving)
            return;
    
        _TouchState = EState.None;
        
        if(_DragObj != null) {
            // A candidate that never passed the threshold gets no EndDrag, matching the BeginDrag
            // it never received.
            if(_bDragBegan)
                _DragObj.EndDrag();
            
            _DragObj = null;
        }
        else {
            _GameCamera.EndTouchMove();
        }
        
        // PressReleased always follows the Pressed from touch-down, and Clicked is added only for
        // a short movement. For example, releasing at (8,6) after picking at (0,0) gives exactly
        // 100, which is not below the threshold, so there is no click.
        if(_PickedObj != null) {
            _PickedObj.PressReleased();
            
            if((touchPos - _PickPos).sqrMagnitude < CLICK_THRESHOLD_DISTSQ) {
                _PickedObj.Clicked();
            }
                
            _PickedObj = null;
        }
    }
    
    private void NM_OnTwoTouchDown(Vector2 touchPos1, Vector2 touchPos2) {
        // Returns only when both fingers are on UI; if either finger is on the game view, the
        // pinch starts.
        if(GetTouchedUIObj(touchPos1) != null && GetTouchedUIObj(touchPos2) != null)
            return;
            
        _TouchState = EState.Sizing;
        // The zoom pivot is the midpoint of the two fingers: (100,200) and (300,400) give a
        // half-difference of (100,100) and a pivot of (200,300).
        Vector2 diff = (touchPos2 - touchPos1) * 0.5f;
        Vector2 pivotPos = touchPos1 + diff;
        _GameCamera.BeginTouchSize(pivotPos);
    }
    
    private void NM_OnTwoTouchMove(float deltaDist) {
        if(_TouchState != EState.Sizing)
            return;
            
        _GameCamera.TouchSize(deltaDist);
    }
    
    private void NM_OnTwoTouchUp() {
        if(_TouchState != EState.Sizing)
            return;
    
        _TouchState = EState.None;
            
        _GameCamera.EndTouchSize();
    }
    #endregion
    
    #region StateFunctions: Limitless Mode
    /// <summary>
    /// Picks and drags the same way as normal mode; only the empty-ground branch differs, switching
    /// the zombie attractor on at the touch point.
    /// </summary>
    private void IM_OnOneTouchDown(Vector2 touchPos) {
        if(GetTouchedUIObj(touchPos) != null)
            return;
    
        _TouchState = EState.Moving;
        _PickedObj = null;
        _DragObj = null;
        _bDragBegan = false;
        
        bool bDragCursor = false;
        if(_OwnerGame.IsSelectedItem()) {
            // 선택한 item 을 game 에 적용
            _OwnerGame.ShowSelectedItemCursor(touchPos);
            _DragObj = _OwnerGame.Cursor;
            bDragCursor = true;
        }
        else {
            GameObject pickedGameObj = GetTouchedGameObj(touchPos);
            if(pickedGameObj != null) {
                ZBObject pickedObj = pickedGameObj.GetComponent<ZBObject>();
                if(pickedObj != null) {
                    _PickedObj = pickedObj;
                    _PickPos = touchPos;
                    
                    _PickedObj.Pressed();
                    
                    if(pickedObj.Draggable) {
                        _DragObj = pickedObj;
                    }
                }
            }
        }
        
        if(_DragObj != null) {
            if(bDragCursor) {
                _DragObj.BeginDrag(touchPos);
                _bDragBegan = true;
            }
        }
        else {
            _OwnerGame.ActivateZombieAttractor(true, touchPos);
        }
    }
    
    private void IM_OnOneTouchMove(Vector2 touchPos) {
        if(_TouchState != EState.Moving)
            return;

        if(_DragObj != null) {
            if(!_bDragBegan) {
                if((touchPos - _PickPos).sqrMagnitude > DRAG_THRESHOLD_DISTSQ) {
                    _DragObj.BeginDrag(touchPos);
                    _bDragBegan = true;
                }
            }
            else {
                _DragObj.Drag(touchPos);
            }
        }
        else {
            // The attractor follows the finger while no object is being dragged.
            _OwnerGame.MoveZombieAttractor(touchPos);
        }
    }
    
    private void IM_OnOneTouchUp(Vector2 touchPos) {
        if(_TouchState != EState.Moving)
            return;
    
        _TouchState = EState.None;
        
        if(_DragObj != null) {
            if(_bDragBegan)
                _DragObj.EndDrag();
            
            _DragObj = null;
        }
        else {
            // Switches the attractor off on release, pairing with the activation at touch-down.
            _OwnerGame.ActivateZombieAttractor(false, touchPos);
        }
        
        if(_PickedObj != null) {
            _PickedObj.PressReleased();
            
            if((touchPos - _PickPos).sqrMagnitude < CLICK_THRESHOLD_DISTSQ) {
                _PickedObj.Clicked();
            }
                
            _PickedObj = null;
        }
    }
    
    /// <summary>
    /// Only records the pinch state, so the matching move and up handlers have a gesture to check
    /// against; no camera zoom happens in this mode.
    /// </summary>
    private void IM_OnTwoTouchDown(Vector2 touchPos1, Vector2 touchPos2) {
        if(GetTouchedUIObj(touchPos1) != null && GetTouchedUIObj(touchPos2) != null)
            return;
            
        _TouchState = EState.Sizing;
    }
    
    private void IM_OnTwoTouchMove(float deltaDist) {
        if(_TouchState != EState.Sizing)
            return;
    }
    
    private void IM_OnTwoTouchUp() {
        if(_TouchState != EState.Sizing)
            return;
    
        _TouchState = EState.None;
    }
    #endregion
    #endregion
}
