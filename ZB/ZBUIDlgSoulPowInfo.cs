/*
 * Animates a soul's experience gain after it is powered up, then shows a result message and an OK
 * button. Activate takes the upgraded soul info and the previous experience, starts the animated
 * value at the old experience and switches to Process. Each Update then calls Process, which
 * raises the value, moves to the next experience section and grade as thresholds pass, and calls
 * EndProcess when the target or the table maximum is reached. EndProcess compares the old and new
 * grade and power level to pick the message format. Deactivate hides the effects and the button
 * and returns to Init.
 */
using UnityEngine;

public class ZBUIDlgSoulPowInfo : ZBUIDlg
{
    [SerializeField] private UISprite _SoulSprite;
    [SerializeField] private UILabel _SoulMessage;
    [SerializeField] private UILabel _IngMessage;
    [SerializeField] private UISprite _ExpBar;
    [SerializeField] private GameObject _SoulEffectObj;
    [SerializeField] private GameObject _ExpEffectObj;
    [SerializeField] private GameObject _OKBtnGrp;

    enum EState
    {
        Init = 0,
        Process,
        End,
    }

    private EState _State;
    /// <summary>
    /// Experience units added per second. ResetExpMinMax sets it to the current section's width, so
    /// each section fills in about one second; a section from 100 to 300 gives 200 per second.
    /// </summary>
    private float _UpdateSpeed = 1.0f;

    private ZBSoulInfo _ResultSoulInfo;
    private int _PrevExp;
    private int _MinExp;
    private int _MaxExp;
    /// <summary>
    /// Kept as a float so small per-frame increments add up. It is cast to int for every table
    /// lookup.
    /// </summary>
    private float _CurExp;
    private int _CurGrade;

    public override void Activate(object param1, object param2)
    {
        _ResultSoulInfo = param1 as ZBSoulInfo;
        // param2 must be a boxed int. A null or any other type throws here, before the null check
        // on the soul info.
        _PrevExp = (int)param2;

        _CurExp = (float)_PrevExp;
        _CurGrade = ZBBaseSoulInfoTable.GetSoulGrade((int)_CurExp);

        _State = EState.Init;

        // With no soul info the dialog hides without calling base.Activate. The state stays Init,
        // so Update never runs Process.
        if (_ResultSoulInfo == null)
        {
            HideSelf();
            return;
        }
        
        ResetDlg();

        _State = EState.Process;

        base.Activate(param1, param2);
    }

    public override void Deactivate()
    {
        _SoulEffectObj.SetActive(false);
        _ExpEffectObj.SetActive(false);
        ShowOKButton(false);

        _ResultSoulInfo = null;

        _State = EState.Init;

        base.Deactivate();
    }

    protected override void Update()
    {
        base.Update();

        if (_State == EState.Process)
        {
            Process();
        }
    }

    private void ResetDlg()
    {
        _SoulEffectObj.SetActive(false);
        _ExpEffectObj.SetActive(false);
        _SoulMessage.gameObject.SetActive(false);
        _IngMessage.gameObject.SetActive(true);
        ShowOKButton(false);

        ResetExpMinMax();
        UpdateSoulSprite();
        UpdateExpBar();
    }

    private void ResetExpMinMax()
    {
        ZBBaseSoulInfoTable.GetExpSectionMinMax((int)_CurExp, out _MinExp, out _MaxExp);
        _UpdateSpeed = (_MaxExp - _MinExp);
    }

    private void UpdateExpBar()
    {
        // A section with zero or negative width shows a full bar rather than dividing by zero.
        // Experience 150 in a section from 100 to 300 gives (150 - 100) / 200 = 0.25.
        if (_MaxExp > _MinExp)
        {
            float ratio = (_CurExp - _MinExp) / (_MaxExp - _MinExp);
            ratio = Mathf.Clamp(ratio, 0.0f, 1.0f);
            _ExpBar.fillAmount = ratio;
        }
        else
        {
            _ExpBar.fillAmount = 1.0f;
        }
    }

    private void UpdateSoulSprite()
    {
        string spriteName = ZBBaseSoulInfoTable.GetSoulSpriteName(_ResultSoulInfo.SoulType, _CurGrade);

        // 밝게 된 이미지
        spriteName += "B";
        _SoulSprite.spriteName = spriteName;
    }

