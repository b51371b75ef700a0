/*
 * Defines the human states. ZBHumanState sends every pull into BePulling. BePulling, BeThrown,
 * Dying, Idle, MoveTo and Roam each drive movement, animation and sound from OnEnter, Update and
 * Think. Idle and Roam pick a think routine from the skill type on each entry, and the two loop:
 * Roam walks to a random point and enters Idle, Idle goes back to Roam after a random wait, and
 * both can switch to Runaway, Skill or Trace. Dying and BeThrown end by setting LifeStatus to
 * Dead. The two objects passed to GotoState must match what each OnEnter casts them to.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class ZBHumanState : ZBCharState {
    protected ZBHuman _OwnerHuman;

    public ZBHumanState(ZBHuman ownerHuman) : base(ownerHuman) {
        _OwnerHuman = ownerHuman;
    }

    /// <summary>
    /// A state that does not override this turns a pull into a fresh entry of BePulling, with the
    /// pull position and force as its parameters.
    /// </summary>
    public override void BePulled(Vector2 pullPos, float pullForce) {
        _OwnerHuman.GotoState("BePulling", pullPos, pullForce);
    }
}

/// <summary>
/// Moves the human toward a pull point while pulls keep arriving, lets it coast to a stop once they
/// end, and then returns to Roam.
/// </summary>
public class ZBHumanStateBePulling : ZBHumanState
{
    const float _k = 1f;
    /// <summary>
    /// Deceleration used on frames with no pull: from the cap of 50, speed reaches zero in 0.5 s.
    /// </summary>
    const float _NegPullAcc = 100f;
    const float MAX_PULL_SPEED = 50f;
    /// <summary>
    /// Caps the distance moved in one frame at 2 units, whatever the speed and frame time.
    /// </summary>
    const float MAX_DELTA_DIST = 2f;
    Vector2 _PullPos;
    Vector2 _PullDir;
    float _PullAcc;
    float _CurSpeed;
    /// <summary>
    /// Set by each pull and cleared by the next Move, so Move can tell whether a pull arrived since
    /// the last frame.
    /// </summary>
    bool _BePulled;
    /// <summary>
    /// -1 matches no rotation, so the first pull always starts the animation.
    /// </summary>
    int _PrevAnimRot;

    public ZBHumanStateBePulling(ZBHuman ownerHuman) : base(ownerHuman)
    {
    }

    public override void OnEnter(ZBState prevState, object param1, object param2)
    {
        base.OnEnter(prevState, param1, param2);

        _PrevAnimRot = -1;
        // param1 and param2 must be a Vector2 and a float, as ZBHumanState.BePulled passes them.
        // Speed is zeroed afterwards so that each entry starts from rest.
        BePulled((Vector2)param1, (float)param2);
        _CurSpeed = 0f;
    }
    public override void Update()
    {
        base.Update();

        Move();
    }
    /// <summary>
    /// Overrides the base so that a pull during this state updates the target, acceleration and
    /// direction instead of re-entering the state. The animation faces away from the pull and
    /// restarts only when that four-way rotation changes, so repeated pulls from one side do not
    /// restart it.
    /// </summary>
    public override void BePulled(Vector2 pullPos, float pullForce)
    {
        _BePulled = true;
        _PullPos = pullPos;
        _PullAcc = _k * (pullForce / _k);
        _PullDir = (_PullPos - _OwnerHuman.Position).normalized;

        int reversedRot = ZBConvert.GetRotFromDir4(-_PullDir);
        if (reversedRot != _PrevAnimRot)
        {
            PlayRunawayAnim(reversedRot);
            _PrevAnimRot = reversedRot;
        }
    }

    /// <summary>
    /// With a pull this frame, speed grows by the acceleration: a force of 200 at 0.02 s per frame
    /// adds 4 per frame, up to 50. Without a pull, speed falls by 100 per second, and the state
    /// enters Roam when speed hits zero or the point is reached. Reaching the point also zeroes
    /// speed, so a pull that arrives at the point moves nothing.
    /// </summary>
    private void Move()
    {
        bool bReachedPullPos = IsReachedPullPos();

        if (bReachedPullPos)
            _CurSpeed = 0f;

        if (_BePulled)
        {
            _BePulled = false;
            if (bReachedPullPos)
                return;
            _CurSpeed += _PullAcc * Time.deltaTime;
            if (_CurSpeed > MAX_PULL_SPEED)
                _CurSpeed = MAX_PULL_SPEED;
        }
        else
        {
            _CurSpeed -= _NegPullAcc * Time.deltaTime;
            if (_CurSpeed <= 0f || bReachedPullPos)
            {
                _OwnerHuman.GotoState("Roam");
                return;
            }
        }

        // Example: speed 50 at 0.02 s gives a 1 unit step, so the cap only matters on longer
        // frames.
        float deltaDist = _CurSpeed * Time.deltaTime;
        if (deltaDist > MAX_DELTA_DIST)
            deltaDist = MAX_DELTA_DIST;
        Vector2 destPos = _OwnerHuman.Position + _PullDir * deltaDist;

        // A blocked destination skips this frame's move but keeps the speed already computed.
        if (!_OwnerHuman.OwnerWorld.Map.IsWalkablePos(destPos))
            return;

        _OwnerHuman.MoveTo(destPos);
    }

    private bool IsReachedPullPos()
    {
        return _OwnerHuman.ReachThresholdTest(_OwnerHuman.Position, _PullPos, _PullDir, 0.25f);
    }

    private void PlayRunawayAnim(int rot)
    {
        _OwnerHuman.Avatar.PlayAnim("runaway", rot, 1f, true);
    }
}

/// <summary>
/// Flings a dead human along a random arc while it spins and grows, and marks it Dead once it
/// leaves the map.
/// </summary>
public class ZBHumanStateBeThrown : ZBHumanState
{
    const float SCALE_FACTOR = 1.2f;
    const float THROW_SPEED = 20f;
    const float VERT_ACCEL = -20f;

    Vector3 _ThrowDir = Vector3.zero;
    float _VertSpeed;

    float _Scale = 1f;
    float _Rot;
    float _RotSpeed = 100f;

    public ZBHumanStateBeThrown(ZBHuman ownerHuman) : base(ownerHuman)
    {
    }

    public override void OnEnter(ZBState prevState, object param1, object param2)
    {
        base.OnEnter(prevState, param1, param2);

        // Same teardown as Dying, except the flying-object sort order is used instead of the dummy
        // one.
        _OwnerHuman.LifeStatus = ZBGameObject.ELife.Dying;
        _OwnerHuman.RemoveAllBuffs();

        _OwnerHuman.Avatar.DetachHpBar();
        _OwnerHuman.Avatar.DetachBalloon();
        _OwnerHuman.Avatar.ShowShadow(false);
        _OwnerHuman.EnableZBCollider(false);

        _OwnerHuman.SetSortingOrder(ZBGameDef.SORT_ORDER_FLY_OBJ);

        InitThrowInfo();

        PlaySound();

        PlayAnim();
    }

    public override void OnExit(ZBState nextState)
    {
        base.OnExit(nextState);
    }

    public override void Update()
    {
        base.Update();

        Move();
    }

    /// <summary>
    /// Before normalizing, x is in -1..1, y is in 0.3..1 (always upward) and z is in -1..0; z only
    /// drives the scale. Vertical speed is y times 20, so a straight-up throw (0,1,0) starts at 20
    /// and, with gravity of -20 per second, peaks after 1 s. Spin gets a random sign and 100 to 200
    /// degrees per second.
    /// </summary>
    private void InitThrowInfo()
    {
        _ThrowDir.x = UnityEngine.Random.Range(-1f, 1f);
        _ThrowDir.y = UnityEngine.Random.Range(0.3f, 1f);
        _ThrowDir.z = UnityEngine.Random.Range(-1f, 0f);
        _ThrowDir.Normalize();
        _VertSpeed = _ThrowDir.y * THROW_SPEED;

        _Scale = 1f;
        _Rot = 0f;
        _RotSpeed = UnityEngine.Random.value > 0.5f ? 1f : -1f;
        _RotSpeed *= UnityEngine.Random.Range(100f, 200f);
    }

    /// <summary>
    /// Scale grows by -z times 1.2 per second. z is never positive, so the body only grows, by up
    /// to 1.2 per second when z is -1. Rotation is wrapped to stay within 0..360.
    /// </summary>
    private void Move()
    {
        // scale
        _Scale += -_ThrowDir.z * Time.deltaTime * SCALE_FACTOR;
        _OwnerHuman.Scale = _Scale;

        // rot
        _Rot += _RotSpeed * Time.deltaTime;
        if (_Rot > 360f)
            _Rot -= 360f;
        else if (_Rot < 0f)
            _Rot += 360f;
        _OwnerHuman.Rotation = Quaternion.Euler(0f, 0f, _Rot);

        // velocity
        _VertSpeed += VERT_ACCEL * Time.deltaTime;

        Vector2 nextPos;

        // position
        nextPos.x = _ThrowDir.x * THROW_SPEED * Time.deltaTime;
        nextPos.y = _VertSpeed * Time.deltaTime;
        _OwnerHuman.Position += nextPos;

        // not in map
        if (!_OwnerHuman.OwnerWorld.Map.IsInMapRect(_OwnerHuman.Position, 2f))
        {
            OnDead();
        }
    }

    private void PlaySound()
    {
        string soundName;
        if (_OwnerHuman.CharInfo.Gender == ECharGender.Man)
            soundName = UnityEngine.Random.value > 0.5f ? "male_die00" : "male_die01";
        else
            soundName = UnityEngine.Random.value > 0.5f ? "female_die00" : "female_die01";
        ZBSingletonObj<ZBSoundManager>.Instance.PlayGameSound(soundName);
    }

    private void PlayAnim()
    {
        // Plays the runaway clip at the current facing and stops it at once, leaving a still pose
        // while the body tumbles.
        _OwnerHuman.Avatar.PlayAnim("runaway", _OwnerHuman.CharRot, 1f, false);
        _OwnerHuman.Avatar.StopAnim();
    }

    private void OnDead()
    {
        _OwnerHuman.LifeStatus = ZBGameObject.ELife.Dead;
    }
}

/// <summary>
/// Plays the death sound and clip. When the clip completes, it either turns the body into a zombie
/// or leaves a dummy corpse, and then marks the human Dead.
/// </summary>
public class ZBHumanStateDying : ZBHumanState
{
    public ZBHumanStateDying(ZBHuman ownerHuman) : base(ownerHuman)
    {
    }

    public override void OnEnter(ZBState prevState, object param1, object param2)
    {
        base.OnEnter(prevState, param1, param2);

        _OwnerHuman.LifeStatus = ZBGameObject.ELife.Dying;
        _OwnerHuman.RemoveAllBuffs();

        _OwnerHuman.Avatar.DetachHpBar();
        _OwnerHuman.Avatar.DetachBalloon();
        _OwnerHuman.Avatar.ShowShadow(false);
        _OwnerHuman.EnableZBCollider(false);

        _OwnerHuman.SetSortingOrder(ZBGameDef.SORT_ORDER_DUMMY);

        PlayDeadSound();
        PlayDeadAnim();
    }
    public override void OnExit(ZBState nextState)
    {
        // Clears the completion handler so a clip that ends after the state is left does not call
        // OnDead.
        _OwnerHuman.Avatar.ClearAnimEventHandler();

        base.OnExit(nextState);
    }

    private void PlayDeadSound()
    {
        string soundName;
        if (_OwnerHuman.CharInfo.Gender == ECharGender.Man)
            soundName = UnityEngine.Random.value > 0.5f ? "male_die00" : "male_die01";
        else
            soundName = UnityEngine.Random.value > 0.5f ? "female_die00" : "female_die01";
        ZBSingletonObj<ZBSoundManager>.Instance.PlayGameSound(soundName);
    }

    private void PlayDeadAnim()
    {
        _OwnerHuman.Avatar.SetAnimEventHandler(null, OnAnimComplete);
        _OwnerHuman.Avatar.PlayAnim("die", _OwnerHuman.CharRot, 1f, false);
    }

    private void OnAnimComplete(tk2dSpriteAnimator animator, tk2dSpriteAnimationClip clip)
    {
        _OwnerHuman.Avatar.ClearAnimEventHandler();
        OnDead();
    }

    private void OnDead()
    {
        // DeadType was set by BeKilled. An infected human becomes a zombie through the world; any
        // other leaves a dummy body.
        if(_OwnerHuman.DeadType == ZBCharacter.EDeadType.BeInfected)
		{
			_OwnerHuman.OwnerWorld.SpawnZombieFromHuman(_OwnerHuman);
		}
		else
		{
            SpawnDummyBody();
		}
		
        _OwnerHuman.LifeStatus = ZBGameObject.ELife.Dead;
    }

    private void SpawnDummyBody()
    {
        // The avatar's local offset is added so the corpse lands where the sprite was drawn, not
        // at the object origin.
        Vector2 spawnPos = _OwnerHuman.Position + (Vector2)(_OwnerHuman.Avatar.transform.localPosition);
        
        var dummyBody = _OwnerHuman.OwnerWorld.SpawnDummyObj("DummyBody", spawnPos) as ZBDummyBody;
        // The result of the as-cast is checked before the current sprite and shadow offset are
        // copied onto the corpse.
        if (dummyBody != null)
        {
            dummyBody.CopySprite(_OwnerHuman.Avatar.Animator.Sprite, Color.white);
            dummyBody.SetShadowPos(_OwnerHuman.Avatar.Shadow.localPosition);
        }
    }
}

/// <summary>
/// Stands still for a random 0.5 to 2 seconds, maybe chatting, while a think routine chosen by
/// skill type checks for fleeing, fighting or casting; when the wait runs out it returns to Roam.
/// </summary>
public class ZBHumanStateIdle : ZBHumanState
{
    float _IdleItme;
    Action _ThinkInner;

    public ZBHumanStateIdle(ZBHuman ownerHuman) : base(ownerHuman)
    {
    }

    public override void OnEnter(ZBState prevState, object param1, object param2)
    {
        base.OnEnter(prevState, param1, param2);

        InitByChar();

        _IdleItme = UnityEngine.Random.Range(0.5f, 2f);

        PlayIdleAnim();
        ConditionalChat();
    }

    public override void Think()
    {
        base.Think();

        _ThinkInner();
    }

    private void PlayIdleAnim()
    {
        _OwnerHuman.Avatar.PlayAnim("idle", _OwnerHuman.CharRot, 1f, true);
    }

    /// <summary>
    /// An existing balloon of a non-zero type is replaced by a normal chat, and an existing normal
    /// balloon is left alone. With no balloon, a chat appears only if the manager allows it and a
    /// 30% roll passes. The chat lasts a random 2 to 4 seconds.
    /// </summary>
    private void ConditionalChat()
    {
        bool bChat = false;
        if (_OwnerHuman.Avatar.Balloon != null)
        {
            if (_OwnerHuman.Avatar.Balloon.BalloonType != 0)      // is not normal chat
                bChat = true;
        }
        else if (ZBBalloonManager.Instance.CanChat() && UnityEngine.Random.value < 0.3f)
        {
            bChat = true;
        }

        if (bChat)
        {
            string chatText = ZBBalloonManager.Instance.GetHumanChat(0);
            _OwnerHuman.Avatar.AttachBalloon(0, chatText, UnityEngine.Random.Range(2f, 4f));
        }
    }

    #region Think Inners
    /// <summary>
    /// Chosen on every entry. A human without a skill falls to Normal_Think, so the other routines
    /// read Skill only when it is non-null.
    /// </summary>
    private void InitByChar()
    {
        ECharSkillType skillType = _OwnerHuman.Skill != null ? _OwnerHuman.Skill.SkillInfo.SkillType : ECharSkillType.Unknown;
        switch (skillType)
        {
            case ECharSkillType.Attack: _ThinkInner = Attacker_Think; break;
            case ECharSkillType.Heal: _ThinkInner = Healer_Think; break;
            case ECharSkillType.Generate: _ThinkInner = Generator_Think; break;
            default: _ThinkInner = Normal_Think; break;
        }
    }
    /// <summary>
    /// Runaway characters flee any enemy within RunawayCheckDist whatever their HP; other
    /// characters only wait out the idle time.
    /// </summary>
    private void Normal_Think()
    {
        // Runaway
        if (_OwnerHuman.IsRunawayChar())
        {
            ZBGameObject enemy = _OwnerHuman.FindEnemy(_OwnerHuman.CharAbility.RunawayCheckDist);
            if (ZBWorld.IsValidGameObj(enemy))
            {
                _OwnerHuman.GotoState("Runaway", enemy);
                return;
            }
        }

        // Idle
        if (Time.time - _EnterTime > _IdleItme)
        {
            _OwnerHuman.GotoState("Roam");
            return;
        }
    }
    /// <summary>
    /// Flees only below 20% HP. Otherwise it attacks an enemy within AttackCheckDist if that enemy
    /// is in cast range, or traces it first; the enemy is passed to Skill or Trace as param1.
    /// </summary>
    private void Attacker_Think()
    {
        // Runaway
        if (_OwnerHuman.IsRunawayChar() && _OwnerHuman.CharAbility.HPRate < 0.2f)
        {
            ZBGameObject enemy = _OwnerHuman.FindEnemy(_OwnerHuman.CharAbility.RunawayCheckDist);
            if (ZBWorld.IsValidGameObj(enemy))
            {
                _OwnerHuman.GotoState("Runaway", enemy);
                return;
            }
        }

        // Fight
        ZBGameObject target = _OwnerHuman.FindEnemy(_OwnerHuman.CharAbility.AttackCheckDist);
        if (ZBWorld.IsValidGameObj(target))
        {
            if (_OwnerHuman.Skill.IsInCastRange(target, 0f))
                _OwnerHuman.GotoState("Skill", target);
            else
                _OwnerHuman.GotoState("Trace", target);
            return;
        }

        // Idle
        if (Time.time - _EnterTime > _IdleItme)
        {
            _OwnerHuman.GotoState("Roam");
            return;
        }
    }
    /// <summary>
    /// Same order as the attacker, but the target comes from FindHealTarget, which can return the
    /// healer itself, or null when no one needs healing.
    /// </summary>
    private void Healer_Think()
    {
        // Runaway
        if (_OwnerHuman.IsRunawayChar() && _OwnerHuman.CharAbility.HPRate < 0.2f)
        {
            ZBGameObject enemy = _OwnerHuman.FindEnemy(_OwnerHuman.CharAbility.RunawayCheckDist);
            if (ZBWorld.IsValidGameObj(enemy))
            {
                _OwnerHuman.GotoState("Runaway", enemy);
                return;
            }
        }

        // Fight
        bool bExceptSelf = _OwnerHuman.Skill.SkillInfo.SkillOption == ECharSkillOption.ExceptSelf;
        ZBGameObject target = _OwnerHuman.FindHealTarget(_OwnerHuman.CharAbility.AttackCheckDist,
                                                            _OwnerHuman.Skill.SkillInfo.SkillSubType, bExceptSelf);
        if (ZBWorld.IsValidGameObj(target))
        {
            if (_OwnerHuman.Skill.IsInCastRange(target, 0f))
                _OwnerHuman.GotoState("Skill", target);
            else
                _OwnerHuman.GotoState("Trace", target);
            return;
        }

        // Idle
        if (Time.time - _EnterTime > _IdleItme)
        {
            _OwnerHuman.GotoState("Roam");
            return;
        }
    }
    /// <summary>
    /// Casts with no target whenever the cast interval has passed since the last cast, and never
    /// flees.
    /// </summary>
    private void Generator_Think()
    {
        // casting interval
        if (Time.time - _OwnerHuman.Skill.LastCastTime > _OwnerHuman.Skill.SkillInfo.CastInterval)
        {
            _OwnerHuman.GotoState("Skill", null);
            return;
        }

        // Idle
        if (Time.time - _EnterTime > _IdleItme)
        {
            _OwnerHuman.GotoState("Roam");
            return;
        }
    }
    #endregion
}

/// <summary>
/// Walks along a found path to a given point, then enters a named state (or Idle) and calls an
/// optional handler.
/// </summary>
public class ZBHumanStateMoveTo : ZBHumanState
{
    /// <summary>
    /// Passed as param1 to GotoState. OnEnter unboxes it, so any other type there throws an
    /// InvalidCastException.
    /// </summary>
    public struct EnterParam
    {
        public Vector2 TargetPos;
        public string NextStateName;
        public Action<ZBCharacter> ReachHandler;

        public EnterParam(Vector2 tp, string nsn, Action<ZBCharacter> rh)
        {
            this.TargetPos = tp;
            this.NextStateName = nsn;
            this.ReachHandler = rh;
        }
    }
    private EnterParam _EnterParam;

    public ZBHumanStateMoveTo(ZBHuman ownerHuman) : base(ownerHuman)
    {
    }

    public override void OnEnter(ZBState prevState, object param1, object param2)
    {
        base.OnEnter(prevState, param1, param2);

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

        _OwnerHuman.Move();
    }

    protected virtual void InitMoveInfo()
    {
        _OwnerHuman.MoveInfo.Init();
        _OwnerHuman.MoveInfo.CurSpeed = _OwnerHuman.CharAbility.MoveSpeed;
    }

    private void FindPathTo(Vector2 destPos)
    {
        // The path result arrives later through the SetMovePath callback.
        ZBPathManager.Instance.FindPath(_OwnerHuman.Position, destPos, true, SetMovePath);
    }
    public void SetMovePath(List<Vector2> path)
    {
        // Drops a path result that arrives after the state has been left, so a human doing
        // something else is not moved.
        if (!_bInState)
            return;

        _OwnerHuman.SetMovePath(path);
    }

    public override void MoveDirChanged(Vector2 dir)
    {
        PlayWalkAnim();
    }
    
    /// <summary>
    /// An empty or null name falls back to Idle; the handler is called after GotoState.
    /// </summary>
    public override void ReachedDestPos()
    {
        if (_EnterParam.NextStateName != null && _EnterParam.NextStateName.Length > 0)
            _OwnerHuman.GotoState(_EnterParam.NextStateName);
        else
            _OwnerHuman.GotoState("Idle");

        if (_EnterParam.ReachHandler != null)
            _EnterParam.ReachHandler(_OwnerHuman);
    }

    protected virtual void PlayWalkAnim()
    {
        // Animation speed moves half as much as move speed: MoveSpeed 1 plays at 1, and MoveSpeed
        // 3 plays at 2.
        float animSpeed = 1f + (_OwnerHuman.CharAbility.MoveSpeed - 1f) * 0.5f;
        _OwnerHuman.Avatar.PlayAnim("walk", _OwnerHuman.CharRot, animSpeed, true);
    }
}

/// <summary>
/// Walks toward a random point while a think routine watches for threats or targets, and enters
/// Idle on arrival. A hit pauses the walk for 0.05 s.
/// </summary>
public class ZBHumanStateRoam : ZBHumanState
{
    enum EState
    {
        Move,
        Stop
    }

    Action _ThinkInner;
    
    /// <summary>
    /// Move lets Update advance along the path; Stop holds the human in place and is set by a hit
    /// or on exit.
    /// </summary>
    EState _State = EState.Move;
    ZBTimer _Timer = new ZBTimer();

    public ZBHumanStateRoam(ZBHuman ownerHuman) : base(ownerHuman)
    {
    }

    public override void OnEnter(ZBState prevState, object param1, object param2)
    {
        base.OnEnter(prevState, param1, param2);

        // Cleared so that no pause from an earlier entry carries over.
        _Timer.Clear();

        _State = EState.Move;
        InitMoveInfo();
        InitByChar();

        FindRandomPath();
        PlayWalkAnim();
    }

    public override void OnExit(ZBState nextState)
    {
        // Stopping the timer keeps OnTimeOver from flipping _State after the state has been left.
        _Timer.Stop();
        _State = EState.Stop;

        base.OnExit(nextState);
    }

    public override void Update()
    {
        base.Update();

        if (_State == EState.Move)
            _OwnerHuman.Move();
    }

    public override void LateUpdate()
    {
        base.LateUpdate();

        // The hit-pause timer advances only here, once per LateUpdate.
        _Timer.Update();
    }
    
    public override void Think()
    {
        base.Think();

        _ThinkInner();
    }

    private void InitMoveInfo()
    {
        _OwnerHuman.MoveInfo.Init();
        _OwnerHuman.MoveInfo.CurSpeed = _OwnerHuman.CharAbility.MoveSpeed;
    }

    private void FindRandomPath()
    {
        Vector2 dest = _OwnerHuman.OwnerWorld.Map.FindRandomPos(_OwnerHuman.Position, 10f, 20f);
        ZBPathManager.Instance.FindPath(_OwnerHuman.Position, dest, false, SetMovePath);
    }

    public void SetMovePath(List<Vector2> path)
    {
        if (!_bInState)
            return;

        // An empty path, or one ending within 1 unit of the human (squared distance under 1), is
        // rejected and another point is tried.
        if (path.Count <= 0 || (_OwnerHuman.Position - path[path.Count - 1]).sqrMagnitude < 1f)
        {
            RetryPathFind();
            return;
        }

        _OwnerHuman.SetMovePath(path);
    }
    /// <summary>
    /// Retries only within 0.2 s of entering; after that it gives up and enters Idle, whose wait
    /// leads back to Roam.
    /// </summary>
    private void RetryPathFind()
    {
        if (Time.time - _EnterTime > 0.2f)
        {
            _OwnerHuman.GotoState("Idle");
            return;
        }
        FindRandomPath();
    }

    public override void MoveDirChanged(Vector2 dir)
    {
        PlayWalkAnim();
    }

    public override void ReachedDestPos()
    {
        _OwnerHuman.GotoState("Idle");
    }

    private void PlayWalkAnim()
    {
        float animSpeed = 1f + (_OwnerHuman.CharAbility.MoveSpeed - 1f) * 0.5f;
        _OwnerHuman.Avatar.PlayAnim("walk", _OwnerHuman.CharRot, animSpeed, true);
    }

    /// <summary>
    /// Called from ZBHuman.TakeDamage through the current state. Each hit stops the walk and sets a
    /// 0.05 s timer, after which OnTimeOver resumes walking.
    /// </summary>
    public override void GetDamaged()
    {
        base.GetDamaged();

        _State = EState.Stop;
        _Timer.Set(0.05f, OnTimeOver);
    }
    private void OnTimeOver()
    {
        _State = EState.Move;
    }

    #region Think Inners
    private void InitByChar()
    {
        ECharSkillType skillType = _OwnerHuman.Skill != null ? _OwnerHuman.Skill.SkillInfo.SkillType : ECharSkillType.Unknown;
        switch (skillType)
        {
            case ECharSkillType.Attack: _ThinkInner = Attacker_Think; break;
            case ECharSkillType.Heal: _ThinkInner = Healer_Think; break;
            case ECharSkillType.Generate: _ThinkInner = Generator_Think; break;
            default: _ThinkInner = Normal_Think; break;
        }
    }
    /// <summary>
    /// Roam's routines mirror Idle's but have no timeout, so Roam is otherwise left only through
    /// ReachedDestPos or a failed path search.
    /// </summary>
    private void Normal_Think()
    {
        // Runaway
        if (_OwnerHuman.IsRunawayChar())
        {
            ZBGameObject enemy = _OwnerHuman.FindEnemy(_OwnerHuman.CharAbility.RunawayCheckDist);
            if (ZBWorld.IsValidGameObj(enemy))
            {
                _OwnerHuman.GotoState("Runaway", enemy);
                return;
            }
        }
    }
    private void Attacker_Think()
    {
        // Runaway
        if (_OwnerHuman.IsRunawayChar() && _OwnerHuman.CharAbility.HPRate < 0.2f)
        {
            ZBGameObject enemy = _OwnerHuman.FindEnemy(_OwnerHuman.CharAbility.RunawayCheckDist);
            if (ZBWorld.IsValidGameObj(enemy))
            {
                _OwnerHuman.GotoState("Runaway", enemy);
                return;
            }
        }

        // Fight
        ZBGameObject target = _OwnerHuman.FindEnemy(_OwnerHuman.CharAbility.AttackCheckDist);
        if (ZBWorld.IsValidGameObj(target))
        {
            if (_OwnerHuman.Skill.IsInCastRange(target, 0f))
                _OwnerHuman.GotoState("Skill", target);
            else
                _OwnerHuman.GotoState("Trace", target);
            return;
        }
    }
    private void Healer_Think()
    {
        // Runaway
        if (_OwnerHuman.IsRunawayChar() && _OwnerHuman.CharAbility.HPRate < 0.2f)
        {
            ZBGameObject enemy = _OwnerHuman.FindEnemy(_OwnerHuman.CharAbility.RunawayCheckDist);
            if (ZBWorld.IsValidGameObj(enemy))
            {
                _OwnerHuman.GotoState("Runaway", enemy);
                return;
            }
        }

        // Fight
        bool bExceptSelf = _OwnerHuman.Skill.SkillInfo.SkillOption == ECharSkillOption.ExceptSelf;
        ZBGameObject target = _OwnerHuman.FindHealTarget(_OwnerHuman.CharAbility.AttackCheckDist,
                                                        _OwnerHuman.Skill.SkillInfo.SkillSubType, bExceptSelf);
        if (ZBWorld.IsValidGameObj(target))
        {
            if (_OwnerHuman.Skill.IsInCastRange(target, 0f))
                _OwnerHuman.GotoState("Skill", target);
            else
                _OwnerHuman.GotoState("Trace", target);
            return;
        }
    }
    /// <summary>
    /// Casts with no target once the interval has passed; otherwise the human keeps walking.
    /// </summary>
    private void Generator_Think()
    {
        // casting interval
        if (Time.time - _OwnerHuman.Skill.LastCastTime > _OwnerHuman.Skill.SkillInfo.CastInterval)
        {
            _OwnerHuman.GotoState("Skill", null);
            return;
        }
    }
    #endregion
}
