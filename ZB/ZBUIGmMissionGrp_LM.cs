/*
 * Mission panel for limitless mode that only sets its title text when reset.
 */
using UnityEngine;

public class ZBUIGmMissionGrp_LM : ZBUIGmMissionGrp
{
    [SerializeField]
    private UILabel _TitleLabel;

    public override void ResetInfo()
    {
        base.ResetInfo();
        _TitleLabel.text = ZBStringTable.Get("LIMITLESS_MODE");
    }
}
