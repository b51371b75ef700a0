/*
 * Shows the result text for limitless mode. Besides the typed text, it fills play time, kill
 * count, gold and an optional event bonus from the current game result, and after the text is done
 * it can open the rank panel.
 */
using System;
using UnityEngine;

public class ZBUIResultLala_grp_tt_LM : ZBUIResultLala_grp_tt_base
{
    [SerializeField]
    private UILabel _PlayTimeLabel;

    [SerializeField]
    private UILabel _KillCountLabel;

    [SerializeField]
    private UILabel _GoldLabel;

    [SerializeField]
    private ZBUIResultRankPanel _ResultRankPanel;

    [SerializeField]
    private GameObject _EventObj;

    [SerializeField]
    private UILabel _EventPerLabel;

    private bool _RankPanelShown;

    protected override void Awake()
    {
        base.Awake();
        // Unlike the plain group, this one does not check for the tween, so a TweenPosition must
        // sit on the same object.
        TweenPosition tween = base.GetComponent<TweenPosition>();
        tween.ResetToBeginning();
        tween.PlayForward();
    }

    public override void SetGameResultInfo()
    {
        ZBGameResult gameResult = ZBSingletonObj<ZBApp>.Instance.GameData.GameResult;
        // BattleTime is split into whole minutes and seconds. For example, 125.7 gives 2 and 5,
        // shown as 02' 05''.
        this._PlayTimeLabel.text = string.Format("{0:D2}' {1:D2}''", (int)(gameResult.BattleTime.val / 60f), (int)gameResult.BattleTime.val % 60);
        // The #,##0 format adds the current culture's group separators, so 12345 shows as 12,345
        // in cultures that use commas.
        this._KillCountLabel.text = string.Format("{0:#,##0}", gameResult.TotNumDeadHumans.val);
        if (gameResult.bEvent)
        {
            this._EventObj.SetActive(true);
            // D2 pads the percent to two digits, so 5 shows as (+05%).
            this._EventPerLabel.text = string.Format("(+{0:D2}%)", gameResult.EventPercent);
        }
        else
        {
            this._EventObj.SetActive(false);
        }
        this._GoldLabel.text = string.Format("{0:#,##0}", gameResult.TotEarnedGold.val);
    }

    /// <summary>
    /// Touch order is: finish the text, then show the rank panel if any rankers were passed, then
    /// leave. The panel is shown only once, so the touch after it returns false here.
    /// </summary>
    public override bool HandleTouchScreen()
    {
        if (this._CurState != ZBUIResultLala_grp_tt_base.EState.End)
        {
            base.StopTextEffect();
            return true;
        }
        if (!this._RankPanelShown && 0 < ZBSingletonObj<ZBApp>.Instance.GameData.GameResult.DefeatedRankers.Count)
        {
            this._RankPanelShown = true;
            this._ResultRankPanel.Activate(true);
            return true;
        }
        return false;
    }
}
