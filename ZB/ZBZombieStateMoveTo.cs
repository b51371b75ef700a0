/*
 * Scripted move state that walks the zombie to a fixed position and then switches to a named
 * state. The caller passes an EnterParam as param1. OnEnter requests a path asynchronously,
 * SetMovePath hands the result to the zombie, Update advances along it every frame, and
 * ReachedDestPos decides what follows.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class ZBZombieStateMoveTo : ZBZombieState
{
    public struct EnterParam
    {
        public Vector2          TargetPos;
        public string           NextStateName;
        public Action<ZBCharacter> ReachHandler;

        public EnterParam(Vector2 tp, string nsn, Action<ZBCharacter> rh)
        {
            TargetPos = tp;
            NextStateName = nsn;
            ReachHandler = rh;
        }
    }

    private EnterParam      _EnterParam;

    public ZBZombieStateMoveTo(ZBZombie ownerZombie)
        : base(ownerZombie)
    {

    }

    public override void OnEnter(ZBState prevState, object param1, object param2)
    {
        base.OnEnter(prevState, param1, param2);

        // param1 must be an EnterParam; any other value makes this unboxing cast throw.
        _EnterParam = (EnterParam)param1;

        InitMoveInfo();
        FindPathTo(_EnterParam.TargetPos);

        PlayWalkAnim();
    }

    public override void OnExit(ZBState nextState)
    {
        base.OnExit(nextState);
    }

    public override void Update()
    {
        base.Update();

        _OwnerZombie.Move();
    }

    protected virtual void InitMoveInfo()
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
        // Path results that arrive after the state was left are dropped, so they cannot move a
        // zombie that is now in another state.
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
        // A null or empty NextStateName falls back to Idle. The reach handler runs after the state
        // change, so it sees the zombie already in its next state.
        if (_EnterParam.NextStateName != null && _EnterParam.NextStateName.Length > 0)
        {
            _OwnerZombie.GotoState(_EnterParam.NextStateName);
        }
        else
        {
            _OwnerZombie.GotoState("Idle");
        }

        if (_EnterParam.ReachHandler != null)
        {
            _EnterParam.ReachHandler(_OwnerZombie);
        }
    }

    #endregion EventHandlers

    protected virtual void PlayWalkAnim()
    {
        // MoveSpeed 1 always gives an animation speed of 1; every unit of speed above or below
        // that shifts it by MOVE_SPEED_VS_ANIM_SPEED_RATE.
        float animSpeed = 1f + (_OwnerZombie.CharAbility.MoveSpeed - 1) * ZBGameDef.MOVE_SPEED_VS_ANIM_SPEED_RATE;
        _OwnerZombie.Avatar.PlayAnim("walk", _OwnerZombie.CharRot, animSpeed, true);
    }
}
