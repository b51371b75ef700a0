/*
 * Runs the zombie-selection step, which activates once sub-tutorial 1006002 reports completion. It
 * leaves only the "ib_zombie_sel" input group usable and shows a screen message. It then waits for
 * the zombie-info dialog to be entered. If the dialog's zombie is not an exp card and has at least
 * one filled soul slot, the step completes. Otherwise input is blocked again and a message box is
 * shown; closing it hides the dialog, resets the step and activates it again.
 */
using UnityEngine;

/// <summary>
/// 튜토리얼 1006003
/// 좀비 선택
/// </summary>
public class ZBTutorial_1006003 : ZBSubTutorial
{
    public const int TID = 1006003;
    public override int TutorialID { get { return TID; } }

    public override void OnTutorialTaskDone(int taskID, GameObject instigator, object param1, object param2)
    {
        // On TUTORIAL_COMPLETE, param1 carries the finished tutorial's id as a boxed int, so the
        // cast is an unboxing that requires exactly that type.
        if (taskID == ZBTTID.TUTORIAL_COMPLETE && (int)param1 == 1006002)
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
        ZBUILobbyTutorial pan = ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel;
        pan.HideInputBlockPanel();
        // The full-screen input block is swapped for the named block group, so the player can
        // reach only the zombie selection area.
        pan.ShowInputBlockGroup("ib_zombie_sel");

        pan.ShowScreenMessage(ZBStringTable.Get("TUTORIAL_SCRMSG_6_1"));

    }
    protected override void OnComplete()
    {
        ZBUILobbyTutorial pan = ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel;
        // The full input block is restored before completion, so no lobby input slips through
        // between this step and the next one.
        pan.ShowInputBlockPanel();
        pan.HideAllInputBlockGroups();
        pan.HideScreenMessage();
        base.OnComplete();
    }
    void CheckZombie()
    {
        ZBUITopInformation top = ZBSingletonObj<ZBUIManager>.Instance.TopInfo;
        ZBUIDlgCharacterInfo dlg = top.FindDlg(ZBRes.EDlgID.ZombieInfo) as ZBUIDlgCharacterInfo;
        if (IsValidZombie(dlg.ZombieInfo))
        {
            OnComplete();
        }
        else
        {
            top.TutorialPanel.ShowInputBlockPanel();
            top.TutorialPanel.HideAllInputBlockGroups();
            top.TutorialPanel.HideScreenMessage();
            top.ShowMsgBox(ZBRes.EMsgBoxType.MB_OK, ZBStringTable.Get("TUTORIAL_MSG_6_1"), 0, MsgBoxOK_OnClose);
        }
    }

    bool IsValidZombie(ZBZombieInfo zi)
    {
        // For example, bExpCard false with Soulinfo [null, s] returns true at index 1. An exp
        // card, an empty array or an all-null array falls through to false.
        if(false == zi.bExpCard)
        {
            for(int ii = 0; ii < zi.Soulinfo.Length; ii++)
            {
                if (zi.Soulinfo[ii] != null)
                {
                    return true;
                }
            }
        }
        return false;
    }

    void MsgBoxOK_OnClose(int btnIndex, int data)
    {
        ZBUITopInformation top = ZBSingletonObj<ZBUIManager>.Instance.TopInfo;
        ZBUIDlgCharacterInfo dlg = top.FindDlg(ZBRes.EDlgID.ZombieInfo) as ZBUIDlgCharacterInfo;
        dlg.OnHideDlg();
        // Reset runs before OnActive, so the step re-enters activation from its initial state and
        // restores the selection group and the message.
        Reset();
        OnActive();
    }
}
