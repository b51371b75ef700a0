/*
 * Timed toast announcing a completed challenge or mission. Activate sets the title and description
 * from the parameters, then DelayHide waits three seconds, calls the closing PlayRecurs pass and
 * hides after one more second.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ZBUIGmDlgMissionState : ZBUIGameDlg
{
    [SerializeField]
    private UILabel _TitleLabel;

    [SerializeField]
    private UILabel _MissionDescLabel;

    public override void Activate(object param1, object param2)
    {
        base.Activate(param1, param2);
        ResetDlg(param1, param2);

        StartCoroutine(DelayHide());
    }
    
    private IEnumerator DelayHide()
    {
        yield return new WaitForSeconds(3.0f);

        ZBUITwneer.PlayRecurs(transform, false);
        
        yield return new WaitForSeconds(1.0f);

        HideSelf();
    }

    // Param1 : state (0 : challenge, 1 : mission)
    // Param2 : ZBChallengeInfo or ZBMission, according to the state
    
    private void ResetDlg(object param1, object param2)
    {
        // param1 must be a boxed int or the unboxing cast throws; a state other than 0 or 1 leaves
        // both labels as they were, but the toast still shows and hides on the timer.
        int state = (int)param1;

        switch (state)
        {
            case 0:
                {
                    ZBChallengeInfo missionInfo = (ZBChallengeInfo)param2;
                    _TitleLabel.text = ZBStringTable.Get("TITLE_CHALLENGE_SUCCESS");
                    _MissionDescLabel.text = missionInfo.ChallengeDesc;
                }
                break;
            case 1:
                {
                    ZBMission mission = (ZBMission)param2;
                    _TitleLabel.text = ZBStringTable.Get("TITLE_MISSION_SUCCESS");
                    _MissionDescLabel.text = mission.Desc;
                }
                break;
        }
    }
}
