/*
 * Shows a message dialog whose label text comes from the first Activate parameter, read as a
 * string. The back action just hides it, and the owner HUD is also kept in _HUD.
 */
using UnityEngine;

//타워 조각 구매 시 메세지...
public class ZBUIDlgSoulMessage : ZBUIDlg
{
    [SerializeField] private UILabel _MessageLabel;

    protected ZBUIHUD _HUD;

    public override ZBUIHUD OwnerHUD
    {
        set
        {
            base.OwnerHUD = value;
            _HUD = value;
        }
    }

    public override void Activate(object param1, object param2)
    {
        // The text is null if param1 is not a string.
        _MessageLabel.text = param1 as string;
        base.Activate(param1, param2);
    }

    public override void Deactivate()
    {
        base.Deactivate();
    }

    public override void OnABB()
    {
        HideSelf();
    }
}
