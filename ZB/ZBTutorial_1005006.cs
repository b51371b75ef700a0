/*
 * Drag-guide step after 1005005. It opens only the "ib_dna_equip" input group and shows a drag
 * cursor between two fixed targets. Soul-item drag events and message-box events set and clear two
 * flags, and the cursor shows only while both are clear. The step completes on SOUL_EQUIP_DONE,
 * not on the end of a drag.
 */
using UnityEngine;


//
// Active Tutorials
//

///
/// Data
///     1005005     병합/바코드 확인 팝업
///

public class ZBTutorial_1005006 : ZBSubTutorial       // [튜토리얼] DNA 장착
{
    public const int TID = 1005006;


    /// <summary>
    /// Separate keys in _Flags, so drag state and message-box state are tracked independently.
    /// </summary>
    private const int DRAGGING = 1;
    private const int MSG_BOX_OPEN = 2;
    ZBBitFlags _Flags = new ZBBitFlags();


    // Inherited

    public override int TutorialID { get { return TID; } }


    public override void OnTutorialTaskDone(int taskID, GameObject instigator, object param1, object param2)
    {
        if (taskID == ZBTTID.TUTORIAL_COMPLETE && (int)param1 == 1005005)
        {
            // The (int)param1 cast is reached only for TUTORIAL_COMPLETE events.
            if (IsNotActive()) OnActive();
        }
        else if (taskID == ZBTTID.SOUL_EQUIP_DONE)
        {
            // Completion comes from the equip result. A drag that ends without SOUL_EQUIP_DONE
            // only restores the cursor.
            if (IsActiveButNotCompleted()) OnComplete();
        }
        else if (taskID == ZBTTID.SOUL_ITEM_BEGIN_DRAG)
        {
            // Drag and message-box handlers run whenever IsActive() holds, so they keep toggling
            // flags independently of completion state.
            if (IsActive()) OnSoulItemBeginDrag(instigator);
        }
        else if (taskID == ZBTTID.SOUL_ITEM_END_DRAG)
        {
            if (IsActive()) OnSoulItemEndDrag(instigator);
        }
        else if (taskID == ZBTTID.MSG_BOX_OPENED)
        {
            if (IsActive()) OnMsgBoxOpen();
        }
        else if (taskID == ZBTTID.MSG_BOX_CLOSED)
        {
            if (IsActive()) OnMsgBoxClose();
        }
    }

    protected override void OnActive()
    {
        base.OnActive();

        ZBUILobbyTutorial tpanel = ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel;
        // Swaps the full block for a single allowed group; OnComplete swaps them back.
        tpanel.HideInputBlockPanel();													// 7001 < 본진자 입력 차단
        tpanel.ShowInputBlockGroup("ib_dna_equip");                                    // *** Hard Coding

        ShowCursor(true);
    }

    protected override void OnComplete()
    {
        ZBUITopInformation top = ZBSingletonObj<ZBUIManager>.Instance.TopInfo;
        // Groups are released before the full block panel is shown again, and the block then stays
        // up for the following steps.
        top.TutorialPanel.HideAllInputBlockGroups();
        top.TutorialPanel.ShowInputBlockPanel();										// 7001 > 입력 모두 해제 >> 입력 차블
        ShowCursor(false);

        base.OnComplete();
    }

    void OnSoulItemBeginDrag(GameObject item)
    {
        _Flags.Set(DRAGGING);
        UpdateCursorVisible();
    }

    void OnSoulItemEndDrag(GameObject item)
    {
        _Flags.Unset(DRAGGING);
        // Clearing DRAGGING shows the cursor again only if no message box is open.
        UpdateCursorVisible();
    }

    void OnMsgBoxOpen()
    {
        _Flags.Set(MSG_BOX_OPEN);
        UpdateCursorVisible();
    }

    void OnMsgBoxClose()
    {
        _Flags.Unset(MSG_BOX_OPEN);
        UpdateCursorVisible();
    }

    // Support
    void ShowCursor(bool bShow)
    {
        if (bShow == true)
        {
            // Unlike 1004005, the target pair is fixed and no screen message is shown.
            ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel.ShowDragCursor(40, 41);              // *** Hard Coding 영혼열차3 -> 3번째 칸
        }
        else
            ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel.HideCursor();
    }

    void UpdateCursorVisible()
    {
        // Returns true from either flag hide the cursor; ShowCursor(true) is reached only when
        // both are clear.
        if (_Flags.IsSet(DRAGGING) || _Flags.IsSet(MSG_BOX_OPEN))
            ShowCursor(false);
        else
            ShowCursor(true);
    }
}
