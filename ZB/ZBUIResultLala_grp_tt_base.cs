/*
 * Base for the result text groups. It types a string into a label one character every 0.05 seconds
 * through a coroutine, and tracks Init, Start and End states so that a touch can cut the effect
 * short and show the whole text. Subclasses override the virtual hooks for stats, success display
 * and touch handling.
 */
using System.Collections;
using UnityEngine;

public class ZBUIResultLala_grp_tt_base : MonoBehaviour
{
    protected enum EState
    {
        Init,
        Start,
        End
    }

    [SerializeField]
    private UILabel _ResultLALADesc;

    private string _Text;

    private int _TextCnt;

    /// <summary>
    /// Init until StartTextEffect runs, Start while typing, and End once the full text is shown,
    /// either by the coroutine or by StopTextEffect.
    /// </summary>
    protected ZBUIResultLala_grp_tt_base.EState _CurState;

    protected virtual void Awake()
    {
        this._ResultLALADesc.text = string.Empty;
        this._CurState = ZBUIResultLala_grp_tt_base.EState.Init;
    }

    protected virtual void Start()
    {
    }

    protected virtual void Update()
    {
    }

    public virtual void SetGameResultInfo()
    {
    }

    public virtual void ShowMissionResult(bool bSuccess)
    {
    }

    public virtual bool HandleTouchScreen()
    {
        return false;
    }

    public void StartTextEffect(string text)
    {
        this._ResultLALADesc.text = text;
        // The text is assigned first so the label's processedText can be captured. The label is
        // then cleared so typing starts from empty.
        this._Text = string.Copy(this._ResultLALADesc.processedText);
        this._TextCnt = 0;
        this._ResultLALADesc.text = string.Empty;
        this._CurState = ZBUIResultLala_grp_tt_base.EState.Start;
        // Stopping any running effect first keeps two coroutines from typing into the label when
        // this is called again.
        base.StopCoroutine("TextEffect");
        base.StartCoroutine("TextEffect");
    }

    public void StopTextEffect()
    {
        this._ResultLALADesc.text = this._Text;
        this._CurState = ZBUIResultLala_grp_tt_base.EState.End;
        base.StopCoroutine("TextEffect");
    }

    private IEnumerator TextEffect()
    {
        while (this._CurState == ZBUIResultLala_grp_tt_base.EState.Start)
        {
            // The count rises before the check. A three-character text shows 1, 2 and then 3
            // characters, and the fourth pass shows the whole text and sets End.
            if (++this._TextCnt > this._Text.Length)
            {
                this._ResultLALADesc.text = this._Text;
                this._CurState = ZBUIResultLala_grp_tt_base.EState.End;
                yield break;
            }
            this._ResultLALADesc.text = this._Text.Substring(0, this._TextCnt);
            yield return new WaitForSeconds(0.05f);
        }
        yield break;
    }
}
