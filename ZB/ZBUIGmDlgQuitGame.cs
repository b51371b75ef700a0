/*
 * Confirmation prompt for quitting the application: Yes calls ZBApp.Quit, while No and the Android
 * back button only close the prompt.
 */
using UnityEngine;

// 게임 종료 확인 메뉴
public class ZBUIGmDlgQuitGame : ZBUIGameDlg
{
    [SerializeField]
    private UILabel _MsgLabel;

    public override void Activate(object param1, object param2)
    {
        base.Activate(param1, param2);

        // The message text is reloaded from the string table on every activation.
        _MsgLabel.text = ZBStringTable.Get("MSG_QUITGAME");
    }

    // ======================================
    // Touch Event Handlers
    // ======================================

    public void OnYes()
    {
        ZBApp.Quit();
    }

    public void OnNo()
    {
        HideSelf();
    }

    // =====================================
    // Android Back Button
    // =====================================

    public override void OnABB()
    {
        OnNo();
    }
}
