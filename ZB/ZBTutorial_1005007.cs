/*
 * Follows 1005006. It points a downward cursor at a DNA equip button. A rect touch starts the
 * step, hides the cursor and calls the dialog's success handler directly. SOUL_EQUIP_SUCCESS then
 * completes the step. SOUL_EQUIP_CANCEL after start clears the tutorial panel and deprecates the
 * parent tutorial, ending this step and the steps after it.
 */
using UnityEngine;


//
// Active Tutorials
//

///
/// Data
///     1005006     Inserting Result
///

public class ZBTutorial_1005007 : ZBSubTutorial       // [튜토리얼] DNA 장착
{
    public const int TID = 1005007;


    // Inherited

    public override int TutorialID { get { return TID; } }


    // Handling Events

    public override void OnTutorialTaskDone(int taskID, GameObject instigator, object param1, object param2)
    {
        if (taskID == ZBTTID.TUTORIAL_COMPLETE && (int)param1 == 1005006)
        {
            if (IsNotActive()) OnActive();
        }
        else if (taskID == ZBTTID.TUTORIAL_RECT_TOUCH)
        {
            // The rect touch only starts the step; completion waits for the SOUL_EQUIP_SUCCESS
            // event.
            if (IsActiveButNotStarted()) OnStart();
        }
        else if (taskID == ZBTTID.SOUL_EQUIP_SUCCESS)
        {
            if (IsActiveButNotCompleted()) OnComplete();
        }
        else if (taskID == ZBTTID.SOUL_EQUIP_CANCEL)
        {
            // Cancel is honoured only once the step has started, that is, after the forced success
            // call below.
            if (IsStarted()) OnEquipCancel();
        }
    }

    protected override void OnActive()
    {
        base.OnActive();

        ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel.ShowCursor(34, ZBTT.ECursorType.Down);	// DNA장착 버튼 지시
    }

    protected override void OnStart()
    {
        base.OnStart();

        ZBUITopInformation top = ZBSingletonObj<ZBUIManager>.Instance.TopInfo;
        top.TutorialPanel.HideCursor();

        ZBUIDlgCharacterInfo dlg = top.FindDlg(ZBRes.EDlgID.ZombieInfo) as ZBUIDlgCharacterInfo;
        // OnDNAEquipSucess is invoked on the DNAEpuip member of the ZombieInfo dialog, standing in
        // for the player's confirm.
        dlg.DNAEpuip.OnDNAEquipSucess();	// 강제 호출
    }

    protected override void OnComplete()
    {
        base.OnComplete();
    }

    void OnEquipCancel()
    {
        // The panel is cleared first, so no cursor, block or message from the chain remains once
        // the parent is deprecated.
        ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel.Clear();
        _ParentTutorial.Deprecate();		    // 부모 튜토리얼 종료 전파
    }
}
