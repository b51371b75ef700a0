/*
 * Shows a countdown in a label. The SetTimeCheck overloads store an optional prefix and format
 * type, then fix a deadline. While enabled, Update formats the remaining time each frame. Once
 * less than a second is left, it calls OnTimeEnd once and stops checking.
 */
using UnityEngine;
using System;

public class ZBUITimeCheck : MonoBehaviour 
{
    public System.Action    OnTimeEnd = null;

    private UILabel         _TimeLabel = null;
    private string          _FirstStr = string.Empty;
    /// <summary>
    /// Holds the deadline as an absolute time, not a duration.
    /// </summary>
    private DateTime        _RemainTime = DateTime.Now;
    private long            _ResetTime = 0;
    private int             _Type = 0;
    private bool            _IsTimeCheck = false;
    private bool            _IsTimeEnd = false;

    //-----------------
    // 상속 관계 함수
    //-----------------

    private void OnEnable()
    {
        _IsTimeCheck = true;
    }

    private void OnDisable()
    {
        _IsTimeCheck = false;
    }

    private void Update()
    {
        if(_IsTimeCheck)
        {
            TimeSpan time = _RemainTime - DateTime.Now;

            SetTimeLabel(time);

            // E.g. 0.4 s left gives TotalSeconds 0.4 < 1 and fires the handler. With no handler
            // attached, neither flag changes and the label keeps updating.
            if(!_IsTimeEnd && time.TotalSeconds < 1)
            {
                if(OnTimeEnd != null)
                {
                    OnTimeEnd();
                    _IsTimeEnd = true;
                    _IsTimeCheck = false;
                }
            }
        }
    }

    //------------------
    // 인터페이스 함수 
    //------------------

    /// <summary>
    /// 시간체크 UI를 불러온다
    /// </summary>
    /// <param name="label">적용 시킬 객체</param>
    /// <param name="remaintime">마지막 까지 남은 시간</param>
    public void SetTimeCheck(UILabel label, long remaintime)
    {
        _TimeLabel = label;
        // remaintime is in milliseconds, e.g. 90000 sets the deadline 90 s from now.
        _RemainTime = DateTime.Now.AddMilliseconds(remaintime).ToLocalTime();
        _IsTimeCheck = true;
        _IsTimeEnd = false;
    }

    /// <summary>
    /// 시간체크 UI를 불러온다
    /// </summary>
    /// <param name="label">적용 시킬 객체</param>
    /// <param name="remaintime">마지막 까지 남은 시간</param>
    /// <param name="firstr">UI앞에 불러 올 임시 문자열</param>
    public void SetTimeCheck(UILabel label, long remaintime, string firstr)
    {
        _FirstStr = firstr;
        SetTimeCheck(label, remaintime);
    }

    public void SetTimeCheck(UILabel label, long remaintime, string firstr, int itype)
    {
        _Type = itype;
        SetTimeCheck(label, remaintime, firstr);
    }

    public void SetTimeCheck(UILabel label, long remaintime, long resetTime, string firstr)
    {
        _ResetTime = resetTime;
        SetTimeCheck(label, remaintime, firstr);
    }

    /// <summary>
    /// 객체에 남은 시간을 표시한다
    /// </summary>
    /// <param name="timespan"></param>
    public void SetTimeLabel(TimeSpan timespan)
    {
        if(_TimeLabel == null)
            return;

        // Type 1 always shows days, hours and minutes, zeros included, e.g. "0 3 5" with unit
        // strings between.
        if(_Type.Equals(1))
        {
            _TimeLabel.text = _FirstStr + timespan.Days + ZBStringTable.Get("Day") + " " + timespan.Hours + ZBStringTable.Get("Hour") + " " + timespan.Minutes + ZBStringTable.Get("Minute");

            return;
        }

        // Otherwise only the largest nonzero unit and the next one are shown: 1 day 0 hours shows
        // days only, and 2 hours 30 minutes shows both.
        if(timespan.Days > 0)
        {
            if(timespan.Hours > 0)
            {
                _TimeLabel.text = _FirstStr + timespan.Days + ZBStringTable.Get("Day") + " " + timespan.Hours + ZBStringTable.Get("Hour");
            }
            else
            {
                _TimeLabel.text = _FirstStr + timespan.Days + ZBStringTable.Get("Day");
            }
        }
        else if(timespan.Hours > 0)
        {
            if(timespan.Minutes > 0)
            {
                _TimeLabel.text = _FirstStr + timespan.Hours + ZBStringTable.Get("Hour") + " " + timespan.Minutes + ZBStringTable.Get("Minute");
            }
            else
            {
                _TimeLabel.text = _FirstStr + timespan.Hours + ZBStringTable.Get("Hour");
            }
        }
        else if(timespan.Minutes > 0)
        {
            _TimeLabel.text = _FirstStr + timespan.Minutes + ZBStringTable.Get("Minute");
        }
        else
        {
            _TimeLabel.text = ZBStringTable.Get("NoMinute");
        }
    }
}
