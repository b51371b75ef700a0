/*
 * Drives one continent panel of the lobby world map. On each enable, the serialized continent
 * value picks a setup routine. Unless the continent is locked, that routine finds the nation
 * children by name, stores each nation's explosion effect under its nation ID, tints and wires the
 * area and enter buttons, and shows a nation only when every map checked for it is cleared at
 * normal level or better. Selecting an area broadcasts its continent ID on LOBBY_MAPSELECT, and
 * every enabled panel hides its own select group when that ID is not its own. A zero map ID marks
 * a panel whose setup did not run, and the select handlers then do nothing. When the UI manager's
 * lobby-effect flag is set, a timed coroutine flashes the current nation's effect.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ZBUILobbyMap : MonoBehaviour 
{
    /// <summary>
    /// Picks which setup routine SetContinent runs. ETC matches none of them, so a panel set to ETC
    /// keeps a zero map ID and an empty effect dictionary.
    /// </summary>
    public enum EContinent
    {
        EAST_ASIA = 0,
        SOUTH_EAST_ASIA = 1,
        SOUTH_ASIA = 2,
        CENTRAL_ASIA = 3,
        MIDDLE_EAST_ASIA = 4,
        EAST_EUROPE = 5,
        WEST_EUROPE = 6,
        ETC = 7
    }

    /// <summary>
    /// Each setup routine replaces any inspector value with a new array sized to that continent's
    /// nation count. Index k holds the child whose name starts with k+1; for example, index 0 in
    /// East Asia is "01_skorea". The unlock checks below address nations by these indices, so the
    /// name prefixes and indices must stay in step.
    /// </summary>
    [SerializeField]
    private GameObject[] _NationObj;
    /// <summary>
    /// Each setup reassigns this to the "grp_select" child, which holds the enter button.
    /// OnAreaSelect, OnMapSelectCheck and StartEffectNation all show or hide it, so its visible
    /// state reflects whichever of them ran last.
    /// </summary>
    [SerializeField]
    private GameObject _SelectBtnObj;
    /// <summary>
    /// Each setup reassigns this to the continent's own background image, the one tinted with
    /// _OpenColor and used as the area button.
    /// </summary>
    [SerializeField]
    UISprite _BgSprite;

    /// <summary>
    /// RGBA of 123, 255, 219 and 210 out of 255 (alpha about 0.82). It is applied only to the
    /// background of a continent whose setup ran past the lock check.
    /// </summary>
    private UnityEngine.Color _OpenColor = new UnityEngine.Color(123f / 255f, 1f, 219f / 255f, 210f / 255f);

    /// <summary>
    /// Set in the inspector. SetContinent compares it against each enum value to choose at most one
    /// setup routine.
    /// </summary>
    [SerializeField]
    private EContinent _Continent;
    /// <summary>
    /// Continent ID written by the setup routine after the lock check passes. It stays 0 while no
    /// setup has run, for a locked continent or ETC, and OnAreaSelect and OnMapSelectCheck treat 0
    /// as do nothing. SetContinent compares it with the UI manager's remembered continent to
    /// restore a selection.
    /// </summary>
    private int _MapID;

    /// <summary>
    /// Maps a nation ID to that nation's "MAP_Explosion" child. It is filled with Add, which throws
    /// on a repeated key, so SetContinent clears it before every rebuild.
    /// </summary>
    private Dictionary<int, GameObject> _NationEffectDic = new Dictionary<int, GameObject>();

	void Start () 
    {
        
	}
	
	void Update () 
    {
	
	}

    /// <summary>
    /// Setup runs before the listener is registered. If SetContinent reselects this area, its own
    /// broadcast therefore goes out while this instance is not yet listening. That is harmless,
    /// since a matching ID would be ignored anyway.
    /// </summary>
    void OnEnable()
    {
        SetContinent();
        RegisterMessengerListener();
    }

    /// <summary>
    /// Removing the listener on disable stops an inactive panel from reacting to other panels'
    /// selections. It also balances the AddListener made on each enable, so repeated enable and
    /// disable cycles do not stack registrations.
    /// </summary>
    void OnDisable()
    {
        UnregisterMessengerListener();
    }

    private void RegisterMessengerListener()
    {
        // Listens on the same int-typed messenger and message ID that OnAreaSelect broadcasts on.
        // A change to either side must be mirrored on the other.
        ZBMessenger<int>.AddListener(ZBMsgID.LOBBY_MAPSELECT, OnMapSelectCheck);
    }

    private void UnregisterMessengerListener()
    {
        ZBMessenger<int>.RemoveListener(ZBMsgID.LOBBY_MAPSELECT, OnMapSelectCheck);
    }

    /// <summary>
    /// Rebuilds the panel from scratch on every enable. The continent checks are separate ifs, but
    /// because _Continent holds a single value, at most one setup runs.
    /// </summary>
    public void SetContinent()
    {
        // Without this clear, the second enable would call Add with keys already present and throw
        // before any nation was shown.
        _NationEffectDic.Clear();

        if (_Continent.Equals(EContinent.EAST_ASIA))
            SetupEastAsia();

        if (_Continent.Equals(EContinent.SOUTH_EAST_ASIA))
            SetupSouthEastAsia();
            
        if (_Continent.Equals(EContinent.SOUTH_ASIA))
            SetupSouthAsia();

        if (_Continent.Equals(EContinent.CENTRAL_ASIA))
            SetupCentralAsia();

        if (_Continent.Equals(EContinent.MIDDLE_EAST_ASIA))
            SetupMiddleEastAsia();

        if (_Continent.Equals(EContinent.EAST_EUROPE))
            SetupEastEurope();

        if (_Continent.Equals(EContinent.WEST_EUROPE))
            SetupWestEurope();

        // Restores an earlier selection when the lobby is shown again in normal mode. If the UI
        // manager still remembers this panel's continent ID, the area is selected again and its
        // enter button reappears. If both IDs are 0, OnAreaSelect returns without effect.
        if (ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.GameMode.Equals(EZBGAMEMODE.E_NORMAL))
        {
            if (ZBSingletonObj<ZBUIManager>.Instance.CurrentContinentID.Equals(_MapID))
            {
                OnAreaSelect();
            }
        }
    }

    /// <summary>
    /// Timed sequence for one nation ID, about 3.1 seconds in all. It hides the nation's own
    /// sprite, hides the select group after 0.1 s, switches the explosion on after another 1.0 s,
    /// restores the nation sprite after 0.8 s, and finally switches the explosion off and shows the
    /// select group after 1.2 s. The effect's parent is the nation object because each effect was
    /// found as a direct child of it.
    /// </summary>
    private IEnumerator StartEffectNation(int id)
    {
        // Each step looks the ID up again. An ID that is not in this continent's dictionary skips
        // every effect step. The select group, hidden at the 0.1 s step, is then not shown again
        // at the end, because that line sits inside the final check.
        if (_NationEffectDic.ContainsKey(id))
        {
            _NationEffectDic[id].transform.parent.GetComponent<UISprite>().enabled = false;
        }

        yield return new WaitForSeconds(0.1f);

        _SelectBtnObj.SetActive(false);

        yield return new WaitForSeconds(1.0f);

        if (_NationEffectDic.ContainsKey(id))
        {
            _NationEffectDic[id].SetActive(true);
        }
						
        yield return new WaitForSeconds(0.8f);

        if (_NationEffectDic.ContainsKey(id))
        {
            _NationEffectDic[id].transform.parent.GetComponent<UISprite>().enabled = true;
        }

        yield return new WaitForSeconds(1.2f);
        if (_NationEffectDic.ContainsKey(id))
        {
            _NationEffectDic[id].SetActive(false);
            _SelectBtnObj.SetActive(true);
        }
    }

    /// <summary>
    /// Unlike every other setup, this one has no IsLockContinent check, so the East Asia panel is
    /// always configured and always gets a nonzero map ID. Each FindChild below expects the named
    /// direct child to exist. A renamed child in the hierarchy makes the following .gameObject
    /// throw a NullReferenceException.
    /// </summary>
    private void SetupEastAsia()
    {
        _MapID = ZBID.MAP_EAST_ASIA;

        // A fresh array each time means the length and indices always match the nation count of
        // the setup that ran last.
        _NationObj = new GameObject[6];
        _NationObj[0] = transform.FindChild("01_skorea").gameObject;
        // Nation IDs key the effect dictionary. StartEffectNation later looks up MapNationID here,
        // so only nations registered in this panel can play the effect.
        _NationEffectDic.Add(ZBID.MAP_ASIA_KOREA, _NationObj[0].transform.FindChild("MAP_Explosion").gameObject);
        _NationObj[1] = transform.FindChild("02_japan").gameObject;
        _NationEffectDic.Add(ZBID.MAP_ASIA_JAPAN, _NationObj[1].transform.FindChild("MAP_Explosion").gameObject);
        _NationObj[2] = transform.FindChild("03_nkorea").gameObject;
        _NationEffectDic.Add(ZBID.MAP_ASIA_NKOREA, _NationObj[2].transform.FindChild("MAP_Explosion").gameObject);
        _NationObj[3] = transform.FindChild("04_china").gameObject;
        _NationEffectDic.Add(ZBID.MAP_ASIA_CHINA, _NationObj[3].transform.FindChild("MAP_Explosion").gameObject);
        _NationObj[4] = transform.FindChild("05_mongol").gameObject;
        _NationEffectDic.Add(ZBID.MAP_ASIA_MONGOLIA, _NationObj[4].transform.FindChild("MAP_Explosion").gameObject);
        _NationObj[5] = transform.FindChild("06_taiwan").gameObject;
        _NationEffectDic.Add(ZBID.MAP_ASIA_TAIWAN, _NationObj[5].transform.FindChild("MAP_Explosion").gameObject);

        // The block through the enter-button wiring repeats in every setup, with only the
        // background child's name changing. It shows the marker icon, caches the select group,
        // tints the background and routes its click to OnAreaSelect.
        transform.FindChild("ico_circle").gameObject.SetActive(true);
        _SelectBtnObj = transform.FindChild("grp_select").gameObject;
        
        _BgSprite = transform.FindChild("img_eastAsia").GetComponent<UISprite>();
        _BgSprite.color = _OpenColor;
        // UIButtonMessage invokes the method by its string name on the target object. Renaming
        // OnAreaSelect would stop area clicks without any compile error.
        transform.FindChild("img_eastAsia").GetComponent<UIButtonMessage>().functionName = "OnAreaSelect";
        transform.FindChild("img_eastAsia").GetComponent<UIButtonMessage>().target = gameObject;

        // Assigning onClick with = rather than += replaces any earlier delegate. Repeated enables
        // therefore leave a single OnGotoMapSelect handler instead of stacking copies.
        UIEventListener.Get(transform.FindChild("grp_select").FindChild("btn_enter").gameObject).onClick = OnGotoMapSelect;

        // All nations are hidden first, so only those passing the checks below end up visible,
        // whatever active state the objects kept from a previous enable.
        for (int i=0; i<_NationObj.Length; i++)
        {
            _NationObj[i].SetActive(false);
        }

        // The unlock rule used for every nation starts at true. It turns false if any map in the
        // EMapID range exists and has DiffiultClear below NORMAL_CLEAR; a null result from the
        // table does not block. The loop walks every integer between the two enum values, so any
        // EMapID numbered between them is checked too. Example: if one Korea map has a clear level
        // below NORMAL_CLEAR, index 0 stays hidden even if every other Korea map is cleared.
        bool isUnLock = true;
        ZBMapInfo mapinfo = null;
        for (int i = (int)EMapID.KOREA_STAGE_1; i <= (int)EMapID.KOREA_BOSS; ++i)
        {
            mapinfo = ZBMapInfoTable.GetMapInfoNum(i);
            if (mapinfo != null && mapinfo.DiffiultClear < (int)EClearMode.NORMAL_CLEAR)
            {
                isUnLock = false;
            }
        }
        if (isUnLock)
            _NationObj[0].SetActive(true);


        isUnLock = true;
        for (int i = (int)EMapID.JAPAN_STAGE_1; i <= (int)EMapID.JAPAN_BOSS; ++i)
        {
            mapinfo = ZBMapInfoTable.GetMapInfoNum(i);
            if (mapinfo != null && mapinfo.DiffiultClear < (int)EClearMode.NORMAL_CLEAR)
            {
                isUnLock = false;
            }
        }
        if (isUnLock)
            _NationObj[1].SetActive(true);


        isUnLock = true;
        for (int i = (int)EMapID.NORTHKOREA_STAGE_1; i <= (int)EMapID.NORTHKOREA_BOSS; ++i)
        {
            mapinfo = ZBMapInfoTable.GetMapInfoNum(i);
            if (mapinfo != null && mapinfo.DiffiultClear < (int)EClearMode.NORMAL_CLEAR)
            {
                isUnLock = false;
            }
        }
        if (isUnLock)
            _NationObj[2].SetActive(true);


        isUnLock = true;
        // Start and end are the same value, so only the Mongolia boss map decides. This block sets
        // index 4 before the China block sets index 3; the order does not matter because each
        // block resets isUnLock and touches only its own index.
        for (int i = (int)EMapID.MONGOL_BOSS; i <= (int)EMapID.MONGOL_BOSS; ++i)
        {
            ZBMapInfo m = ZBMapInfoTable.GetMapInfoNum(i);
            if (m != null && m.DiffiultClear < (int)EClearMode.NORMAL_CLEAR)
            {
                isUnLock = false;
            }
        }
        if (isUnLock)
            _NationObj[4].SetActive(true);


        isUnLock = true;
        for (int i = (int)EMapID.CHINA_STAGE_1; i <= (int)EMapID.CHINA_BOSS; ++i)
        {
            // The shop map ID is excluded from the China check, so its clear level never keeps
            // China hidden.
            if (i == (int)EMapID.CHINA_SHOP)
            {
                continue;
            }
            mapinfo = ZBMapInfoTable.GetMapInfoNum(i);
            if (mapinfo != null && mapinfo.DiffiultClear < (int)EClearMode.NORMAL_CLEAR)
            {
                isUnLock = false;
            }
        }
        if (isUnLock)
            _NationObj[3].SetActive(true);


        isUnLock = true;
        // Only the Taiwan boss map decides whether index 5 is shown.
        for (int i = (int)EMapID.TAIWAN_BOSS; i <= (int)EMapID.TAIWAN_BOSS; ++i)
        {
            ZBMapInfo m = ZBMapInfoTable.GetMapInfoNum(i);
            if (m != null && m.DiffiultClear < (int)EClearMode.NORMAL_CLEAR)
            {
                isUnLock = false;
            }
        }
        if (isUnLock)
            _NationObj[5].SetActive(true);

        // The flag comes from the UI manager. The nation played is the current game's MapNationID,
        // and it must be a key registered above for the explosion to appear.
        if (ZBSingletonObj<ZBUIManager>.Instance.IsLobbyEffect)
        {
            StartCoroutine(StartEffectNation(ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.MapNationID));
        }
    }

    /// <summary>
    /// Same structure as SetupEastAsia, for seven nations, but a locked continent returns at once.
    /// The dictionary then stays empty after SetContinent's Clear, _MapID keeps whatever value it
    /// had, and no child is tinted, wired, shown or hidden.
    /// </summary>
    private void SetupSouthEastAsia()
    {
        if (ZBMapInfoTable.IsLockContinent(ZBID.MAP_SOUTHEAST_ASIA))
            return;

        _MapID = ZBID.MAP_SOUTHEAST_ASIA;

        _NationObj = new GameObject[7];
        _NationObj[0] = transform.FindChild("01_vietnam").gameObject;
        _NationEffectDic.Add(ZBID.MAP_ASIA_VIETNAM, _NationObj[0].transform.FindChild("MAP_Explosion").gameObject);
        _NationObj[1] = transform.FindChild("02_philippines").gameObject;
        _NationEffectDic.Add(ZBID.MAP_ASIA_PHILIPPINE, _NationObj[1].transform.FindChild("MAP_Explosion").gameObject);
        _NationObj[2] = transform.FindChild("03_cambodia").gameObject;
        _NationEffectDic.Add(ZBID.MAP_ASIA_CAMBODIA, _NationObj[2].transform.FindChild("MAP_Explosion").gameObject);
        _NationObj[3] = transform.FindChild("04_indonesia").gameObject;
        _NationEffectDic.Add(ZBID.MAP_ASIA_INDONESIA, _NationObj[3].transform.FindChild("MAP_Explosion").gameObject);
        _NationObj[4] = transform.FindChild("05_malaysia").gameObject;
        _NationEffectDic.Add(ZBID.MAP_ASIA_MALAYSIA, _NationObj[4].transform.FindChild("MAP_Explosion").gameObject);
        _NationObj[5] = transform.FindChild("06_singapore").gameObject;
        _NationEffectDic.Add(ZBID.MAP_ASIA_SINGAPORE, _NationObj[5].transform.FindChild("MAP_Explosion").gameObject);
        _NationObj[6] = transform.FindChild("07_thailand").gameObject;
        _NationEffectDic.Add(ZBID.MAP_ASIA_THAILAND, _NationObj[6].transform.FindChild("MAP_Explosion").gameObject);

        transform.FindChild("ico_circle").gameObject.SetActive(true);
        _SelectBtnObj = transform.FindChild("grp_select").gameObject;
        _BgSprite = transform.FindChild("img_southeastAsia").GetComponent<UISprite>();
        _BgSprite.color = _OpenColor;

        transform.FindChild("img_southeastAsia").GetComponent<UIButtonMessage>().functionName = "OnAreaSelect";
        transform.FindChild("img_southeastAsia").GetComponent<UIButtonMessage>().target = gameObject;

        UIEventListener.Get(transform.FindChild("grp_select").FindChild("btn_enter").gameObject).onClick = OnGotoMapSelect;

        for (int i = 0; i < _NationObj.Length; i++)
        {
            _NationObj[i].SetActive(false);
        }
        
        bool isUnLock = true;
        // Vietnam and Thailand check their full stage ranges. The other five nations here depend
        // on their boss map alone.
        for (int i=(int)EMapID.VIETNAM_STAGE_1; i<=(int)EMapID.VIETNAM_BOSS; ++i)
        {
            ZBMapInfo m = ZBMapInfoTable.GetMapInfoNum(i);
            if (m != null && m.DiffiultClear < (int)EClearMode.NORMAL_CLEAR)
            {
                isUnLock = false;
            }
        }
        if(isUnLock)
        _NationObj[0].SetActive(true);


        isUnLock = true;
        // Only the Philippines boss map decides index 1.
        for (int i = (int)EMapID.PHIL_BOSS; i <= (int)EMapID.PHIL_BOSS; ++i)
        {
            ZBMapInfo m = ZBMapInfoTable.GetMapInfoNum(i);
            if (m != null && m.DiffiultClear < (int)EClearMode.NORMAL_CLEAR)
            {
                isUnLock = false;
            }            
        }
        if(isUnLock)
        _NationObj[1].SetActive(true);


        isUnLock = true;
        for (int i = (int)EMapID.CAMBODIA_BOSS; i <= (int)EMapID.CAMBODIA_BOSS; ++i)
        {
            ZBMapInfo m = ZBMapInfoTable.GetMapInfoNum(i);
            if (m != null && m.DiffiultClear < (int)EClearMode.NORMAL_CLEAR)
            {
                isUnLock = false;
            }    
        }
        if(isUnLock)
        _NationObj[2].SetActive(true);


        isUnLock = true;
        for (int i = (int)EMapID.INDONESIA_BOSS; i <= (int)EMapID.INDONESIA_BOSS; ++i)
        {
            ZBMapInfo m = ZBMapInfoTable.GetMapInfoNum(i);
            if (m != null && m.DiffiultClear < (int)EClearMode.NORMAL_CLEAR)
            {
                isUnLock = false;
            }   
        }
        if(isUnLock)
        _NationObj[3].SetActive(true);


        isUnLock = true;
        for (int i = (int)EMapID.MALAYSIA_BOSS; i <= (int)EMapID.MALAYSIA_BOSS; ++i)
        {
            ZBMapInfo m = ZBMapInfoTable.GetMapInfoNum(i);
            if (m != null && m.DiffiultClear < (int)EClearMode.NORMAL_CLEAR)
            {
                isUnLock = false;
            }   
        }
        if(isUnLock)
        _NationObj[4].SetActive(true);


        isUnLock = true;
        for (int i = (int)EMapID.SINGAPORE_BOSS; i <= (int)EMapID.SINGAPORE_BOSS; ++i)
        {
            ZBMapInfo m = ZBMapInfoTable.GetMapInfoNum(i);
            if (m != null && m.DiffiultClear < (int)EClearMode.NORMAL_CLEAR)
            {
                isUnLock = false;
            }   
        }
        if(isUnLock)
        _NationObj[5].SetActive(true);


        isUnLock = true;
        for (int i = (int)EMapID.THAILAND_STAGE_1; i <= (int)EMapID.THAILAND_BOSS; ++i)
        {
            ZBMapInfo m = ZBMapInfoTable.GetMapInfoNum(i);
            if (m != null && m.DiffiultClear < (int)EClearMode.NORMAL_CLEAR)
            {
                isUnLock = false;
            }   
        }
        if (isUnLock)
            _NationObj[6].SetActive(true);


        // Same effect trigger as in SetupEastAsia. Only IDs of the seven nations registered above
        // find an entry.
        if (ZBSingletonObj<ZBUIManager>.Instance.IsLobbyEffect)
        {
            StartCoroutine(StartEffectNation(ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.MapNationID));
        }
    }

    /// <summary>
    /// Four nations. Only India checks a full stage range; the others use their boss map. A locked
    /// continent returns before anything changes, as in SetupSouthEastAsia.
    /// </summary>
    private void SetupSouthAsia()
    {
        if (ZBMapInfoTable.IsLockContinent(ZBID.MAP_SOUTH_ASIA))
            return;

        _MapID = ZBID.MAP_SOUTH_ASIA;

        _NationObj = new GameObject[4];
        _NationObj[0] = transform.FindChild("01_bangladesh").gameObject;
        _NationEffectDic.Add(ZBID.MAP_ASIA_BANGLADESH, _NationObj[0].transform.FindChild("MAP_Explosion").gameObject);
        _NationObj[1] = transform.FindChild("02_nepal").gameObject;
        _NationEffectDic.Add(ZBID.MAP_ASIA_NEPAL, _NationObj[1].transform.FindChild("MAP_Explosion").gameObject);
        _NationObj[2] = transform.FindChild("03_india").gameObject;
        _NationEffectDic.Add(ZBID.MAP_ASIA_INDIA, _NationObj[2].transform.FindChild("MAP_Explosion").gameObject);
        _NationObj[3] = transform.FindChild("04_pakistan").gameObject;
        _NationEffectDic.Add(ZBID.MAP_ASIA_PAKISTAN, _NationObj[3].transform.FindChild("MAP_Explosion").gameObject);

        transform.FindChild("ico_circle").gameObject.SetActive(true);
        _SelectBtnObj = transform.FindChild("grp_select").gameObject;
        _BgSprite = transform.FindChild("img_southAsia").GetComponent<UISprite>();
        _BgSprite.color = _OpenColor;

        transform.FindChild("img_southAsia").GetComponent<UIButtonMessage>().functionName = "OnAreaSelect";
        transform.FindChild("img_southAsia").GetComponent<UIButtonMessage>().target = gameObject;

        UIEventListener.Get(transform.FindChild("grp_select").FindChild("btn_enter").gameObject).onClick = OnGotoMapSelect;

        for (int i = 0; i < _NationObj.Length; i++)
        {
            _NationObj[i].SetActive(false);
        }


        bool isUnLock = true;
        // Bangladesh, Nepal and Pakistan each rest on a single boss map, so clearing just that map
        // reveals the nation.
        for (int i = (int)EMapID.BANGLADESH_BOSS; i <= (int)EMapID.BANGLADESH_BOSS; ++i)
        {
            ZBMapInfo m = ZBMapInfoTable.GetMapInfoNum(i);
            if (m != null && m.DiffiultClear < (int)EClearMode.NORMAL_CLEAR)
            {
                isUnLock = false;
            }   
        }
        if(isUnLock)
            _NationObj[0].SetActive(true);

        isUnLock = true;
        for (int i = (int)EMapID.NEPAL_BOSS; i <= (int)EMapID.NEPAL_BOSS; ++i)
        {
            ZBMapInfo m = ZBMapInfoTable.GetMapInfoNum(i);
            if (m != null && m.DiffiultClear < (int)EClearMode.NORMAL_CLEAR)
            {
                isUnLock = false;
            }   
        }
        if(isUnLock)
            _NationObj[1].SetActive(true);


        isUnLock = true;
        for (int i = (int)EMapID.INDIA_STAGE_1; i <= (int)EMapID.INDIA_BOSS; ++i)
        {
            ZBMapInfo m = ZBMapInfoTable.GetMapInfoNum(i);
            if (m != null && m.DiffiultClear < (int)EClearMode.NORMAL_CLEAR)
            {
                isUnLock = false;
            }  
        }
        if (isUnLock)
            _NationObj[2].SetActive(true);

        isUnLock = true;
        for (int i = (int)EMapID.PAKISTAN_BOSS; i <= (int)EMapID.PAKISTAN_BOSS; ++i)
        {
            ZBMapInfo m = ZBMapInfoTable.GetMapInfoNum(i);
            if (m != null && m.DiffiultClear < (int)EClearMode.NORMAL_CLEAR)
            {
                isUnLock = false;
            }  
        }
        if (isUnLock)
            _NationObj[3].SetActive(true);

        if (ZBSingletonObj<ZBUIManager>.Instance.IsLobbyEffect)
        {
            StartCoroutine(StartEffectNation(ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.MapNationID));
        }
    }

    /// <summary>
    /// This routine serves the CENTRAL_ASIA enum value but uses the MAP_MIDDLE_ASIA continent ID
    /// for the lock check, _MapID and the broadcast. All four nations are decided by their boss map
    /// alone.
    /// </summary>
    private void SetupCentralAsia()
    {
        if (ZBMapInfoTable.IsLockContinent(ZBID.MAP_MIDDLE_ASIA))
            return;

        _MapID = ZBID.MAP_MIDDLE_ASIA;

        _NationObj = new GameObject[4];
        _NationObj[0] = transform.FindChild("01_turkmenistan").gameObject;
        _NationEffectDic.Add(ZBID.MAP_ASIA_TURKMENISTAN, _NationObj[0].transform.FindChild("MAP_Explosion").gameObject);
        _NationObj[1] = transform.FindChild("02_uzbekistan").gameObject;
        _NationEffectDic.Add(ZBID.MAP_ASIA_UZBEKISTAN, _NationObj[1].transform.FindChild("MAP_Explosion").gameObject);
        _NationObj[2] = transform.FindChild("03_kazakhstan").gameObject;
        _NationEffectDic.Add(ZBID.MAP_ASIA_KAZAKHSTAN, _NationObj[2].transform.FindChild("MAP_Explosion").gameObject);
        _NationObj[3] = transform.FindChild("04_afghanistan").gameObject;
        _NationEffectDic.Add(ZBID.MAP_ASIA_AFGHANISTAN, _NationObj[3].transform.FindChild("MAP_Explosion").gameObject);

        transform.FindChild("ico_circle").gameObject.SetActive(true);
        _SelectBtnObj = transform.FindChild("grp_select").gameObject;
        _BgSprite = transform.FindChild("img_centralAsia").GetComponent<UISprite>();
        _BgSprite.color = _OpenColor;

        transform.FindChild("img_centralAsia").GetComponent<UIButtonMessage>().functionName = "OnAreaSelect";
        transform.FindChild("img_centralAsia").GetComponent<UIButtonMessage>().target = gameObject;

        UIEventListener.Get(transform.FindChild("grp_select").FindChild("btn_enter").gameObject).onClick = OnGotoMapSelect;

        for (int i = 0; i < _NationObj.Length; i++)
        {
            _NationObj[i].SetActive(false);
        }


        bool isUnLock = true;
        // Each of the four loops below runs exactly once because start and end are equal.
        for (int i = (int)EMapID.TURKMENISTAN_BOSS; i <= (int)EMapID.TURKMENISTAN_BOSS; ++i)
        {
            ZBMapInfo m = ZBMapInfoTable.GetMapInfoNum(i);
            if (m != null && m.DiffiultClear < (int)EClearMode.NORMAL_CLEAR)
            {
                isUnLock = false;
            }  
        }
        if (isUnLock)
            _NationObj[0].SetActive(true);


        isUnLock = true;
        for (int i = (int)EMapID.UZBEKISTAN_BOSS; i <= (int)EMapID.UZBEKISTAN_BOSS; ++i)
        {
            ZBMapInfo m = ZBMapInfoTable.GetMapInfoNum(i);
            if (m != null && m.DiffiultClear < (int)EClearMode.NORMAL_CLEAR)
            {
                isUnLock = false;
            }            
        }
        if (isUnLock)
            _NationObj[1].SetActive(true);


        isUnLock = true;
        for (int i = (int)EMapID.KAZAKHSTAN_BOSS; i <= (int)EMapID.KAZAKHSTAN_BOSS; ++i)
        {
            ZBMapInfo m = ZBMapInfoTable.GetMapInfoNum(i);
            if (m != null && m.DiffiultClear < (int)EClearMode.NORMAL_CLEAR)
            {
                isUnLock = false;
            }  
        }
        if (isUnLock)
            _NationObj[2].SetActive(true);


        isUnLock = true;
        for (int i = (int)EMapID.AFGHANISTAN_BOSS; i <= (int)EMapID.AFGHANISTAN_BOSS; ++i)
        {
            ZBMapInfo m = ZBMapInfoTable.GetMapInfoNum(i);
            if (m != null && m.DiffiultClear < (int)EClearMode.NORMAL_CLEAR)
            {
                isUnLock = false;
            }  
        }
        if (isUnLock)
            _NationObj[3].SetActive(true);

        if (ZBSingletonObj<ZBUIManager>.Instance.IsLobbyEffect)
        {
            StartCoroutine(StartEffectNation(ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.MapNationID));
        }
    }

    /// <summary>
    /// Eight nations under MAP_MIDDLEEAST_ASIA. Saudi Arabia and Turkey check full stage ranges;
    /// the other six use their boss map only.
    /// </summary>
    private void SetupMiddleEastAsia()
    {
        if (ZBMapInfoTable.IsLockContinent(ZBID.MAP_MIDDLEEAST_ASIA))
            return;

        _MapID = ZBID.MAP_MIDDLEEAST_ASIA;

        _NationObj = new GameObject[8];
        _NationObj[0] = transform.FindChild("01_iran").gameObject;
        _NationEffectDic.Add(ZBID.MAP_ASIA_IRAN, _NationObj[0].transform.FindChild("MAP_Explosion").gameObject);
        _NationObj[1] = transform.FindChild("02_uae").gameObject;
        _NationEffectDic.Add(ZBID.MAP_ASIA_UAE, _NationObj[1].transform.FindChild("MAP_Explosion").gameObject);
        _NationObj[2] = transform.FindChild("03_iraq").gameObject;
        _NationEffectDic.Add(ZBID.MAP_ASIA_IRAQ, _NationObj[2].transform.FindChild("MAP_Explosion").gameObject);
        _NationObj[3] = transform.FindChild("04_saudiArabia").gameObject;
        _NationEffectDic.Add(ZBID.MAP_ASIA_SAUDIARABIA, _NationObj[3].transform.FindChild("MAP_Explosion").gameObject);
        _NationObj[4] = transform.FindChild("05_syria").gameObject;
        _NationEffectDic.Add(ZBID.MAP_ASIA_SYRIA, _NationObj[4].transform.FindChild("MAP_Explosion").gameObject);
        _NationObj[5] = transform.FindChild("06_lebanon").gameObject;
        _NationEffectDic.Add(ZBID.MAP_ASIA_LEBANON, _NationObj[5].transform.FindChild("MAP_Explosion").gameObject);
        _NationObj[6] = transform.FindChild("07_israel").gameObject;
        _NationEffectDic.Add(ZBID.MAP_ASIA_ISRAEL, _NationObj[6].transform.FindChild("MAP_Explosion").gameObject);
        _NationObj[7] = transform.FindChild("08_turkey").gameObject;
        _NationEffectDic.Add(ZBID.MAP_ASIA_TURKEY, _NationObj[7].transform.FindChild("MAP_Explosion").gameObject);

        transform.FindChild("ico_circle").gameObject.SetActive(true);
        _SelectBtnObj = transform.FindChild("grp_select").gameObject;
        _BgSprite = transform.FindChild("img_middleeastAsia").GetComponent<UISprite>();
        _BgSprite.color = _OpenColor;

        transform.FindChild("img_middleeastAsia").GetComponent<UIButtonMessage>().functionName = "OnAreaSelect";
        transform.FindChild("img_middleeastAsia").GetComponent<UIButtonMessage>().target = gameObject;

        UIEventListener.Get(transform.FindChild("grp_select").FindChild("btn_enter").gameObject).onClick = OnGotoMapSelect;

        for (int i = 0; i < _NationObj.Length; i++)
        {
            _NationObj[i].SetActive(false);
        }


        bool isUnLock = true;
        // The per-nation blocks below follow the index order of the array built above, from 0 for
        // Iran to 7 for Turkey.
        for (int i = (int)EMapID.IRAN_BOSS; i <= (int)EMapID.IRAN_BOSS; ++i)
        {
            ZBMapInfo m = ZBMapInfoTable.GetMapInfoNum(i);
            if (m != null && m.DiffiultClear < (int)EClearMode.NORMAL_CLEAR)
            {
                isUnLock = false;
            }  
        }
        if (isUnLock)
            _NationObj[0].SetActive(true);


        isUnLock = true;
        for (int i = (int)EMapID.UAE_BOSS; i <= (int)EMapID.UAE_BOSS; ++i)
        {
            ZBMapInfo m = ZBMapInfoTable.GetMapInfoNum(i);
            if (m != null && m.DiffiultClear < (int)EClearMode.NORMAL_CLEAR)
            {
                isUnLock = false;
            }            
        }
        if (isUnLock)
            _NationObj[1].SetActive(true);

        isUnLock = true;
        for (int i = (int)EMapID.IRAQ_BOSS; i <= (int)EMapID.IRAQ_BOSS; ++i)
        {
            ZBMapInfo m = ZBMapInfoTable.GetMapInfoNum(i);
            if (m != null && m.DiffiultClear < (int)EClearMode.NORMAL_CLEAR)
            {
                isUnLock = false;
            }  
        }
        if (isUnLock)
            _NationObj[2].SetActive(true);


        isUnLock = true;
        for (int i = (int)EMapID.SAUDIARABIA_STAGE_1; i <= (int)EMapID.SAUDIARABIA_BOSS; ++i)
        {
            ZBMapInfo m = ZBMapInfoTable.GetMapInfoNum(i);
            if (m != null && m.DiffiultClear < (int)EClearMode.NORMAL_CLEAR)
            {
                isUnLock = false;
            }  
        }
        if (isUnLock)
            _NationObj[3].SetActive(true);


        isUnLock = true;
        for (int i = (int)EMapID.SYRIA_BOSS; i <= (int)EMapID.SYRIA_BOSS; ++i)
        {
            ZBMapInfo m = ZBMapInfoTable.GetMapInfoNum(i);
            if (m != null && m.DiffiultClear < (int)EClearMode.NORMAL_CLEAR)
            {
                isUnLock = false;
            }  
        }
        if (isUnLock)
            _NationObj[4].SetActive(true);


        isUnLock = true;
        for (int i = (int)EMapID.LEBANON_BOSS; i <= (int)EMapID.LEBANON_BOSS; ++i)
        {
            ZBMapInfo m = ZBMapInfoTable.GetMapInfoNum(i);
            if (m != null && m.DiffiultClear < (int)EClearMode.NORMAL_CLEAR)
            {
                isUnLock = false;
            }  
        }
        if (isUnLock)
            _NationObj[5].SetActive(true);


        isUnLock = true;
        for (int i = (int)EMapID.ISRAEL_BOSS; i <= (int)EMapID.ISRAEL_BOSS; ++i)
        {
            ZBMapInfo m = ZBMapInfoTable.GetMapInfoNum(i);
            if (m != null && m.DiffiultClear < (int)EClearMode.NORMAL_CLEAR)
            {
                isUnLock = false;
            }  
        }
        if (isUnLock)
            _NationObj[6].SetActive(true);


        isUnLock = true;
        for (int i = (int)EMapID.TURKEY_STAGE_1; i <= (int)EMapID.TURKEY_BOSS; ++i)
        {
            ZBMapInfo m = ZBMapInfoTable.GetMapInfoNum(i);
            if (m != null && m.DiffiultClear < (int)EClearMode.NORMAL_CLEAR)
            {
                isUnLock = false;
            }  
        }
        if (isUnLock)
            _NationObj[7].SetActive(true);

        if (ZBSingletonObj<ZBUIManager>.Instance.IsLobbyEffect)
        {
            StartCoroutine(StartEffectNation(ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.MapNationID));
        }
    }

    /// <summary>
    /// Eight nations. Ukraine and Russia check full stage ranges; the rest use only their boss map.
    /// Like the other locked-capable setups, it returns before any change when the continent is
    /// locked.
    /// </summary>
    private void SetupEastEurope()
    {
        if (ZBMapInfoTable.IsLockContinent(ZBID.MAP_EAST_EUROPE))
            return;

        _MapID = ZBID.MAP_EAST_EUROPE;

        _NationObj = new GameObject[8];
        _NationObj[0] = transform.FindChild("01_greece").gameObject;
        _NationEffectDic.Add(ZBID.MAP_EUROPE_GREECE, _NationObj[0].transform.FindChild("MAP_Explosion").gameObject);
        _NationObj[1] = transform.FindChild("02_romania").gameObject;
        _NationEffectDic.Add(ZBID.MAP_EUROPE_ROMANIA, _NationObj[1].transform.FindChild("MAP_Explosion").gameObject);
        _NationObj[2] = transform.FindChild("03_ukraine").gameObject;
        _NationEffectDic.Add(ZBID.MAP_EUROPE_UKRAINE, _NationObj[2].transform.FindChild("MAP_Explosion").gameObject);
        _NationObj[3] = transform.FindChild("04_estonia").gameObject;
        _NationEffectDic.Add(ZBID.MAP_EUROPE_ESTONIA, _NationObj[3].transform.FindChild("MAP_Explosion").gameObject);
        _NationObj[4] = transform.FindChild("05_russia").gameObject;
        _NationEffectDic.Add(ZBID.MAP_EUROPE_RUSSIA, _NationObj[4].transform.FindChild("MAP_Explosion").gameObject);
        _NationObj[5] = transform.FindChild("06_finland").gameObject;
        _NationEffectDic.Add(ZBID.MAP_EUROPE_FINLAND, _NationObj[5].transform.FindChild("MAP_Explosion").gameObject);
        _NationObj[6] = transform.FindChild("07_poland").gameObject;
        _NationEffectDic.Add(ZBID.MAP_EUROPE_POLAND, _NationObj[6].transform.FindChild("MAP_Explosion").gameObject);
        _NationObj[7] = transform.FindChild("08_norway").gameObject;
        _NationEffectDic.Add(ZBID.MAP_EUROPE_NORWAY, _NationObj[7].transform.FindChild("MAP_Explosion").gameObject);

        transform.FindChild("ico_circle").gameObject.SetActive(true);
        _SelectBtnObj = transform.FindChild("grp_select").gameObject;
        _BgSprite = transform.FindChild("img_easternEurope").GetComponent<UISprite>();
        _BgSprite.color = _OpenColor;

        transform.FindChild("img_easternEurope").GetComponent<UIButtonMessage>().functionName = "OnAreaSelect";
        transform.FindChild("img_easternEurope").GetComponent<UIButtonMessage>().target = gameObject;

        UIEventListener.Get(transform.FindChild("grp_select").FindChild("btn_enter").gameObject).onClick = OnGotoMapSelect;

        for (int i = 0; i < _NationObj.Length; i++)
        {
            _NationObj[i].SetActive(false);
        }

        bool isUnLock = true;
        // Greece, at index 0, depends only on its boss map.
        for (int i = (int)EMapID.GREECE_BOSS; i <= (int)EMapID.GREECE_BOSS; ++i)
        {
            ZBMapInfo m = ZBMapInfoTable.GetMapInfoNum(i);
            if (m != null && m.DiffiultClear < (int)EClearMode.NORMAL_CLEAR)
            {
                isUnLock = false;
            }  
        }
        if (isUnLock)
            _NationObj[0].SetActive(true);


        isUnLock = true;
        for (int i = (int)EMapID.ROMANIA_BOSS; i <= (int)EMapID.ROMANIA_BOSS; ++i)
        {
            ZBMapInfo m = ZBMapInfoTable.GetMapInfoNum(i);
            if (m != null && m.DiffiultClear < (int)EClearMode.NORMAL_CLEAR)
            {
                isUnLock = false;
            }            
        }
        if (isUnLock)
            _NationObj[1].SetActive(true);


        isUnLock = true;
        for (int i = (int)EMapID.UKRAINE_STAGE_1; i <= (int)EMapID.UKRAINE_BOSS; ++i)
        {
            ZBMapInfo m = ZBMapInfoTable.GetMapInfoNum(i);
            if (m != null && m.DiffiultClear < (int)EClearMode.NORMAL_CLEAR)
            {
                isUnLock = false;
            }  
        }
        if (isUnLock)
            _NationObj[2].SetActive(true);

        isUnLock = true;
        for (int i = (int)EMapID.ESTONIA_BOSS; i <= (int)EMapID.ESTONIA_BOSS; ++i)
        {
            ZBMapInfo m = ZBMapInfoTable.GetMapInfoNum(i);
            if (m != null && m.DiffiultClear < (int)EClearMode.NORMAL_CLEAR)
            {
                isUnLock = false;
            }  
        }
        if (isUnLock)
            _NationObj[3].SetActive(true);


        isUnLock = true;
        for (int i = (int)EMapID.RUSSIA_STAGE_1; i <= (int)EMapID.RUSSIA_BOSS; ++i)
        {
            ZBMapInfo m = ZBMapInfoTable.GetMapInfoNum(i);
            if (m != null && m.DiffiultClear < (int)EClearMode.NORMAL_CLEAR)
            {
                isUnLock = false;
            }  
        }
        if (isUnLock)
            _NationObj[4].SetActive(true);

        isUnLock = true;
        for (int i = (int)EMapID.FINLAND_BOSS; i <= (int)EMapID.FINLAND_BOSS; ++i)
        {
            ZBMapInfo m = ZBMapInfoTable.GetMapInfoNum(i);
            if (m != null && m.DiffiultClear < (int)EClearMode.NORMAL_CLEAR)
            {
                isUnLock = false;
            }  
        }
        if (isUnLock)
            _NationObj[5].SetActive(true);


        isUnLock = true;
        for (int i = (int)EMapID.POLAND_BOSS; i <= (int)EMapID.POLAND_BOSS; ++i)
        {
            ZBMapInfo m = ZBMapInfoTable.GetMapInfoNum(i);
            if (m != null && m.DiffiultClear < (int)EClearMode.NORMAL_CLEAR)
            {
                isUnLock = false;
            }  
        }
        if (isUnLock)
            _NationObj[6].SetActive(true);


        isUnLock = true;
        for (int i = (int)EMapID.NORWAY_BOSS; i <= (int)EMapID.NORWAY_BOSS; ++i)
        {
            ZBMapInfo m = ZBMapInfoTable.GetMapInfoNum(i);
            if (m != null && m.DiffiultClear < (int)EClearMode.NORMAL_CLEAR)
            {
                isUnLock = false;
            }  
        }
        if (isUnLock)
            _NationObj[7].SetActive(true);

        if (ZBSingletonObj<ZBUIManager>.Instance.IsLobbyEffect)
        {
            StartCoroutine(StartEffectNation(ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.MapNationID));
        }
    }

    /// <summary>
    /// Eight nations. Every one except Iceland checks a full STAGE_1 to BOSS range.
    /// </summary>
    private void SetupWestEurope()
    {
        if (ZBMapInfoTable.IsLockContinent(ZBID.MAP_WEST_EUROPE))
            return;

        _MapID = ZBID.MAP_WEST_EUROPE;

        _NationObj = new GameObject[8];
        _NationObj[0] = transform.FindChild("01_germany").gameObject;
        _NationEffectDic.Add(ZBID.MAP_EUROPE_GERMANY, _NationObj[0].transform.FindChild("MAP_Explosion").gameObject);
        _NationObj[1] = transform.FindChild("02_netherlands").gameObject;
        _NationEffectDic.Add(ZBID.MAP_EUROPE_NETHERLANDS, _NationObj[1].transform.FindChild("MAP_Explosion").gameObject);
        _NationObj[2] = transform.FindChild("03_switzerland").gameObject;
        _NationEffectDic.Add(ZBID.MAP_EUROPE_SWITZERLAND, _NationObj[2].transform.FindChild("MAP_Explosion").gameObject);
        _NationObj[3] = transform.FindChild("04_italy").gameObject;
        _NationEffectDic.Add(ZBID.MAP_EUROPE_ITALY, _NationObj[3].transform.FindChild("MAP_Explosion").gameObject);
        _NationObj[4] = transform.FindChild("05_france").gameObject;
        _NationEffectDic.Add(ZBID.MAP_EUROPE_FRANCE, _NationObj[4].transform.FindChild("MAP_Explosion").gameObject);
        _NationObj[5] = transform.FindChild("06_spain").gameObject;
        _NationEffectDic.Add(ZBID.MAP_EUROPE_SPAIN, _NationObj[5].transform.FindChild("MAP_Explosion").gameObject);
        _NationObj[6] = transform.FindChild("07_unitedKingdom").gameObject;
        _NationEffectDic.Add(ZBID.MAP_EUROPE_UNITEDKINGDOM, _NationObj[6].transform.FindChild("MAP_Explosion").gameObject);
        _NationObj[7] = transform.FindChild("08_iceland").gameObject;
        _NationEffectDic.Add(ZBID.MAP_EUROPE_ICELAND, _NationObj[7].transform.FindChild("MAP_Explosion").gameObject);

        transform.FindChild("ico_circle").gameObject.SetActive(true);
        _SelectBtnObj = transform.FindChild("grp_select").gameObject;
        _BgSprite = transform.FindChild("img_westernEurope").GetComponent<UISprite>();
        _BgSprite.color = _OpenColor;

        transform.FindChild("img_westernEurope").GetComponent<UIButtonMessage>().functionName = "OnAreaSelect";
        transform.FindChild("img_westernEurope").GetComponent<UIButtonMessage>().target = gameObject;

        UIEventListener.Get(transform.FindChild("grp_select").FindChild("btn_enter").gameObject).onClick = OnGotoMapSelect;

        for (int i = 0; i < _NationObj.Length; i++)
        {
            _NationObj[i].SetActive(false);
        }


        bool isUnLock = true;
        // Germany is shown only when every map from GERMANY_STAGE_1 through GERMANY_BOSS that has
        // a table entry is cleared at NORMAL_CLEAR or above.
        for (int i = (int)EMapID.GERMANY_STAGE_1; i <= (int)EMapID.GERMANY_BOSS; ++i)
        {
            ZBMapInfo m = ZBMapInfoTable.GetMapInfoNum(i);
            if (m != null && m.DiffiultClear < (int)EClearMode.NORMAL_CLEAR)
            {
                isUnLock = false;
            }  
        }
        if (isUnLock)
            _NationObj[0].SetActive(true);


        isUnLock = true;
        for (int i = (int)EMapID.NETHERLANDS_STAGE_1; i <= (int)EMapID.NETHERLANDS_BOSS; ++i)
        {
            ZBMapInfo m = ZBMapInfoTable.GetMapInfoNum(i);
            if (m != null && m.DiffiultClear < (int)EClearMode.NORMAL_CLEAR)
            {
                isUnLock = false;
            }            
        }
        if (isUnLock)
            _NationObj[1].SetActive(true);

        isUnLock = true;
        for (int i = (int)EMapID.SWITZERLAND_STAGE_1; i <= (int)EMapID.SWITZERLAND_BOSS; ++i)
        {
            ZBMapInfo m = ZBMapInfoTable.GetMapInfoNum(i);
            if (m != null && m.DiffiultClear < (int)EClearMode.NORMAL_CLEAR)
            {
                isUnLock = false;
            }  
        }
        if (isUnLock)
            _NationObj[2].SetActive(true);


        isUnLock = true;
        for (int i = (int)EMapID.ITALY_STAGE_1; i <= (int)EMapID.ITALY_BOSS; ++i)
        {
            ZBMapInfo m = ZBMapInfoTable.GetMapInfoNum(i);
            if (m != null && m.DiffiultClear < (int)EClearMode.NORMAL_CLEAR)
            {
                isUnLock = false;
            }  
        }
        if (isUnLock)
            _NationObj[3].SetActive(true);


        isUnLock = true;
        for (int i = (int)EMapID.FRANCE_STAGE_1; i <= (int)EMapID.FRANCE_BOSS; ++i)
        {
            ZBMapInfo m = ZBMapInfoTable.GetMapInfoNum(i);
            if (m != null && m.DiffiultClear < (int)EClearMode.NORMAL_CLEAR)
            {
                isUnLock = false;
            }  
        }
        if (isUnLock)
            _NationObj[4].SetActive(true);

        isUnLock = true;
        for (int i = (int)EMapID.SPAIN_STAGE_1; i <= (int)EMapID.SPAIN_BOSS; ++i)
        {
            ZBMapInfo m = ZBMapInfoTable.GetMapInfoNum(i);
            if (m != null && m.DiffiultClear < (int)EClearMode.NORMAL_CLEAR)
            {
                isUnLock = false;
            }  
        }
        if (isUnLock)
            _NationObj[5].SetActive(true);


        isUnLock = true;
        for (int i = (int)EMapID.UNITEDKINGDOM_STAGE_1; i <= (int)EMapID.UNITEDKINGDOM_BOSS; ++i)
        {
            ZBMapInfo m = ZBMapInfoTable.GetMapInfoNum(i);
            if (m != null && m.DiffiultClear < (int)EClearMode.NORMAL_CLEAR)
            {
                isUnLock = false;
            }  
        }
        if (isUnLock)
            _NationObj[6].SetActive(true);


        isUnLock = true;
        // Iceland, at index 7, is the one nation here decided by its boss map alone.
        for (int i = (int)EMapID.ICELAND_BOSS; i <= (int)EMapID.ICELAND_BOSS; ++i)
        {
            ZBMapInfo m = ZBMapInfoTable.GetMapInfoNum(i);
            if (m != null && m.DiffiultClear < (int)EClearMode.NORMAL_CLEAR)
            {
                isUnLock = false;
            }  
        }
        if (isUnLock)
            _NationObj[7].SetActive(true);

        if (ZBSingletonObj<ZBUIManager>.Instance.IsLobbyEffect)
        {
            StartCoroutine(StartEffectNation(ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.MapNationID));
        }
    }	

    /// <summary>
    /// Does nothing while _MapID is 0. Otherwise it announces the selection to every listening
    /// panel, shows this panel's enter group, and records the continent in the UI manager. The loop
    /// stores each unlocked nation's key in turn, so CurrentNationID ends up holding the last
    /// unlocked entry reached by the enumeration. If no nation is unlocked, the previous value is
    /// kept.
    /// </summary>
    public void OnAreaSelect()
    {
        if (!_MapID.Equals(0))
        {
            ZBMessenger<int>.Broadcast(ZBMsgID.LOBBY_MAPSELECT, _MapID);

            // Shown here because OnMapSelectCheck never shows a group; it only hides groups whose
            // ID differs.
            _SelectBtnObj.SetActive(true);

            ZBSingletonObj<ZBUIManager>.Instance.CurrentContinentID = _MapID;
            foreach (var node in ZBMapInfoTable.GetCurrentNationDic())
            {
                if (!node.Value.IsNationLock)
                {
                    ZBSingletonObj<ZBUIManager>.Instance.CurrentNationID = node.Key;
                }
            }
        }
    }

    /// <summary>
    /// Listener for LOBBY_MAPSELECT, and it only hides. A panel with a different nonzero ID loses
    /// its enter group, while the matching panel shows its own group in OnAreaSelect. Example: if
    /// the East Asia panel broadcasts its ID, an unlocked West Europe panel hides its group, and a
    /// panel still at ID 0 ignores the message.
    /// </summary>
    public void OnMapSelectCheck(int mapID)
    {
        if (!_MapID.Equals(0))
        {
            if (!_MapID.Equals(mapID))
                _SelectBtnObj.SetActive(false);
        }
    }

    /// <summary>
    /// Click handler for the enter button. Setting E_NORMAL before switching screens matters when
    /// the lobby returns, because SetContinent restores the remembered continent selection only in
    /// that mode.
    /// </summary>
    public void OnGotoMapSelect(GameObject obj)
    {
        ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.GameMode = EZBGAMEMODE.E_NORMAL;
        ZBSingletonObj<ZBUIManager>.Instance.GotoMapselect();
    }

    /// <summary>
    /// Coroutine that scales "Panel_lobby" to 3x and reads the world position of "ico_circle" under
    /// the select group. It resets the scale to 1, moves the panel to the negated point, scales it
    /// to 3x again, and waits one second. GameObject.Find returns null when no active object has
    /// that name, which would make the next line throw.
    /// </summary>
    IEnumerator MoveMap()
    {
        GameObject Lobby = GameObject.Find("Panel_lobby");
        Lobby.transform.localScale = new Vector3(3f, 3f, 3f);
        // Vector3 is a value type, so pos keeps the position measured at 3x scale even after the
        // scale is reset on the next line.
        Vector3 pos = _SelectBtnObj.transform.FindChild("ico_circle").position;
        Lobby.transform.localScale = new Vector3(1f, 1f, 1f);
        
        // Position is set in world space while the panel is at scale 1, and the 3x scale is
        // applied only afterwards.
        Lobby.transform.position = -pos;
        Lobby.transform.localScale = new Vector3(3f, 3f, 3f);
        
        yield return new WaitForSeconds(1f);
    }

}
