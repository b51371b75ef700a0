/*
 * One game mode's settings for a map. Awake gathers the ZBMapHumanInfo components on this object
 * into a lookup by character ID and info index. It expands the start-human entries on one child
 * into a pool that PopRandomStartHumanInfo draws from without replacement. Spawn entries on
 * another child go into a list sorted by spawn condition.
 */
using UnityEngine;
using System.Collections.Generic;

[AddComponentMenu("Zombie/Map/ZBMapModeInfo")]
public class ZBMapModeInfo : MonoBehaviour
{
    [SerializeField]
    private int _TotKillCount = 10;
    [SerializeField]
    private int _MaxHumanCount = 10;

    public int TotKillCount { get { return _TotKillCount; } }
    public int MaxHumanCount { get { return _MaxHumanCount; } }

    private Dictionary<int, Dictionary<int, ZBHumanInfo>> _HumanInfoDic = new Dictionary<int, Dictionary<int, ZBHumanInfo>>();
    private List<ZBStartHumanInfo> _StartHumanInfos;
    private List<ZBSpawnInfo> _SpawnInfos;
    public List<ZBSpawnInfo> SpawnInfos { get { return _SpawnInfos; } }

    void Awake()
    {
        SetupHumanInfoDic();
        SetupStartHumans();
        SetupSpawnInfos();
    }

    void SetHumanInfo(int charID, int charInfoIndex, ZBHumanInfo humanInfo)
    {
        Dictionary<int, ZBHumanInfo> dic;
        if (!_HumanInfoDic.TryGetValue(charID, out dic))
        {
            dic = new Dictionary<int, ZBHumanInfo>();
            _HumanInfoDic.Add(charID, dic);
        }
        // A repeated info index for the same character makes Add throw.
        dic.Add(charInfoIndex, humanInfo);
    }

    public ZBHumanInfo GetHumanInfo(int charID, int charInfoIndex)
    {
        Dictionary<int, ZBHumanInfo> dic;
        ZBHumanInfo humanInfo;
        if (_HumanInfoDic.TryGetValue(charID, out dic) && dic.TryGetValue(charInfoIndex, out humanInfo))
            return humanInfo;
        return null;
    }

    void SetupHumanInfoDic()
    {
        ZBMapHumanInfo[] humanInfos = base.GetComponents<ZBMapHumanInfo>();
        foreach (ZBMapHumanInfo info in humanInfos)
        {
            // Writes into the referenced ZBHumanInfo itself, so every holder of it sees the ID and
            // spawn count, plus skill and gender when the base table knows the character; a null
            // HumanInfo throws here.
            info.HumanInfo.CharID = info.CharID;
            info.HumanInfo.TotSpawnCount = info.TotSpawnCount;

            ZBBaseHumanInfo baseInfo = ZBBaseHumanInfoTable.GetBaseHumanInfo(info.CharID);
            if (baseInfo != null)
            {
                info.HumanInfo.DefSkillID = baseInfo.SkillID;
                info.HumanInfo.Gender = baseInfo.Gender;
            }

            info.HumanInfo.HP *= 1f;
            info.HumanInfo.Attack *= 1f;
            info.HumanInfo.Armor *= 1f;
            info.HumanInfo.Dodge *= 1f;
            info.HumanInfo.MoveSpeed *= 1f;
            info.HumanInfo.AttackSpeed *= 1f;

            SetHumanInfo(info.CharID, info.CharInfoIndex, info.HumanInfo);
        }
    }

    void SetupStartHumans()
    {
        _StartHumanInfos = new List<ZBStartHumanInfo>();

        // This child must exist, and only the ZBMapStartHumanInfo components on it are read, not
        // those on deeper objects.
        Transform trans = base.transform.Find("(a) start human infos");
        ZBMapStartHumanInfo[] startHumanInfos = trans.GetComponents<ZBMapStartHumanInfo>();
        foreach (ZBMapStartHumanInfo info in startHumanInfos)
        {
            // An entry with SpawnCount 3 adds three identical pool items; a count of 0 or less
            // adds none.
            for (int i = 0; i < info.SpawnCount; ++i)
            {
                _StartHumanInfos.Add(new ZBStartHumanInfo(info.CharID, info.CharInfoIndex));
            }
        }
    }

    int CompareSpawnInfo(ZBSpawnInfo a, ZBSpawnInfo b)
    {
        return a.SpawnCond.CompareTo(b.SpawnCond);
    }

    void SetupSpawnInfos()
    {
        _SpawnInfos = new List<ZBSpawnInfo>();

        Transform trans = base.transform.Find("(b) spawn infos");
        ZBMapSpawnInfo[] spawnInfos = trans.GetComponents<ZBMapSpawnInfo>();
        foreach (ZBMapSpawnInfo info in spawnInfos)
        {
            info.SpawnInfo.CharID = info.CharID;
            info.SpawnInfo.CharInfoIndex = info.CharInfoIndex;
            _SpawnInfos.Add(info.SpawnInfo);
        }

        // Ascending by SpawnCond; List.Sort is not stable, so entries with equal conditions may
        // end up in any order.
        _SpawnInfos.Sort(CompareSpawnInfo);
    }

    public ZBStartHumanInfo PopRandomStartHumanInfo()
    {
        // An empty pool gives ZBStartHumanInfo.Null; otherwise the drawn entry is removed, so a
        // pool of N yields N results before running dry.
        if (_StartHumanInfos.Count <= 0) return ZBStartHumanInfo.Null;

        int index = UnityEngine.Random.Range(0, _StartHumanInfos.Count);
        ZBStartHumanInfo startHumanInfo = _StartHumanInfos[index];
        _StartHumanInfos.RemoveAt(index);
        return startHumanInfo;
    }
}
