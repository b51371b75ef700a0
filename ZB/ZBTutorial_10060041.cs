/*
 * Activates after 1006004 completes. It finds the first DNA slot whose equip-clear button is
 * active and points a cursor at that slot. Touching the rect powers the soul in that same slot for
 * the dialog's zombie. If no slot qualifies, the tutorial panel is cleared and the parent tutorial
 * is deprecated instead of the step running.
 */
using UnityEngine;

public class ZBTutorial_10060041 : ZBSubTutorial
{
    public const int TID = 10060041;
    public override int TutorialID { get { return TID; } }

    /// <summary>
    /// Holds the slot chosen in OnActive so OnComplete acts on the slot the cursor pointed at; -1
    /// means none was found.
    /// </summary>
    int _SlotIndex = -1;

    public override void OnTutorialTaskDone(int taskID, GameObject instigator, object param1, object param2)
    {
        if (taskID == ZBTTID.TUTORIAL_COMPLETE && (int)param1 == 1006004)
        {
            if (IsNotActive()) OnActive();
        }
        else if (taskID == ZBTTID.TUTORIAL_RECT_TOUCH)
        {
            if (IsActiveButNotCompleted()) OnComplete();
        }
    }
    protected override void OnActive()
    {
        base.OnActive();
        _SlotIndex = GetFirstSlotIndexDNAEquiped();
        if (_SlotIndex < 0) { OnError(); return; }
        // Cursor targets are consecutive per slot; for example, slot 2 gives target 44.
        int tellID = 42 + _SlotIndex;
        ZBUILobbyTutorial pan = ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel;
        pan.ShowCursor(tellID, ZBTT.ECursorType.Up);
    }

    protected override void OnComplete()
    {
        ZBUITopInformation top = ZBSingletonObj<ZBUIManager>.Instance.TopInfo;
        top.TutorialPanel.HideCursor();
        ZBUIDlgCharacterInfo dlg = top.FindDlg(ZBRes.EDlgID.ZombieInfo) as ZBUIDlgCharacterInfo;
        dlg.DNAEpuip.OnPowerSoul(dlg.ZombieInfo.Index, _SlotIndex);
        base.OnComplete();
    }

    int GetFirstSlotIndexDNAEquiped()
    {
        ZBUIDlgCharacterInfo dlg = ZBSingletonObj<ZBUIManager>.Instance.TopInfo.FindDlg(ZBRes.EDlgID.ZombieInfo) as ZBUIDlgCharacterInfo;
        GameObject[] clearBtns = dlg.DNAEpuip.EquipClearBtns;
        // Scans in index order and returns the first active clear button, so when several slots
        // qualify the lowest index wins.
        for (int ii = 0; ii < clearBtns.Length; ii++)
        {
            if (NGUITools.GetActive(clearBtns[ii]))
            {
                return ii;
            }
        }
        return -1;
    }

    void OnError()
    {
        ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel.Clear();
        _ParentTutorial.Deprecate();
    }
}
