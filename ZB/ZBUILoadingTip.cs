/*
 * Sets the tip label on enable: a fixed raid message when the pending level load is GOTO_READY,
 * otherwise a random numbered loading tip.
 */
using System;
using UnityEngine;

public class ZBUILoadingTip : MonoBehaviour
{
    [SerializeField]
    private UILabel _TipLabel;

    private void OnEnable()
    {
        if (this._TipLabel != null)
        {
            if (ZBApp.LevelLoadingParam.Equals(ZBUIHUDGameLoad.GOTO_READY))
            {
                this._TipLabel.text = ZBStringTable.Get("RAID_START_FRIEND");
            }
            else
            {
                // Range(1, 20) gives keys Loading_1 through Loading_19.
                this._TipLabel.text = "TIP : " + ZBStringTable.Get("Loading_" + UnityEngine.Random.Range(1, 20).ToString());
            }
        }
    }
}
