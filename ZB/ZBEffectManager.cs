/*
 * Loads each listed effect prefab through ZBAssetServer under "effects", stamps it with a default
 * sorting order, and registers one ZBObjectPool pool per effect name when the component wakes.
 * Callers then ask for an effect by name, or by an integer ID mapped to a name, through the
 * PlayEffect overloads. Each overload takes an instance from the pool, attaches it under the
 * ZBWorld object at a given position and rotation, sets its target and starts it. The static
 * Instance is set in Awake and cleared in OnDestroy, so callers can check IsValid first. An object
 * tagged "World" carrying ZBWorld must already exist when Awake runs.
 */
using UnityEngine;
using System.Collections.Generic;

public class ZBEffectManager : MonoBehaviour
{
    /// <summary>
    /// Singleton reference. A later Awake overwrites it, and OnDestroy on any manager sets it back
    /// to null.
    /// </summary>
    static ZBEffectManager _Instance; 

    /// <summary>
    /// Maps integer effect IDs to pool names for the ID-based PlayEffect overload; only
    /// SetupEffectNameDic fills it.
    /// </summary>
    Dictionary<int, string>		_EffectNameDic;
    /// <summary>
    /// Parent that every played effect is attached to; looked up once in Awake by tag.
    /// </summary>
    ZBWorld						_World;

    public static ZBEffectManager Instance { get { return _Instance; } }

    public static bool IsValid()
    {
        return _Instance != null;
    }
    void Awake()
    {
        _Instance = this;
        // The dictionary must exist before SetupEffectNameDic adds entries to it below.
        _EffectNameDic = new Dictionary<int, string>();
        // FindWithTag returns null when no object has the "World" tag, so this line throws in that
        // case; a missing ZBWorld component leaves _World null and makes later PlayEffect calls
        // throw in AttachChild.
        _World = GameObject.FindWithTag("World").GetComponent<ZBWorld>();
        SetupEffectPool();
        SetupEffectNameDic();
    }
    void OnDestroy()
    {
        // Clearing the reference makes IsValid report false once the manager is gone.
        _Instance = null;
    }

    /// <summary>
    /// Returns the ZBEffect component of the loaded prefab asset itself, not a scene instance; null
    /// when the asset is missing or has no ZBEffect.
    /// </summary>
    ZBEffect LoadEffect(string effName)
    {
        GameObject effGO = ZBAssetServer.LoadAsset<GameObject>("effects", effName);
        if (effGO == null)
            return null;

        ZBEffect newEffect = effGO.GetComponent<ZBEffect>();
        if (newEffect == null)
            return null;

        return newEffect;
    }