    private void Process()
    {
        // Scaling by deltaTime keeps the fill speed independent of frame rate.
        _CurExp += Time.deltaTime * _UpdateSpeed;
        if (_CurExp > _ResultSoulInfo.Exp) _CurExp = (float)_ResultSoulInfo.Exp;   // 오버를 방지한다.

        // Only crossing the section's top reloads the section and speed. At most one section is
        // crossed per frame. The grade is checked only then, and the sprite and soul effect change
        // only when it rises. The experience effect plays on every crossing.
        if (_CurExp > _MaxExp)
        {
            ResetExpMinMax();

            // 등급이 변경되었는지 체크한다.
            int newGrade = ZBBaseSoulInfoTable.GetSoulGrade((int)_CurExp);
            if (newGrade > _CurGrade)
            {
                _CurGrade = newGrade;
                UpdateSoulSprite();
                PlaySoulEffect();
            }

            PlayExpEffect();
        }

        UpdateExpBar();

        // Ends at the target experience or at the table maximum, whichever comes first. A target
        // above the table maximum therefore stops at the maximum.
        if (_CurExp >= (float)_ResultSoulInfo.Exp || _CurExp >= (float)ZBBaseSoulInfoTable.MaxExp)
        {
            EndProcess();
        }
    }

    private void EndProcess()
    {
        // Setting End first stops Update from calling Process again and lets OnABB close the
        // dialog.
        _State = EState.End;

        // 결과 메세지를 설정한다.
        ZBPowSoulInfo prevSoulInfo;
        // The soul's previous stats are rebuilt from _PrevExp through the table rather than
        // stored.
        ZBBaseSoulInfoTable.GetPowSoulInfo(_ResultSoulInfo.SoulType, _PrevExp, out prevSoulInfo);

        float curSoulValue = _ResultSoulInfo.SoulValue;
        float prevSoulValue = prevSoulInfo.SoulValue;

        // Every type except SOUL_INFECTION is shown ten times larger, so 1.5 reads as 15. The
        // drag-drop items use the same rule.
        if (!_ResultSoulInfo.SoulType.Equals(ZBID.SOUL_INFECTION))
        {
            curSoulValue *= 10.0f;
            prevSoulValue *= 10.0f;
        }

        string message;

        // If grade and power level are unchanged, the short format gets only the new values (four
        // arguments). Otherwise the format gets the old values followed by the new ones (eight
        // arguments).
        if (prevSoulInfo.Grade == _ResultSoulInfo.Grade && prevSoulInfo.PowLevel == _ResultSoulInfo.PowLevel)
        {
            message = string.Format(ZBStringTable.Get("DNA_POW_SUCESS2"),
                ZBBaseSoulInfoTable.GetSoulColorStr(_ResultSoulInfo.Grade),
                ZBSoulInfo.GetGradeStr(_ResultSoulInfo),
                ZBStringTable.Get(_ResultSoulInfo.SoulType.ToString()),
                curSoulValue);
        }
        else
        {
            message = string.Format(ZBStringTable.Get("DNA_POW_SUCESS"),
                ZBBaseSoulInfoTable.GetSoulColorStr(prevSoulInfo.Grade),
                ZBSoulInfo.GetGradeStr(prevSoulInfo),
                ZBStringTable.Get(_ResultSoulInfo.SoulType.ToString()),
                prevSoulValue,
                ZBBaseSoulInfoTable.GetSoulColorStr(_ResultSoulInfo.Grade),
                ZBSoulInfo.GetGradeStr(_ResultSoulInfo),
                ZBStringTable.Get(_ResultSoulInfo.SoulType.ToString()),
                curSoulValue);
        }

        _SoulMessage.text = message;
        _SoulMessage.gameObject.SetActive(true);

        _IngMessage.gameObject.SetActive(false);

        ShowOKButton(true);
    }

    private void PlaySoulEffect()
    {
        _SoulEffectObj.SetActive(true);
        // The particle system is played only if the object has one; otherwise the object is only
        // activated.
        ParticleSystem ps = _SoulEffectObj.GetComponent<ParticleSystem>();
        if (ps != null)
        {
            ps.Play();
        }
    }

    private void PlayExpEffect()
    {
        _ExpEffectObj.SetActive(true);
        ZBUITwneer.PlayRecurs(_ExpEffectObj.transform, true);
    }

    private void ShowOKButton( bool bShow )
    {
        _OKBtnGrp.SetActive(bShow);
        if (bShow)
        {
            ZBUITwneer.PlayRecurs(_OKBtnGrp.transform, true);
        }
    }

    /// <summary>
    /// Reports the SOUL_POW_DONE task to the tutorial manager.
    /// </summary>
    public void OKButtonShown()
    {
        ZBSingletonObj<ZBTutorialManager>.Instance.TutorialTaskDone(ZBTTID.SOUL_POW_DONE);
    }

    public void OnOK()
    {
        // DNA_POW_DONE is broadcast before the dialog hides itself.
        ZBMessenger.Broadcast(ZBMsgID.DNA_POW_DONE);
        HideSelf();
    }

    public override void OnABB()
    {
        // The back action is ignored while the bar is still animating and acts as OK only after
        // EndProcess.
        if (_State == EState.End)
        {
            OnOK();
        }
    }
}
