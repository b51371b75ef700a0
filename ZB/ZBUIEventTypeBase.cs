/*
 * Shared base for event panels: SetupInfo fills the optional title and description, shows a
 * placeholder image while the event image downloads, and starts a countdown that asks the server
 * for fresh event data when it runs out. The subclasses here call it first and then read _Info.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public class ZBUIEventTypeBase : MonoBehaviour
{
	[SerializeField] private UILabel _Title;
	[SerializeField] private UILabel _Desc;
	[SerializeField] private UILabel _Time;
	[SerializeField] private UITexture _Img;
	[SerializeField] private Texture2D _NonImg;

	protected ZBUITimeCheck 	_TimeCheck;
	protected ZBEventInfo		_Info;

	private bool _bTimeCheck = false;

	public virtual void OnEnable()
	{
	}
	
	public virtual void OnDisable()
	{
		_bTimeCheck = false;
	}
	
	public virtual void SetupInfo(ZBEventInfo info)
	{
		_Info = info;

		if(_Title != null)
		{
			_Title.text = _Info.Title;
		}

		if(_Desc != null)
		{
			_Desc.text = _Info.Desc;
		}
		
		if(_TimeCheck == null)
		{
			_TimeCheck = this.gameObject.AddComponent<ZBUITimeCheck>();
		}

		_Img.mainTexture = _NonImg;
		if(_Info.EventCheckType == 8) //ONCECHANCE전용 이미지.
			StartCoroutine(EventImageLoad(new WWW(ZBSingletonObj<ZBApp>.Instance.AssetURL + "onemorechance.png")));
		else
			StartCoroutine(EventImageLoad(new WWW(_Info.ImgUrl)));

		if(_Time != null)
		{
			// Remaining time in milliseconds is reduced by the time passed since CurrentTime, for
			// example 60000 with 15 seconds elapsed leaves 45000.
			long remainingTime = _Info.RemainingTime - (long)(DateTime.Now - _Info.CurrentTime).TotalMilliseconds;			
			_TimeCheck.SetTimeCheck(_Time, remainingTime, string.Empty);
			if(_TimeCheck.OnTimeEnd == null)
			{
				_TimeCheck.OnTimeEnd = OnTimeEnd;
			}
		}
	}

	private void OnTimeEnd()
	{
		ZBSingletonObj<ZBServerManager>.Instance.SendGetEvent();
	}

	IEnumerator EventImageLoad(WWW www)
	{
		yield return www;
		// On a download error the placeholder texture stays.
		if(string.IsNullOrEmpty(www.error))
		{
			_Img.mainTexture = www.texture;
		}
	}
}
