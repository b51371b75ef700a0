/*
 * Moves the zombie toward the world's active zombie attractor and plans a new path when the
 * attractor moves far. OnPreEnter and every Update fall back to Roam as soon as the attractor is
 * missing or inactive. OnEnter takes the squared reach threshold from param1, requests a path and
 * records the attractor position. Paths arrive through SetMovePath, MoveEx advances along them,
 * and reaching the end also leads to Roam.
 */
using UnityEngine;
using System.Collections.Generic;

public class ZBZombieStateMoveToAttractor : ZBZombieState
{
    private const float RE_PATH_FIND_ADIST_TH_SQ    = 25f;
    private const float PATH_FIND_PERIOD            = 1f;
    
    private float               _ReachThresholdSq;
    private float               _LastPathFindTime;

    private Vector2              _PrevAttractPos = Vector2.zero;

    public ZBZombieStateMoveToAttractor(ZBZombie ownerZombie)
        : base(ownerZombie)
    {

    }

    /// <summary>
    /// OnEnter reads ZombieAttractor.AttractPos directly, so the attractor must exist and be active
    /// before it runs; this guard redirects to Roam otherwise.
    /// </summary>
    public override bool OnPreEnter(ZBState prevState, object param1, object param2)
    {
        ZBWAAttractZombie attractor = _OwnerZombie.OwnerWorld.ZombieAttractor;
        if (attractor == null || !attractor.IsActive())
        {
            _OwnerZombie.GotoState("Roam");
            return false;
        }

        return base.OnPreEnter(prevState, param1, param2);
    }

    public override void OnEnter(ZBState prevState, object param1, object param2)
    {
        base.OnEnter(prevState, param1, param2);

        // param1 must be a boxed float; Idle passes 16, a reach distance of 4 units.
        _ReachThresholdSq = (float)param1;
        _LastPathFindTime = _EnterTime;
        InitMoveInfo();
        Vector2 attractPos = _OwnerZombie.OwnerWorld.ZombieAttractor.AttractPos;
        FindPathTo(attractPos);
        _PrevAttractPos = attractPos;

        PlayWalkAnim();
    }

    public override void Update()
    {
        base.Update();

        ZBWAAttractZombie attractor = _OwnerZombie.OwnerWorld.ZombieAttractor;
        if (attractor == null || !attractor.IsActive())
        {
            _OwnerZombie.GotoState("Roam");
            return;
        }

        _OwnerZombie.MoveEx(Time.deltaTime, _ReachThresholdSq);

        // A new path is considered at most once per second, and only when the attractor has moved
        // more than 5 units since the last path. A move of 4 units (16) keeps the old path, while
        // 6 units (36) requests a new one.
        if (Time.time - _LastPathFindTime > PATH_FIND_PERIOD)
        {
            _LastPathFindTime = Time.time;

            // 목표점이 멀리 변하면 경로를 다시 탐색한다.
            if ((attractor.AttractPos - _PrevAttractPos).sqrMagnitude > RE_PATH_FIND_ADIST_TH_SQ)
            {
                FindPathTo(attractor.AttractPos);

                _PrevAttractPos = attractor.AttractPos;
            }
        }   
    }

    private void InitMoveInfo()
    {
        _OwnerZombie.MoveInfo.Init();
        _OwnerZombie.MoveInfo.CurSpeed = _OwnerZombie.CharAbility.MoveSpeed;
    }

    private void FindPathTo(Vector2 destPos)
    {
        ZBPathManager.Instance.FindPath(_OwnerZombie.Position, destPos, true, SetMovePath);
    }

    #region EventHandlers
    public void SetMovePath(List<Vector2> path)
    {
        // Drops paths that arrive while this state is not active.
        if (!_bInState)
            return;

        _OwnerZombie.SetMovePath(path);
    }

    public override void MoveDirChanged(Vector2 dir)
    {
        PlayWalkAnim();
    }

    public override void ReachedDestPos()
    {
        _OwnerZombie.GotoState("Roam");
    }
    #endregion EventHandlers

    private void PlayWalkAnim()
    {
        float animSpeed = 1f + (_OwnerZombie.CharAbility.MoveSpeed - 1) * ZBGameDef.MOVE_SPEED_VS_ANIM_SPEED_RATE;
        _OwnerZombie.Avatar.PlayAnim("walk", _OwnerZombie.CharRot, animSpeed, true);
    }
}
