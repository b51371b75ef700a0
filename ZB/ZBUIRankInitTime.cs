/*
 * Counts down to the rank reset time in a label that is rebuilt once a second. The target time is
 * either given as a DateTime or computed from the local clock and the reset day, hour and minute
 * in ZBGameDef. When it is reached, the countdown stops and sends OnPassRankInitTime to the target
 * passed to Init.
 */
using UnityEngine;
using System.Collections;

public class ZBUIRankInitTime : MonoBehaviour
{

	[SerializeField]	private	UILabel		_TimeLabel;
	
	private	System.DateTime		_RankInitTime;
	private GameObject			_MsgTarget;

    void OnDisable()
    {
        StopCoroutine("UpdateRankInitTime");
    }
	
	private System.Text.StringBuilder _TimeStr = new System.Text.StringBuilder(128);
	
	public void Init(GameObject msgTarget)
	{
		_MsgTarget = msgTarget;
		
		_TimeLabel.text = string.Empty;
	}
	
	public void UpdateInfo()
	{		
		StartCoroutine("UpdateRankInitTime");		
	}
	
    /// <summary>
    /// Computes the next weekly reset from the local clock: the number of days ahead to
    /// RANK_INIT_DAY, with the same day counting as today if the reset time is still to come and as
    /// 7 days later once it has passed. E.g. if RANK_INIT_DAY were 1 and today were 4, moveDay = (7
    /// - 4) + 1 = 4.
    /// </summary>
    public void ResetRankInitTime()
    {
        System.DateTime curTime = System.DateTime.Now;
        int day = (int)curTime.DayOfWeek;   // 0 ~ 6 (sun ~ sat)
       
        int moveDay;
        if( day == ZBGameDef.RANK_INIT_DAY )
        {
            if( curTime.Hour > ZBGameDef.RANK_INIT_HOUR || ( curTime.Hour == ZBGameDef.RANK_INIT_HOUR && curTime.Minute >= ZBGameDef.RANK_INIT_MINUTE ) )
                moveDay	= 7;
            else 
                moveDay	= 0;
        }
        else if(  day > ZBGameDef.RANK_INIT_DAY )
        {
            moveDay = (7 - day) + ZBGameDef.RANK_INIT_DAY;
        }
        else
        {
            moveDay = ZBGameDef.RANK_INIT_DAY - day;
        }
		
		System.DateTime nextTimeStamp 	= curTime.AddDays(moveDay);
		
		// Only the date is taken from the shifted time; the hour and minute come from the
		// constants and seconds are zeroed.
		_RankInitTime					= new System.DateTime(nextTimeStamp.Year, nextTimeStamp.Month, nextTimeStamp.Day, ZBGameDef.RANK_INIT_HOUR, ZBGameDef.RANK_INIT_MINUTE, 0);
    }
    public void ResetRankInitTime(System.DateTime time)
    {
        _RankInitTime = time;
    }
	
	IEnumerator UpdateRankInitTime()
	{
		while (true)
		{
			// Compared with local DateTime.Now, so the reset time must be in local time as well.
			System.TimeSpan remainTime = _RankInitTime - System.DateTime.Now;
			
			// RankInitTimePassed stops this coroutine by name, and the yield hands control back so
			// that the stop takes effect.
			if (remainTime.TotalSeconds <= 0)
			{
				RankInitTimePassed();
				yield return null;
			}
			
			// Clearing the length reuses the builder instead of allocating a new string builder
			// every second.
			_TimeStr.Length = 0;
			// Zero parts are left out and seconds are never shown, so under one minute of
			// remaining time the label becomes empty.
			if (remainTime.Days > 0)
            {
                _TimeStr.Append(remainTime.Days);
                _TimeStr.Append(ZBStringTable.Get("Day"));
				_TimeStr.Append(" ");
            }
            if (remainTime.Hours > 0)
            {
                _TimeStr.Append(remainTime.Hours);
                _TimeStr.Append(ZBStringTable.Get("Hour"));
				_TimeStr.Append(" ");
            }
            if (remainTime.Minutes > 0)
            {
                _TimeStr.Append(remainTime.Minutes);
                _TimeStr.Append(ZBStringTable.Get("Minute"));
				_TimeStr.Append(" ");
            }		
			
			_TimeLabel.text = _TimeStr.ToString();
			
			yield return new WaitForSeconds(1);
		}
	}
	
	/// <summary>
	/// DontRequireReceiver keeps SendMessage from logging an error when the target has no
	/// OnPassRankInitTime.
	/// </summary>
	private void RankInitTimePassed()
	{
		StopCoroutine("UpdateRankInitTime");
		
		if (_MsgTarget != null)
			_MsgTarget.SendMessage("OnPassRankInitTime", SendMessageOptions.DontRequireReceiver);
	}
}
