/*
 * Keeps inactive copies of one prefab as children of the pool's object, hands them out and takes
 * them back. _Stock holds ready, inactive objects and _Spawned holds the ones handed out; Spawn
 * moves objects from the first to the second, growing the stock in blocks, and Despawn moves them
 * back. LateUpdate trims stock above _MaxPoolSize. Each pool registers under its name in a static
 * dictionary that the static methods use to find it. A pool is prepared by Awake when a prefab is
 * already set, or else by NewPool.
 */
using UnityEngine;
using System.Collections.Generic;

public class ZBObjectPool : MonoBehaviour {

    /// <summary>
    /// Decides what Spawn does when the stock is empty and _MaxPoolSize objects are out: Ignore
    /// grows anyway, StopSpawning returns null, and ReUse recycles the oldest spawned object.
    /// </summary>
    public enum EPoolExceededMode {

        Ignore,
        StopSpawning,
        ReUse
    }

    [SerializeField]
    string _PoolName = string.Empty;
    
    [SerializeField]
    ZBPooledObject _Prefab;

    [SerializeField]
    int _AllocationBlockSize = 1;

    [SerializeField]
    int _MinPoolSize = 1, _MaxPoolSize = 1;

    [SerializeField]
    EPoolExceededMode _OnMaxPoolSize = EPoolExceededMode.Ignore;

    [SerializeField]
    bool _AutoCull = true;

    [SerializeField]
    float _CullingSpeed = 1f;

    Stack<ZBPooledObject> _Stock;
    List<ZBPooledObject> _Spawned;
    
    float _LastCullingTime;

    /// <summary>
    /// Pool names must be unique: Prepare registers with Dictionary.Add, which throws on a name
    /// already present.
    /// </summary>
    static Dictionary<string, ZBObjectPool> _PoolDic = new Dictionary<string, ZBObjectPool>();

    /// <summary>
    /// Unity calls Reset in the editor, so an inspector reset sets the maximum to 5, not the field
    /// default of 1.
    /// </summary>
    void Reset() {

        _PoolName = string.Empty;
        _Prefab = null;
        _AllocationBlockSize = 1;
        _MinPoolSize = 1;
        _MaxPoolSize = 5;

        _OnMaxPoolSize = EPoolExceededMode.Ignore;

        _AutoCull = true;
        _CullingSpeed = 1f;
        _LastCullingTime = 0f;
    }

    /// <summary>
    /// AddComponent runs Awake at once, before NewPool has set a prefab, so such pools are prepared
    /// by NewPool instead.
    /// </summary>
    void Awake() {

        // 객체화 되어 프리팹이 할당되어 있으면 바로 초기화.
        if (_Prefab != null) {
            Prepare();
        }
    }

    void OnDestroy() {
        _PoolDic.Remove(_PoolName);
    }

    void LateUpdate() {

        if (_AutoCull && Time.time - _LastCullingTime > _CullingSpeed) {
            _LastCullingTime = Time.time;
            Cull(true);
        }
    }

    // Pool 정리. bSmartCull이 true이면 한번에 _AllocationBlockSize 수량만큼만 정리함. (false이면 전부 정리)
    void Cull(bool bSmartCull) {

        // Only stock above _MaxPoolSize is removed. Example: stock 8, max 5, block 2 gives 2 with
        // smart culling and 3 without. Stock at or below max gives zero or less, and nothing is
        // popped.
        int count = (bSmartCull) ? 
            Mathf.Min(_AllocationBlockSize, _Stock.Count - _MaxPoolSize) :
            _Stock.Count - _MaxPoolSize;

        while (--count >= 0 && _Stock.Count > 0) {
            ZBPooledObject obj = _Stock.Pop();
            if (obj != null)
                Destroy(obj.gameObject);
        }
    }

