/*
 * Shows the rankers the user passed in limitless mode, next to the user's own row. On Start it
 * fills the rows from the game result and plays the two-row or three-row rank-change clip,
 * depending on whether one or more rankers were passed. Activate only toggles the object.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ZBUIResultRankPanel : MonoBehaviour
{
    [SerializeField]
    private ZBUIResultRankGrp[] _OtherRankGrp;

    [SerializeField]
    private ZBUIResultRankGrp _MyRankGrp;

    private void Start()
    {
        this.ResetInfo();
        string animName = (2 > ZBSingletonObj<ZBApp>.Instance.GameData.GameResult.DefeatedRankers.Count) ? "rank_change_2" : "rank_change_3";
        this.PlayAnim(animName);
    }

    public void Activate(bool bActive)
    {
        base.gameObject.SetActive(bActive);
    }

    public void ResetInfo()
    {
        List<ZBRankerInfo> defeatedRankers = ZBSingletonObj<ZBApp>.Instance.GameData.GameResult.DefeatedRankers;
        // With two or more rankers, only the first two are shown. With exactly one, it goes in row
        // 1 and row 0 keeps what it had. At least one ranker is needed, which the limitless group
        // checks before it activates this panel.
        if (2 <= defeatedRankers.Count)
        {
            this._OtherRankGrp[0].SetRankerInfo(defeatedRankers[0]);
            this._OtherRankGrp[1].SetRankerInfo(defeatedRankers[1]);
        }
        else
        {
            this._OtherRankGrp[1].SetRankerInfo(defeatedRankers[0]);
        }
        ZBUserInfo userInfo = ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo;
        ZBZombieInfo zombieInfo = ZBSingletonObj<ZBApp>.Instance.UserData.ZombieSlot.GetZombieInfo(0);
        // The user's row uses the zombie in slot 0, or ZOMBIE_MAN when that slot is empty.
        int zombieID = (zombieInfo != null) ? zombieInfo.CharID : ZBID.ZOMBIE_MAN;
        this._MyRankGrp.SetRankerInfo(zombieID, userInfo.UserNickName, userInfo.Rank, userInfo.KillCntInLimitless);
    }

    private void PlayAnim(string animName)
    {
        // If the named clip is not on the Animation component, nothing is played.
        if (base.animation[animName] == null)
        {
            return;
        }
        base.animation[animName].wrapMode = WrapMode.Once;
        base.animation.Play(animName);
    }
}
