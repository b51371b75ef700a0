using UnityEngine;

// Time.timeScale을 0으로 하기 위해, 값을 다시 원상태로 회복하기위해, 원래 TimeScale 값을 저장하는 static클래스
public static class ZBTimeController 
{
	// 원래 TimeScale값을 저장하는 변수
	private static float _PrevTimeScale;
	
	
	private static int _PauseCount = 0;
	
	
	public static void Init()
	{
		Time.timeScale = 1f;
		_PrevTimeScale = 0f;
		
		_PauseCount = 0;
	}
	
	public static void Pause()
	{
		if(++_PauseCount == 1)
		{
			_PrevTimeScale = Time.timeScale;
			
			Time.timeScale = 0f;
		}
	}
	
	public static void Resume()
	{
		if(--_PauseCount == 0)
		{
			Time.timeScale = _PrevTimeScale;
			_PrevTimeScale = 0f;
		}
	}
}
