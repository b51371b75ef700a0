/*
 * Marks a pooled instance as spawned or not, and fires OnSpawn or OnDespawn only when that flag
 * actually changes, so a repeated Spawned or Despawned call fires nothing; the pool sets OwnerPool
 * and makes these calls.
 */
using UnityEngine;

public class ZBPooledObject : MonoBehaviour {
    
    public System.Action OnSpawn;
    public System.Action OnDespawn;
    
    protected ZBObjectPool _OwnerPool;
    protected bool _Spawned;
    
    public ZBObjectPool OwnerPool {

        get { return _OwnerPool; }
        set { _OwnerPool = value; }
    }

    public bool IsSpawned {

        get { return _Spawned; }
    }

    public virtual void Spawned() {

        if (!_Spawned) {

            _Spawned = true;

            if (OnSpawn != null)
                OnSpawn();
        }
    }

    public virtual void Despawned() {

        if (_Spawned) {

            _Spawned = false;

            if (OnDespawn != null)
                OnDespawn();
        }
    }
}
