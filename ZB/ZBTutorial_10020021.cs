/*
 * Shows a single OK message box after 1002002 completes and completes when that box closes. It has
 * no start phase and handles no touch or panel events.
 */
using UnityEngine;

public class ZBTutorial_10020021 : ZBSubTutorial
{
    public const int TID = 10020021;
    public override int TutorialID { get { return TID; } }

    public override void OnTutorialTaskDone(int taskID, GameObject instigator, object param1, object param2)
    {
        if (taskID == ZBTTID.TUTORIAL_COMPLETE)
        {
            if ((int)param1 == 1002002)
            {
                if (IsNotActive())
                {
                    OnActive();
                }
            }
        }
    }

    protected override void OnActive()
    {
        base.OnActive();
        ZBBaseZombieInfo zBase = ZBBaseZombieInfoTable.GetBaseZombieInfo(ZBID.ZOMBIE_WORKER);
        // The worker zombie's name is passed as the only format argument to the TUTORIAL_MSG_2_21
        // text.
        string msg = string.Format(ZBStringTable.Get("TUTORIAL_MSG_2_21"), zBase.Name);
        ZBSingletonObj<ZBUIManager>.Instance.TopInfo.ShowMsgBox(ZBRes.EMsgBoxType.MB_OK,
            msg,
            0, MsgBoxOK_OnClose);
    }

    protected override void OnComplete()
    {
        base.OnComplete();
    }

    /// <summary>
    /// btnIndex and data are ignored, so any close of the box completes the step.
    /// </summary>
    private void MsgBoxOK_OnClose(int btnIndex, int data)
    {
        OnComplete();
    }
}
