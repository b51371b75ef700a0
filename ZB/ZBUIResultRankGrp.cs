/*
 * Fills one row of the rank panel, from either a ranker record or explicit values: the zombie
 * icon, the nickname, and the rank and kill count placed into localized format strings.
 */
using UnityEngine;

public class ZBUIResultRankGrp : MonoBehaviour
{
    [SerializeField]
    private UISprite _ZombieIcon;

    [SerializeField]
    private UILabel _NickNameLabel;

    [SerializeField]
    private UILabel _RankLabel;

    [SerializeField]
    private UILabel _KillCountLabel;

    public void SetRankerInfo(ZBRankerInfo ri)
    {
        this.SetRankerInfo(ri.ZombieID, ri.Nickname, ri.Rank, ri.KillCount);
    }

    public void SetRankerInfo(int zombieID, string nickName, int rank, int killCount)
    {
        ZBBaseZombieInfo baseZombieInfo = ZBBaseZombieInfoTable.GetBaseZombieInfo(zombieID);
        // An id with no table entry leaves the icon with an empty sprite name.
        this._ZombieIcon.spriteName = ((baseZombieInfo == null) ? string.Empty : baseZombieInfo.SpriteName);
        this._NickNameLabel.text = nickName;
        this._RankLabel.text = string.Format(ZBStringTable.Get("RANK"), rank);
        this._KillCountLabel.text = string.Format(ZBStringTable.Get("HUMAN_COUNT"), killCount);
    }
}
