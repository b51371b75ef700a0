/*
 * After 1002005 completes, shows cursor 3 pointing up on the nation map. A rect touch while active
 * hides the cursor, selects the MAP_ASIA_NKOREA_PYEONGYANG area as a city, and then completes.
 */
using UnityEngine;

public class ZBTutorial_1002006 : ZBSubTutorial
{
    public const int TID = 1002006;
    public override int TutorialID { get { return TID; } }

    public override void OnTutorialTaskDone(int taskID, GameObject instigator, object param1, object param2)
    {
        if (taskID == ZBTTID.TUTORIAL_COMPLETE)
        {
            if ((int)param1 == 1002005)
            {
                if (IsNotActive())
                {
                    OnActive();
                }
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

    protected override void OnActive()
    {
        base.OnActive();
        ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel.ShowCursor(3, ZBTT.ECursorType.Up);
    }

    protected override void OnComplete()
    {
        ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel.HideCursor();
        ZBUIMapSelect mapSelect = ZBSingletonObj<ZBUIManager>.Instance.MapSelectScene.GetComponent<ZBUIMapSelect>();
        ZBUIMapNationMap nationMap = mapSelect.NationObj.GetComponent<ZBUIMapNationMap>();

        ZBUIMapNationAera nationArea = nationMap.GetNationArea(ZBID.MAP_ASIA_NKOREA_PYEONGYANG);
        // If the area is not found, no city is selected, but the step still completes and the
        // chain moves on to 1002007.
        if (nationArea != null)
        {
            // OnCitySelect is given the area's img_base child object rather than the area object
            // itself.
            GameObject spriteBG = nationArea.transform.FindChild("img_base").gameObject;
            nationMap.OnCitySelect(spriteBG);
        }
        base.OnComplete();
    }
}
