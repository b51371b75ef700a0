/*
 * Lets the player pick a zombie while input is open only for the "ib_zombie_sel" group. On
 * ENTER_ZOMBIE_INFO it inspects the zombie shown in the ZombieInfo dialog. A valid pick completes
 * the step. An invalid pick blocks input again and shows an OK message box; closing that box hides
 * the dialog and restarts the step through Reset and OnActive.
 */
using UnityEngine;


//
// Active Tutorials
//

///
/// Data
///     1005003     Confirm of DNA Power
///

public class ZBTutorial_1005004 : ZBSubTutorial       // [튜토리얼] DNA 장착
{
    public const int TID = 1005004;


    // Inherited

    public override int TutorialID { get { return TID; } }


    // Handling Events

    public override void OnTutorialTaskDone(int taskID, GameObject instigator, object param1, object param2)
    {
        if (taskID == ZBTTID.TUTORIAL_COMPLETE && (int)param1 == 1005003)
        {
            if (IsNotActive()) OnActive();
        }
        else if (taskID == ZBTTID.ENTER_ZOMBIE_INFO)
        {
            if (IsActiveButNotCompleted()) CheckZombie();
        }
    }

    protected override void OnActive()
    {
        base.OnActive();

        ZBUILobbyTutorial tpanel = ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel;
        // Lifts the full-screen input block left up since 1005001, then narrows input to the
        // single group below.
        tpanel.HideInputBlockPanel();													// 7001 > 본진자 입력 시작					

        // *** Hard Coding -- 등록된 종먼에 대한 버튼 입력 허용
        tpanel.ShowInputBlockGroup("ib_zombie_sel");

        tpanel.ShowScreenMessage(ZBStringTable.Get("TUTORIAL_SCRMSG_5_1"));
    }

    protected override void OnComplete()
    {
        ZBUILobbyTutorial tpanel = ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel;
        tpanel.ShowInputBlockPanel();													// 7001 > 본진자 입력 종료								
        tpanel.HideAllInputBlockGroups();
        tpanel.HideScreenMessage();

        base.OnComplete();
    }

    // Support

    void CheckZombie()
    {
        ZBUITopInformation top = ZBSingletonObj<ZBUIManager>.Instance.TopInfo;
        // The dialog is looked up and cast with 'as'; this step relies on ENTER_ZOMBIE_INFO
        // arriving while that dialog exists.
        ZBUIDlgCharacterInfo dlg = top.FindDlg(ZBRes.EDlgID.ZombieInfo) as ZBUIDlgCharacterInfo;

        if (IsValidZombie(dlg.ZombieInfo) == true)
        {
            OnComplete();
            return;
        }

        // Same teardown as OnComplete, but the step stays active while the player reads the
        // message box.
        top.TutorialPanel.ShowInputBlockPanel();
        top.TutorialPanel.HideAllInputBlockGroups();
        top.TutorialPanel.HideScreenMessage();
        top.ShowMsgBox(ZBRes.EMsgBoxType.MB_OK, ZBStringTable.Get("TUTORIAL_MSG_5_1"), 0, MsgBoxOK_OnClose);
    }

    // 열차정보의 조환 종류
    bool IsValidZombie(ZBZombieInfo zi)
    {
        // Only a non-exp-card zombie with at least one empty slot among its first min(SoketCount,
        // Soulinfo.Length) entries passes. For example, with SoketCount 3 and Soulinfo [A, null,
        // B, …], i=1 is null and the zombie is valid. With SoketCount 0, the loop never runs and
        // the result is false.
        if (zi.bExpCard == false)											// 조환 열차는 유효하지 않음
        {
            int max = Mathf.Min(zi.SoketCount, zi.Soulinfo.Length);			// *** Hard Coding SoulInfo[5] < 0~4
            for (int i = 0; i < max; i++)
            {
                if (zi.Soulinfo[i] == null)
                    return true;
            }
        }
        return false;
    }

    void MsgBoxOK_OnClose(int btnIndex, int data)
    {
        ZBUITopInformation top = ZBSingletonObj<ZBUIManager>.Instance.TopInfo;
        ZBUIDlgCharacterInfo dlg = top.FindDlg(ZBRes.EDlgID.ZombieInfo) as ZBUIDlgCharacterInfo;
        dlg.OnHideDlg();

        // Reset runs before OnActive, which reopens the zombie-select input group and screen
        // message that CheckZombie hid.
        Reset();
        OnActive();
    }
}
