/*
 * Opening step of tutorial 1005. It is triggered by ENTER_READY and activates only when its gate
 * conditions hold. Once active, it blocks input and opens a dialog panel from the Lala panel. The
 * Lala events drive the rest: opening shows the touch panel, a screen touch starts the step and
 * closes the panel, and closing completes it.
 */
using UnityEngine;


//
// Active Tutorials
//

///
/// Data
///     Result     Result Zombie Pow (등록 결과)
///

public class ZBTutorial_1005001 : ZBSubTutorial       // [튜토리얼] DNA 장착
{
    public const int TID = 1005001;

    /// <summary>
    /// Tutorials that must all be inactive before this step can activate; ConditionalActive passes
    /// the array to IsAnyTutorialActive.
    /// </summary>
    int[] _PriorTutorials = new int[] { 1002, 1099, 1003, 1004 };


    // Inherited

    public override int TutorialID { get { return TID; } }


    public override void OnTutorialTaskDone(int taskID, GameObject instigator, object param1, object param2)
    {
        if (taskID == ZBTTID.ENTER_READY)
        {
            // ENTER_READY can arrive many times, but activation is attempted only while the step
            // is not active, and each call re-checks the gates.
            if (IsNotActive()) ConditionalActive();
        }
        else if (taskID == ZBTTID.TUTORIAL_SCREEN_TOUCH)
        {
            if (IsActiveButNotStarted()) OnStart();
        }
        else if (taskID == ZBTTID.LALA_OPENED)
        {
            if (IsActiveButNotCompleted()) LalaOpened();
        }
        else if (taskID == ZBTTID.LALA_CLOSED)
        {
            if (IsActiveButNotCompleted()) LalaClosed();
        }
    }


    void ConditionalActive()
    {
        // 이전 튜터리얼이 끝나지 않았으면 실행하지 않는다.
        if (ZBSingletonObj<ZBTutorialManager>.Instance.IsAnyTutorialActive(_PriorTutorials))
            return;

        // 영혼열차가 없으면 실행하지 않는다.
        if (ZBSingletonObj<ZBApp>.Instance.UserData.SoulInven.SoulInvenList.Count <= 0)
            return;

        // 숙성소켓삽입이 없으면 실행하지 않는다.
        if (ZBSingletonObj<ZBApp>.Instance.UserData.ZombieInven.HasZombieHasAvailableSocket() == false)
            return;

        OnActive();
    }

    protected override void OnActive()
    {
        base.OnActive();

        ZBUILobbyTutorial tpanel = ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel;
        // The input block panel shown here stays up through the following steps until 1005004
        // hides it.
        tpanel.ShowInputBlockPanel();												// 7001 < 본진자 입력 차단
        tpanel.LalaPanel.Open(ZBTT.LALA_IMG_NAME, ZBStringTable.Get("TUTORIAL_LALA_5_1"));
        tpanel.ShowSpeechBGPanel();
    }

    protected override void OnStart()
    {
        base.OnStart();

        ZBUILobbyTutorial tpanel = ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel;
        tpanel.LalaPanel.Close();
        tpanel.HideTouchScreenPanel();
    }

    protected override void OnComplete()
    {
        base.OnComplete();
    }


    void LalaOpened()
    {
        ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel.ShowTouchScreenPanel();
    }

    void LalaClosed()
    {
        // Completion is reached only through LALA_CLOSED, which the Lala panel closing in OnStart
        // is expected to raise.
        OnComplete();	// Conditional
    }
}
