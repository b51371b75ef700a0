/*
 * Turns raw touches into one-finger drag and two-finger pinch gestures on this object's collider,
 * reported through public Action callbacks. Each Update, HandleInput compares Input.touchCount
 * with the previous frame. On a change it ends the old gesture and may start a new one; otherwise
 * it traces the gesture already running. A gesture starts only when a raycast from the layer's UI
 * camera hits this object. _TouchState (Moving or Sizing) then gates the move and up callbacks, so
 * touches that began elsewhere report nothing.
 */
using UnityEngine;
using System;

public class ZBUITouchPanel : MonoBehaviour 
{
	enum EState
	{
		None,
		Moving,
		Sizing,
	}
	
	private delegate bool InputHandler();
	
	//==========
	//	Instance variables
	//==========
	private Camera		_UICamera;
	/// <summary>
	/// The touch count seen last frame. _TouchCount is the gesture being traced and stays 0 when
	/// there is none, for example with three fingers down.
	/// </summary>
	private int			_RealTouchCount;
	private int			_TouchCount;
	private float		_PrevTouchDist;
	private Vector2		_PrevRightMousePos;
	private EState		_TouchState;
	
	private Vector2		_LastTouchPos = Vector2.zero;
	
	
	private InputHandler		_HandleInput;
	
