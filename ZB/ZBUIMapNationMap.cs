/*
 * Drives one nation map made of ZBUIMapNationAera children. Awake indexes the children by the
 * number in their names and wires their base images to OnCitySelect. Init finds the area info
 * panel, applies lock and clear state from the map tables, and then highlights the UI manager's
 * current city. Selection is tracked as old and current city ids so that only one node blinks at a
 * time.
 */
using UnityEngine;
using System.Collections.Generic;

public class ZBUIMapNationMap : ZBUIHUD
{
    [SerializeField]
    private ZBUIMapAeraInfo _AreaInfo;
    public ZBUIMapAeraInfo AreaInfo
    {
        get { return _AreaInfo; }
    }

    /// <summary>
    /// Keyed by the number after the first underscore in each child's name, the same key
    /// GetNationArea derives from a full map id.
    /// </summary>
    private Dictionary<int, ZBUIMapNationAera> _NationAreaDic = new Dictionary<int, ZBUIMapNationAera>();

    private int _OldSelectArea;
    private int _CurrentSelectArea;
    
    protected override void Awake()
    {
        for (int i = 0; i < transform.childCount; i++)
        {
            ZBUIMapNationAera mapArea = transform.GetChild(i).GetComponent<ZBUIMapNationAera>();

            if (null != mapArea)
            {
                string[] splitString = mapArea.name.Split('_');
                // Two children with the same number make Dictionary.Add throw.
                _NationAreaDic.Add(int.Parse(splitString[1]), mapArea);
            }
        }

        MapButtonInit();

        base.Awake();
    }

    protected override void Start()
    {
        base.Start();
    }

    //========================================================================================
    // visual
    //========================================================================================

    public virtual void Init()
    {
        _AreaInfo = GameObject.Find("Panel_area_info").GetComponent<ZBUIMapAeraInfo>();

        AreaLockCheck();

        // AreaLockCheck may have just rewritten CurrentCityID, so it is read only after that call;
        // old and current start equal.
        _OldSelectArea = ZBSingletonObj<ZBUIManager>.Instance.CurrentCityID;
        _CurrentSelectArea = ZBSingletonObj<ZBUIManager>.Instance.CurrentCityID;

        AreaSelect();
    }

    public ZBUIMapNationAera GetNationArea(int mapId)
    {
        ZBUIMapNationAera mapArea = null;
        // The key is digits 6–7 of the id's decimal text, e.g. 10102003 gives "03", i.e. 3; an id
        // with fewer than eight digits makes Substring throw.
        int index = int.Parse(mapId.ToString().Substring(6, 2));
        _NationAreaDic.TryGetValue(index, out mapArea);

        return mapArea;
    }
    
	protected virtual void AreaLockCheck()
    {
        bool bFirst = false;
        // If the current city is not on this map, the loop below moves CurrentCityID to an
        // unlocked city here.
        if (null == GetNationArea(ZBSingletonObj<ZBUIManager>.Instance.CurrentCityID))
        {
            bFirst = true;
        }

        foreach (KeyValuePair<int, ZBMapInfo> map in ZBMapInfoTable.GetCurrentCityDic())
        {
            if (map.Value.MapID.Equals(99999999))
            {
                continue;
            }

            bool bAllClear = true;

            // All-clear needs more than two cleared difficulties and every listed challenge
            // cleared; otherwise the node shows difficulty icons instead.
            if (map.Value.DiffiultClear > 2)
            {
                for (int idx = 0; idx < map.Value.Challenges.Length; ++idx)
                {
                    if (false == ZBChallengeInfoTable.GetChallengeInfo(map.Value.Challenges[idx]).bClear)
                    {
                        bAllClear = false;
                    }
                }
            }
            else
            {
                bAllClear = false;
            }
			
            // Every unlocked city overwrites CurrentCityID, so the last unlocked one in dictionary
            // order becomes current.
            if (bFirst && false == map.Value.IsCityLock)
            {
                ZBSingletonObj<ZBUIManager>.Instance.CurrentCityID = map.Key;
            }
			
			ZBUIMapNationAera area = GetNationArea(map.Value.MapID);
			if (null != area)
			{
				area.AreaLock(map.Value.IsCityLock);
				area.DifficultClearSetup(map.Value.DiffiultClear, bAllClear);
			}
        }
    }

    protected virtual void AreaSelect()
    {
        _CurrentSelectArea = ZBSingletonObj<ZBUIManager>.Instance.CurrentCityID;

        // On the first call, old and current are the same area, so it is deselected and then
        // reselected and stays highlighted.
        ZBUIMapNationAera oldMapArea = GetNationArea(_OldSelectArea);
        ZBUIMapNationAera currentMapArea = GetNationArea(_CurrentSelectArea);

        if (null != oldMapArea)
        {
            oldMapArea.AreaSelect(false);
        }

        if (null != currentMapArea)
        {
            currentMapArea.AreaSelect(true);
        }

        // Stored so the next AreaSelect can turn off this node's highlight.
        _OldSelectArea = _CurrentSelectArea;

        _AreaInfo.SetAreaInfo(ZBMapInfoTable.GetMapInfo(ZBSingletonObj<ZBUIManager>.Instance.CurrentCityID));
    }

    protected virtual void OnMapInfo()
    {
    }

    //========================================================================================
    // public
    //========================================================================================

    private void MapButtonInit()
    {
        for (int idx = 0; idx < transform.childCount; ++idx)
        {
            if (null != transform.GetChild(idx).GetComponent<ZBUIMapNationAera>())
            {
                // The click target is the img_base child, so OnCitySelect reads the area's number
                // from the clicked object's parent.
                UIEventListener.Get(transform.GetChild(idx).FindChild("img_base").gameObject).onClick = OnCitySelect;
            }
        }
    }

    public void OnCitySelect(GameObject obj)
    {
        // Characters 5 and 6 of the parent's name select the map, e.g. "area_03" gives 3.
        ZBMapInfo tmpMap = ZBMapInfoTable.GetMapInfoNum(int.Parse(obj.transform.parent.name.Substring(5, 2)));
        ZBSingletonObj<ZBUIManager>.Instance.CurrentCityID = tmpMap.MapID;
        AreaSelect();
    }
}
