/*
 * Shows a Lala speech panel explaining the power button after 1006007 completes. Progress relies
 * on events arriving in order. LALA_OPENED shows the touch-screen panel. The first screen touch
 * starts the step, closes the Lala panel and hides the touch panel. LALA_CLOSED then completes the
 * step, which also hides the speech background.
 */
using UnityEngine;

/// <summary>
/// 튜토리얼 1006008
/// (파워버튼 시스템 설명)
/// </summary>
public class ZBTutorial_1006008 : ZBSubTutorial
{
    public const int TID = 1006008;
    public override int TutorialID { get { return TID; } }

    public override void OnTutorialTaskDone(int taskID, GameObject instigator, object param1, object param2)
    {
        if (taskID == ZBTTID.TUTORIAL_COMPLETE && (int)param1 == 1006007)
        {
            if (IsNotActive()) OnActive();
        }
        else if (taskID == ZBTTID.TUTORIAL_SCREEN_TOUCH)
        {
            // IsActiveButNotStarted lets only the first touch start the step; later touches are
            // ignored.
            if (IsActiveButNotStarted()) OnStart();
        }
        else if (taskID == ZBTTID.LALA_OPENED)
        {
            if (IsActiveButNotCompleted()) LalaOpened();
        }
        else if (taskID == ZBTTID.LALA_CLOSED)
        {
            // Completion is driven by the panel's close event, not by the touch, so it waits until
            // the close finishes.
            if (IsActiveButNotCompleted()) LalaClosed();
        }
    }
    protected override void OnActive()
    {
        base.OnActive();
        ZBUILobbyTutorial pan = ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel;
        pan.LalaPanel.Open(ZBTT.LALA_IMG_NAME, ZBStringTable.Get("TUTORIAL_LALA_6_2"));    // 파워 버튼 설명
        pan.ShowSpeechBGPanel();
    }
    protected override void OnStart()
    {
        base.OnStart();
        ZBUILobbyTutorial pan = ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel;
        pan.LalaPanel.Close();
        pan.HideTouchScreenPanel();
    }

    protected override void OnComplete()
    {
        ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel.HideSpeechBGPanel();
        base.OnComplete();
    }

    void LalaOpened()
    {
        ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel.ShowTouchScreenPanel();
    }
    void LalaClosed()
    {
        OnComplete();
    }
}
