/*
 * The pooled base for world items. It keeps the item's info, its owner and its lifespan, and
 * clears them whenever the pool spawns or despawns the object. It places items at a depth derived
 * from their y position. DestroySelf returns the object to the pool instead of destroying it.
 */
using UnityEngine;

public class ZBItemBase : ZBGameObject
{
	ZBPooledObject _PooledObject;
	protected ZBItemInfo _ItemInfo;
	protected ZBWorldObj _Owner;
	protected float _LifeSpan;
	
	public override Vector2 Position
    {
        set
        {
			// Depth follows the y position through CalcZ, scaled by 10 and shifted by -200 so
			// items sort apart from other objects at the same y.
			_Trans.localPosition = new Vector3(value.x, value.y, ZBWorld.CalcZ(value.y) * 10f - 200f);
		}
	}
	
	public ZBItemInfo ItemInfo { get { return _ItemInfo; } }
	public ZBWorldObj Owner { get { return _Owner; } }
	public float LifeSpan { get { return _LifeSpan; } }

	#region MonoBehavior Methods

	protected override void Awake ()
	{
        base.Awake();

        _Owner = new ZBWorldObj();

		InitPooledObject();
	}

	#endregion
	
	private void InitPooledObject()
    {
        _PooledObject = GetComponent<ZBPooledObject>();
        // Hooks the pool's spawn and despawn to ResetObject and ClearObject, so a reused item
        // starts from clean state.
        _PooledObject.OnSpawn = ResetObject;
        _PooledObject.OnDespawn = ClearObject;
    }

	protected override void ResetObject ()
	{
		base.ResetObject();
		
		_ItemInfo = null;
		_LifeSpan = 0f;
		
		_Owner.Init();
	}

	protected override void ClearObject ()
	{
        _ItemInfo = null;
        _LifeSpan = 0f;
		
		_Owner.Init();
		
		base.ClearObject ();
	}

	public virtual void ResetItemInfo(ZBItemInfo itemInfo, ZBGameObject owner)
	{
		_ItemInfo = itemInfo;
		// The lifespan is looked up for the item's own level; 0 disables the expiry check in
		// ZBItem.
		_LifeSpan = _ItemInfo.GetLifeSpan(_ItemInfo.ItemLevel);
		
		// With a null owner, the owner stays in its initialized state.
		if(owner != null)
			_Owner.Copy(owner.WorldObj);
	}
	
	public virtual void Activated()
	{}
	
	protected void SetColliderInfo (Vector2 center, float radius)
	{
		_ColliderZB.Center = center;
		_ColliderZB.Radius = radius;
	}

	public override void DestroySelf ()
	{
		// The object goes back to the pool, which runs ClearObject through the despawn hook.
		ZBObjectPool.DespawnObject(_PooledObject);
	}
}
