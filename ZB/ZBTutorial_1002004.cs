/*
 * Guides the first tap in the lobby after 1002003 completes: activation calls the lobby tutorial
 * map's area-select handler and shows cursor 1 pointing up. A TUTORIAL_RECT_TOUCH while active
 * hides the cursor and moves on to map select through OnGotoMapSelect(null). Completing lets
 * 1002005 proceed.
 */
using UnityEngine;

public class ZBTutorial_1002004 : ZBSubTutorial
{
    public const int TID = 1002004;
    public override int TutorialID { get { return TID; } }

    public override void OnTutorialTaskDone(int taskID, GameObject instigator, object param1, object param2)
    {
        if (taskID == ZBTTID.TUTORIAL_COMPLETE)
        {
            if ((int)param1 == 1002003)
            {
                if (IsNotActive())
                {
                    OnActive();
                }
            }
        }
        else if (taskID == ZBTTID.TUTORIAL_RECT_TOUCH)
        {
            // The step goes straight from active to complete with no start phase, so
            // IsActiveButNotCompleted is the only check on the rect touch.
            if (IsActiveButNotCompleted())
            {
                OnComplete();
            }
        }
    }

    protected override void OnActive()
    {
        base.OnActive();
        ZBUIHUDLobby lobbyHUD = ZBSingletonObj<ZBUIManager>.Instance.LobbyScene.GetComponent<ZBUIHUDLobby>();
        lobbyHUD.TutorialMap.OnAreaSelect();                
        ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel.ShowCursor(1, ZBTT.ECursorType.Up);
    }

    protected override void OnComplete()
    {
        ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel.HideCursor();
        ZBUIHUDLobby lobbyHUD = ZBSingletonObj<ZBUIManager>.Instance.LobbyScene.GetComponent<ZBUIHUDLobby>();
        lobbyHUD.TutorialMap.OnGotoMapSelect(null);
        base.OnComplete();
    }
}
