/*
 * Follows 1005004. It points a downward cursor at an equip button on the ZombieInfo dialog. Any
 * TUTORIAL_RECT_TOUCH while the step is active but not completed finishes it. Finishing hides the
 * cursor and calls the dialog's OnSoulEquip directly.
 */
using UnityEngine;


//
// Active Tutorials
//

///
/// Data
///     1005004     SoulIvenPanel Set on CharacterScene(Zombie Info)
///

public class ZBTutorial_1005005 : ZBSubTutorial       // [튜토리얼] DNA 장착
{
    public const int TID = 1005005;


    // Inherited

    public override int TutorialID { get { return TID; } }


    public override void OnTutorialTaskDone(int taskID, GameObject instigator, object param1, object param2)
    {
        if (taskID == ZBTTID.TUTORIAL_COMPLETE && (int)param1 == 1005004)
        {
            if (IsNotActive()) OnActive();
        }
        else if (taskID == ZBTTID.TUTORIAL_RECT_TOUCH)
        {
            // The touch completes the step straight away; there is no separate start phase here.
            if (IsActiveButNotCompleted()) OnComplete();
        }
    }

    protected override void OnActive()
    {
        base.OnActive();

        ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel.ShowCursor(32, ZBTT.ECursorType.Down);	// 장착버튼 지시
    }

    protected override void OnComplete()
    {
        ZBUITopInformation top = ZBSingletonObj<ZBUIManager>.Instance.TopInfo;
        top.TutorialPanel.HideCursor();

        // The ZombieInfo dialog opened in 1005004 is looked up again; OnSoulEquip runs before base
        // completion.
        ZBUIDlgCharacterInfo dlg = top.FindDlg(ZBRes.EDlgID.ZombieInfo) as ZBUIDlgCharacterInfo;
        dlg.OnSoulEquip();	// 강제 호출

        base.OnComplete();
    }
}
