/*
 * Waits for the zombie pow action to finish, then shows a doctor dialog that the player dismisses
 * by touch. On activation after 1004006, a timer is also armed to call ZombiePowDone. The timer
 * and the ZOMBIE_POW_DONE event share the same handler, and a flag lets only the first caller open
 * the dialog. The doctor events then drive the rest: opening shows the touch panel, a screen touch
 * starts the step and closes the dialog, and closing completes it.
 */
using UnityEngine;

//
// Active Tutorials
//

///
/// Data
///     1004006     Order Zombie Tutorial
///

public class ZBTutorial_10040061 : ZBSubTutorial       // [튜토리얼] 입력
{
    public const int TID = 10040061;


    /// <summary>
    /// Flag key set once ZombiePowDone has run; nothing in this class unsets it.
    /// </summary>
    private const int ZOMBIE_POW_DONE = 1;

    ZBTimer _Timer = new ZBTimer();
    ZBBitFlags _Flags = new ZBBitFlags();


    // Inherited

    public override int TutorialID { get { return TID; } }


    public override void Update()
    {
        // The timer set in OnActive fires its callback only while this Update keeps advancing it.
        _Timer.Update();
    }


    // Handling Events

    public override void OnTutorialTaskDone(int taskID, GameObject instigator, object param1, object param2)
    {
        if (taskID == ZBTTID.TUTORIAL_COMPLETE && (int)param1 == 1004006)
        {
            if (IsNotActive()) OnActive();
        }
        else if (taskID == ZBTTID.ZOMBIE_POW_DONE)
        {
            if (IsActive()) ZombiePowDone();
        }
        else if (taskID == ZBTTID.TUTORIAL_SCREEN_TOUCH)
        {
            if (IsActiveButNotStarted()) OnStart();
        }
        else if (taskID == ZBTTID.DOCTOR_OPENED)
        {
            if (IsActiveButNotCompleted()) DoctorOpened();
        }
        else if (taskID == ZBTTID.DOCTOR_CLOSED)
        {
            if (IsActiveButNotCompleted()) DoctorClosed();
        }
    }

    protected override void OnActive()
    {
        // base.OnActive runs before the timer is armed.
        base.OnActive();

        // 감염설정이 강제로 ON되어 있기 때문에 명령 설정 안했어도 OnZombiePow() 가 자동으로 수행됨
        _Timer.Set(10.0f, ZombiePowDone);
    }

    protected override void OnStart()
    {
        base.OnStart();

        ZBUILobbyTutorial tpanel = ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel;
        // Closing the doctor panel here is what later raises DOCTOR_CLOSED, which leads to
        // OnComplete through DoctorClosed.
        tpanel.DoctorPanel.Close();
        tpanel.HideTouchScreenPanel();
    }

    protected override void OnComplete()
    {
        // Hides the speech background that ZombiePowDone showed along with the doctor panel.
        ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel.HideSpeechBGPanel();
        base.OnComplete();
    }


    void DoctorOpened()
    {
        ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel.ShowTouchScreenPanel();
    }

    void DoctorClosed()
    {
        OnComplete();	// Conditional
    }

    void ZombiePowDone()
    {
        // Whichever comes first, the timer or the event, opens the dialog; the second call finds
        // the flag set and does nothing.
        if (!_Flags.IsSet(ZOMBIE_POW_DONE))
        {
            _Flags.Set(ZOMBIE_POW_DONE);

            ZBUILobbyTutorial tpanel = ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel;
            tpanel.DoctorPanel.Open(ZBTT.DOCTOR_IMG_NAME, ZBStringTable.Get("TUTORIAL_DOCTOR_4_2"));
            tpanel.ShowSpeechBGPanel();
        }
    }
}
