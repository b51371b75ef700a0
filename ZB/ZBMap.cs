/*
 * Holds a map's start, regen and event points, its active mode and the rectangle that positions
 * are kept inside. Awake caches the path tile map and path finder from fixed child paths and
 * builds the point list and ID lookups. ResetMapInfo then activates the mode that matches the
 * current game data, builds path data from the tile map and computes the bounds rectangle. The
 * clamping and random-position queries depend on ResetMapInfo having run, since until then MapRect
 * is all zeros.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;

[AddComponentMenu("Zombie/Map/ZBMap")]
public class ZBMap : MonoBehaviour
{
    public enum EMapSizeType
    {
        Small,
        Normal,
        Big,
        Big2,
    }

    /// <summary>
    /// Set from outside; the boss events read it and treat null as not ready yet.
    /// </summary>
    private ZBWorld _OwnerWorld;
    [SerializeField]
    private EMapSizeType _MapSizeType = EMapSizeType.Normal;
    private ZBMapModeInfo _CurMode;

    private tk2dTileMap _PathTileMap;
    private ZBPathFinderTk2D _PathFinder;
    private List<ZBStartPoint> _StartPoints;
    private Dictionary<int, ZBRegenPoint> _RegenPointDic;
    private Dictionary<int, ZBEventPoint> _EventPointDic;
    /// <summary>
    /// Two slots filled by SetCivilianGroupInfo; an unset slot makes GetRandomCivilianID return -1.
    /// </summary>
    private ZBCivilianGroupInfo[] _CivilianGroupInfos = new ZBCivilianGroupInfo[2];
    private Rect _MapRect;
    /// <summary>
    /// Corners of _MapRect, rebuilt by UpdateMapRectPts after every rectangle change so that
    /// ClampPos can walk its edges.
    /// </summary>
    private Vector2[] _MapRectPt = new Vector2[4];

    public ZBWorld OwnerWorld { get { return _OwnerWorld; } set { _OwnerWorld = value; } }
    public EMapSizeType MapSizeType { get { return _MapSizeType; } }
    public List<ZBStartPoint> StartPoints { get { return _StartPoints; } }
    public Rect MapRect { get { return _MapRect; } }
    public ZBMapModeInfo CurMode { get { return _CurMode; } }

    void Awake()
    {
        // Both child paths must exist: a missing child makes Find return null, and GetComponent on
        // it throws.
        _PathTileMap = base.transform.Find("tile data/tile_path").GetComponent<tk2dTileMap>();
        _PathFinder = base.transform.Find("_path finder").GetComponent<ZBPathFinderTk2D>();

        InitCivilianGroupInfos();
        SetupStartPoints();
        SetupRegenPointDic();
        SetupEventPointDic();
    }

    /// <summary>
    /// Called from outside after Awake; until it runs, CurMode is null and MapRect is empty.
    /// </summary>
    public void ResetMapInfo()
    {
        SetMapMode();
        SetPathInfo();
        SetMapRect();
    }

    void SetupStartPoints()
    {
        _StartPoints = new List<ZBStartPoint>();

        Transform trans = base.transform.Find("start points");
        // A map without this child keeps an empty list rather than null.
        if (trans == null) return;

        foreach (Transform point in trans)
        {
            ZBStartPoint startPoint = point.gameObject.GetComponent<ZBStartPoint>();
            if (startPoint != null)
                _StartPoints.Add(startPoint);
        }
    }

    void SetupRegenPointDic()
    {
        _RegenPointDic = new Dictionary<int, ZBRegenPoint>();

        Transform trans = base.transform.Find("regen points");
        if (trans == null) return;

        foreach (Transform point in trans)
        {
            ZBRegenPoint regenPoint = point.gameObject.GetComponent<ZBRegenPoint>();
            if (regenPoint != null)
            {
                // Drops the first three characters and parses the rest as the ID, e.g. a child
                // named "abc12" maps to 12; a name shorter than three characters makes Substring
                // throw, and an unparsable one is skipped.
                string substr = point.name.Substring(3, point.name.Length - 3);
                int id;
                if (int.TryParse(substr, out id))
                {
                    // On a repeated ID the first child found keeps the slot.
                    if (!_RegenPointDic.ContainsKey(id))
                        _RegenPointDic.Add(id, regenPoint);
                }
            }
        }
    }

    void SetupEventPointDic()
    {
        _EventPointDic = new Dictionary<int, ZBEventPoint>();

        Transform trans = base.transform.Find("event points");
        if (trans == null) return;

        foreach (Transform point in trans)
        {
            ZBEventPoint regenPoint = point.gameObject.GetComponent<ZBEventPoint>();
            if (regenPoint != null)
            {
                string substr = point.name.Substring(3, point.name.Length - 3);
                int id;
                // Unlike the regen lookup, a repeated ID here makes Dictionary.Add throw.
                if (int.TryParse(substr, out id))
                    _EventPointDic.Add(id, regenPoint);
            }
        }
    }

    void SetMapMode()
    {
        _CurMode = null;
        // Modes are matched by name prefix: with a mode string "X", the first ZBMapModeInfo whose
        // name starts with "mode_X" wins, so "mode_X2" would match as well.
        string modeName = "mode_" + ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.MapMode.ToString();
        int length = modeName.Length;

        Transform modeTrans = base.transform.Find("modes");
        // Passing true includes inactive children, so modes switched off by an earlier call are
        // still found.
        ZBMapModeInfo[] modeInfos = modeTrans.GetComponentsInChildren<ZBMapModeInfo>(true);
        foreach (ZBMapModeInfo info in modeInfos)
        {
            if (info.name.Length < length) continue;
            string substr = info.name.Substring(0, length);
            if (substr.Equals(modeName))
            {
                _CurMode = info;
                break;
            }
        }
        // Only the chosen mode stays active; if none matched, _CurMode stays null and every mode
        // is switched off.
        foreach (ZBMapModeInfo info in modeInfos)
        {
            info.gameObject.SetActive(info == _CurMode);
        }
    }

    void SetPathInfo()
    {
        // The path tile map serves only as a data source: its tiles become path data, then it and
        // its render object are hidden, while SetMapRect still reads its size.
        _PathFinder.GenerateMapData(_PathTileMap);
        ZBPathManager.Instance.SetPathFinder(_PathFinder);

        _PathTileMap.gameObject.SetActive(false);
        _PathTileMap.renderData.gameObject.SetActive(false);
    }

    void SetMapRect()
    {
        // Insets the rectangle from the tile grid by half a tile on the left, 1.5 tiles at the
        // bottom and right and 2 tiles at the top; e.g. 1-unit tiles, tile (0,0) at (0,0) and a
        // 20x10 grid give x 0.5..18.5 and y 1.5..8.
        Vector2 tileSize = _PathTileMap.data.tileSize;
        Vector2 pos = _PathTileMap.GetTilePosition(0, 0);
        _MapRect.xMin = pos.x + tileSize.x * 0.5f;
        _MapRect.yMin = pos.y + tileSize.y * 1.5f;
        _MapRect.xMax = pos.x + tileSize.x * _PathTileMap.width - tileSize.x * 1.5f;
        _MapRect.yMax = pos.y + tileSize.y * _PathTileMap.height - tileSize.y * 2.0f;
        UpdateMapRectPts();
    }

    /// <summary>
    /// Intersects with rc, so it can only shrink the rectangle; a disjoint rc leaves min above max,
    /// and IsInMapRect then rejects every point.
    /// </summary>
    public void AdjustMapRect(Rect rc)
    {
        _MapRect.xMin = Mathf.Max(_MapRect.xMin, rc.xMin);
        _MapRect.yMin = Mathf.Max(_MapRect.yMin, rc.yMin);
        _MapRect.xMax = Mathf.Min(_MapRect.xMax, rc.xMax);
        _MapRect.yMax = Mathf.Min(_MapRect.yMax, rc.yMax);
        UpdateMapRectPts();
    }

    void UpdateMapRectPts()
    {
        // Corners run top-left, top-right, bottom-right, bottom-left, so each index and the next
        // (3 wrapping to 0) form one edge.
        _MapRectPt[0] = new Vector2(_MapRect.xMin, _MapRect.yMax);
        _MapRectPt[1] = new Vector2(_MapRect.xMax, _MapRect.yMax);
        _MapRectPt[2] = new Vector2(_MapRect.xMax, _MapRect.yMin);
        _MapRectPt[3] = new Vector2(_MapRect.xMin, _MapRect.yMin);
    }

    /// <summary>
    /// Parametric intersection of segment a1-a2 with segment b1-b2: ua and ub are positions along
    /// each segment and must both lie in 0..1. Example: a (0,0)-(4,0) and b (2,-1)-(2,1) give denom
    /// 8, numA 4 and numB 4, so ua is 0.5 and outPt is (2,0).
    /// </summary>
    bool GetCrossPoint(Vector2 a1, Vector2 a2, Vector2 b1, Vector2 b2, ref Vector2 outPt)
    {
        float denom = (b2.y - b1.y) * (a2.x - a1.x) - (b2.x - b1.x) * (a2.y - a1.y);
        // Zero means the segments are parallel or collinear, which counts as no crossing.
        if (denom == 0) return false;

        float numA = (b2.x - b1.x) * (a1.y - b1.y) - (b2.y - b1.y) * (a1.x - b1.x);
        float numB = (a2.x - a1.x) * (a1.y - b1.y) - (a2.y - a1.y) * (a1.x - b1.x);

        // With a non-zero denom, both numerators are zero only when a1 and b1 coincide, and that
        // touch is rejected.
        if (numA == 0 && numB == 0) return false;

        float ua = numA / denom;
        float ub = numB / denom;
        if (ua < 0 || ua > 1 || ub < 0 || ub > 1) return false;

        outPt.x = a1.x + ua * (a2.x - a1.x);
        outPt.y = a1.y + ua * (a2.y - a1.y);
        return true;
    }

    /// <summary>
    /// Returns endPos unchanged when it is strictly inside; otherwise returns where the move from
    /// startPos crosses an edge. Edges are tried top, right, bottom, left and the first hit wins,
    /// which for a segment crossing two edges need not be the one nearest startPos.
    /// </summary>
    public Vector2 ClampPos(Vector2 startPos, Vector2 endPos)
    {
        if (IsInMapRect(endPos, 0f))
            return endPos;

        Vector2 outPt = Vector2.zero;
        for (int i = 0; i < _MapRectPt.Length; ++i)
        {
            Vector2 a1 = _MapRectPt[i];
            Vector2 a2 = _MapRectPt[(i + 1) % _MapRectPt.Length];
            if (GetCrossPoint(startPos, endPos, a1, a2, ref outPt))
                return outPt;
        }

        // No edge was crossed, e.g. when both ends lie outside on the same side, so each
        // coordinate is clamped into the rectangle.
        outPt.x = Mathf.Clamp(endPos.x, _MapRect.xMin, _MapRect.xMax);
        outPt.y = Mathf.Clamp(endPos.y, _MapRect.yMin, _MapRect.yMax);
        return outPt;
    }

    /// <summary>
    /// Bounds are strict, so a point exactly on an edge counts as outside; a positive margin grows
    /// the rectangle and a negative one shrinks it, e.g. margin 1 accepts x above xMin - 1.
    /// </summary>
    public bool IsInMapRect(Vector2 pos, float margin)
    {
        return pos.x > _MapRect.xMin - margin && pos.x < _MapRect.xMax + margin && 
               pos.y > _MapRect.yMin - margin && pos.y < _MapRect.yMax + margin;
    }

    public bool IsWalkablePos(Vector2 pos)
    {
        ZBPathNode node = _PathFinder.GetNodeFromPos(pos);
        return node != null && node.walkable;
    }

    public Vector2 FindRandomPos(Vector2 basePos, float minDist, float maxDist)
    {
        // Picks one TILE_DIRS vector and a distance in minDist..maxDist, then pulls the result
        // back inside the rectangle along the line from basePos; walkability is not checked.
        int dirIdx = UnityEngine.Random.Range(0, ZBGameDef.TILE_DIRS.Length);
        Vector2 dir = ZBGameDef.TILE_DIRS[dirIdx];
        Vector2 findPos = basePos + dir * UnityEngine.Random.Range(minDist, maxDist);
        findPos = ClampPos(basePos, findPos);
        return findPos;
    }

    public bool FindWalkableNeighborPos(Vector2 destPos, out Vector2 outPos)
    {
        outPos = Vector2.zero;

        ZBPathNode destNode = _PathFinder.FindWalkableNeighborNode(destPos);
        if (destNode == null)
            return false;

        // outPos takes the node's xCoord and yCoord directly; on failure it stays zero and false
        // is returned.
        outPos.Set(destNode.xCoord, destNode.yCoord);
        return true;
    }

    public bool FindWalkableWarpPos(Vector2 startPos, Vector2 endPos, out Vector2 outPos)
    {
        outPos = Vector2.zero;

        ZBPathNode destNode = _PathFinder.FindWalkableWarpNode(startPos, endPos);
        if (destNode == null)
            return false;

        outPos.Set(destNode.xCoord, destNode.yCoord);
        return true;
    }

    public Vector2 GetRegenPos(int pointID)
    {
        ZBRegenPoint point;
        if (_RegenPointDic.TryGetValue(pointID, out point))
        {
            return point.Position;
        }
        // A missing ID yields the origin, which callers cannot tell apart from a point placed
        // there.
        return Vector2.zero;
    }

    public Vector2 GetRandomRegenPos()
    {
        // The integer Random.Range excludes its upper bound, so every entry can be picked; with no
        // regen points, index 0 is out of range and ElementAt throws.
        int index = UnityEngine.Random.Range(0, _RegenPointDic.Count);
        ZBRegenPoint regenPoint = _RegenPointDic.Values.ElementAt(index);
        return regenPoint.Position;
    }

    public Vector2 GetEventPos(int pointID)
    {
        ZBEventPoint point;
        if (_EventPointDic.TryGetValue(pointID, out point))
        {
            return point.Position;
        }
        return Vector2.zero;
    }

    void InitCivilianGroupInfos()
    {
        for (int i = 0; i < _CivilianGroupInfos.Length; ++i)
        {
            _CivilianGroupInfos[i] = null;
        }
    }

    public void SetCivilianGroupInfo(int index, ZBCivilianGroupInfo info)
    {
        if (index < 0 || index >= _CivilianGroupInfos.Length)
            return;

        _CivilianGroupInfos[index] = info;
    }

    public int GetRandomCivilianID(int index)
    {
        if (index < 0 || index >= _CivilianGroupInfos.Length) return -1;
        ZBCivilianGroupInfo groupInfo = _CivilianGroupInfos[index];
        // -1 covers an out-of-range index, an unset slot and an empty list alike.
        if (groupInfo == null || groupInfo.CivilianList.Count <= 0) return -1;
        int randomIndex = UnityEngine.Random.Range(0, groupInfo.CivilianList.Count);
        return groupInfo.CivilianList[randomIndex];
    }
}
