/*
 * Owns every live game object in a match, kept in one list per object kind, together with spawn,
 * death and infection counters. Spawn methods take an object from ZBObjectPool, give it a world ID
 * and team, parent it under this transform, reset it and notify the owning ZBGame. KillObject
 * counts a death and notifies the game; LateUpdate later destroys and unlists objects whose
 * LifeStatus is Dead. Each LateUpdate also runs bullet and trap collision checks at a fixed
 * interval, pairing each source with the lists its team targets. LoadMap must run before
 * SetupMapObjects or SummonZombie, both of which use _Map.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ZBWorld : MonoBehaviour
{
    /// <summary>
    /// These kind values index _Objects, _SpawnCount and _DeadCount. WO_MAX is the length of those
    /// arrays, so every kind must lie between 0 and WO_MAX - 1.
    /// </summary>
    public const int UNKNOWN = -1;
    public const int ZOMBIE = 0;
    public const int HUMAN = 1;
    public const int MAPOBJ = 2;
    public const int BULLET = 3;
    public const int ITEM = 4;
    public const int GRENADE = 5;
    public const int WO_MAX = 6;

    /// <summary>
    /// The same numbers as the constants above, for callers that name an object kind.
    /// </summary>
    public enum EType
    {
        Zombie = ZOMBIE,
        Human = HUMAN,
        MapObject = MAPOBJ,
        Item = ITEM,
    }

    /// <summary>
    /// Team values index the rows of OUR_FORCE_INDICES and ENEMY_INDICES, so those rows must stay
    /// in this order.
    /// </summary>
    public const int TEAM_NONE    = 0;
    public const int TEAM_ZOMBIE  = 1;
    public const int TEAM_HUMAN   = 2;

    // 각 팀의 아군을 나타내는 인덱스
    public static int[][] OUR_FORCE_INDICES = new int[][]
    {
        new int[] { },                      // Team: NONE
        new int[] { ZOMBIE },               // Team: ZOMBIE
        new int[] { HUMAN },                // Team: HUMAN
    };

    // 각 팀의 적을 나타내는 인덱스
    public static int[][] ENEMY_INDICES = new int[][]
    {
        new int[] { },                      // Team: NONE
        new int[] { HUMAN, MAPOBJ },        // Team: ZOMBIE
        new int[] { ZOMBIE },               // Team: HUMAN
    };

    //////////////////////////////////////////////////////////////////////////////////////////
    private Transform _Trans;
    /// <summary>
    /// Assigned through OwnerGame. Spawning humans, zombies, items, bullets and grenades, and
    /// KillObject, all call into it, so it must be set before the first spawn or kill.
    /// </summary>
    private ZBGame _OwnerGame;

    private ZBMap _Map;
    /// <summary>
    /// Indexed by object kind, with WO_MAX empty lists made in Awake. An object stays listed after
    /// it dies until RemoveDeadObjects drops it.
    /// </summary>
    private List<ZBGameObject>[] _Objects;
    /// <summary>
    /// Last world ID handed out. It starts at 0, so the first object gets 1.
    /// </summary>
    private int _WUID;

    // sec_int- 스레드 문제로 인한 유효하지 않은 값이 출력 되는 것 방지
    // 게임에서 사용할 값(통계 정보) 이므로 sec_int를 사용하여 문제가 발생하지 않도록 함
    private sec_int[] _SpawnCount;
    private sec_int[] _DeadCount;
    private sec_int _InfectedCount;
    /// <summary>
    /// Human deaths keyed by CharID, counted only by KillHuman.
    /// </summary>
    private Dictionary<int, int> _DeadCountPerHumanChar;
    private sec_int _DeadHumanCountByItem;

    // 충돌 체크 성능에 따른 버벅거림이 확인됐음
    // 일단 100ms주기로 충돌체크 하는 로직으로 구현
    private float _LastCollisionCheckTime;

    private bool _bPaused;
    /// <summary>
    /// Runs the world actions in step with this component's Start, Update and LateUpdate.
    /// </summary>
    private ZBActionManager<ZBWorldAction> _ActionManager;

    /// <summary>
    /// Created only in limitless mode and null otherwise; the attractor methods check for that
    /// null.
    /// </summary>
    private ZBWAAttractZombie _ZombieAttractor;

    private new Transform transform
    {
        get { return base.transform; }
    }

    public ZBGame OwnerGame
    {
        get { return _OwnerGame; }
        set { _OwnerGame = value; }
    }

    public ZBMap Map
    {
        get { return _Map; }
    }

    public List<ZBGameObject>[] Objects
    {
        get { return _Objects; }
    }

    public sec_int[] SpawnCount
    {
        get { return _SpawnCount; }
    }

    public sec_int[] DeadCount
    {
        get { return _DeadCount; }
    }

    public int InfectedCount
    {
        get { return _InfectedCount.val; }
    }

    public Dictionary<int, int> DeadCountByHumanChar
    {
        get { return _DeadCountPerHumanChar; }
    }

    public int DeadHumanCountByItem
    {
        get { return _DeadHumanCountByItem.val; }
    }

    public bool IsPaused
    {
        get { return _bPaused; }
    }

    public ZBWAAttractZombie ZombieAttractor
    {
        get { return _ZombieAttractor; }
    }

    void Awake()
    {
        // Caches the transform; _Trans is the parent of every spawned and attached object.
        _Trans = transform;
        _ActionManager = new ZBActionManager<ZBWorldAction>();
        // Lists and counters exist from Awake on, so objects can be spawned before Start.
        NewObjectList();
        InitActions();
    }

    void Start()
    {
        _ActionManager.Start();
    }

    void Update()
    {
        _ActionManager.Update();
    }

    void LateUpdate()
    {
        _ActionManager.LateUpdate();
        // Purging comes before the collision pass, so bullets and traps never test against objects
        // already marked Dead.
        RemoveDeadObjects();

        // 게임에 따라 버벅거림이 느껴지면 0.1f를 0.2f~0.3f로 늘리면 될 것 같음.
        // 근데 늘리면 좀 둔감하긴함..
        if (Time.time - _LastCollisionCheckTime > ZBGameDef.COLLISION_CHECK_INT)
        {
            // Keeps checks on the interval grid. With an interval of 0.1 and 0.25 elapsed,
            // overCheckedTime is (0.25 - 0.1) % 0.1 = 0.05, so the last check time is set 0.05
            // back. At most one check runs per LateUpdate, however long the gap.
            float overCheckedTime = (Time.time - _LastCollisionCheckTime - ZBGameDef.COLLISION_CHECK_INT) % ZBGameDef.COLLISION_CHECK_INT;

            _LastCollisionCheckTime = Time.time - overCheckedTime;

            CheckCollisions();
        }
    }

    void OnEnable()
    {
        // Because listening happens only while enabled, a disabled world ignores pause and resume
        // messages.
        RegisterMessengerListener();
    }

    void OnDisable()
    {
        UnregisterMessengerListener();
    }

    void RegisterMessengerListener()
    {
        ZBMessenger<ZBGameObject>.AddListener(ZBMsgID.PAUSE_WORLD, PauseWorld);
        ZBMessenger<ZBGameObject>.AddListener(ZBMsgID.RESUME_WORLD, ResumeWorld);
    }

    void UnregisterMessengerListener()
    {
        ZBMessenger<ZBGameObject>.RemoveListener(ZBMsgID.PAUSE_WORLD, PauseWorld);
        ZBMessenger<ZBGameObject>.RemoveListener(ZBMsgID.RESUME_WORLD, ResumeWorld);
    }

    void NewObjectList()
    {
        _Objects = new List<ZBGameObject>[WO_MAX];

        for (int i = 0; i < _Objects.Length; ++i)
        {
            _Objects[i] = new List<ZBGameObject>();
        }

        _SpawnCount = new sec_int[WO_MAX];

        for (int i = 0; i < _SpawnCount.Length; ++i)
        {
            _SpawnCount[i] = new sec_int();
        }

        _DeadCount = new sec_int[WO_MAX];

        for (int i = 0; i < _DeadCount.Length; ++i)
        {
            _DeadCount[i] = new sec_int();
        }

        _InfectedCount = new sec_int();

        _DeadCountPerHumanChar = new Dictionary<int, int>();

        _DeadHumanCountByItem = new sec_int();
    }

    /// <summary>
    /// A null action is ignored. Otherwise the action is registered under name and then set active
    /// or inactive.
    /// </summary>
    void AddAction(string name, ZBWorldAction action, bool bActive)
    {
        if (action == null)
        {
            return;
        }

        _ActionManager.AddAction(name, action);
        action.SetActive(bActive);
    }

    //////////////////////////////////////////////////////////////////////////////////////////
    void InitActions()
    {
        EZBGAMEMODE modeGame = ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.GameMode;

        // Only limitless mode gets an attractor, and it starts inactive until
        // ActivateZombieAttractor turns it on.
        if (modeGame == EZBGAMEMODE.E_LIMITLESS)
        {
            _ZombieAttractor = new ZBWAAttractZombie(this);
            AddAction("ZombieAttractor", _ZombieAttractor, false);      // 비활성화
        }
    }

    /// <summary>
    /// When the increment reaches int.MaxValue the counter restarts at 1. Issued IDs therefore
    /// never drop to 0 or below, which keeps IsValidWorldObj true for spawned objects.
    /// </summary>
    int GetNewWUID()
    {
        if (++_WUID >= int.MaxValue)
        {
            _WUID = 1;
        }

        return _WUID;
    }

    /// <summary>
    /// Gives the object this world as owner, plus a fresh WUID with its table ID, kind and team. A
    /// null object is ignored.
    /// </summary>
    void ObjSpawned(ZBGameObject obj, int objID, int objType, int teamIndex)
    {
        if (obj == null)
        {
            return;
        }

        obj.OwnerWorld = this;
        obj.SetWorldObjInfo(GetNewWUID(), objID, objType, teamIndex);
    }

    public void AttachChild(GameObject childObj, Vector3 pos, Quaternion rot, Vector3 scale)
    {
        Transform trans = childObj.transform;
        // The parent is set first so that the local scale, rotation and position below are taken
        // relative to the world's transform.
        trans.parent = _Trans;
        trans.localScale = scale;
        trans.localRotation = rot;
        trans.localPosition = pos;
    }

    public void AttachChild(GameObject childObj, Vector3 pos)
    {
        AttachChild(childObj, pos, Quaternion.identity, Vector3.one);
    }

    public void AttachZBObj(ZBObject childObj, Vector2 pos, Quaternion rot, float scale)
    {
        childObj.Parent = _Trans;
        childObj.Scale = scale;
        childObj.Rotation = rot;
        childObj.Position = pos;
    }

    public void AttachZBObj(ZBObject childObj, Vector2 pos)
    {
        AttachZBObj(childObj, pos, Quaternion.identity, 1f);
    }
    //////////////////////////////////////////////////////////////////////////////////////////
    public void LoadMap()
    {
        int mapID = ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.MapID;

        string assetBundleName = "maps";
        // For MapID 101700 this loads map_101700, the same naming MapTest.FindMap parses.
        string assetName = string.Format("map_{0}", mapID);

        GameObject mapTemplate = ZBAssetServer.LoadAsset<GameObject>(assetBundleName, assetName);

        if (mapTemplate == null)
        {
            // A missing asset returns with _Map unchanged and no map objects set up.
            return;
        }

        GameObject mapObj = Instantiate(mapTemplate) as GameObject;
        mapObj.name = "_map (clone)";

        AttachChild(mapObj, Vector3.zero);
        _Map = mapObj.GetComponent<ZBMap>();
        _Map.OwnerWorld = this;

        _Map.ResetMapInfo();

        SetupMapObjects();
    }

    // MapObj를 찾아 리스트에 추가함
    // 런닝 중이 아니라 객체를 풀링하지 않음
    // 큰 맵을 만들면 오브젝트수가 부담될 수 있다!!
    public void SetupMapObjects()
    {
        // Clearing first lets this run again without listing map objects twice.
        _Objects[MAPOBJ].Clear();
        _SpawnCount[MAPOBJ].val = 0;

        // Transform.Find with a plain name looks only at direct children of the map root.
        Transform mapObjContainerT = _Map.transform.Find("objects");

        if (mapObjContainerT == null)
        {
            return;
        }

        AddMapObjectRecurs(mapObjContainerT);
    }

    void AddMapObjectRecurs(Transform parent)
    {
        foreach (Transform child in parent)
        {
            ZBMapObject mapObj = child.gameObject.GetComponent<ZBMapObject>();

            if (mapObj != null)
            {
                // Every ZBMapObject gets a world ID, but only destructible ones join the MAPOBJ
                // list. That list is what zombie-team bullets and traps reach through
                // ENEMY_INDICES.
                ObjSpawned(mapObj, ZBID.MAPOBJ_ID, MAPOBJ, TEAM_NONE);

                if (mapObj.Destructible)
                {
                    _Objects[MAPOBJ].Add(mapObj);
                    ++_SpawnCount[MAPOBJ].val;
                }
            }

            // Recurses into every child, including children of map objects, so nested objects are
            // found at any depth.
            if (child.childCount > 0) AddMapObjectRecurs(child);
        }
    }

    //////////////////////////////////////////////////////////////////////////////////////////
    public ZBHuman SpawnHuman(ZBHumanInfo hi, int modelID, Vector2 pos, ZBCharacter.ESpawnType st)
    {
        if (hi == null)
        {
            return null;
        }

        // When the pool yields nothing, this returns null without counting a spawn.
        ZBPooledObject newPobj = ZBObjectPool.SpawnObject("Human");

        if (newPobj == null)
        {
            return null;
        }

        ZBHuman newHuman = newPobj.gameObject.GetComponent<ZBHuman>();

        // Steps run in a fixed order: ID and team, placement, reset, start, then listing, counting
        // and notifying the game.
        ObjSpawned(newHuman, hi.CharID, HUMAN, TEAM_HUMAN);
        AttachZBObj(newHuman, pos);

        newHuman.ResetHumanInfo(hi, modelID, st);
        newHuman.StartGame();

        _Objects[HUMAN].Add(newHuman);
        ++_SpawnCount[HUMAN].val;

        _OwnerGame.OnWorldObjectSpawn(newHuman);

        return newHuman;
    }

    public ZBZombie SpawnZombie(ZBZombieInfo zi, Vector2 pos, ZBCharacter.ESpawnType st, int infectionCount = 0)
    {
        if (zi == null)
        {
            return null;
        }

        ZBPooledObject newPobj = ZBObjectPool.SpawnObject("Zombie");

        if (newPobj == null)
        {
            return null;
        }

        ZBZombie newZombie = newPobj.gameObject.GetComponent<ZBZombie>();

        ObjSpawned(newZombie, zi.CharID, ZOMBIE, TEAM_ZOMBIE);
        AttachZBObj(newZombie, pos);

        newZombie.ResetZombieInfo(zi, st, infectionCount);
        newZombie.StartGame();

        _Objects[ZOMBIE].Add(newZombie);
        ++_SpawnCount[ZOMBIE].val;

        _OwnerGame.OnWorldObjectSpawn(newZombie);

        return newZombie;
    }

    public ZBZombie SpawnZombieFromHuman(ZBHuman human)
    {
        if (human == null)
        {
            return null;
        }

        // 인간 좀비 ID는 두개 다 가능, 1개인 상황. 치명적이진 않음
        int reviveCharID = human.CharInfo.Gender == ECharGender.Man ? ZBID.ZOMBIE_MAN : ZBID.ZOMBIE_WOMAN;
        // Stats start from the infected base info. The gender-specific table entry supplies only
        // the CharID and sprite.
        ZBBaseZombieInfo resBaseZombieInfo = ZBBaseZombieInfoTable.GetBaseZombieInfo(reviveCharID);
        ZBBaseZombieInfo infectionBaseZombieInfo = ZBBaseZombieInfoTable.GetInfectedZombieBaseInfo(); //base info 변경 용
        ZBZombieInfo resZombieInfo = new ZBZombieInfo(infectionBaseZombieInfo);
        ZBCharacterAbility humanAbility = human.CharAbility;
        // The zombie is one infection generation past the human, so a human with count 0 makes a
        // zombie with count 1.
        int childInfectionCount = human.WorldObj.InfectionCount + 1;

        resZombieInfo.CharID = reviveCharID;
        resZombieInfo.SpriteName = resBaseZombieInfo.SpriteName;

        /********************************************************************************
         * 감염횟수에 따른 좀비 어빌리티 감소
         ********************************************************************************/
        resZombieInfo.HP = CalcRevivedZombieAbility(ZBGameDef.EADRT.MaxHP, humanAbility.MaxHP, childInfectionCount);
        resZombieInfo.Attack = CalcRevivedZombieAbility(ZBGameDef.EADRT.Attack, humanAbility.Attack, childInfectionCount);
        resZombieInfo.MoveSpeed = CalcRevivedZombieAbility(ZBGameDef.EADRT.MoveSpeed, humanAbility.MoveSpeed, childInfectionCount);
        resZombieInfo.AttackSpeed = CalcRevivedZombieAbility(ZBGameDef.EADRT.AttackSpeed, humanAbility.AttackSpeed, childInfectionCount);
        resZombieInfo.Lifespan = CalcRevivedZombieAbility(ZBGameDef.EADRT.Lifespan, humanAbility.Lifespan, childInfectionCount);
        resZombieInfo.InfectionChance = CalcRevivedZombieAbility(ZBGameDef.EADRT.InfectionChance, humanAbility.InfectionChance, childInfectionCount);
        resZombieInfo.AttackCheckDist = CalcRevivedZombieAbility(ZBGameDef.EADRT.AttackCheckDist, humanAbility.AttackCheckDist, childInfectionCount);

        // Spawns at the human's position as an Infection spawn, and _InfectedCount rises only if
        // the spawn succeeds.
        ZBZombie zombie = SpawnZombie(resZombieInfo, human.Position, ZBCharacter.ESpawnType.Infection, childInfectionCount);

        if (zombie != null)
        {
            ++_InfectedCount.val;
        }

        return zombie;
    }

    float CalcRevivedZombieAbility(ZBGameDef.EADRT abType, float oriAbility, int infectionCount)
    {
        int AbIdx = (int)abType;

        if (AbIdx >= 0 && AbIdx < ZBGameDef.ZOMBIE_ABILITY_DEC_RATE_TABLE.Length)
        {
            int LastIdx = ZBGameDef.ZOMBIE_ABILITY_DEC_RATE_TABLE[AbIdx].Length - 1;

            if (LastIdx >= 0)
            {
                // The rate row is indexed by generation. infectionCount 1 reads index 0, and with
                // a three-entry row every count of 3 or more reads index 2. For example, MaxHP 100
                // at rate 0.8 gives 80.
                int useIdx = Mathf.Clamp(infectionCount - 1, 0, LastIdx);
                return oriAbility * ZBGameDef.ZOMBIE_ABILITY_DEC_RATE_TABLE[AbIdx][useIdx];
            }
        }

        // An ability type with no row, or with an empty row, keeps the human's value unchanged.
        return oriAbility;
    }

    public ZBZombie SummonZombie(ZBCharacter summoner, int charID)
    {
        if (summoner == null)
        {
            return null;
        }

        ZBBaseZombieInfo baseZombieInfo = ZBBaseZombieInfoTable.GetBaseZombieInfo(charID);
        ZBZombieInfo newZombieInfo = new ZBZombieInfo(baseZombieInfo);

        // Takes the summoner's current world stats, not its table values.
        ZBWorldObjAbility summonerWoAb = summoner.WorldObj.Ability;

        // 현재는 소환댓수에 곱연산 계수 없이 소환자의 값을 그대로 사용하지만,
        // 곱연산 개수를 사용할 수 있게 만들기 위해 오브젝트 능력치를 사용
        newZombieInfo.HP = summonerWoAb.MaxHP;
        newZombieInfo.Attack = summonerWoAb.Attack;
        newZombieInfo.MoveSpeed = summonerWoAb.MoveSpeed;
        newZombieInfo.AttackSpeed = summonerWoAb.AttackSpeed;
        newZombieInfo.Lifespan = summonerWoAb.Lifespan;
        newZombieInfo.InfectionChance = summonerWoAb.InfectionChance;
        newZombieInfo.AttackCheckDist = summonerWoAb.AttackCheckDist;

        Vector2 spawnPos;

        // 주변 셀을 검색해서 이동가능한 위치를 찾음, 없으면 그냥 summoner 위치에 생성
        if (_Map.FindWalkableNeighborPos(summoner.Position, out spawnPos) == false)
        {
            spawnPos = summoner.Position;
        }

        // Summoned zombies start at infection count 0.
        ZBZombie newZombie = SpawnZombie(newZombieInfo, spawnPos, ZBCharacter.ESpawnType.Summon, 0);

        return newZombie;
    }

    public ZBItem SpawnItem(ZBItemInfo ii, ZBGameObject owner, Vector2 pos)
    {
        if (ii == null)
        {
            return null;
        }

        ZBPooledObject newPobj = ZBObjectPool.SpawnObject("Item");

        if (newPobj == null)
        {
            return null;
        }

        ZBItem newItem = newPobj.gameObject.GetComponent<ZBItem>();

        // An item without an owner joins the zombie team, so such a trap targets humans and map
        // objects.
        int teamIndex = (owner != null) ? owner.WorldObj.TeamIndex : TEAM_ZOMBIE;

        ObjSpawned(newItem, ii.ItemID, ITEM, teamIndex);
        AttachZBObj(newItem, pos);

        newItem.ResetItemInfo(ii, owner);

        newItem.Activated();

        _Objects[ITEM].Add(newItem);
        ++_SpawnCount[ITEM].val;

        _OwnerGame.OnWorldObjectSpawn(newItem);

        return newItem;
    }

    public ZBBullet SpawnBullet(int bulletID, ZBGameObject owner, ZBGameObject target, float damage, Vector2 pos, Vector2 dir, float speed, float moveDist)
    {
        ZBBulletInfo bulletInfo = ZBBulletInfoTable.GetBulletInfo(bulletID);

        if (bulletInfo == null)
        {
            return null;
        }

        // Bullets with animated sprites come from the BulletAnim pool and all others from
        // BulletNormal.
        string poolName = bulletInfo.SpriteType == EBulletSpriteType.Anim ? "BulletAnim" : "BulletNormal";
        ZBPooledObject newPobj = ZBObjectPool.SpawnObject(poolName);

        if (newPobj == null)
        {
            return null;
        }

        ZBBullet newBullet = newPobj.gameObject.GetComponent<ZBBullet>();

        // owner must be non-null, since its team is read here. The bullet inherits that team,
        // which decides its targets in CheckBulletCollision.
        ObjSpawned(newBullet, bulletID, BULLET, owner.WorldObj.TeamIndex);
        AttachZBObj(newBullet, pos);

        newBullet.ResetBulletInfo(bulletInfo, owner, target, damage, dir, speed, moveDist);

        _Objects[BULLET].Add(newBullet);
        ++_SpawnCount[BULLET].val;

        _OwnerGame.OnWorldObjectSpawn(newBullet);

        return newBullet;
    }

    public ZBGrenade SpawnGrenade(int grenadeID, ZBGameObject owner, float damage, Vector2 pos, Vector2 destPos, float speed)
    {
        ZBGrenadeInfo grenadeInfo = ZBGrenadeInfoTable.GetGrenadeInfo(grenadeID);

        if (grenadeInfo == null)
        {
            return null;
        }

        ZBPooledObject newPobj = ZBObjectPool.SpawnObject("GrenadeAnim");

        if (newPobj == null)
        {
            return null;
        }

        ZBGrenade newGrenade = newPobj.gameObject.GetComponent<ZBGrenade>();

        // As with bullets, owner must be non-null and lends the grenade its team.
        ObjSpawned(newGrenade, grenadeID, GRENADE, owner.WorldObj.TeamIndex);
        AttachZBObj(newGrenade, pos);

        newGrenade.ResetGrenadeInfo(grenadeInfo, owner, damage, destPos, speed);

        _Objects[GRENADE].Add(newGrenade);
        ++_SpawnCount[GRENADE].val;

        _OwnerGame.OnWorldObjectSpawn(newGrenade);

        return newGrenade;
    }

    /// <summary>
    /// Dummy objects get this world as owner but no WUID, list entry or count. Collision passes,
    /// RemoveDeadObjects and OwnerGame never see them.
    /// </summary>
    public ZBDummyObj SpawnDummyObj(string name, Vector2 pos, Quaternion rot, float scale)
    {
        ZBPooledObject newPobj = ZBObjectPool.SpawnObject(name);

        if (newPobj == null)
        {
            return null;
        }

        ZBDummyObj newDummyObj = newPobj.gameObject.GetComponent<ZBDummyObj>();
        newDummyObj.OwnerWorld = this;

        AttachZBObj(newDummyObj, pos, rot, scale);

        newDummyObj.ResetObjInfo();

        return newDummyObj;
    }

    public ZBDummyObj SpawnDummyObj(string name, Vector2 pos)
    {
        return SpawnDummyObj(name, pos, Quaternion.identity, 1f);
    }
    //////////////////////////////////////////////////////////////////////////////////////////
    void RemoveDeadObjects()
    {
        for (int i = 0; i < _Objects.Length; ++i)
        {
            List<ZBGameObject> objList = _Objects[i];

            // Walking backwards keeps RemoveAt from shifting entries that haven't been visited
            // yet, so each index is checked once even when several neighbours die together.
            for (int j = (objList.Count - 1); j >= 0; --j)
            {
                if (objList[j].LifeStatus == ZBGameObject.ELife.Dead)
                {
                    // DestroySelf runs before the entry leaves the list.
                    DestroyObject(objList[j]);
                    objList.RemoveAt(j);
                }
            }
        }
    }

    public void KillHuman(ZBHuman human, ZBWorldObj killer)
    {
        // A null or already dead human is ignored, so a second kill isn't counted twice.
        if (human == null || human.IsAlive == false)
        {
            return;
        }

        int charID = human.CharInfo.CharID;

        if (_DeadCountPerHumanChar.ContainsKey(charID))
        {
            ++_DeadCountPerHumanChar[charID];
        }
        else
        {
            _DeadCountPerHumanChar.Add(charID, 1);
        }

        // killer may be null or unassigned; only a valid item killer raises the item count.
        if (IsValidWorldObj(killer) && killer.ObjType == ITEM)
        {
            ++_DeadHumanCountByItem.val;
        }

        KillObject(human);
    }

    public void KillObject(ZBGameObject obj)
    {
        if (obj == null || obj.IsAlive == false)
        {
            return;
        }

        // An object whose kind is UNKNOWN or out of range still dies but isn't counted.
        if (obj.WorldObj.ObjType >= 0 && obj.WorldObj.ObjType < _DeadCount.Length)
        {
            ++_DeadCount[obj.WorldObj.ObjType].val;
        }

        // The game is told of the death before obj.Died runs.
        OwnerGame.OnWorldObjectDie(obj);

        obj.Died();
    }

    void DestroyObject(ZBGameObject obj)
    {
        if (obj != null)
        {
            obj.DestroySelf();
        }
    }

    //////////////////////////////////////////////////////////////////////////////////////////
    public Vector2 UnityWorldToZBWorldPos(Vector2 pos)
    {
        // 카메라 변환이 추가된 경우 카메라까지의 변환을 제외하도록 변환해 줘야 함
        return _Trans.InverseTransformPoint(pos);
    }

    //////////////////////////////////////////////////////////////////////////////////////////
    void CheckCollisions()
    {
        // Within one pass, bullets are checked before traps.
        CheckBulletCollision();
        CheckTrapCollision();
    }

    void CheckBulletCollision()
    {
        List<ZBGameObject> bulletList = _Objects[BULLET];

        for (int i = 0; i < bulletList.Count; ++i)
        {
            ZBBullet bullet = bulletList[i] as ZBBullet;

            if (IsValidGameObj(bullet) == false)
            {
                continue;
            }

            // Damage bullets test against their team's enemy lists, and other damage types against
            // their own team's lists. For example, a non-damage zombie bullet tests against
            // zombies.
            int[] targetIndices = bullet.BulletInfo.DamageType == EBulletDmgType.Damage ?
                ENEMY_INDICES[bullet.WorldObj.TeamIndex] : OUR_FORCE_INDICES[bullet.WorldObj.TeamIndex];

            for (int j = 0; j < targetIndices.Length; ++j)
            {
                CheckCollideWith(bullet, targetIndices[j]);
            }
        }
    }

    void CheckTrapCollision()
    {
        List<ZBGameObject> itemList = _Objects[ITEM];

        for (int i = 0; i < itemList.Count; ++i)
        {
            ZBItem item = itemList[i] as ZBItem;

            if (IsValidGameObj(item) == false)
            {
                continue;
            }

            // Only trap items collide; all other items are skipped.
            if (item.ItemInfo.ItemType != EItemType.Trap)
            {
                continue;
            }

            int[] targetIndices = ENEMY_INDICES[item.WorldObj.TeamIndex];

            for (int j = 0; j < targetIndices.Length; ++j)
            {
                CheckCollideWith(item, targetIndices[j]);
            }
        }
    }

    void CheckCollideWith(ZBGameObject src, int dstIndex)
    {
        if (dstIndex < 0 || dstIndex >= _Objects.Length)
        {
            return;
        }

        List<ZBGameObject> dstObjList = _Objects[dstIndex];

        for (int i = 0; i < dstObjList.Count; ++i)
        {
            ZBGameObject dstObj = dstObjList[i];

            // The source is tested against every object in the list. CheckCollideWith decides the
            // hit and OnCollideWith handles it.
            if (src.CheckCollideWith(dstObj))
            {
                src.OnCollideWith(dstObj);
            }
        }
    }

    /// <summary>
    /// Appends to outList without clearing it. An out-of-range kind leaves the list unchanged; the
    /// same holds for the two range queries below.
    /// </summary>
    public void GetObjectsCollidedWith(ZBGameObject src, int dstIndex, List<ZBGameObject> outList)
    {
        if (dstIndex < 0 || dstIndex >= _Objects.Length)
        {
            return;
        }

        List<ZBGameObject> dstObjList = _Objects[dstIndex];

        for (int i = 0; i < dstObjList.Count; ++i)
        {
            ZBGameObject dstObj = dstObjList[i];

            if (src.CheckCollideWith(dstObj))
            {
                outList.Add(dstObj);
            }
        }
    }

    public void GetObjectsInRange(ZBGameObject src, float range, int dstIndex, List<ZBGameObject> outList)
    {
        if (dstIndex < 0 || dstIndex >= _Objects.Length)
        {
            return;
        }

        List<ZBGameObject> dstObjList = _Objects[dstIndex];

        for (int i = 0; i < dstObjList.Count; ++i)
        {
            ZBGameObject dstObj = dstObjList[i];

            if (src.IsTargetInRange(dstObj, range))
            {
                outList.Add(dstObj);
            }
        }
    }

    public void GetObjectsInArea(ZBGameObject src, Vector2 dir, float range, float angle, int dstIndex, List<ZBGameObject> outList)
    {
        if (dstIndex < 0 || dstIndex >= _Objects.Length)
        {
            return;
        }

        // angle is the full cone width in degrees and is halved for the test: 90 gives cos 45°,
        // about 0.707.
        float angleCos = Mathf.Cos(angle * 0.5f * Mathf.Deg2Rad);

        List<ZBGameObject> dstObjList = _Objects[dstIndex];

        for (int i = 0; i < dstObjList.Count; ++i)
        {
            ZBGameObject dstObj = dstObjList[i];

            if (src.IsTargetInArea(dstObj, dir, range, angleCos))
            {
                outList.Add(dstObj);
            }
        }
    }

    //////////////////////////////////////////////////////////////////////////////////////////
    void PauseWorld(ZBGameObject instigator)
    {
        // Repeated pause requests do nothing, so WORLD_PAUSED is broadcast once per pause.
        if (_bPaused)
        {
            return;
        }

        ZBTimeController.Pause();

        _bPaused = true;

        ZBMessenger<ZBGameObject>.Broadcast(ZBMsgID.WORLD_PAUSED, instigator);
    }

    void ResumeWorld(ZBGameObject instigator)
    {
        // Resuming an unpaused world does nothing and broadcasts nothing.
        if (_bPaused == false)
        {
            return;
        }

        ZBTimeController.Resume();

        _bPaused = false;

        ZBMessenger<ZBGameObject>.Broadcast(ZBMsgID.WORLD_RESUMED, instigator);
    }

    //////////////////////////////////////////////////////////////////////////////////////////
    public void ActivateZombieAttractor(bool bActive, Vector2 pos)
    {
        if (_ZombieAttractor == null)
        {
            return;
        }

        // The position is set before activation so the attractor starts at the new point.
        _ZombieAttractor.AttractPos = pos;
        _ZombieAttractor.SetActive(bActive);
    }

    public void MoveZombieAttractor(Vector2 pos)
    {
        // Moves are ignored while the attractor is inactive, and in modes without one.
        if (_ZombieAttractor == null || _ZombieAttractor.IsActive() == false)
        {
            return;
        }

        _ZombieAttractor.AttractPos = pos;
    }

    //////////////////////////////////////////////////////////////////////////////////////////
    public static Vector2 GetRandomAroundPos(Vector2 pos, float range)
    {
        // The angle runs from 0 to 359 degrees around the z axis, and the distance from 0 to range
        // along that direction.
        float angle = UnityEngine.Random.Range(0f, 359f);
        Quaternion rot = Quaternion.AngleAxis(angle, Vector3.forward);
        Vector2 norDir = rot * Vector2.right;

        return pos + (norDir * UnityEngine.Random.Range(0f, range));
    }

    public static float CalcZ(float y)
    {
        // For example, y = 100 gives z = 0 and y = 0 gives -1; each unit of y adds 0.01 to z.
        return (y * 0.01f) - 1.0f;
    }

    public static bool IsValidGameObj(ZBGameObject obj)
    {
        return (obj != null && obj.IsAlive);
    }

    public static bool IsValidWorldObj(ZBWorldObj obj)
    {
        // WUID 0 marks an object ZBWorld hasn't assigned, since issued IDs start at 1.
        return (obj != null && obj.WUID > 0);
    }

    public static bool IsSameWorldObj(ZBWorldObj obj1, ZBWorldObj obj2)
    {
        // Returns false whenever either side is null, even when both are.
        return (obj1 != null && obj2 != null && obj1.WUID == obj2.WUID);
    }
}
