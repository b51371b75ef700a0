using UnityEngine;

// 실시간
public static class ZBRealTime
{
	private static float	_RealDeltaTime;
	
	// CurTime - _LastUpdateTime = _RealDeltaTime
	private static float	_LastUpdateTime;
	
	// _PauseTime != 0 이면 일시정지 상태이다.
	// _PauseTime과 Time.realTimeSinceStartup과의 값을 
	// _AccPauseTime에 누적하여 pause상태인 시간을 구한다.
	private static float	_PauseTime;
	
	// _RealDeltaTime = UpdateTime - _LastUpdateTime
	private static float	_AccPauseTime;
	
	// 모든 변수 값을 초기화한다.
	public static void Init()
	{
		_RealDeltaTime = 0f;
		_LastUpdateTime = Time.realtimeSinceStartup;
		// _Paused starts as true, so deltaTime stays 0 until Init runs.
		_Paused = false;
		
		_PauseTime = 0f;
		_AccPauseTime = 0f;
	}
	
	// TimeScale에 상관없이 일정한 Delta Time을 가지고 업데이트한다.
	public static void Update()
	{
		float updateTime = Time.realtimeSinceStartup;
		
		_RealDeltaTime = _Paused ? 0f : updateTime - _LastUpdateTime;

		// Caps a frame at 0.1 s, so a long stall does not make timers jump.
		_RealDeltaTime = Mathf.Min(_RealDeltaTime, 0.1f);
		
		_LastUpdateTime = updateTime;
	}
	
	// property
	public static float time
	{
		// Leaves out finished pauses. During a pause this value keeps rising until Resume.
		get { return Time.realtimeSinceStartup - _AccPauseTime; }
	}
	
	public static float deltaTime
	{
		get { return _RealDeltaTime; }
	}
	
	
	// Pause상태이면 Update하지 않고 현재시간을 유지한다.
	// 이 변수를 set할 때는 Pause_Method호출로 바꾸어라.
	private static bool _Paused = true;

	public static void Pause()
	{
		if(_Paused) return;
		
		_PauseTime = Time.realtimeSinceStartup;
		_Paused = true;
	}
	
	public static void Resume()
	{
		if(!_Paused) return;
		
		_AccPauseTime += Time.realtimeSinceStartup - _PauseTime;
		_PauseTime = 0f;
		
		_Paused = false;
	}
}
