/*
 * Holds one character's movement state: speed, direction, current path and target, with the
 * setters keeping speed in range and direction at unit length.
 */
using UnityEngine;
using System.Collections.Generic;

public class ZBCharMoveInfo
{
    private float _CurSpeed = 0.0f;
    private Vector2 _MoveDir = Vector2.zero;
    public List<Vector2> CurPath = new List<Vector2>();
    public Vector2 CurTargetPos = Vector2.zero;
    public bool bReachedDestPos = true;

    public ZBCharMoveInfo()
    {
    }

    public float CurSpeed
    {
        get { return _CurSpeed; }
        set { _CurSpeed = Mathf.Clamp(value, ZBGameDef.MIN_MOVE_SPEED, ZBGameDef.MAX_MOVE_SPEED); }
    }

    public Vector2 MoveDir
    {
        get { return _MoveDir; }
        // A zero vector stays zero under Unity's normalization.
        set { _MoveDir = value.normalized; }
    }

    public void Init()
    {
        _CurSpeed = 0.0f;
        _MoveDir = Vector2.zero;
        CurPath.Clear();
        CurTargetPos = Vector2.zero;
        bReachedDestPos = true;
    }
}
