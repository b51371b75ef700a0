using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// Fires OnAlarm with an alarm ID once the timer passes each element's time. Absolute elements
/// compare against the total time since Reset. Relative elements compare against a shared counter
/// that is zeroed on every relative hit, so they chain one after another.
/// </summary>
public class ZBAlarm {
	public class Elem {
		public int		AlarmID;
		public float	AlarmTime;
		
		public bool	bRelMode;		// 기준시간 모드여부, true면 이전시간을 기준으로 함
		public bool		bLoop;
		
		public bool		bActivated;	// 경보발생 여부
		public Elem		PrevElem;		// 기준시간의 경우, 이전 Elem중 비활성화 아닌것을 기준으로 함
		
		public bool		bEnable = true;			// 경보시스템에 이 요소를 포함시킬것인가의 판단
		
		public Elem(int alarmID, float time, bool bRelMode = false, bool bLoop = false)
		{
			this.AlarmID = alarmID;
			this.AlarmTime = time;
			this.bRelMode = bRelMode;
			this.bLoop = bLoop;
			this.bEnable = true;
			this.PrevElem = null;
		}
	}
	
	public enum ETimeType { Normal, RealTime }		// 시간형식
	private float	_AbsAccTime;					// 절대누적시간
	private float	_RelAccTime;					// 상대누적시간 (각 Elem의 bRelMode에 설정에 따라 달라짐)
	
	private delegate float	DeltaTimeDelegate();	// 이 시스템이 사용하는 시간형태
	private DeltaTimeDelegate	DeltaTime;
	
	public Action<int>	OnAlarm;
	
	private List<Elem>	_ElemList = new List<Elem>();
	
	private bool	_bActive = true;
	
	// Constructors
	public ZBAlarm() : this(ETimeType.Normal) {}
	public ZBAlarm(ETimeType timeType)
	{
		SetTimeType(timeType);
	}
	
	public bool	Active
	{
		get { return _bActive; }
		set { _bActive = value; }
	}
	
	// 시간간격을 계산할때 사용하는 시간 설정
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
	public void Clear()
	{
		_ElemList.Clear();
		Reset();
	}
	
	public void Reset()
	{
		_AbsAccTime = 0f;
		_RelAccTime = 0f;
		foreach(Elem elem in _ElemList)
		{
			elem.bActivated = false;
			elem.bEnable = true;
		}
	}
	
	// OnAlarm 이벤트에 등록된 함수는 시간순으로 호출된다.
	public void AddAlarm(Elem elem)
	{
		// 이전 Elem을 저장
		Elem prevElem = _ElemList.Count > 0 ? _ElemList[_ElemList.Count-1] : null;
		
		_ElemList.Add(elem);
		elem.PrevElem = prevElem;
		elem.bActivated = false;
	}
	
	/// <summary>
	/// Only the first element with a matching ID is changed.
	/// </summary>
	public void EnableAlarm(int alarmID, bool bEnable)
	{
		for(int i=0; i<_ElemList.Count; i++)
			if(_ElemList[i].AlarmID == alarmID)
			{
				_ElemList[i].bEnable = bEnable;
				return;
			}
	}
	
	// 주기적으로 호출해야 된다
	public void Update()
	{
		if(!_bActive) return;
		if(_ElemList.Count <= 0) return;
		
		float	dt = DeltaTime();
		_AbsAccTime += dt;
		_RelAccTime += dt;
		
		foreach(Elem elem in _ElemList)
		{
			// 비활성태라면 생략
			if(!elem.bEnable) continue;
			
			// 활성화 조건 검사
			if(!elem.bActivated)
			{
				bool	bHit = false;
				
				if(elem.bRelMode)
				{
					// 기준시간 Elem인 경우
					
					// 이전 Elem 비활성화 검사, 이전 Elem중 비활성화가 아닌 Elem를 찾아야되므로, continue;
					Elem prevElem = elem.PrevElem;
					while(prevElem != null && !prevElem.bEnable)
						prevElem = prevElem.PrevElem;
					if(prevElem != null && !prevElem.bActivated)
						continue;
					
					if(_RelAccTime >= elem.AlarmTime)
					{
						_RelAccTime = 0f;
						bHit = true;
					}
				}
				else
				{
					// 절대시간 Elem인 경우
					if(_AbsAccTime >= elem.AlarmTime)
						bHit = true;
				}
				
				if(bHit)
				{
					if(OnAlarm != null)
						OnAlarm(elem.AlarmID);
					
					// A looping absolute element keeps firing on every Update once its time has
					// passed. A looping relative element fires again each time the shared counter
					// refills.
					if(!elem.bLoop)
						elem.bActivated = true;
				}
			}
		}
	}
}
