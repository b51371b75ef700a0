/*
 * Guides the player through one drag step in the character HUD. It activates when tutorial 1004004
 * reports completion, then blocks all input except the "ib_zombie_pow" group and shows a drag
 * cursor plus screen message. Drag and message-box events toggle two flags, and the cursor is
 * shown only while neither flag is set. Each time a drag ends, the step checks the HUD: if
 * PowZombieList holds any entry it completes. Otherwise, if a PowZombie is present, it forces the
 * material lineup and the cursor moves to the next target pair.
 */
using UnityEngine;


//
// Active Tutorials
//

///
/// Data
///     1004004     Tutorial End
///

public class ZBTutorial_1004005 : ZBSubTutorial       // [튜토리얼] 입력
{
    public const int TID = 1004005;


    /// <summary>
    /// DRAGGING and MSG_BOX_OPEN are separate keys in _Flags, so a drag and an open message box are
    /// tracked independently. Each must be cleared by its own event before the cursor returns.
    /// </summary>
    private const int DRAGGING = 1;
    private const int MSG_BOX_OPEN = 2;
    ZBBitFlags _Flags = new ZBBitFlags();


    // Inherited

    public override int TutorialID { get { return TID; } }


    // Handling Events

    public override void OnTutorialTaskDone(int taskID, GameObject instigator, object param1, object param2)
    {
        // Because of the && short-circuit, the (int)param1 unboxing runs only for
        // TUTORIAL_COMPLETE events; there param1 must be a boxed int, or the cast throws.
        if (taskID == ZBTTID.TUTORIAL_COMPLETE && (int)param1 == 1004004)
        {
            if (IsNotActive()) OnActive();
        }
        else if (taskID == ZBTTID.INVEN_ITEM_BEGIN_DRAG)
        {
            if (IsActive()) OnInvenItemBeginDrag(instigator);
        }
        else if (taskID == ZBTTID.INVEN_ITEM_END_DRAG)
        {
            if (IsActive()) OnInvenItemEndDrag(instigator);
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
        // base.OnActive runs first so the step is marked active before the panel and cursor are
        // set up; the drag and message-box handlers are gated on IsActive().
        base.OnActive();

        ZBUILobbyTutorial tpanel = ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel;
        tpanel.HideInputBlockPanel();									// 7001 < 본진자 입력 차단
        tpanel.ShowInputBlockGroup("ib_zombie_pow");                    // *** Hard Coding -- 포 입력

        ShowCursor(true);

        ZBUIHUDCharacter hudCharacter = ZBSingletonObj<ZBUIManager>.Instance.CharacterScene.GetComponent<ZBUIHUDCharacter>();
        hudCharacter.LockCharInfo = true;                                       // 캐릭터 정보 고정							
        // LockCharInfo stays true for the whole step and is cleared again in OnComplete.
        hudCharacter.GradeLineupForcedly(true);
    }

    protected override void OnComplete()
    {
        // Undoes what OnActive set up: the block panel comes back, the input groups are released,
        // the cursor is hidden and the character info is unlocked, all before base.OnComplete.
        ZBUILobbyTutorial tpanel = ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel;
        tpanel.ShowInputBlockPanel();									// 7001 > 입력 차블
        tpanel.HideAllInputBlockGroups();								// 7001 > 입력 모두 해제
        ShowCursor(false);

        ZBUIHUDCharacter hudCharacter = ZBSingletonObj<ZBUIManager>.Instance.CharacterScene.GetComponent<ZBUIHUDCharacter>();
        hudCharacter.LockCharInfo = false;                                      // 캐릭터 정보 해지							

        base.OnComplete();
    }

    void OnInvenItemBeginDrag(GameObject item)
    {
        _Flags.Set(DRAGGING);
        UpdateCursorVisible();
    }

    void OnInvenItemEndDrag(GameObject item)
    {
        _Flags.Unset(DRAGGING);
        // UpdateCursorVisible runs before the HUD check, so ShowCursor(true) already reads the new
        // PowZombie state. If this drag set PowZombie, the cursor switches from the 25→26 pair to
        // the 28→29 pair.
        UpdateCursorVisible();

        ZBUIHUDCharacter hudCharacter = ZBSingletonObj<ZBUIManager>.Instance.CharacterScene.GetComponent<ZBUIHUDCharacter>();
        if (hudCharacter.PowZombie != null)
        {
            // A non-empty PowZombieList ends the step at once; the return skips the forced
            // material lineup below.
            if (hudCharacter.PowZombieList.Count > 0)
            {
                OnComplete();
                return;
            }

            hudCharacter.MaterialLineupForcedly(true);                                // 그레이드화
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

    // Support
    void ShowCursor(bool bShow)
    {
        ZBUILobbyTutorial tpanel = ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel;
        if (bShow == true)
        {
            ZBUIHUDCharacter hudCharacter = ZBSingletonObj<ZBUIManager>.Instance.CharacterScene.GetComponent<ZBUIHUDCharacter>();
            // The cursor targets and message key are chosen by whether the HUD has a PowZombie
            // yet: null gives the first pair and message 4_1, otherwise the second pair and 4_2.
            if (hudCharacter.PowZombie == null)
            {
                tpanel.ShowDragCursor(25, 26);                          // *** Hard Coding  감염열차5 -> 감염포
                tpanel.ShowScreenMessage(ZBStringTable.Get("TUTORIAL_SCRMSG_4_1"));
            }
            else
            {
                tpanel.ShowDragCursor(28, 29);                          // *** Hard Coding  감염포 -> 3번째 칸
                tpanel.ShowScreenMessage(ZBStringTable.Get("TUTORIAL_SCRMSG_4_2"));
            }
        }
        else
        {
            tpanel.HideCursor();
            tpanel.HideScreenMessage();
        }
    }

    void UpdateCursorVisible()
    {
        // With either flag set the cursor and screen message are hidden; only when both are clear
        // is ShowCursor(true) called, which rebuilds them from the current HUD state.
        if (_Flags.IsSet(DRAGGING) || _Flags.IsSet(MSG_BOX_OPEN))
            ShowCursor(false);
        else
            ShowCursor(true);
    }
}
