/*
 * Opening step of tutorial 1006. It is triggered by ENTER_CHARACTER and activates only when the
 * prior tutorials are inactive and the user data passes three checks. Once active, it blocks input
 * and opens the Lala panel with message 6_1. The Lala events then run the usual touch-to-close
 * sequence, and closing the panel completes the step.
 */
using UnityEngine;


//
// Active Tutorials
//

///
/// Data
///     1005009     Congrat on DNA Equip
///

public class ZBTutorial_1006001 : ZBSubTutorial		// [튜토리얼] 결성
{
    public const int TID = 1006001;

    /// <summary>
    /// Adds 1005 to the list that 1005001 checks, so this step waits for the DNA equip tutorial as
    /// well.
    /// </summary>
    int[] _PriorTutorials = new int[] { 1002, 1099, 1003, 1004, 1005 };


    // Inherited

    public override int TutorialID { get { return TID; } }


    // Handling Events

    public override void OnTutorialTaskDone(int taskID, GameObject instigator, object param1, object param2)
    {
        if (taskID == ZBTTID.ENTER_CHARACTER)
        {
            // Every ENTER_CHARACTER while the step is inactive re-runs all the gates.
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
        // 이전 튜터리얼이 끝나지 않았으면 실행(Active)하지 않는다.
        if (ZBSingletonObj<ZBTutorialManager>.Instance.IsAnyTutorialActive(_PriorTutorials))
            return;

        // DNA 숙성을 하지 않았으면 실행하지 않는다.
        if (ZBSingletonObj<ZBApp>.Instance.UserData.ZombieInven.HasZombieDNAEquiped() == false)
            return;

        // 영혼열차가 최소 1개는 있어야 한다.
        if (ZBSingletonObj<ZBApp>.Instance.UserData.SoulInven.SoulInvenList.Count < 1)
            return;

        // 결성 비용이 없으면 실행하지 않는다.
        if (ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.Gold < ZBBaseSoulInfoTable.MinPowCost)
            return;

        OnActive();
    }

    protected override void OnActive()
    {
        base.OnActive();

        ZBUILobbyTutorial tpanel = ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel;
        // Input stays blocked from here until a later step lifts the panel.
        tpanel.ShowInputBlockPanel();													// 7001 < 본진자 입력 차단
        tpanel.LalaPanel.Open(ZBTT.LALA_IMG_NAME, ZBStringTable.Get("TUTORIAL_LALA_6_1"));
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
        // Completion is reached only through LALA_CLOSED after OnStart has closed the panel.
        OnComplete();	// Conditional
    }
}
