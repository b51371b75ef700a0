/*
 * Shows a Lala dialogue on the ready screen, activating through the same two-flag gate as 1002005:
 * completion of 1002008 and an ENTER_READY seen while inactive. On activation it checks whether
 * the player's zombie inventory has an available zombie not in a slot. If there is none, it asks
 * the parent tutorial to deprecate itself and steps 1002010 to 1002012, and shows nothing.
 * Otherwise the usual Lala flow follows: a touch closes the panel, the opened event shows the
 * touch-screen panel, and the closed event completes.
 */
using UnityEngine;

public class ZBTutorial_1002009 : ZBSubTutorial
{
    public const int TID = 1002009;
    public override int TutorialID { get { return TID; } }

    private const int COMPLETE_PREV_TT = 1 << 0;
    private const int ENTER_READY = 1 << 1;
    ZBBitFlags _Flags = new ZBBitFlags();

    public override void OnTutorialTaskDone(int taskID, GameObject instigator, object param1, object param2)
    {
        if (taskID == ZBTTID.TUTORIAL_COMPLETE)
        {
            if ((int)param1 == 1002008)
            {
                if (IsNotActive())
                {
                    _Flags.Set(COMPLETE_PREV_TT);
                    ConditionalActive();
                }
            }
        }
        else if (taskID == ZBTTID.ENTER_READY)
        {
            if (IsNotActive())
            {
                _Flags.Set(ENTER_READY);
                ConditionalActive();
            }
        }
        else if (taskID == ZBTTID.TUTORIAL_SCREEN_TOUCH)
        {
            if (IsActiveButNotStarted())
            {
                OnStart();
            }
        }
        else if (taskID == ZBTTID.LALA_OPENED)
        {
            if (IsActiveButNotCompleted())
            {
                LalaOpened();
            }
        }
        else if (taskID == ZBTTID.LALA_CLOSED)
        {
            if (IsActiveButNotCompleted())
            {
                LalaClosed();
            }
        }
    }

    private void ConditionalActive()
    {
        // The mask 1 | 2 = 3 covers both the previous-step completion and the ready-screen entry.
        if (_Flags.IsSet(COMPLETE_PREV_TT | ENTER_READY))
        {
            OnActive();
        }
    }

    protected override void OnActive()
    {
        base.OnActive();
        // base.OnActive has already run by the time of this check, so the deprecation happens
        // after this step has been activated.
        if (ZBSingletonObj<ZBApp>.Instance.UserData.ZombieInven.HasAvailableZombieNotSlotted() == false)
        {
            // Deprecates this step and the three after it by TID: 1002010, 1002011 and 1002012.
            _ParentTutorial.DeprecateSubToturial(TID);
            _ParentTutorial.DeprecateSubToturial(ZBTutorial_1002010.TID);
            _ParentTutorial.DeprecateSubToturial(ZBTutorial_1002011.TID);
            _ParentTutorial.DeprecateSubToturial(ZBTutorial_1002012.TID);
            // Returning here skips opening the Lala panel and the speech background.
            return;
        }

        ZBUILobbyTutorial tuPanel = ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel;
        tuPanel.LalaPanel.Open(ZBTT.LALA_IMG_NAME, ZBStringTable.Get("TUTORIAL_LALA_2_3"));
        tuPanel.ShowSpeechBGPanel();
    }

    protected override void OnStart()
    {
        base.OnStart();
        ZBUILobbyTutorial tuPanel = ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel;
        tuPanel.LalaPanel.Close();
        tuPanel.HideTouchScreenPanel();
    }

    protected override void OnComplete()
    {
        // The speech background is hidden on completion, as 1002003 also does.
        ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel.HideSpeechBGPanel();
        base.OnComplete();
    }

    private void LalaOpened()
    {
        ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel.ShowTouchScreenPanel();
    }

    private void LalaClosed()
    {
        OnComplete();
    }
}
