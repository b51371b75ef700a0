/*
 * Walks the zombie toward a game object; Idle uses it for meat found nearby. OnPreEnter takes the
 * target from param1 and falls back to Roam if it is not a valid object. OnEnter takes the squared
 * reach threshold from param2 and paths once to the target's position at that moment. Update
 * leaves for Roam when the target becomes invalid, and reaching the end of the path also leads to
 * Roam.
 */
using UnityEngine;
using System.Collections.Generic;

public class ZBZombieStateMoveToTarget : ZBZombieState 
{
    private ZBGameObject        _TargetObj;
    private float               _ReachThresholdSq;

    public ZBZombieStateMoveToTarget(ZBZombie ownerChar)
        : base(ownerChar)
    {

    }

    public override bool OnPreEnter(ZBState prevState, object param1, object param2)
    {
        _TargetObj = param1 as ZBGameObject;
        if (!ZBWorld.IsValidGameObj(_TargetObj))
        {
            _OwnerZombie.GotoState("Roam");
            return false;
        }

        return base.OnPreEnter(prevState, param1, param2);
    }

    public override void OnEnter(ZBState prevState, object param1, object param2)
    {
        base.OnEnter(prevState, param1, param2);

        _ReachThresholdSq = (float)param2;
        InitMoveInfo();
        // The path is computed only once, so a target that moves after entry is not followed.
        FindPathTo(_TargetObj.Position);

        PlayWalkAnim();
    }

    public override void Update()
    {
        base.Update();

        // Check Target Valid
        if (!ZBWorld.IsValidGameObj(_TargetObj))
        {
            _OwnerZombie.GotoState("Roam");
            return;
        }

        _OwnerZombie.MoveEx(Time.deltaTime, _ReachThresholdSq);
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
        // Late path results from an earlier visit are ignored while the state is inactive.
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
