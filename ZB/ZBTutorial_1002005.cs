/*
 * Points at a nation on the map-select screen. It activates through ConditionalActive, which tests
 * two events seen while inactive: completion of 1002004 and ENTER_MAP_SELECT. Each event sets its
 * own bit in _Flags, so they may arrive in either order. A rect touch while active hides cursor 2
 * and clicks the MAP_ASIA_NKOREA nation for the player.
 */
using UnityEngine;

public class ZBTutorial_1002005 : ZBSubTutorial
{
    public const int TID = 1002005;
    public override int TutorialID { get { return TID; } }

    private const int COMPLETE_PREV_TT = 1 << 0;
    private const int ENTER_MAP_SELECT = 1 << 1;
    ZBBitFlags _Flags = new ZBBitFlags();

    public override void OnTutorialTaskDone(int taskID, GameObject instigator, object param1, object param2)
    {
        if (taskID == ZBTTID.TUTORIAL_COMPLETE)
        {
            if ((int)param1 == 1002004)
            {
                if (IsNotActive())
                {
                    // Flags are recorded only inside the IsNotActive branch, so these events leave
                    // _Flags unchanged once the step is active.
                    _Flags.Set(COMPLETE_PREV_TT);
                    ConditionalActive();
                }
            }
        }
        else if (taskID == ZBTTID.ENTER_MAP_SELECT)
        {
            if (IsNotActive())
            {
                _Flags.Set(ENTER_MAP_SELECT);
                ConditionalActive();
            }
        }
        else if (taskID == ZBTTID.TUTORIAL_RECT_TOUCH)
        {
            if (IsActiveButNotCompleted())
            {
                OnComplete();
            }
        }
    }

    private void ConditionalActive()
    {
        // The combined mask is 1 | 2 = 3, covering both the previous-step completion and the
        // map-select entry.
        if (_Flags.IsSet(COMPLETE_PREV_TT | ENTER_MAP_SELECT))
        {
            OnActive();
        }
    }

    protected override void OnActive()
    {
        base.OnActive();
        ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel.ShowCursor(2, ZBTT.ECursorType.Up);
    }

    protected override void OnComplete()
    {
        ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel.HideCursor();
        ZBUIMapSelect mapSelect = ZBSingletonObj<ZBUIManager>.Instance.MapSelectScene.GetComponent<ZBUIMapSelect>();
        ZBUIMapNation nation = mapSelect.FindNation(ZBID.MAP_ASIA_NKOREA);
        nation.OnNationClick();
        base.OnComplete();
    }
}
