/*
 * Runs the result screen's character panel. It shows the result text group that fits the current
 * game mode, passes screen touches to it, and lets the player page through outfit sprites. Start
 * builds the outfit list from unlocked cities, announces at most one newly earned outfit through
 * the stored "LALAImg" progress value, and restores the saved outfit index from "LALA". SetLaLa
 * supplies both the HUD and the active group, so TouchScreen and GotoNextState depend on it having
 * run.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ZBUIResultLala : MonoBehaviour
{
    /// <summary>
    /// The text group for every mode except limitless. _Grp_tt_LM serves limitless mode and may be
    /// left unassigned, which is why it is null-checked.
    /// </summary>
    [SerializeField]
    private ZBUIResultLala_grp_tt _Grp_tt;

    [SerializeField]
    private ZBUIResultLala_grp_tt_LM _Grp_tt_LM;

    private ZBUIHUDGameResult _Hud;

    /// <summary>
    /// The group SetLaLa activated. It is null until then, so an earlier touch goes straight to
    /// GotoNextState.
    /// </summary>
    private ZBUIResultLala_grp_tt_base _Cur_Grp_tt;

    [SerializeField]
    private TweenPosition _Tween1;

    [SerializeField]
    private GameObject _LALAArrow;

    [SerializeField]
    private UISprite _LALAImgSprite;

    [SerializeField]
    private UIAtlas _LALAAtlas1;

    [SerializeField]
    private UIAtlas _LALAAtlas2;

    /// <summary>
    /// Position in _LALAImgList of the outfit on screen, also saved under "LALA".
    /// </summary>
    private int _LALAIndex;

    /// <summary>
    /// Sprite names of the unlocked outfits, built in Start. The two base outfits are always
    /// present.
    /// </summary>
    private List<string> _LALAImgList = new List<string>();

    /// <summary>
    /// Both text groups start hidden so that only the one SetLaLa picks becomes visible.
    /// </summary>
    private void Awake()
    {
        this._Grp_tt.gameObject.SetActive(false);
        if (this._Grp_tt_LM != null)
        {
            this._Grp_tt_LM.gameObject.SetActive(false);
        }
        this._Cur_Grp_tt = null;
    }

    private void Start()
    {
        // LALAImg is 0 before any outfit is announced, then 103 up to 113 as each step is reached.
        // It is read once, so every check below compares against the value at Start and the
        // distinct values allow at most one announcement per Start.
        int lalaImgValue = PlayerPrefs.GetInt("LALAImg");
        // The Seoul step announces an outfit and shows the browse arrow but adds no sprite here,
        // since the list's first two entries are always added.
        if (!ZBMapInfoTable.GetMapInfo(ZBID.MAP_ASIA_KOREA_SEOUL).IsCityLock)
        {
            if (lalaImgValue.Equals(0))
            {
                ZBSingletonObj<ZBUIManager>.Instance.ShowMessageOk(string.Format(ZBStringTable.Get("LALA_DRESS"), ZBStringTable.Get("WHITE_DRESS")));
                PlayerPrefs.SetInt("LALAImg", 103);
            }
            this._LALAArrow.SetActive(true);
        }
        else
        {
            this._LALAArrow.SetActive(false);
        }
        this._LALAImgList.Add("lala_01");
        this._LALAImgList.Add("lala_02");
        // Each later city, when unlocked, adds its outfit sprite. If the stored progress equals
        // that city's step, it also shows the city's message and stores the next step. Example: a
        // stored 105 with Hanoi unlocked shows the BIKINI message and stores 106, but the Nepal
        // check still compares against 105, so it fires on a later Start.
        if (!ZBMapInfoTable.GetMapInfo(ZBID.MAP_ASIA_JAPAN_HIROSHIMA).IsCityLock)
        {
            if (lalaImgValue.Equals(103))
            {
                ZBSingletonObj<ZBUIManager>.Instance.ShowMessageOk(string.Format(ZBStringTable.Get("LALA_DRESS"), ZBStringTable.Get("WHITE_JEANS")));
                PlayerPrefs.SetInt("LALAImg", 104);
            }
            this._LALAImgList.Add("lala_103");
        }
        if (!ZBMapInfoTable.GetMapInfo(ZBID.MAP_ASIA_CHINA_MACAO).IsCityLock)
        {
            if (lalaImgValue.Equals(104))
            {
                ZBSingletonObj<ZBUIManager>.Instance.ShowMessageOk(string.Format(ZBStringTable.Get("LALA_DRESS"), ZBStringTable.Get("KAETGEOL_SUIT")));
                PlayerPrefs.SetInt("LALAImg", 105);
            }
            this._LALAImgList.Add("lala_104");
        }
        if (!ZBMapInfoTable.GetMapInfo(ZBID.MAP_ASIA_VIETNAM_HANOI).IsCityLock)
        {
            if (lalaImgValue.Equals(105))
            {
                ZBSingletonObj<ZBUIManager>.Instance.ShowMessageOk(string.Format(ZBStringTable.Get("LALA_DRESS"), ZBStringTable.Get("BIKINI")));
                PlayerPrefs.SetInt("LALAImg", 106);
            }
            this._LALAImgList.Add("lala_105");
        }
        if (!ZBMapInfoTable.GetMapInfo(ZBID.MAP_ASIA_NEPAL_KATHMANDU).IsCityLock)
        {
            if (lalaImgValue.Equals(106))
            {
                ZBSingletonObj<ZBUIManager>.Instance.ShowMessageOk(string.Format(ZBStringTable.Get("LALA_DRESS"), ZBStringTable.Get("NURSING_CLOTHING")));
                PlayerPrefs.SetInt("LALAImg", 107);
            }
            this._LALAImgList.Add("lala_106");
        }
        if (!ZBMapInfoTable.GetMapInfo(ZBID.MAP_ASIA_PAKISTAN_KARACHI).IsCityLock)
        {
            if (lalaImgValue.Equals(107))
            {
                ZBSingletonObj<ZBUIManager>.Instance.ShowMessageOk(string.Format(ZBStringTable.Get("LALA_DRESS"), ZBStringTable.Get("PICNIC_FASHION")));
                PlayerPrefs.SetInt("LALAImg", 108);
            }
            this._LALAImgList.Add("lala_107");
        }
        if (!ZBMapInfoTable.GetMapInfo(ZBID.MAP_ASIA_SYRIA_DAMASCUS).IsCityLock)
        {
            if (lalaImgValue.Equals(108))
            {
                ZBSingletonObj<ZBUIManager>.Instance.ShowMessageOk(string.Format(ZBStringTable.Get("LALA_DRESS"), ZBStringTable.Get("T_PAJAMAS")));
                PlayerPrefs.SetInt("LALAImg", 109);
            }
            this._LALAImgList.Add("lala_108");
        }
        if (!ZBMapInfoTable.GetMapInfo(ZBID.MAP_EUROPE_RUSSIA_MOSKVA).IsCityLock)
        {
            if (lalaImgValue.Equals(109))
            {
                ZBSingletonObj<ZBUIManager>.Instance.ShowMessageOk(string.Format(ZBStringTable.Get("LALA_DRESS"), ZBStringTable.Get("STAR_LEGGINGS")));
                PlayerPrefs.SetInt("LALAImg", 110);
            }
            this._LALAImgList.Add("lala_109");
        }
        if (!ZBMapInfoTable.GetMapInfo(ZBID.MAP_EUROPE_ITALY_MILANO).IsCityLock)
        {
            if (lalaImgValue.Equals(110))
            {
                ZBSingletonObj<ZBUIManager>.Instance.ShowMessageOk(string.Format(ZBStringTable.Get("LALA_DRESS"), ZBStringTable.Get("SLIMLINE_HIGHSKIRT")));
                PlayerPrefs.SetInt("LALAImg", 111);
            }
            this._LALAImgList.Add("lala_110");
        }
        if (!ZBMapInfoTable.GetMapInfo(ZBID.MAP_EUROPE_FRANCE_LYON).IsCityLock)
        {
            if (lalaImgValue.Equals(111))
            {
                ZBSingletonObj<ZBUIManager>.Instance.ShowMessageOk(string.Format(ZBStringTable.Get("LALA_DRESS"), ZBStringTable.Get("ROCOCO_DRESS")));
                PlayerPrefs.SetInt("LALAImg", 112);
            }
            this._LALAImgList.Add("lala_111");
        }
        if (!ZBMapInfoTable.GetMapInfo(ZBID.MAP_EUROPE_UNITEDKINGDOM_LONDON).IsCityLock)
        {
            if (lalaImgValue.Equals(112))
            {
                ZBSingletonObj<ZBUIManager>.Instance.ShowMessageOk(string.Format(ZBStringTable.Get("LALA_DRESS"), ZBStringTable.Get("RIDING_CLOTHES")));
                PlayerPrefs.SetInt("LALAImg", 113);
            }
            this._LALAImgList.Add("lala_112");
        }
        // A saved index past the current list falls back to 0. For example, 7 with five unlocked
        // outfits becomes 0.
        this._LALAIndex = PlayerPrefs.GetInt("LALA");
        if (this._LALAImgList.Count <= this._LALAIndex)
        {
            this._LALAIndex = 0;
        }
        // List positions 0 to 5 take their sprites from the first atlas and later positions from
        // the second. OnLeft and OnRight repeat the same split.
        if (this._LALAIndex < 6)
        {
            this._LALAImgSprite.atlas = this._LALAAtlas1;
        }
        else
        {
            this._LALAImgSprite.atlas = this._LALAAtlas2;
        }
        this._LALAImgSprite.spriteName = this._LALAImgList[this._LALAIndex];
        // Resetting before playing makes the slide-in replay from its start.
        this._Tween1.ResetToBeginning();
        this._Tween1.PlayForward();
    }

    private void Update()
    {
    }

    /// <summary>
    /// Limitless mode uses the _LM group and every other mode uses the plain group. The chosen
    /// group fills its stats, shows success or failure, and starts typing resultstr.
    /// </summary>
    public void SetLaLa(string resultstr, bool bSucess, ZBUIHUDGameResult hud)
    {
        this._Hud = hud;
        bool bLimitless = ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.GameMode.Equals(EZBGAMEMODE.E_LIMITLESS);
        this._Grp_tt.gameObject.SetActive(!bLimitless);
        if (this._Grp_tt_LM != null)
        {
            this._Grp_tt_LM.gameObject.SetActive(bLimitless);
        }
        this._Cur_Grp_tt = ((!bLimitless) ? (ZBUIResultLala_grp_tt_base)this._Grp_tt : this._Grp_tt_LM);
        this._Cur_Grp_tt.SetGameResultInfo();
        this._Cur_Grp_tt.ShowMissionResult(bSucess);
        this._Cur_Grp_tt.StartTextEffect(resultstr);
    }

    /// <summary>
    /// The active group handles the touch first. It returns true while it still has a step to
    /// finish, such as typing text or a rank panel, and only after that does the screen advance.
    /// </summary>
    public void TouchScreen()
    {
        if (null != this._Cur_Grp_tt)
        {
            if (this._Cur_Grp_tt.HandleTouchScreen())
            {
                return;
            }
        }
        this.GotoNextState();
    }

    public void GotoNextState()
    {
        this._Hud.NextState();
    }

    /// <summary>
    /// Steps back one outfit and saves the index. From 0 it wraps to the last entry, so with four
    /// entries it goes to 3.
    /// </summary>
    public void OnLeft()
    {
        this._LALAIndex--;
        if (this._LALAIndex < 0)
        {
            this._LALAIndex = this._LALAImgList.Count - 1;
        }
        if (this._LALAIndex < 6)
        {
            this._LALAImgSprite.atlas = this._LALAAtlas1;
        }
        else
        {
            this._LALAImgSprite.atlas = this._LALAAtlas2;
        }
        this._LALAImgSprite.spriteName = this._LALAImgList[this._LALAIndex];
        PlayerPrefs.SetInt("LALA", this._LALAIndex);
    }

    /// <summary>
    /// Steps forward one outfit, wrapping from the last entry back to 0, and saves the index.
    /// </summary>
    public void OnRight()
    {
        this._LALAIndex++;
        if (this._LALAIndex >= this._LALAImgList.Count)
        {
            this._LALAIndex = 0;
        }
        if (this._LALAIndex < 6)
        {
            this._LALAImgSprite.atlas = this._LALAAtlas1;
        }
        else
        {
            this._LALAImgSprite.atlas = this._LALAAtlas2;
        }
        this._LALAImgSprite.spriteName = this._LALAImgList[this._LALAIndex];
        PlayerPrefs.SetInt("LALA", this._LALAIndex);
    }
}