    // Pool 채우기. num만큼 객체 보충
    void Populate(int num){

        while (num > 0){
			
			GameObject go = Instantiate(_Prefab.gameObject) as GameObject;
            // Stocked copies stay inactive until Spawn activates them.
            go.SetActive(false);
            go.transform.parent = transform;
            go.name = _Prefab.gameObject.name + "_stock";
            ZBPooledObject obj = go.GetComponent<ZBPooledObject>();
            // OwnerPool lets DespawnObject route the object back to this pool.
            obj.OwnerPool = this;
            _Stock.Push(obj);
			
			--num;
        }
    }

    // Shader Warm-up. 즉, 전에 사용했었던 해당 객체의 리소스를 한번 읽어줌.
    void PreloadResources(GameObject go) {

        if (go == null)
            return;

        // Passing true includes renderers on inactive objects, which is needed because stocked
        // copies are inactive.
        Renderer[] renderers = go.GetComponentsInChildren<Renderer>(true);

        foreach (Renderer renderer in renderers) {
            if (renderer != null) {
                for (int i = 0; i < renderer.sharedMaterials.Length; ++i) {
                    Material mtrl = renderer.sharedMaterials[i];
                    if (mtrl != null) {
                        Texture mainTexture = mtrl.mainTexture;
                    }
                }
            }
        }
    }

    // 초기화.
    void Prepare() {

        // Destroys any objects from an earlier preparation, so preparing again starts from an
        // empty stock.
        Release();

        _Stock = new Stack<ZBPooledObject>(_MinPoolSize);
        _Spawned = new List<ZBPooledObject>();

        Populate(_MinPoolSize);

        // All copies come from one prefab, so warming up the first covers the rest.
        if (_Stock.Count > 0)
            PreloadResources(_Stock.Peek().gameObject);

        _PoolDic.Add(_PoolName, this);
    }

    // 사용할 리소스 지정.
    void Prepare(string poolName, ZBPooledObject prefab, int allocBlockSize, int minPoolSize, int maxPoolSize,
        EPoolExceededMode poolExceededMode, bool autoCull, float cullingSpeed) {

        _PoolName = poolName;
        _Prefab = prefab;

        _AllocationBlockSize = allocBlockSize;
        _MinPoolSize = minPoolSize;
        _MaxPoolSize = maxPoolSize;

        _OnMaxPoolSize = poolExceededMode;

        _AutoCull = autoCull;

        _CullingSpeed = cullingSpeed;

        Prepare();
    }

    // 가져오기(Spawn).
    ZBPooledObject Spawn() {

        ZBPooledObject obj = null;

        // Pool 부족하면 채우기
        if (_Stock.Count <= 0) {
            // Example: max 5, with 5 out and an empty stock. Ignore still adds
            // _AllocationBlockSize copies, while StopSpawning and ReUse add none.
            if (_Spawned.Count < _MaxPoolSize
                || _OnMaxPoolSize == EPoolExceededMode.Ignore) {

                // AllocationBlockSize 만큼의 unit을 다시 채움.
                Populate(_AllocationBlockSize);
            }
        }

        // 가져오기
        if (_Stock.Count > 0) {
            obj = _Stock.Pop();
            _Spawned.Add(obj);
        }
        else if (_OnMaxPoolSize == EPoolExceededMode.ReUse) {

            // spawning된 객체 중 재활용 가능한 객체 찾기
            while (_Spawned.Count > 0) {

                // Takes the oldest spawned object. Destroyed entries compare equal to null under
                // Unity's rules and are dropped; if all are dropped, obj ends null and Spawn
                // returns null.
                obj = _Spawned[0];

                if (obj == null) {
                    // null이 되어버렸으면 리스트에서만 제거
                    _Spawned.RemoveAt(0);
                }
                else {
                    // 해당 객체 despawned 시키고 재활용
                    obj.Despawned();
                    // The object fires OnDespawn above and OnSpawn below while staying active, and
                    // moving it to the end makes the next reuse pick the next oldest.
                    _Spawned.RemoveAt(0);
                    _Spawned.Add(obj);
                    break;
                }
            }
        }

        if (obj == null)
            return null;

        GameObject spawnedObj = obj.gameObject;
        spawnedObj.SetActive(true);

        spawnedObj.name = _Prefab.gameObject.name + "_clone";
        spawnedObj.transform.localPosition = Vector3.zero;

        obj.Spawned();
        return obj;
    }

