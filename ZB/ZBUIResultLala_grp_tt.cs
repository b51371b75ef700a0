/*
 * Shows the result text for every mode except limitless. It plays its own slide-in tween on Awake
 * if one is attached, shows the clear or the fail object, and on a touch finishes the typing text
 * before letting the screen advance.
 */
using UnityEngine;

public class ZBUIResultLala_grp_tt : ZBUIResultLala_grp_tt_base
{
    [SerializeField]
    private GameObject _ClearObj;

    [SerializeField]
    private GameObject _FailObj;

    protected override void Awake()
    {
        base.Awake();
        TweenPosition tween = base.GetComponent<TweenPosition>();
        if (tween != null)
        {
            tween.ResetToBeginning();
            tween.PlayForward();
        }
    }

    public override void ShowMissionResult(bool bSuccess)
    {
        this._ClearObj.SetActive(bSuccess);
        this._FailObj.SetActive(!bSuccess);
    }

    public override bool HandleTouchScreen()
    {
        if (this._CurState != ZBUIResultLala_grp_tt_base.EState.End)
        {
            base.StopTextEffect();
            return true;
        }
        return false;
    }
}
