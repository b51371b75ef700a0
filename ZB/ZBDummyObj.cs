/*
 * Base for pooled decoration objects. Awake hooks the ZBPooledObject's spawn and despawn callbacks
 * to ResetObject and ClearObject, so subclasses reset and clear themselves by overriding those two
 * methods. DestroySelf returns the object to ZBObjectPool instead of destroying it. Subclasses
 * that need work before despawning override DestroySelf and call DestroySelfInner when that work
 * is done.
 */
using UnityEngine;


/// <summary>
/// 게임 월드 오브젝트.
/// </summary>
public class ZBDummyObj : ZBObject 
{
    private ZBPooledObject _PooledObject = null;
    protected ZBWorld _OwnerWorld = null;

    public ZBWorld OwnerWorld
    {
        get { return _OwnerWorld; }
        set { _OwnerWorld = value; }
    }

    #region Unity Callbacks
    //====================<Unity Callbacks>=============================
    protected override void Awake()
    {
        base.Awake();

        InitPooledObject();
    }
    //====================</Unity Callbacks>============================
    #endregion

    #region Tool Methods
    //====================<tool method>=================================
    /// <summary>
    /// Set Info
    /// </summary>
    public virtual void ResetObjInfo()
    {

    }

    private void InitPooledObject()
    {
        // A ZBPooledObject is required on the same GameObject; without one the next line throws.
        _PooledObject = GetComponent<ZBPooledObject>();
        _PooledObject.OnSpawn = ResetObject;
        _PooledObject.OnDespawn = ClearObject;
    }

    public virtual void DestroySelf()
    {
        DestroySelfInner();
    }
	
	/// <summary>
	/// This is kept apart from the virtual DestroySelf, so an override that delays removal, as
	/// ZBDummyRange's fade does, can still reach the plain despawn.
	/// </summary>
	protected void DestroySelfInner()
	{
		ZBObjectPool.DespawnObject(_PooledObject);
	}
    //====================</tool method>================================
    #endregion
}
