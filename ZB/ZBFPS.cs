/*
 * Counts frames in Update and, once more than one second of scaled time has gathered, shows that
 * count as the FPS label in OnGUI.
 */
using UnityEngine;

public class ZBFPS : MonoBehaviour {
	private int		_FrameCount;
	private int		_FPS;
	private float	_AccTime;
	
	
	public ZBFPS ()
	{
	}
	
	private void Awake()
	{
		_FrameCount = 0;
		_FPS = 0;
		_AccTime = 0f;
	}
	
	private void Update ()
	{
		_FrameCount ++;
		_AccTime += Time.deltaTime;
		
		if(_AccTime > 1f)
		{
			// Subtracting one second instead of zeroing carries the leftover time into the next
			// window.
			_AccTime -= 1f;
			_FPS = _FrameCount;
			_FrameCount = 0;
		}
	}
	
	private void OnGUI()
	{
		GUI.Label(new Rect(10, 50, 100, 20), "FPS : " + _FPS.ToString());
	}
}
