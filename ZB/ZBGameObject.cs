/*
 * Base for world objects that carry server-side identity in a ZBWorldObj, a life status and a
 * ZBCollider. Awake creates both helpers. ResetObject and ClearObject mark the object Alive or
 * Dead, reinitialise the ZBWorldObj and switch the collider on or off. The collision and range
 * queries reject invalid targets through ZBWorld.IsValidGameObj before handing off to the
 * collider. The damage, heal, buff and pull handlers are empty hooks for subclasses, and
 * DestroySelf destroys the GameObject outright.
 */
using UnityEngine;

public class ZBGameObject : ZBObject 
{
    public enum ELife
    {
        Alive,
        Dying,
        Dead,
    }
    
    protected ZBWorld _OwnerWorld = null;
    protected ZBWorldObj _WorldObj = null;             // 서버상의 정보
    protected ELife _LifeStatus = ELife.Alive;
	protected ZBCollider _ColliderZB = null;

    public override Vector2 Position
    {
        // Depth is derived from y through ZBWorld.CalcZ with the game-object constants.
        set { _Trans.localPosition = new Vector3(value.x, value.y, ZBWorld.CalcZ(value.y) * ZBGameDef.GAMEOBJ_Z_SCALE_FACTOR + ZBGameDef.GAMEOBJ_Z); }
    }

    public ZBWorld OwnerWorld {
        get { return _OwnerWorld; }
        set { _OwnerWorld = value; }
    }

    public ZBWorldObj WorldObj {
        get { return _WorldObj; }
    }

    public ELife LifeStatus {
        get { return _LifeStatus; }
        set { _LifeStatus = value; }
    }

    /// <summary>
    /// Only Alive counts; an object that is Dying already reports false.
    /// </summary>
    public bool IsAlive { get { return _LifeStatus == ELife.Alive; } }

	public ZBCollider ColliderZB { get { return _ColliderZB; } }

    #region Unity Callbacks
    //====================<Unity Callbacks>=============================
    protected override void Awake()
    {
        base.Awake();

        _WorldObj = new ZBWorldObj();

		// The collider is created through a virtual method so subclasses can supply their own. It
		// must exist before ResetObject, which enables it.
		CreateZBCollider();
    }
    //====================</Unity Callbacks>============================
    #endregion

    #region Tool Methods
    //====================<tool method>=================================
    protected override void ResetObject()
    {
        base.ResetObject();

        _LifeStatus = ELife.Alive;
        _WorldObj.Init();

		// The collider is enabled only after the status and world info are reset.
		EnableZBCollider(true);
    }

    protected override void ClearObject()
    {
		// The collider is switched off first, so a cleared object no longer takes part in collider
		// checks.
		EnableZBCollider(false);
        
        _WorldObj.Init();
        _LifeStatus = ELife.Dead;

        base.ClearObject();
    }

    //====<public functions>===========
    public void SetWorldObjInfo(int WUID, int objID, int objType, int teamIndex)
    {
		// Every field of the server-side info is set in one call. ResetObject and ClearObject wipe
		// it again through Init.
		_WorldObj.Set(WUID, objID, objType, teamIndex);
    }

	protected virtual void CreateZBCollider() {
		_ColliderZB = new ZBCollider(this);
	}

	public void EnableZBCollider(bool bEnable) {
		_ColliderZB.Enabled = bEnable;
	}

	public bool CheckCollideWith(ZBGameObject other) {
		// An invalid target gives false instead of reaching the collider.
		if(!ZBWorld.IsValidGameObj(other))
			return false;

		// The actual test is done by the two ZBCollider instances.
		return _ColliderZB.CheckCollideWith(other.ColliderZB);
	}

	public bool IsTargetInRange(ZBGameObject other, float range) {
		if(!ZBWorld.IsValidGameObj(other))
			return false;

		return _ColliderZB.IsTargetInRange(other.ColliderZB, range);
	}

    /// <summary>
    /// dir and cosAngle are passed through unchanged to the collider's area test.
    /// </summary>
    public bool IsTargetInArea(ZBGameObject other, Vector2 dir, float range, float cosAngle) {
        if (!ZBWorld.IsValidGameObj(other))
            return false;

        return _ColliderZB.IsTargetInArea(other.ColliderZB, dir, range, cosAngle);
    }

    public virtual void OnCollideWith(ZBGameObject other) {
        
    }
	
	public virtual void TakeDamage(ZBWorldObj attacker, int attackType, float damage) {

	}

	// override : damageRate = 0.8f 식으로, 0.0f ~ 1.0f 사이로 값을 달라.
	public virtual void TakeRateDamage(ZBWorldObj attacker, int attackType, float damageRate) {

	}

    public virtual void TakeHeal(ZBWorldObj healer, float val)
    {
        
    }

    public virtual void TakeBuff(ZBWorldObj booster, int buffID, float buffVal, float duration, float param1 = 0f, float param2 = 0f)
    {

    }

	public virtual void BePulled(ZBWorldObj puller, Vector2 pullPos, float pullForce) {
	}

    public virtual void Died()
    {
        // Died sets Dead directly and does not pass through Dying.
        _LifeStatus = ELife.Dead;
    }

    //====</public functions>==========
	
    public virtual void DestroySelf()
    {
        // Unlike the dummy objects, this destroys the GameObject. Pooled subclasses such as
        // ZBGrenade override it to despawn instead.
        Destroy(gameObject);
    }
    //====================</tool method>================================
    #endregion
}
