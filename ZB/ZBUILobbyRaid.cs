/*
 * Drives one raid entry in the lobby. On every enable, SetRaid finds its child objects, reads the
 * raid index from the object's name, and shows a locked, open or cleared state from the map info
 * table. When the map just played unlocks or clears this raid, that state appears after a delayed
 * animation. Selecting an entry broadcasts LOBBY_RAIDSELECT so the other entries hide their enter
 * buttons, and it stores 900 plus the index as the UI manager's continent id, which SetRaid reads
 * back to reselect the entry on return in raid mode. Only raid 1 runs the reset-time countdown.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ZBUILobbyRaid : MonoBehaviour
{
    GameObject _Open;
    GameObject _Clear;

    GameObject _Select;
    GameObject _Enter;
    GameObject _ClearInfo;

    GameObject _ClearEffect;

    Animation _AniOpen;

    /// <summary>
    /// Parsed from the object's name; it is used for map-table lookups and is stored as 900 plus
    /// the index for the continent id.
    /// </summary>
    int _RaidIndex;

    // Raid Reset Time =============================
    private GameObject _RaidResetTimeObj = null;
    private UILabel _RaidResetTimeLabel = null;
    private bool _IsTimeCheck = false;
    private ZBUITimeCheck _TimeCheck = null;
    // ============================= Raid Reset Time

    void Awake()
    {
    }

    void Start()
    {
    }

    void OnEnable()
    {
        // SetRaid runs before the listeners are added, so every child reference is found before a
        // message can arrive.
        SetRaid();
        RegisterMessengerListener();
    }

    void OnDisable()
    {
        UnregisterMessengerListener();
    }

    private void RegisterMessengerListener()
    {
        ZBMessenger<int>.AddListener(ZBMsgID.LOBBY_RAIDSELECT, OnMapSelectCheck);
        ZBMessenger.AddListener(ZBMsgID.LOBBY_RAIDRESETTIME, OnRaidResetTime);
    }

    private void UnregisterMessengerListener()
    {
        ZBMessenger<int>.RemoveListener(ZBMsgID.LOBBY_RAIDSELECT, OnMapSelectCheck);
        ZBMessenger.RemoveListener(ZBMsgID.LOBBY_RAIDRESETTIME, OnRaidResetTime);
    }

    public void OnRaidResetTime()
    {
        // Only raid 1, and only while it is unlocked, shows the reset countdown; other entries
        // ignore the message.
        bool bLock = ZBMapInfoTable.IsMapRaidLock(_RaidIndex);
        if (false == bLock && _RaidIndex.Equals(1))
        {
            // The timer component is added once and reused; each later message passes it the
            // current reset time again.
            if (null == _TimeCheck)
            {
                _TimeCheck = gameObject.AddComponent<ZBUITimeCheck>();
            }

            _RaidResetTimeObj.SetActive(true);

            if (null != _TimeCheck)
            {
                _TimeCheck.SetTimeCheck(_RaidResetTimeLabel, ZBSingletonObj<ZBApp>.Instance.GameData.RaidResetTime, ZBStringTable.Get("RAID_RESET_REMAININGTIME") + "\n", 1);
                // OnTimeEnd is assigned only when it is empty, so repeated messages do not replace
                // a handler that is already set.
                if (null == _TimeCheck.OnTimeEnd)
                {
                    _TimeCheck.OnTimeEnd = OnRaidTimeEnd;
                }
            }
        }
    }

    private void OnRaidTimeEnd()
    {
        // When the countdown ends, the server is asked for the reset time again.
        ZBSingletonObj<ZBServerManager>.Instance.SendGetRaidResetTime();
    }

    void SetRaid()
    {
        // Children are looked up by name on every enable; if a named child is missing, .gameObject
        // on the null result throws.
        _Open = transform.FindChild("btn_open").gameObject;
        _Clear = transform.FindChild("grp_clear").gameObject;

        _Select = transform.FindChild("grp_select").gameObject;

        _Enter = _Select.transform.FindChild("btn_enter").gameObject;
        _ClearInfo = _Select.transform.FindChild("grp_info").gameObject;

        _AniOpen = transform.FindChild("raid_open").GetComponent<Animation>();

        // Both the open button and the clear group's button select the area; Enter leads on to map
        // selection.
        UIEventListener.Get(_Open).onClick = OnAreaSelect;
        UIEventListener.Get(_Enter).onClick = OnGotoMapSelect;
        UIEventListener.Get(_Clear.transform.FindChild("btn_clear").gameObject).onClick = OnAreaSelect;

        _ClearEffect = transform.FindChild("MAP_Explosion").gameObject;

        _RaidResetTimeObj = transform.parent.parent.parent.FindChild("grp_raidreset").gameObject;
        _RaidResetTimeLabel = _RaidResetTimeObj.transform.FindChild("txt_time").GetComponent<UILabel>();

        // Enter and info start hidden; OnAreaSelect shows Enter again.
        _Select.SetActive(true);
        _Enter.SetActive(false);
        _ClearInfo.SetActive(false);

        _ClearEffect.SetActive(false);

        // Characters 5 and 6 of the name must be digits, e.g. "raid_02" gives 2; a shorter or
        // non-numeric name makes Substring or Parse throw.
        _RaidIndex = int.Parse(gameObject.name.Substring(5, 2));

        bool bIsLock = ZBMapInfoTable.IsMapRaidLock(_RaidIndex);
        // Locked hides both the open button and the clear group, cleared shows the clear group,
        // and otherwise the open button is shown.
        if (bIsLock)
        {
            _Open.SetActive(false);
            _Clear.SetActive(false);

            if (_RaidIndex.Equals(1))
            {
                _RaidResetTimeObj.SetActive(false);
            }
        }
        else
        {
            if (ZBMapInfoTable.IsMapRaidClear(_RaidIndex))
            {
                _Open.SetActive(false);

                // With the lobby effect flag set, the clear group appears through the delayed
                // animation when the map just played belongs to this raid, and at once otherwise.
                if (ZBSingletonObj<ZBUIManager>.Instance.IsLobbyEffect)
                {
                    // For raid 1 this list expects the bridge raid map, while the open check below
                    // expects the Sapporo map; raids 2 to 9 use the same maps in both lists.
                    if (ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.MapID.Equals(ZBID.MAP_RAID_HYUGA_BRIDGE_FIRST) && _RaidIndex.Equals(1) ||
                        ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.MapID.Equals(ZBID.MAP_ASIA_CHINA_BEIJING) && _RaidIndex.Equals(2) ||
                        ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.MapID.Equals(ZBID.MAP_ASIA_THAILAND_CHIANGMAI) && _RaidIndex.Equals(3) ||
                        ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.MapID.Equals(ZBID.MAP_ASIA_INDIA_MUMBAI) && _RaidIndex.Equals(4) ||
                        ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.MapID.Equals(ZBID.MAP_ASIA_IRAN_TEHERAN) && _RaidIndex.Equals(5) ||
                        ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.MapID.Equals(ZBID.MAP_EUROPE_RUSSIA_SAINTPETERSBURG) && _RaidIndex.Equals(6) ||
                        ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.MapID.Equals(ZBID.MAP_EUROPE_ITALY_TARANTO) && _RaidIndex.Equals(7) ||
                        ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.MapID.Equals(ZBID.MAP_EUROPE_FRANCE_MARSEILLE) && _RaidIndex.Equals(8) ||
                        ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.MapID.Equals(ZBID.MAP_EUROPE_UNITEDKINGDOM_LONDON) && _RaidIndex.Equals(9))
                    {
                        StartCoroutine(RaidClearAni());
                    }
                    else
                    {
                        _Clear.SetActive(true);
                    }
                }
                else
                {
                    _Clear.SetActive(true);
                }
            }
            else
            {
                // Same rule for the open state: with the flag set, the open button appears
                // after RaidOpenAni when the map just played opens this raid, and at once
                // otherwise.
                if (ZBSingletonObj<ZBUIManager>.Instance.IsRaidOpenEffect)
                {
                    if (ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.MapID.Equals(ZBID.MAP_ASIA_JAPAN_SAPPORO) && _RaidIndex.Equals(1) ||
                        ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.MapID.Equals(ZBID.MAP_ASIA_CHINA_BEIJING) && _RaidIndex.Equals(2) ||
                        ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.MapID.Equals(ZBID.MAP_ASIA_THAILAND_CHIANGMAI) && _RaidIndex.Equals(3) ||
                        ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.MapID.Equals(ZBID.MAP_ASIA_INDIA_MUMBAI) && _RaidIndex.Equals(4) ||
                        ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.MapID.Equals(ZBID.MAP_ASIA_IRAN_TEHERAN) && _RaidIndex.Equals(5) ||
                        ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.MapID.Equals(ZBID.MAP_EUROPE_RUSSIA_SAINTPETERSBURG) && _RaidIndex.Equals(6) ||
                        ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.MapID.Equals(ZBID.MAP_EUROPE_ITALY_TARANTO) && _RaidIndex.Equals(7) ||
                        ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.MapID.Equals(ZBID.MAP_EUROPE_FRANCE_MARSEILLE) && _RaidIndex.Equals(8) ||
                        ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.MapID.Equals(ZBID.MAP_EUROPE_UNITEDKINGDOM_LONDON) && _RaidIndex.Equals(9))
                    {
                        StartCoroutine(RaidOpenAni());
                    }
                    else
                    {
                        _Open.SetActive(true);
                    }
                }
                else
                {
                    _Open.SetActive(true);
                }

                // In the open state the clear group is hidden whichever branch above ran.
                _Clear.SetActive(false);
            }
        }

        // Back in raid mode, CurrentContinentID still holds 900 plus the last selected index, so
        // e.g. 903 reselects raid 3 automatically.
        if (ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.GameMode.Equals(EZBGAMEMODE.E_RAID))
        {
            if ((ZBSingletonObj<ZBUIManager>.Instance.CurrentContinentID - 900).Equals(_RaidIndex))
            {
                OnAreaSelect(gameObject);
            }
        }
    }

    IEnumerator RaidClearAni()
    {
        // After a 2-second wait, the explosion effect and the clear group appear together.
        yield return new WaitForSeconds(2.0f);
        _ClearEffect.SetActive(true);

        _Clear.SetActive(true);
    }

    IEnumerator RaidOpenAni()
    {
        // The animation starts after 3.5 seconds, and the open button and tutorial report follow
        // 1.3 seconds later, 4.8 seconds from the start.
        yield return new WaitForSeconds(3.5f);
        _AniOpen.Play();

        yield return new WaitForSeconds(1.3f);
        _Open.SetActive(true);

        ZBSingletonObj<ZBTutorialManager>.Instance.TutorialTaskDone(ZBTTID.RAID_OPEN, gameObject, _RaidIndex, null);
    }

    public void OnAreaSelect(GameObject obj)
    {
        // The broadcast goes first: each enabled entry with a different index hides its Enter and
        // info, while this entry's own check sees a matching index and leaves Enter alone unless
        // the index is 0.
        ZBMessenger<int>.Broadcast(ZBMsgID.LOBBY_RAIDSELECT, _RaidIndex);

        _Enter.SetActive(true);

        ZBSingletonObj<ZBUIManager>.Instance.CurrentContinentID = 900 + _RaidIndex;

        // Each unlocked map in an unlocked area overwrites the nation and city ids, so the last
        // one in dictionary order ends up selected; if none is unlocked, the ids keep their old
        // values.
        foreach (KeyValuePair<int, ZBMapRaidAreaInfo> area in ZBMapInfoTable.GetCurrentRaidAreaDic())
        {
            if (false == area.Value.IsAreaLock)
            {
                foreach (KeyValuePair<int, ZBMapRaidInfo> map in area.Value.MapRaidTable)
                {
                    if (false == map.Value.IsMapRaidLock)
                    {
                        ZBSingletonObj<ZBUIManager>.Instance.CurrentNationID = map.Value.Parent.AreaID;
                        ZBSingletonObj<ZBUIManager>.Instance.CurrentCityID = map.Key;
                    }
                }
            }
        }
    }

    void OnMapSelectCheck(int mapId)
    {
        // Index 0 always hides; otherwise only entries whose index differs from the broadcast one
        // hide.
        if (_RaidIndex.Equals(0) ||
            _RaidIndex != mapId)
        {
            _Enter.SetActive(false);
            _ClearInfo.SetActive(false);
        }
    }

    void OnClearInfo(GameObject obj)
    {
        // Like OnAreaSelect, it broadcasts first so the other entries close their panels before
        // this info group opens.
        ZBMessenger<int>.Broadcast(ZBMsgID.LOBBY_RAIDSELECT, _RaidIndex);

        _ClearInfo.SetActive(true);
    }

    public void OnGotoMapSelect(GameObject obj)
    {
        // Game mode is set to raid before leaving, which lets SetRaid reselect this entry on
        // return.
        ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.GameMode = EZBGAMEMODE.E_RAID;

        ZBSingletonObj<ZBUIManager>.Instance.GotoMapselect();
    }
}
