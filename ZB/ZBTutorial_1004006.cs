/*
 * Points the player at one UI target with an upward cursor once tutorial 1004005 completes. Any
 * TUTORIAL_RECT_TOUCH while the step is active but not completed finishes it. Finishing hides the
 * cursor and calls the HUD's OnZombiePow directly, standing in for the button press.
 */
using UnityEngine;


//
// Active Tutorials
//

///
/// Data
///     1004005     Registration Zombie Tutorial
///

public class ZBTutorial_1004006 : ZBSubTutorial       // [튜토리얼] 입력
{
    public const int TID = 1004006;


    // Inherited

    public override int TutorialID { get { return TID; } }


    // Handling Events

    public override void OnTutorialTaskDone(int taskID, GameObject instigator, object param1, object param2)
    {
        // param1 is unboxed only on TUTORIAL_COMPLETE events, where it carries the ID of the
        // finished step.
        if (taskID == ZBTTID.TUTORIAL_COMPLETE && (int)param1 == 1004005)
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

        ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel.ShowCursor(30, ZBTT.ECursorType.Up);     // 포 등록버튼 지시
    }

    protected override void OnComplete()
    {
        ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel.HideCursor();

        ZBUIHUDCharacter hudCharacter = ZBSingletonObj<ZBUIManager>.Instance.CharacterScene.GetComponent<ZBUIHUDCharacter>();
        // OnZombiePow is called before base.OnComplete, so its effects happen ahead of this step's
        // completion being passed on.
        hudCharacter.OnZombiePow();      // 강제 호출

        base.OnComplete();
    }
}