	//==========
	//	Interface
	//==========
	public Action<Vector2>						OnOneTouchDown;
	public Action<Vector2>						OnOneTouchMove;
	public Action<Vector2, bool>				OnOneTouchUp;
	public Action<Vector2, Vector2>				OnTwoTouchDown;
	public Action<float>							OnTwoTouchMove;
	public Action								OnTwoTouchUp;
	
	
	void Awake()
	{
		_UICamera = NGUITools.FindCameraForLayer(gameObject.layer);
		
		_HandleInput = new InputHandler( HandleInput );
	}
	
	
	void OnEnable()
	{
		Init();
	}
	
	
	void Update()
	{
		_HandleInput();
	}
	
	
	void Init()
	{
		_RealTouchCount = 0;
		_TouchCount = 0;
		_LastTouchPos = Vector2.zero;
		_PrevTouchDist = 0f;
		_PrevRightMousePos = Vector2.zero;
		_TouchState = EState.None;
	}
	
	
	GameObject GetTouchedUIObj(Vector2 touchPos)
	{
		Ray ray = _UICamera.ScreenPointToRay(touchPos);
		// Only colliders on this object's layer are tested and the nearest hit is returned, so a
		// collider in front on the same layer blocks the gesture.
		int mask = 1 << gameObject.layer;
		RaycastHit hitInfo;
		if ( Physics.Raycast( ray, out hitInfo, Mathf.Infinity, mask ) )
		{
			return hitInfo.collider.gameObject;
		}
			
		return null;
	}
	
	
	bool HandleInput()
	{
		// Get current touch count.
		int prevRealCount = _RealTouchCount;
		_RealTouchCount = Input.touchCount;

		// If the number of all touch is changed...
		if ( prevRealCount != _RealTouchCount )
		{
			// 1. Clear touch and field infomation.
			_TouchCount = 0;

			// 2. Check the destroyed touch.
			if ( 1 == prevRealCount )
			{
				// The finger has already lifted, so the release is reported at the last position
				// recorded while it moved.
				OnOneTouchUpInner( _LastTouchPos );
			}
			else if ( 2 == prevRealCount )
			{
				OnTwoTouchUpInner();
			}

			// 3. Check the added touch.
			if ( 0 == prevRealCount && 1 == _RealTouchCount )
			{
				_TouchCount = 1;
				_LastTouchPos = Input.GetTouch(0).position;
				OnOneTouchDownInner( Input.GetTouch(0).position );
			}
			else if ( 2 == _RealTouchCount )
			{
				_TouchCount = 2;
				_PrevTouchDist = Vector2.Distance( Input.GetTouch(0).position, Input.GetTouch(1).position );
				OnTwoTouchDownInner( Input.GetTouch(0).position, Input.GetTouch(1).position );
			}			

			return true;
		}
		
		// If current touch count is 1.
		if ( 1 == _TouchCount )
		{
			// Trace the moving touch.
			_LastTouchPos = Input.GetTouch(0).position;
			OnOneTouchMoveInner( Input.GetTouch(0).position );
			return true;
		}
		else if ( 2 == _TouchCount )
		{
			// Trace the two touches.
			float currentDist = Vector2.Distance( Input.GetTouch(0).position, Input.GetTouch(1).position );
			// Positive when the fingers spread and negative when they close: a distance of 100 and
			// then 120 gives +20.
			float deltaDist = currentDist - _PrevTouchDist;
			OnTwoTouchMoveInner( deltaDist );
			_PrevTouchDist = currentDist;
			return true;
		}
		
		return false;
	}
	
	
	bool HandleInput_Editor()
	{
		HandleInput();
		
		if (Input.GetMouseButtonDown(0))
		{
			OnOneTouchDownInner(Input.mousePosition);
			return true;
		}
		else if (Input.GetMouseButtonUp(0))
		{
			OnOneTouchUpInner(Input.mousePosition);
			return true;
		}
		else if (Input.GetMouseButton(0))
		{
			OnOneTouchMoveInner(Input.mousePosition);
			return true;
		}
		
		if ( Input.GetMouseButtonDown(1) )
		{
			_PrevRightMousePos = Input.mousePosition;
			OnTwoTouchDownInner( Input.mousePosition, Input.mousePosition );
			return true;
		}
		else if ( Input.GetMouseButtonUp(1) )
		{
			OnTwoTouchUpInner();
			return true;
		}
		else if ( Input.GetMouseButton(1) )
		{
			float sign = ( Input.mousePosition.x > _PrevRightMousePos.x ) ? 1f : -1f;
			float deltaDist = Vector2.Distance( Input.mousePosition, _PrevRightMousePos) * sign;
			OnTwoTouchMoveInner( deltaDist );
			_PrevRightMousePos = Input.mousePosition;
			return true;
		}
		
		return false;
	}
	
	
	void OnOneTouchDownInner(Vector2 touchPos)
	{
		if ( this.gameObject != GetTouchedUIObj(touchPos) )
		{
			return;
		}
		
		_TouchState = EState.Moving;
		
		if ( null != OnOneTouchDown )
		{
			OnOneTouchDown(touchPos);
		}
	}
	
	
	void OnOneTouchMoveInner(Vector2 touchPos)
	{
		if ( _TouchState != EState.Moving )
		{
			return;
		}
		
		if ( null != OnOneTouchMove )
		{
			OnOneTouchMove(touchPos);
		}
	}
	
	
	void OnOneTouchUpInner(Vector2 touchPos)
	{
		if ( _TouchState != EState.Moving )
		{
			return;
		}
		
		_TouchState = EState.None;
		
		if ( null != OnOneTouchUp )
		{
			// pickOut is true when the release point still hits this object.
			bool pickOut = ( this.gameObject == GetTouchedUIObj(touchPos) );
			OnOneTouchUp( touchPos, pickOut );
		}
	}
	
	
	void OnTwoTouchDownInner(Vector2 touchPos1, Vector2 touchPos2)
	{
		// Both touches must hit this object for a pinch to begin.
		if ( this.gameObject != GetTouchedUIObj(touchPos1) ||
			 this.gameObject != GetTouchedUIObj(touchPos2) )
		{
			return;
		}
		
		_TouchState = EState.Sizing;
		
		if ( null != OnTwoTouchDown )
		{
			OnTwoTouchDown( touchPos1, touchPos2 );
		}
	}
	
	
	void OnTwoTouchMoveInner(float deltaDist)
	{
		if ( _TouchState != EState.Sizing )
		{
			return;
		}
		
		if ( null != OnTwoTouchMove )
		{
			OnTwoTouchMove( deltaDist );
		}
	}
	
	
	void OnTwoTouchUpInner()
	{
		if ( _TouchState != EState.Sizing )
		{
			return;
		}
		
		_TouchState = EState.None;

		if ( null != OnTwoTouchUp )
		{
			OnTwoTouchUp();
		}
	}
}
