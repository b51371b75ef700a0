/*
 * Banner that shows the current game's map name, flag and difficulty stars, then closes itself.
 * Activate fills the widgets through ResetDlg and starts DelayHide only when that succeeds.
 * DelayHide waits three seconds, calls the closing PlayRecurs pass, waits one more second and
 * hides. Limitless games close at once, and when the map entry is missing no timed hide is
 * started.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

// 맵 이름
public class ZBUIGmDlgMapName : ZBUIGameDlg
{
    [SerializeField]
    private GameObject _StarBackObj;

    [SerializeField]
    private GameObject[] _Stars;
    
    [SerializeField]
    private UILabel _MapName;

    [SerializeField]
    private TweenPosition _Tween;

    [SerializeField]
    private UISprite _Flag;

    public override void Activate(object param1, object param2)
    {
        base.Activate(param1, param2);
        if (ResetDlg())
            StartCoroutine(DelayHide());
    }
    
    // LIMITLESS 모드일때는 보여주지 않는다.
    private bool ResetDlg()
    {
        ZBGameInfo gameInfo = ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo;
        if (gameInfo.GameMode == EZBGAMEMODE.E_LIMITLESS)
        {
            ZBUITwneer.PlayRecurs(transform, false);
            HideSelf();
            return false;
        }

        // Raid maps come from the raid table and show the area flag, with the stars turned off.
        if (gameInfo.GameMode == EZBGAMEMODE.E_RAID)
        {
            ZBMapRaidInfo mapRaidInfo = ZBMapInfoTable.GetMapRaidInfo(gameInfo.MapID);
            if (mapRaidInfo == null)
                return false;

            _MapName.text = mapRaidInfo.MapRaidName;
            _Flag.spriteName = mapRaidInfo.Parent.AreaSprite;

            // 별 표시는 하지 않는다.
            _StarBackObj.SetActive(false);
            for (int i = 0; i < _Stars.Length; ++i)
            {
                _Stars[i].SetActive(false);
            }
        }
        else
        {
            ZBMapInfo mapInfo = ZBMapInfoTable.GetMapInfo(gameInfo.MapID);
            if (mapInfo == null)
                return false;
            _MapName.text = mapInfo.CityName;
            _Flag.spriteName = mapInfo.Parent.NationSprite;

            _StarBackObj.SetActive(true);
            // The number of stars shown equals MapMode + 1: MapMode 0 lights star 0 only, MapMode
            // 2 lights stars 0 to 2, and a value at or beyond the array length lights them all.
            for (int i = 0; i < _Stars.Length; ++i)
            {
                if (i < gameInfo.MapMode + 1)
                    _Stars[i].SetActive(true);
                else
                    _Stars[i].SetActive(false);
            }
        }
        return true;
    }
    
    private IEnumerator DelayHide()
    {
        yield return new WaitForSeconds(3.0f);
        
        ZBUITwneer.PlayRecurs(transform, false);
                
        yield return new WaitForSeconds(1.0f);

        HideSelf();
    }
}
