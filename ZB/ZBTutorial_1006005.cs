/*
 * Explains selecting a soul item for the DNA power system. Activation is attempted each time the
 * prior step 10060041 completes or the soul screen is entered, and it is gated by one flag test on
 * both bits, so the two events may come in either order. While active, input is limited to the
 * "ib_dna_pow" group, and a drag cursor from the soul pow item to the pow slot is shown with a
 * message. Drag and message-box events toggle their own bits, and the cursor is hidden while
 * either bit is set. The step completes when a drag ends with the soul HUD holding a base pow item
 * and a non-empty pow list.
 */
using UnityEngine;

/// <summary>
/// 튜토리얼 1006005
/// DNA파워 시스템 선택하여 SoulItem(파워용)을 선택 설명
/// </summary>
public class ZBTutorial_1006005 : ZBSubTutorial
{
    public const int TID = 1006005;
    public override int TutorialID { get { return TID; } }

    /// <summary>
    /// Each constant is a distinct power of two, so the bits can be combined into one mask.
    /// </summary>
    const int COMPLETE_PREV_TT = 1;  // Prev Tutorial 
    const int ENTER_SOUL = 2;        // Soul modeSw
    const int DRAGGING = 4;
    const int MSG_BOX_OPEN = 8;

    ZBBitFlags _Flags = new ZBBitFlags();

    public override void OnTutorialTaskDone(int taskID, GameObject instigator, object param1, object param2)
    {
        if (taskID == ZBTTID.TUTORIAL_COMPLETE && (int)param1 == 10060041)
        {
            // Both setup events are recorded only before activation; once active, repeated events
            // neither change the flags nor reactivate the step.
            if (IsNotActive())
            {
                _Flags.Set(COMPLETE_PREV_TT);
                ConditionalActive();
            }
        }
        else if (taskID == ZBTTID.ENTER_SOUL)
        {
            if (IsNotActive())
            {
                _Flags.Set(ENTER_SOUL);
                ConditionalActive();
            }
        }
        else if (taskID == ZBTTID.SOUL_POW_ITEM_BEGIN_DRAG)
        {
            // Drag and message-box events are handled only while active, so they cannot leave
            // stale bits that hide the cursor before activation.
            if (IsActive()) OnSoulItemBeginDrag(instigator);
        }
        else if (taskID == ZBTTID.SOUL_POW_ITEM_END_DRAG)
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
    void ConditionalActive()
    {
        if (_Flags.IsSet(COMPLETE_PREV_TT | ENTER_SOUL)) OnActive();
    }

    protected override void OnActive()
    {
        base.OnActive();
        ZBUILobbyTutorial pan = ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel;
        pan.HideInputBlockPanel();
        pan.ShowInputBlockGroup("ib_dna_pow");
        ShowCursor(true);
    }
    protected override void OnComplete()
    {
        ZBUILobbyTutorial pan = ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel;
        pan.ShowInputBlockPanel();
        pan.HideAllInputBlockGroups();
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
        // DRAGGING is cleared before the completion check. For example, a drag that ends without
        // filling the pow list brings the cursor back and keeps the step running; a successful
        // drag lets OnComplete hide it again.
        _Flags.Unset(DRAGGING);
        UpdateCursorVisible();
        ZBUIHUDSoul hudSoul = ZBSingletonObj<ZBUIManager>.Instance.SoulScene.GetComponent<ZBUIHUDSoul>();
        if(hudSoul.SoulBasePowItem != null && hudSoul.SoulPowList.Count > 0)
        {
            OnComplete();
        }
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

    // 튜토리얼 안내 화면에 보여줄 메시지 및 커서
    void ShowCursor(bool bShow)
    {
        ZBUILobbyTutorial pan = ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel;
        if (bShow)
        {
            pan.ShowDragCursor((int)ZBTT.EID.SOUL_POW_ITEM, (int)ZBTT.EID.SoulPowSlot, 1.0f);
            pan.ShowScreenMessage(ZBStringTable.Get("TUTORIAL_SCRMSG_6_2"));
        }
        else
        {
            pan.HideCursor();
            pan.HideScreenMessage();
        }
    }

    void UpdateCursorVisible()
    {
        // Either bit keeps the guidance hidden; for example, a drag that ends while a message box
        // is still open leaves it hidden until the box closes.
        if (_Flags.IsSet(DRAGGING) || _Flags.IsSet(MSG_BOX_OPEN))
        {
            ShowCursor(false);
        }
        else
        {
            ShowCursor(true);
        }
    }
}
