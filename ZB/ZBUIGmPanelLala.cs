/*
 * Shows the character portrait on the game-result panel and lets the player cycle through outfits.
 * SetLaLa stores the HUD, then SetLaLaImage builds a list of sprite names from which cities are
 * unlocked. While doing so it moves a saved unlock counter forward by at most one step, showing a
 * message box for the newly earned outfit, and then restores the saved selection. OnLeft and
 * OnRight wrap the shared index around that list, pick one of two atlases by list position, and
 * save the index to PlayerPrefs. TouchScreen lets the result text group take a touch before the
 * game is ended.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ZBUIGmPanelLala : MonoBehaviour
{
    #region Inspector Settings
    [SerializeField] private ZBUIResultLala_grp_tt _Grp_tt;
    [SerializeField] private TweenPosition _Tween1;
    [SerializeField] private GameObject _LALAArrow;
    [SerializeField] private UISprite _LALAImgSprite;
    [SerializeField] private UIAtlas _LALAAtlas1;
    [SerializeField] private UIAtlas _LALAAtlas2;
    #endregion

    #region Member Variables
    private ZBUIHUDGame _Hud;
    /// <summary>
    /// Position in _LALAImgList of the shown sprite; it is also saved under the "LALA" PlayerPrefs
    /// key so the choice survives between results.
    /// </summary>
    private int _LALAIndex = 0; 
    /// <summary>
    /// Sprite names in unlock order; "lala_01" is always added, so Count is at least one and index
    /// 0 is always valid.
    /// </summary>
    private List<string> _LALAImgList = new List<string>();
    #endregion

    #region MonoBehaviour Functions
    private void Start()
    {

    }

    private void Update()
    {
       
    }
    #endregion

    #region Member Functions
    private void SetLaLaImage()
    {
        // Saved unlock counter, read once; a missing key reads as 0. Every branch below compares
        // against this snapshot, so one call shows at most one message and moves the stored value
        // forward by only one step. For example, a stored 103 with Hiroshima and Macao unlocked
        // becomes 104 now and 105 only on a later call.
        int iLALAValue = PlayerPrefs.GetInt("LALAImg");


        //맵1 미팅 없을 경우 클리어 o
        if (ZBMapInfoTable.GetMapInfo(ZBID.MAP_ASIA_KOREA_SEOUL).IsCityLock == false)
        {
            // The message shows only while the counter is still 0, because the value is moved off
            // 0 right away.
            if(iLALAValue.Equals(0))
            {
                _Hud.ShowMsgBox(ZBRes.EMsgBoxType.MB_OK, string.Format(ZBStringTable.Get("LALA_DRESS"), ZBStringTable.Get("WHITE_DRESS")));
                PlayerPrefs.SetInt("LALAImg", 103);
            }

            // Added before "lala_01", so with Seoul unlocked index 0 is "lala_02" and "lala_01"
            // sits at index 1; a saved index is a position in this particular list, not a fixed
            // outfit.
            _LALAImgList.Add("lala_02");
            _LALAArrow.SetActive(true);
        }
        else
        {
            _LALAArrow.SetActive(false);
        }
        // Added whatever the unlock state, which keeps the list from ever being empty.
        _LALAImgList.Add("lala_01");
         
        //맵2 미팅 없을 경우 클리어x
        if (ZBMapInfoTable.GetMapInfo(ZBID.MAP_ASIA_JAPAN_HIROSHIMA).IsCityLock == false)
        {
            // Each later city follows the same chain: it announces only when the counter equals
            // the value the previous step wrote, then writes the next value, while its sprite is
            // added whenever the city is unlocked, whatever the counter.
            if (iLALAValue.Equals(103))
            {
                _Hud.ShowMsgBox(ZBRes.EMsgBoxType.MB_OK, string.Format(ZBStringTable.Get("LALA_DRESS"), ZBStringTable.Get("WHITE_JEANS")));
                PlayerPrefs.SetInt("LALAImg", 104);
            }

            _LALAImgList.Add("lala_103");

        }

        //맵4 미팅 없을 경우 클리어x
        if (ZBMapInfoTable.GetMapInfo(ZBID.MAP_ASIA_CHINA_MACAO).IsCityLock == false)
        {
            if (iLALAValue.Equals(104))
            {
                _Hud.ShowMsgBox(ZBRes.EMsgBoxType.MB_OK, string.Format(ZBStringTable.Get("LALA_DRESS"),ZBStringTable.Get("KAETGEOL_SUIT")));
                PlayerPrefs.SetInt("LALAImg", 105);
            }

            _LALAImgList.Add("lala_104");
        }

        //맵6 미팅 없을 경우 클리어 o
        if (ZBMapInfoTable.GetMapInfo(ZBID.MAP_ASIA_VIETNAM_HANOI).IsCityLock == false)
        {
            if (iLALAValue.Equals(105))
            {
                _Hud.ShowMsgBox(ZBRes.EMsgBoxType.MB_OK, string.Format(ZBStringTable.Get("LALA_DRESS"),ZBStringTable.Get("BIKINI")));
                PlayerPrefs.SetInt("LALAImg", 106);
            }

            _LALAImgList.Add("lala_105");
        }

        //맵14 미팅 없을 경우 클리어 o
        if (ZBMapInfoTable.GetMapInfo(ZBID.MAP_ASIA_NEPAL_KATHMANDU).IsCityLock == false)
        {
            if (iLALAValue.Equals(106))
            {
                _Hud.ShowMsgBox(ZBRes.EMsgBoxType.MB_OK, string.Format(ZBStringTable.Get("LALA_DRESS"),ZBStringTable.Get("NURSING_CLOTHING")));
                PlayerPrefs.SetInt("LALAImg", 107);
            }

            _LALAImgList.Add("lala_106");
        }

        //맵16 미팅 없을 경우 클리어 o
        if (ZBMapInfoTable.GetMapInfo(ZBID.MAP_ASIA_PAKISTAN_KARACHI).IsCityLock == false)
        {
            if (iLALAValue.Equals(107))
            {
                _Hud.ShowMsgBox(ZBRes.EMsgBoxType.MB_OK, string.Format(ZBStringTable.Get("LALA_DRESS"), ZBStringTable.Get("PICNIC_FASHION")));
                PlayerPrefs.SetInt("LALAImg", 108);
            }

            _LALAImgList.Add("lala_107");
        }

        //맵25 미팅 없을 경우 클리어 o

        if (ZBMapInfoTable.GetMapInfo(ZBID.MAP_ASIA_SYRIA_DAMASCUS).IsCityLock == false)
        {
            if (iLALAValue.Equals(108))
            {
                _Hud.ShowMsgBox(ZBRes.EMsgBoxType.MB_OK, string.Format(ZBStringTable.Get("LALA_DRESS"), ZBStringTable.Get("T_PAJAMAS")));
                PlayerPrefs.SetInt("LALAImg", 109);
            }

            _LALAImgList.Add("lala_108");
        }


        //맵33 미팅 없을 경우 클리어o
        if (ZBMapInfoTable.GetMapInfo(ZBID.MAP_EUROPE_RUSSIA_MOSKVA).IsCityLock == false)
        {
            if (iLALAValue.Equals(109))
            {
                _Hud.ShowMsgBox(ZBRes.EMsgBoxType.MB_OK, string.Format(ZBStringTable.Get("LALA_DRESS"), ZBStringTable.Get("STAR_LEGGINGS")));
                PlayerPrefs.SetInt("LALAImg", 110);
            }

            _LALAImgList.Add("lala_109");

        }


        //맵40 미팅 없을 경우 클리어 o


        if (ZBMapInfoTable.GetMapInfo(ZBID.MAP_EUROPE_ITALY_MILANO).IsCityLock == false)
        {
            if (iLALAValue.Equals(110))
            {
                _Hud.ShowMsgBox(ZBRes.EMsgBoxType.MB_OK, string.Format(ZBStringTable.Get("LALA_DRESS"), ZBStringTable.Get("SLIMLINE_HIGHSKIRT")));
                PlayerPrefs.SetInt("LALAImg", 111);
            }

            _LALAImgList.Add("lala_110");
        }


        //맵41 미팅 없을 경우 클리어 o

        if (ZBMapInfoTable.GetMapInfo(ZBID.MAP_EUROPE_FRANCE_LYON).IsCityLock == false)
        {
            if (iLALAValue.Equals(111))
            {
                _Hud.ShowMsgBox(ZBRes.EMsgBoxType.MB_OK, string.Format(ZBStringTable.Get("LALA_DRESS"), ZBStringTable.Get("ROCOCO_DRESS")));
                PlayerPrefs.SetInt("LALAImg", 112);
            }

            _LALAImgList.Add("lala_111");
        }

        //맵43 미팅 없을 경우 클리어 o


        if (ZBMapInfoTable.GetMapInfo(ZBID.MAP_EUROPE_UNITEDKINGDOM_LONDON).IsCityLock == false)
        {
            if (iLALAValue.Equals(112))
            {
                _Hud.ShowMsgBox(ZBRes.EMsgBoxType.MB_OK, string.Format(ZBStringTable.Get("LALA_DRESS"), ZBStringTable.Get("RIDING_CLOTHES")));
                PlayerPrefs.SetInt("LALAImg", 113);
            }

            _LALAImgList.Add("lala_112");
        }


        // Restores the saved selection; a value past the end, such as a saved 5 when only 4
        // entries exist, falls back to 0.
        _LALAIndex = PlayerPrefs.GetInt("LALA");


        if (_LALAImgList.Count <= _LALAIndex)
        {
            _LALAIndex = 0;
        }

        // The first six positions use the first atlas and the rest use the second; OnLeft and
        // OnRight apply the same split.
        if(_LALAIndex < 6)
        {
            _LALAImgSprite.atlas = _LALAAtlas1;
        }
        else
        {
            _LALAImgSprite.atlas = _LALAAtlas2;
        }
       

        _LALAImgSprite.spriteName = _LALAImgList[_LALAIndex]; 
    }
    #endregion

    #region Public Functions

    /// <summary>
    /// _Hud must be assigned before SetLaLaImage, because the unlock messages are shown through the
    /// HUD.
    /// </summary>
    public void SetLaLa(string resultstr, bool bSucess, ZBUIHUDGame hud)
    {
        _Hud = hud;

        SetLaLaImage();
        // The result group is activated before its info and text effect are set.
        _Grp_tt.gameObject.SetActive(true);
        _Grp_tt.SetGameResultInfo();
        _Grp_tt.StartTextEffect(resultstr);
    }

    /// <summary>
    /// A touch goes to the result group first; END_GAME is broadcast only when the group is absent
    /// or reports the touch as not handled.
    /// </summary>
    public void TouchScreen()
    {
        if (_Grp_tt != null && _Grp_tt.HandleTouchScreen())
            return;

        ZBMessenger.Broadcast(ZBMsgID.END_GAME);        
    }

    /// <summary>
    /// Steps back with wrap-around: from 0 it jumps to the last entry, e.g. Count 8 gives index 7,
    /// which uses the second atlas.
    /// </summary>
    public void OnLeft()
    {
        _LALAIndex--;

        if(_LALAIndex < 0)
        {
            _LALAIndex = _LALAImgList.Count - 1;
        }

        if (_LALAIndex < 6)
        {
            _LALAImgSprite.atlas = _LALAAtlas1;
        }
        else
        {
            _LALAImgSprite.atlas = _LALAAtlas2;
        }
        _LALAImgSprite.spriteName = _LALAImgList[_LALAIndex];
        // Saved on every step so that SetLaLaImage restores the same position next time.
        PlayerPrefs.SetInt("LALA", _LALAIndex);
    }

    /// <summary>
    /// Steps forward and wraps to 0 past the last entry.
    /// </summary>
    public void OnRight()
    {
        _LALAIndex++;

        if (_LALAIndex >= _LALAImgList.Count)
        {
            _LALAIndex = 0;
        }

        if (_LALAIndex < 6)
        {
            _LALAImgSprite.atlas = _LALAAtlas1;
        }
        else
        {
            _LALAImgSprite.atlas = _LALAAtlas2;
        }
        _LALAImgSprite.spriteName = _LALAImgList[_LALAIndex];
        PlayerPrefs.SetInt("LALA", _LALAIndex);
    }

    #endregion

}
