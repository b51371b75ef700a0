/*
 * Base mission panel; ZBUIGmDlgMissionList calls Init once, then Show, and ResetInfo on the panel
 * it selects.
 */
using UnityEngine;

public class ZBUIGmMissionGrp : MonoBehaviour
{
    public virtual void Init()
    {
    }

    public virtual void ResetInfo()
    {
    }

    public virtual void Show(bool bShow)
    {
        gameObject.SetActive(bShow);
    }
}