    /// <summary>
    /// When the prefab fails to load, the method returns early and no pool is registered under that
    /// name.
    /// </summary>
    void NewEffectPool(string effName, int allocBlockSize, int minPoolSize, int maxPoolSize,
        ZBObjectPool.EPoolExceededMode poolExceededMode, bool autoCull, float cullingSpeed, int sortingOrder)
    {
        ZBEffect effPrefab = LoadEffect(effName);
        if (effPrefab == null)
            return;

        // Set on the prefab before it is handed to the pool; ZBEffectNumber applies
        // _DefSortingOrder to its sprite in Awake.
        effPrefab.DefSortingOrder = sortingOrder;
        // The pool is registered under effName, the same string later passed to
        // ZBObjectPool.SpawnObject by PlayEffect and GetEffect.
        ZBObjectPool.NewPool(gameObject, effName, effPrefab, allocBlockSize, minPoolSize, maxPoolSize,
            poolExceededMode, autoCull, cullingSpeed);
    }
    /// <summary>
    /// Each row maps column by column to NewEffectPool's parameters, with the last column being the
    /// sorting order. Most rows use the Ignore exceeded mode, turn auto-culling on and give each
    /// effect its own culling speed. Most effects draw at order 10.
    /// </summary>
    void SetupEffectPool()
    {
        //                              eff_name            blk_size,   min_size,   max_size, exceed_mode,                      autocull,   c_speed cam_order
        NewEffectPool("healing_Z",                  2,          2,          20,         ZBObjectPool.EPoolExceededMode.Ignore,  true,       2.1f,       10);
        NewEffectPool("healing_H",                  2,          2,          20,         ZBObjectPool.EPoolExceededMode.Ignore,  true,       2.2f,       10);
        NewEffectPool("Back_EF_Explosion",          2,          2,          30,         ZBObjectPool.EPoolExceededMode.Ignore,  true,       2.15f,      10);
        NewEffectPool("ElectricSpark",              2,          2,          2,          ZBObjectPool.EPoolExceededMode.Ignore,  true,       3f,         10);
        NewEffectPool("Back_EF_Fire",               2,          2,          2,          ZBObjectPool.EPoolExceededMode.Ignore,  true,       2.3f,       10);
        NewEffectPool("stun",                       2,          2,          40,         ZBObjectPool.EPoolExceededMode.Ignore,  true,       2.8f,       10);
        NewEffectPool("buff_UP",                    2,          2,          20,         ZBObjectPool.EPoolExceededMode.Ignore,  true,       2.9f,       10);
        NewEffectPool("debuff_down",                2,          2,          20,         ZBObjectPool.EPoolExceededMode.Ignore,  true,       2.94f,      10);
        NewEffectPool("POP_Music_noteSymbols",      2,          2,          2,          ZBObjectPool.EPoolExceededMode.Ignore,  true,       3.5f,       10);
        NewEffectPool("Bomb_Explosion",             2,          2,          20,         ZBObjectPool.EPoolExceededMode.Ignore,  true,       3.6f,       10);
        NewEffectPool("Bomb_Explosion2",            2,          2,          20,         ZBObjectPool.EPoolExceededMode.Ignore,  true,       3.67f,      10);
        NewEffectPool("Bomb_Explosion3",            2,          2,          20,         ZBObjectPool.EPoolExceededMode.Ignore,  true,       3.62f,      10);
        NewEffectPool("raise_zombie",               2,          2,          10,         ZBObjectPool.EPoolExceededMode.Ignore,  true,       3.3f,       10);
        NewEffectPool("Number",                     2,          2,          10,         ZBObjectPool.EPoolExceededMode.Ignore,  true,       3.4f,       10);
        NewEffectPool("State",                      2,          2,          30,         ZBObjectPool.EPoolExceededMode.Ignore,  true,       2.7f,       10);
        NewEffectPool("Fire2bomb",                  2,          2,          10,         ZBObjectPool.EPoolExceededMode.Ignore,  true,       2.5f,       10);
        NewEffectPool("Toxic_area",                 2,          2,          30,         ZBObjectPool.EPoolExceededMode.Ignore,  true,       2.62f,       10);
        NewEffectPool("Toxic_area2",                2,          2,          30,         ZBObjectPool.EPoolExceededMode.Ignore,  true,       2.7f,       10);
        NewEffectPool("Toxic_area3",                2,          2,          30,         ZBObjectPool.EPoolExceededMode.Ignore,  true,       2.75f,       10);
        NewEffectPool("Toxic_3sec",                 2,          2,          10,         ZBObjectPool.EPoolExceededMode.Ignore,  true,       2.64f,       10);
        // The ToxicWater rows use sorting order 2 instead of 10, so under Unity's sorting rules
        // they render beneath the order-10 effects on the same layer.
        NewEffectPool("ToxicWater_Area",            2,          2,          30,         ZBObjectPool.EPoolExceededMode.Ignore,  true,       2.62f,       2);
        NewEffectPool("ToxicWater_Area2",            2,          2,          30,         ZBObjectPool.EPoolExceededMode.Ignore,  true,       2.8f,       2);
        NewEffectPool("ToxicWater_Area3",            2,          2,          30,         ZBObjectPool.EPoolExceededMode.Ignore,  true,       2.87f,       2);
        NewEffectPool("ToxicWater_Area_s",          2,          2,          30,         ZBObjectPool.EPoolExceededMode.Ignore,  true,       2.84f,       2);
        NewEffectPool("monkeyking_dust",            2,          2,          30,         ZBObjectPool.EPoolExceededMode.Ignore,  true,       2.64f,       10);
        NewEffectPool("AXE_ElectricSpark",         2,          2,          20,         ZBObjectPool.EPoolExceededMode.Ignore,  true,       2.31f,       10);
        // The minimum, maximum and block size are all 1, so this pool holds a single instance.
        NewEffectPool("609002",                     1,          1,          1,          ZBObjectPool.EPoolExceededMode.Ignore,  true,       2.35f,      10);
        NewEffectPool("Frog_dust",                  2,          2,          4,          ZBObjectPool.EPoolExceededMode.Ignore,  true,       2.52f,      14);
        NewEffectPool("Frog_crack",                  2,          2,          4,          ZBObjectPool.EPoolExceededMode.Ignore,  true,       2.57f,      2);
        NewEffectPool("Z_meat",                  1,          1,          1,          ZBObjectPool.EPoolExceededMode.Ignore,  true,       2.79f,      14);
        NewEffectPool("Aura_Skill_LV2_S",                     2,          2,          6,          ZBObjectPool.EPoolExceededMode.Ignore,  true,       2.71f,      10);
        NewEffectPool("Aura_Skill_LV2_M",                     2,          2,          6,          ZBObjectPool.EPoolExceededMode.Ignore,  true,       2.78f,      10);
        NewEffectPool("Aura_Skill_LV2_L",                     2,          2,          6,          ZBObjectPool.EPoolExceededMode.Ignore,  true,       2.9f,      10);
        NewEffectPool("Aura_Skill_LV3_S",                     2,          2,          6,          ZBObjectPool.EPoolExceededMode.Ignore,  true,       2.93f,      10);
        NewEffectPool("Aura_Skill_LV3_M",                     2,          2,          6,          ZBObjectPool.EPoolExceededMode.Ignore,  true,       2.71f,      10);
        NewEffectPool("Aura_Skill_LV3_L",                     2,          2,          6,          ZBObjectPool.EPoolExceededMode.Ignore,  true,       2.45f,      10);
        NewEffectPool("AXE_ElectricSpark2",         2,          2,          20,         ZBObjectPool.EPoolExceededMode.Ignore,  true,       2.33f,       10);
        NewEffectPool("AXE_ElectricSpark3",         2,          2,          20,         ZBObjectPool.EPoolExceededMode.Ignore,  true,       2.37f,       10);
        NewEffectPool("200043_Skill",         2,          2,          4,         ZBObjectPool.EPoolExceededMode.Ignore,  true,       2.32f,       10);
        NewEffectPool("Hit_slash",         2,          2,          4,         ZBObjectPool.EPoolExceededMode.Ignore,  true,       2.39f,       10);
        // Ground_crack uses order 1, the lowest order in the table.
        NewEffectPool("Ground_crack",         2,          2,          4,         ZBObjectPool.EPoolExceededMode.Ignore,  true,       2.43f,       1);
        NewEffectPool("Hit_toxicBullet",         2,          2,          4,         ZBObjectPool.EPoolExceededMode.Ignore,  true,       2.93f,       10);
        NewEffectPool("FireBall_Explosion",         2,          2,          4,         ZBObjectPool.EPoolExceededMode.Ignore,  true,       2.23f,       10);
        NewEffectPool("FireBall_Explosion_blue",         2,          2,          4,         ZBObjectPool.EPoolExceededMode.Ignore,  true,       2.13f,       10);
        NewEffectPool("FireBall_Explosion_blue2",         2,          2,          4,         ZBObjectPool.EPoolExceededMode.Ignore,  true,       2.83f,       10);
        NewEffectPool("FireBall_Explosion_blue3",         2,          2,          4,         ZBObjectPool.EPoolExceededMode.Ignore,  true,       2.53f,       10);
        NewEffectPool("ShotGun",         2,          2,          4,         ZBObjectPool.EPoolExceededMode.Ignore,  true,       2.37f,       10);

        // From here on, pools use the ReUse exceeded mode with auto-culling off and a culling
        // speed of 0. GetCoin starts at its maximum of 10 instances and draws at order 50, above
        // everything else in the table.
        NewEffectPool("GetCoin",                    2,          10,          10,         ZBObjectPool.EPoolExceededMode.ReUse,  false,       0f,        50);
        NewEffectPool("BuffArea",                   1,          1,          1,         ZBObjectPool.EPoolExceededMode.ReUse,  false,       0f,         10);
        NewEffectPool("DebuffArea",                   1,          1,          1,         ZBObjectPool.EPoolExceededMode.ReUse,  false,       0f,         10);
        NewEffectPool("Blood_effect",                   2,          2,          10,         ZBObjectPool.EPoolExceededMode.ReUse,  false,       0f,         10);
        NewEffectPool("hit_effect",                   2,          2,          20,         ZBObjectPool.EPoolExceededMode.ReUse,  false,       0f,         10);
        NewEffectPool("sweating_L",                 2,          2,          10,         ZBObjectPool.EPoolExceededMode.ReUse,  false,       0f,         10);
        NewEffectPool("sweating_R",                 2,          2,          10,         ZBObjectPool.EPoolExceededMode.ReUse,  false,       0f,         10);
    }

