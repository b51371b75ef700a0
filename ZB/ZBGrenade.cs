/*
 * Pooled projectile that travels from its spawn point to a destination, either straight or along a
 * parabola. After an optional delay it applies damage, rate damage, buffs or heals to objects in
 * range, plays its explode effects, and has the world kill it. ResetGrenadeInfo must follow
 * spawning and placement. It computes the heading and distance from the current Position, picks
 * the move and damage delegates from the ZBGrenadeInfo, sets up the collider and model, starts the
 * trail effect, and switches the state to MoveToDest. Update moves the grenade only in that state,
 * and Move either kills it off-map or starts Explode on arrival.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ZBGrenade : ZBGameObject
{
    public enum EState
    {
        Init = 0,
        MoveToDest = 1,
        Explode = 2,
    }

    private ZBPooledObject _PooledObject = null;
    protected ZBGrenadeInfo _GrenadeInfo = null;
    private ZBWorldObj _Owner = null;
    private float _DamageVal = 0f;
    private Vector2 _DestPos = Vector2.zero;
    private Vector2 _MoveDir = Vector2.zero;
    private float _MoveSpeed = 0f;
    private ZBEffect _GrenadeEffect = null;

    private List<ZBGameObject> _TargetObjs = new List<ZBGameObject>();

    private EState _State = EState.Init;

    /// <summary>
    /// The quadratic gives the parabola's height over _mx, the ground distance travelled so far;
    /// _GndPos is the matching point on the straight ground line.
    /// </summary>
    private ZBQuadEqa _eq = new ZBQuadEqa();
    private float _mx = 0f;
    private Vector2 _GndPos = Vector2.zero;
    /// <summary>
    /// These delegates are chosen by ResetGrenadeInfo so Move and Explode do not switch on the info
    /// every frame.
    /// </summary>
    private System.Action _MoveInner = null;
    private System.Action _GiveDamageInner = null;

    public override Vector2 Position
    {
        // Depth follows y like other game objects but uses constants of its own in place of the
        // ZBGameDef values.
        set { _Trans.localPosition = new Vector3(value.x, value.y, ZBWorld.CalcZ(value.y) * 10f - 220f); }
    }

    public ZBGrenadeInfo GrenadeInfo { get { return _GrenadeInfo; } }

    #region Unity Callbacks
    //====================<Unity Callbacks>=============================
    protected virtual void AttachModel() { }
    protected virtual void ShowModel(bool bShow) { }

    protected override void Awake()
    {
        base.Awake();

        // _Owner is a separate ZBWorldObj held by the grenade. ResetGrenadeInfo fills it from the
        // thrower, and every damage, heal and buff is attributed through it.
        _Owner = new ZBWorldObj();

        InitPooledObject();
        _eq.Init();
    }

    protected override void Update()
    {
        base.Update();

        if (_State == EState.MoveToDest)
            Move();
    }
    //====================</Unity Callbacks>============================
    #endregion

    #region Tool Methods
    //====================<tool method>=================================
    private void InitPooledObject()
    {
        _PooledObject = GetComponent<ZBPooledObject>();
        _PooledObject.OnSpawn = this.ResetObject;
        _PooledObject.OnDespawn = this.ClearObject;
    }

    protected override void ResetObject()
    {
        base.ResetObject();

        _GrenadeInfo = null;
        _Owner.Init();
        _DamageVal = 0f;
        _DestPos = Vector2.zero;
        _MoveDir = Vector2.zero;
        // The no-op delegates mean a call before ResetGrenadeInfo does nothing instead of
        // throwing.
        _MoveInner = Move_Unknown;
        _GiveDamageInner = Give_Unknown;
        _GrenadeEffect = null;

        _eq.Init();

        _State = EState.Init;
    }

    protected override void ClearObject()
    {
        StopGrenadeEffect();

        _GrenadeInfo = null;
        _Owner.Init();
        _MoveInner = Move_Unknown;
        _GiveDamageInner = Give_Unknown;

        _State = EState.Init;

        base.ClearObject();
    }

    public override void DestroySelf()
    {
        ZBObjectPool.DespawnObject(_PooledObject);
    }

    private void SetColliderInfo(Vector2 center, float radius)
    {
        _ColliderZB.Center = center;
        _ColliderZB.Radius = radius;
    }

    public void ResetGrenadeInfo(ZBGrenadeInfo gi, ZBGameObject owner, float damage, Vector2 destPos, float speed)
    {
        _GrenadeInfo = gi;

        _DamageVal = damage;
        _DestPos = destPos;
        // Heading and distance use the current Position, so the grenade must be placed first. A
        // destination equal to Position gives a zero heading.
        _MoveDir = (_DestPos - Position).normalized;
        _MoveSpeed = speed;

        // With a null owner, _Owner keeps the state that Init left on spawn, and its TeamIndex
        // still selects the team lists used on explosion.
        if (owner != null)
            _Owner.Copy(owner.WorldObj);

        switch (_GrenadeInfo.MoveType)
        {
            case EGrenadeMoveType.Straight:
                _MoveInner = Move_Straight;
                break;
            case EGrenadeMoveType.Parabola:
                // The curve runs from ground distance 0 (alpha) to the full distance to the
                // destination (beta), with a taken from MoveFactor.
                _eq.a = _GrenadeInfo.MoveFactor;
                _eq.alpha = 0f;
                _eq.beta = (_DestPos - Position).magnitude;
                // The ground point starts at the launch position. The visible Position is this
                // point lifted by the curve's height.
                _GndPos = Position;
                _mx = 0f;
                _MoveInner = Move_Parabola;
                break;
			// Any other move type leaves the grenade standing still, so it stays in MoveToDest
			// until something else removes it.
			default:
				_MoveInner = Move_Unknown;
				break;
        }

        switch (_GrenadeInfo.DamageType)
        {
            case EGrenadeDmgType.Damage:
                _GiveDamageInner = Give_Damage;
                break;
			case EGrenadeDmgType.Heal:
				_GiveDamageInner = Give_Heal;
				break;
			// Any other damage type explodes without affecting anyone.
			default:
				_GiveDamageInner = Give_Unknown;
				break;
        }

        if (_GrenadeInfo.bRotToDir)
            RotateFromDir(_MoveDir);

		SetColliderInfo(_GrenadeInfo.CollCenter, _GrenadeInfo.CollRadius);

        AttachModel();
        ShowModel(true);
        PlayGrenadeEffect();
        // The state is set last, so Update starts moving only after the delegates, collider and
        // model are ready.
        _State = EState.MoveToDest;
    }

    private void RotateFromDir(Vector2 dir)
    {
        // The rotation turns the sprite's up axis (0,1) onto the movement direction.
        _Trans.localRotation = Quaternion.FromToRotation(new Vector2(0f, 1f), dir);
    }

    private void Move()
    {
        _MoveInner();

        // Leaving the map rect, with the 5 margin passed to IsInMapRect, kills the grenade without
        // exploding, so no damage is dealt.
        if (!_OwnerWorld.Map.IsInMapRect(Position, 5f))
        {
            _OwnerWorld.KillObject(this);
            return;
        }

        // destpos 근처에 왔으면
        if (ReachThresholdTest(_GrenadeInfo.MoveType == EGrenadeMoveType.Parabola ? _GndPos : Position, _DestPos, _MoveDir, 0.25f))
        {
            // A parabola is tested at its ground point, so its height never delays arrival. The
            // squared threshold 0.25 means within 0.5 units, and passing the destination also
            // counts.
            ReachedDestPos();
            return;
        }
    }

    private bool ReachThresholdTest(Vector2 curPos, Vector2 targetPos, Vector2 moveDir, float thresholdSq)
    {
        Vector2 diff = targetPos - curPos;

        // For example, a destination 0.4 away gives 0.16, which is under 0.25 and counts as
        // reached.
        if (diff.sqrMagnitude < thresholdSq)
            return true;

        diff.Normalize();

        // A negative dot product means the destination is now behind the heading, so an
        // overshooting step still counts as arrival.
        if (Vector2.Dot(diff, moveDir) < 0f) // 반대방향이면
            return true;

        return false;
    }

    protected virtual void ReachedDestPos()
    {
        StartCoroutine(Explode());
    }

    private IEnumerator Explode()
    {
        // The state changes first, so Update stops moving the grenade during the explode delay.
        _State = EState.Explode;

        if (_GrenadeInfo.ExplodeDelay > 0f)
            yield return new WaitForSeconds(_GrenadeInfo.ExplodeDelay);

        StopGrenadeEffect();
        // Damage is applied once, after the delay, at the grenade's position at that moment.
        _GiveDamageInner();
        ShowModel(false);

        PlayExplodeEffect();

        yield return null;

        // KillObject runs one frame after the damage and effects.
        _OwnerWorld.KillObject(this);
    }

    private void PlayGrenadeEffect()
    {
        // This guard keeps a second call from starting a second looping trail.
        if (_GrenadeEffect != null)
            return;

        // An empty effect name means the grenade has no trail.
        if (_GrenadeInfo.GrenadeFxName.Length > 0)
            _GrenadeEffect = ZBEffectManager.Instance.PlayEffect(_GrenadeInfo.GrenadeFxName, true, gameObject);
    }

    private void StopGrenadeEffect()
    {
        if (_GrenadeEffect != null)
        {
            _GrenadeEffect.Stop();
            // The reference is cleared, so a later PlayGrenadeEffect can start a fresh trail.
            _GrenadeEffect = null;
        }
    }

    private void PlayExplodeEffect()
    {
        if (_GrenadeInfo.ExplodeFxName.Length > 0)
            ZBEffectManager.Instance.PlayEffect(_GrenadeInfo.ExplodeFxName, false, Position3);

        if (_GrenadeInfo.ExplodeFxName2.Length > 0)
            ZBEffectManager.Instance.PlayEffect(_GrenadeInfo.ExplodeFxName2, false, Position3);
    }

    private void Move_Unknown() { }

    private void Move_Straight()
    {
        Position += _MoveDir * _MoveSpeed * Time.deltaTime;
    }

    private void Move_Parabola()
    {
        // For example, speed 10 and deltaTime 0.02 give dx 0.2, which is added both to _mx and to
        // the ground point along the heading.
        float dx = _MoveSpeed * Time.deltaTime;

        _mx += dx;
        Vector2 vf = new Vector2(0f, _eq.GetY(_mx));

        _GndPos += _MoveDir * dx;
        // The curve value is added only to y, so the arc shows as vertical lift above the ground
        // line.
        Position = _GndPos + vf;
    }

    private void Give_Unknown() { }

    private void Give_Damage()
    {
        // Zero or negative damage or range ends here, and no one is affected.
        if (_DamageVal <= 0f || _GrenadeInfo.DamageRange <= 0f)
            return;

        // The target list is reused between explosions, so it is cleared first. GetObjectsInRange
        // appends the objects of every enemy team listed for the owner's team, one team at a time.
        _TargetObjs.Clear();
        int[] enemyTeams = ZBWorld.ENEMY_INDICES[_Owner.TeamIndex];

        for (int i = 0; i < enemyTeams.Length; ++i)
            _OwnerWorld.GetObjectsInRange(this, _GrenadeInfo.DamageRange, enemyTeams[i], _TargetObjs);

        if (_GrenadeInfo.DamageSubType == EGrenadeDmgSubType.Single)
        {
            // Type 0 deals flat damage. Type 1 treats the value as a percentage, so 80 becomes a
            // rate of 0.8. Any other type applies nothing.
            if (_GrenadeInfo.DamageValType == 0)
            {
                for (int i = 0; i < _TargetObjs.Count; ++i)
                {
                    _TargetObjs[i].TakeDamage(_Owner, 0, _DamageVal);
                }
            }
            else if (_GrenadeInfo.DamageValType == 1)
            {
                for (int i = 0; i < _TargetObjs.Count; ++i)
                {
                    _TargetObjs[i].TakeRateDamage(_Owner, 0, _DamageVal * 0.01f);
                }
            }
        }
        else if (_GrenadeInfo.DamageSubType == EGrenadeDmgSubType.Buff)
        {
            for (int i = 0; i < _TargetObjs.Count; ++i)
            {
                // The buff takes its id from Param1, value from Param2, duration from Param3 and
                // first extra parameter from Param4, with the grenade's damage value as the second
                // extra parameter.
                _TargetObjs[i].TakeBuff(_Owner, _GrenadeInfo.Param1.IntVal, _GrenadeInfo.Param2.FloatVal, _GrenadeInfo.Param3.FloatVal, _GrenadeInfo.Param4.FloatVal, _DamageVal);
            }
        }
    }

    private void Give_Heal()
    {
        if (_DamageVal <= 0f || _GrenadeInfo.DamageRange <= 0f)
            return;

        _TargetObjs.Clear();
        // Same flow as Give_Damage, but it gathers targets from the owner's own-force teams and
        // heals them by the flat value.
        int[] ourTeams = ZBWorld.OUR_FORCE_INDICES[_Owner.TeamIndex];

        for (int i = 0; i < ourTeams.Length; ++i)
            _OwnerWorld.GetObjectsInRange(this, _GrenadeInfo.DamageRange, ourTeams[i], _TargetObjs);

        if (_GrenadeInfo.DamageSubType == EGrenadeDmgSubType.Single) {
            for (int i = 0; i < _TargetObjs.Count; ++i) {
                _TargetObjs[i].TakeHeal(_Owner, _DamageVal);
            }
        }
        else if (_GrenadeInfo.DamageSubType == EGrenadeDmgSubType.Buff)
        {
            for (int i = 0; i < _TargetObjs.Count; ++i)
            {
                _TargetObjs[i].TakeBuff(_Owner, _GrenadeInfo.Param1.IntVal, _GrenadeInfo.Param2.FloatVal, _GrenadeInfo.Param3.FloatVal, _GrenadeInfo.Param4.FloatVal, _DamageVal);
            }
        }
    }
    //====================</tool method>================================
    #endregion
}
