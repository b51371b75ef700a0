/*
 * Points the player at one result button with a downward cursor once 10040061 completes. Any
 * TUTORIAL_RECT_TOUCH while the step is active but not completed finishes it. Finishing hides the
 * cursor, lifts the input block panel and closes the ZombiePowResult dialog directly.
 */
using UnityEngine;

//
// Active Tutorials
//

///
/// Data
///     10040061    Done Order Zombie Tutorial
///

public class ZBTutorial_1004007 : ZBSubTutorial // [튜토리얼] 입력
{
    public const int TID = 1004007;
    
    // Inherited

    public override int TutorialID { get { return TID; } }


    // Handling Events

    public override void OnTutorialTaskDone(int taskID, GameObject instigator, object param1, object param2)
    {
        if (taskID == ZBTTID.TUTORIAL_COMPLETE && (int)param1 == 10040061)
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

        ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel.ShowCursor(31, ZBTT.ECursorType.Down);     // 감염열차 결과 확인버튼 지시
    }

    protected override void OnComplete()
    {
        ZBUITopInformation top = ZBSingletonObj<ZBUIManager>.Instance.TopInfo;
        top.TutorialPanel.HideCursor();
        top.TutorialPanel.HideInputBlockPanel();

        // 감염열차결과창 강제 종료
        ZBUIHUDCharacter hudCharacter = ZBSingletonObj<ZBUIManager>.Instance.CharacterScene.GetComponent<ZBUIHUDCharacter>();
        // The dialog is looked up through the HUD by its ID and cast with 'as', then hidden
        // directly rather than through the player's button.
        ZBUIDlgZombiePowInfo dlg = hudCharacter.FindDlg(ZBRes.EDlgID.ZombiePowResult) as ZBUIDlgZombiePowInfo;
        dlg.HideSelf();

        base.OnComplete();
    }
}
