/*
 * Activates after 1006005 and points an upward cursor at the power button. Touching it hides the
 * cursor and calls PowSoul on the soul HUD. Completion follows only if that call returns true; on
 * false, the panel is cleared and the parent tutorial is deprecated.
 */
using UnityEngine;

/// <summary>
/// 튜토리얼 1006006
/// (파워버튼 시스템 설명)
/// </summary>
public class ZBTutorial_1006006 : ZBSubTutorial
{
    public const int TID = 1006006;
    public override int TutorialID { get { return TID; } }

    public override void OnTutorialTaskDone(int taskID, GameObject instigator, object param1, object param2)
    {
        if (taskID == ZBTTID.TUTORIAL_COMPLETE && (int)param1 == 1006005)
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
        ZBUILobbyTutorial pan = ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel;
        pan.ShowCursor((int)ZBTT.EID.POW_SOUL_BTN, ZBTT.ECursorType.Up);
    }

    protected override void OnComplete()
    {
        ZBUILobbyTutorial pan = ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel;
        pan.HideCursor();
        ZBUIHUDSoul hudSoul = ZBSingletonObj<ZBUIManager>.Instance.SoulScene.GetComponent<ZBUIHUDSoul>();
        // On failure this returns before base.OnComplete, so no completion of 1006006 is reported
        // and 1006007 never gets its trigger.
        if (!hudSoul.PowSoul())
        {
            OnError();
            return;
        }
        base.OnComplete();
    }
    void OnError()
    {
        ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel.Clear();
        _ParentTutorial.Deprecate();
    }
}