    /// <summary>
    /// Only ID 1 is mapped. Its value must match a pool name registered in SetupEffectPool, here
    /// "Blood_effect"; otherwise SpawnObject gets a name with no pool behind it.
    /// </summary>
    void SetupEffectNameDic()
    {
        _EffectNameDic.Add(1, "Blood_effect");
    }

    /// <summary>
    /// Every other PlayEffect overload ends here. A null effect is ignored. The instance is
    /// attached under _World at pos and rot with unit scale, then given its target, and only then
    /// started.
    /// </summary>
    public void PlayEffect(ZBEffect ze, bool bLoop, GameObject targetObj, Vector3 pos, Quaternion rot, bool bIgnoreTimeScale, float param1, float param2)
    {
        if (ze == null)
            return;

        _World.AttachChild(ze.gameObject, pos, rot, Vector3.one);
        ze.TargetObj = targetObj;
        ze.Play(bLoop, bIgnoreTimeScale, param1, param2);
    }

    /// <summary>
    /// The "as" cast yields null when the pool returns nothing or returns an object that is not a
    /// ZBEffect; in both cases nothing is played and null is returned.
    /// </summary>
    public ZBEffect PlayEffect(string effName, bool bLoop, GameObject targetObj, Vector3 pos, Quaternion rot, bool bIgnoreTimeScale, float param1, float param2)
    {
        ZBEffect ze = ZBObjectPool.SpawnObject(effName) as ZBEffect;
        if (ze == null)
            return null;

        PlayEffect(ze, bLoop, targetObj, pos, rot, bIgnoreTimeScale, param1, param2);

        return ze;
    }

