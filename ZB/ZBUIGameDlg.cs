/*
 * In-game dialog base: setting OwnerHUD also stores it in _GameHUD, which is null when the HUD is
 * not a ZBUIHUDGame.
 */
using UnityEngine;

public class ZBUIGameDlg : ZBUIDlg
{
    protected ZBUIHUDGame _GameHUD;
    
    public override ZBUIHUD OwnerHUD
    {
        set
        {
            _OwnerHUD = value;
            _GameHUD = value as ZBUIHUDGame;
        }
    }
}