    // 되돌려놓기(Despawn).
    void Despawn(ZBPooledObject obj) {

        if (obj == null)
            return;

        // 되돌려 놓을 수 있는 거였으면 상태 전환 후 배치
        if (_Spawned.Contains(obj)) {

            // Reached only for objects this pool handed out. An object already in stock is left as
            // is, so despawning twice does nothing, and any other object is destroyed.
            obj.Despawned();
            GameObject despawnedObj = obj.gameObject;
            despawnedObj.SetActive(false);
            despawnedObj.transform.parent = transform;
            despawnedObj.name = _Prefab.gameObject.name + "_stock";
            _Spawned.Remove(obj);
            _Stock.Push(obj);
        }
        // 되돌릴 수 있는 게 아니었으면 그냥 날림
        else if (!_Stock.Contains(obj)){
            Destroy(obj.gameObject);
        }
    }

    void DespawnAll() {

        if (_Spawned.Count > 0) {
            // Walks backwards because Despawn removes each entry from _Spawned.
            for (int i = _Spawned.Count - 1; i >= 0; --i) {
                Despawn(_Spawned[i]);
            }

            _Spawned.Clear();
        }
    }

    void Release() {

        if (_Spawned != null) {

            foreach (var obj in _Spawned) {
                if (obj != null)
                    Destroy(obj.gameObject);
            }
            _Spawned.Clear();
            _Spawned = null;
        }

        if (_Stock != null) {
            foreach (var obj in _Stock) {
                if (obj != null)
                    Destroy(obj.gameObject);
            }
            _Stock.Clear();
            _Stock = null;
        }

        _PoolDic.Remove(_PoolName);
    }

    static ZBObjectPool GetPoolByName(string poolName) {

        ZBObjectPool pool = null;

        if (_PoolDic.TryGetValue(poolName, out pool))
            return pool;
        else
            return null;
    }

    public static void Cull(string poolName) {

        ZBObjectPool pool = GetPoolByName(poolName);

        if (pool != null) {
            // Unlike the periodic culling, this trims all stock above _MaxPoolSize at once.
            pool.Cull(false);
        }
    }

    // NewPool은 게임이 초기화 될 때 한 번만 호출할 것.
    public static ZBObjectPool NewPool(
        GameObject ownerObj, string poolName, ZBPooledObject prefab,
        int allocBlockSize, int minPoolSize, int maxPoolSize,
        EPoolExceededMode poolExceededMode, bool autoCull, float cullingSpeed) {

        ZBObjectPool pool = ownerObj.AddComponent<ZBObjectPool>();
        pool.Prepare(poolName, prefab, allocBlockSize, minPoolSize, maxPoolSize,
                        poolExceededMode, autoCull, cullingSpeed);
        return pool;
    }

    public static ZBPooledObject SpawnObject(string poolName) {

        ZBObjectPool pool = GetPoolByName(poolName);

        if (pool != null) {
            return pool.Spawn();
        }

        return null;
    }

    public static void DespawnObject(ZBPooledObject obj) {

        if (obj == null)
            return;

        // 오브젝트 풀에서 가져온 유닛만 되돌릴 수 있다.
        if (obj.OwnerPool != null) {
            obj.OwnerPool.Despawn(obj);
        }
        else {
            Destroy(obj.gameObject);
        }
    }

    public static void DespawnAllObjects (string poolName) {

        ZBObjectPool pool = GetPoolByName(poolName);

        if (pool != null) {
            pool.DespawnAll();
        }
    }
}