    /// <summary>
    /// The offset is passed through unchanged as the position argument, with identity rotation,
    /// scaled time and zero extra parameters.
    /// </summary>
    public ZBEffect PlayEffect(string effName, bool bLoop, GameObject targetObj, Vector3 offset)
    {
        return PlayEffect(effName, bLoop, targetObj, offset, Quaternion.identity, false, 0.0f, 0.0f);
    }

    /// <summary>
    /// Plays an already spawned instance, for example one taken through GetEffect, using identity
    /// rotation and default parameters.
    /// </summary>
    public void PlayEffect(ZBEffect ze, bool bLoop, GameObject targetObj, Vector3 pos)
    {
        PlayEffect(ze, bLoop, targetObj, pos, Quaternion.identity, false, 0.0f, 0.0f);
    }

    /// <summary>
    /// Passes Vector3.zero as the position.
    /// </summary>
    public ZBEffect PlayEffect(string effName, bool bLoop, GameObject targetObj)
    {
        return PlayEffect(effName, bLoop, targetObj, Vector3.zero, Quaternion.identity, false, 0.0f, 0.0f);
    }

    /// <summary>
    /// Plays with no target object, at pos.
    /// </summary>
    public ZBEffect PlayEffect(string effName, bool bLoop, Vector3 pos)
    {
        return PlayEffect(effName, bLoop, null, pos, Quaternion.identity, false, 0.0f, 0.0f);
    }

    /// <summary>
    /// An ID missing from _EffectNameDic returns null without spawning. For example, ID 1 resolves
    /// to "Blood_effect" and then goes through the name-based overload with param1 and param2 set
    /// to 0.
    /// </summary>
    public ZBEffect PlayEffect(int effID, bool bLoop, GameObject targetObj, Vector3 pos, Quaternion rot, bool bIgnoreTimeScale)
    {
        string effName = null;
        if (!_EffectNameDic.TryGetValue(effID, out effName))
            return null;

        return PlayEffect(effName, bLoop, targetObj, pos, rot, bIgnoreTimeScale, 0f, 0f);
    }

    /// <summary>
    /// Takes an instance from the pool without attaching or starting it; the caller has to pass it
    /// to PlayEffect(ZBEffect, ...) to place and play it.
    /// </summary>
    public ZBEffect GetEffect(string effName)
    {
        ZBEffect effect = ZBObjectPool.SpawnObject(effName) as ZBEffect;
        if (effect == null)
            return null;

        return effect;
    }
}
