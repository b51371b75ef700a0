/*
 * A one-shot countdown: Set stores a duration and callback and starts counting, each Update call
 * adds scaled or ZBRealTime delta time, and reaching the duration stops the timer and then calls
 * back.
 */
using UnityEngine;
using System;

public class ZBTimer
{
	public enum ETimeType { Normal, RealTime }		// 시간 형식
	
	private delegate float DeltaTimeDelegate();
	private DeltaTimeDelegate	DeltaTime;
	
	private float	_AlarmTime;
	private float	_ElapTime;
	/// <summary>
	/// False until Set, Start or Resume, so Update does nothing before then.
	/// </summary>
	private bool	_bActive;
	
	private Action _OnTimeOver;
	
	// Constructors
	public ZBTimer() : this(ETimeType.Normal) {}
	public ZBTimer(ETimeType timeType)
	{
		SetTimeType(timeType);
	}
	
	private void SetTimeType(ETimeType timeType)
	{
		switch(timeType)
		{
		case ETimeType.Normal:
			DeltaTime = DeltaTime_Normal;
			break;
		case ETimeType.RealTime:
			DeltaTime = DeltaTime_Real;
			break;
		}
	}
	private float DeltaTime_Normal() 
	{
		return Time.deltaTime;
	}
	
	private float DeltaTime_Real()
	{
		return ZBRealTime.deltaTime;
	}
	
	// Methods
	public void Update()
	{
		if(!_bActive)return;

		_ElapTime += DeltaTime();
		
		// A duration of zero or less fires on the first active Update.
		if(_ElapTime >= _AlarmTime)
			TimeOver();
	}
	
	public void Set(float time, System.Action onTimeOver)
	{
		_AlarmTime = time;
		_OnTimeOver = onTimeOver;
		
		Start();
	}

	
	public void Clear()
	{
		_bActive = false;
		_ElapTime = 0f;
	}
	
	public void Start()
	{
		_bActive = true;
		_ElapTime = 0;
	}
	
	public void Stop()
	{
		_bActive = false;
		_ElapTime = 0;
	}
	
	/// <summary>
	/// Unlike Stop, keeps the elapsed time so Resume continues from where it was.
	/// </summary>
	public void Pause()
	{
		_bActive = false;
	}
	
	public void Resume()
	{
		_bActive = true;
	}
	
	private void TimeOver()
	{
		// Cleared before the callback, so the callback can call Set or Start to run the timer
		// again.
		_bActive = false;
		
		if(_OnTimeOver != null)
			_OnTimeOver();
	}
	
	
}
