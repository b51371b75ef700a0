/*
 * Test mover for the path finder. A mouse click raycasts into the 3D scene and asks ZBPathManager
 * for a path from the current position to the hit point. SetMovePath then walks the returned
 * points in order at a fixed speed. Points are taken from the front of a list, and reaching or
 * passing each one moves on to the next. Running out of points sets _bReachedDestPos, which stops
 * Move.
 */
using UnityEngine;
using System.Collections.Generic;

public class ZBPathTestPlayer : MonoBehaviour {
	private Transform _Trans = null;
	private new Transform transform {
		get { return base.transform; }
	}

	private Vector2 _MoveDir = Vector2.zero;
	private Vector2 _CurTargetPos = Vector2.zero;
	private List<Vector2> _CurPath = new List<Vector2>();
	private Vector2 _DebugDestPos = Vector2.zero;

	private float _MoveSpeed = 10f;

	private bool _bReachedDestPos = true;

	public Vector2 Position {
		get { return _Trans.localPosition; }
		// z is always -1 whatever position is assigned.
		set { _Trans.localPosition = new Vector3(value.x, value.y, -1f); }
	}

	#region Unity Callbacks
	void Awake() {
		_Trans = transform;
	}

	void Update() {
		HandleInput();
		Move();
	}
	#endregion

	private void HandleInput()
	{
		if (Input.GetButtonDown("Fire1"))
		{
			Ray ray = Camera.main.ScreenPointToRay(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 0));
			RaycastHit hit;
			// Only a hit on a 3D collider under the cursor leads to a path request; a click on
			// empty space does nothing.
			if (Physics.Raycast(ray, out hit,float.PositiveInfinity))
			{
                // SetMovePath is passed as the callback that receives the found path.
                ZBPathManager.Instance.FindPath(_Trans.position, hit.point, true, SetMovePath);                
			}
		}
	}

	public void Move() {
		if (!_bReachedDestPos) {
			Position += _MoveDir * _MoveSpeed * Time.deltaTime;

			// The step happens before the test, so one overshooting step is still caught by the
			// direction check.
			if (ReachTest(Position, _CurTargetPos, _MoveDir))
				ReachedCurTargetPos();
		}
	}

    private bool ReachTest(Vector2 curPos, Vector2 targetPos, Vector2 moveDir)
    {
        Vector2 diff = targetPos - curPos;

        // 0.16 is the square of 0.4, so arrival means within 0.4 units.
        if (diff.sqrMagnitude < 0.16f)
            return true;

        diff.Normalize();

        if (Vector2.Dot(diff, moveDir) < 0f) // 반대방향이면
            return true;

        return false;
    }

	public void SetMovePath(List<Vector2> path) {
		_CurPath.Clear();
		// A null path is treated like an empty one: the list stays empty and the move ends at
		// once.
		if (path != null)
			_CurPath.AddRange(path);

		if (path != null && path.Count > 0)
			_DebugDestPos = path[path.Count - 1];

		// The flag is cleared before the first point is taken, so in the empty case ReachedDestPos
		// can set it straight back.
		_bReachedDestPos = false;
		SetNextTargetPosFromPath();
	}

	private void SetNextTargetPosFromPath() {
		if (_CurPath.Count > 0) {
			_CurTargetPos = _CurPath[0];
			// Points are consumed from the front, so the path is walked in the order it was
			// returned.
			_CurPath.RemoveAt(0);

			Vector2 diff = _CurTargetPos - Position;
			// A point within 0.1 units is skipped without moving. The chain through
			// ReachedCurTargetPos continues until it finds a farther point or the path ends.
			if (diff.sqrMagnitude < 0.01f) {
				ReachedCurTargetPos();
				return;
			}
			// The direction is normalized, so speed does not depend on segment length.
			_MoveDir = diff.normalized;
		}
		else
			ReachedDestPos();
	}

	private void ReachedCurTargetPos() {
		// This method is reached both from Move on arrival and from the skip of a too-close point.
		if (_CurPath.Count > 0)
			SetNextTargetPosFromPath();
		else
			ReachedDestPos();
	}

	private void ReachedDestPos() {
		_bReachedDestPos = true;
	}

    }
