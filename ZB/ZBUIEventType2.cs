/*
 * Event panel whose click opens the event's link in a web view, skipped when LinkUrl is null or at
 * most one character long.
 */
using UnityEngine;

public class ZBUIEventType2 : ZBUIEventTypeBase
{
	void Start () {
	
	}
	
	void Update () {
	
	}

	public void OnEventClick()
	{
        if (_Info.LinkUrl != null && _Info.LinkUrl.Length > 1)
        {
            HSPUiUri uri = HSPUiFactory.GetUiUri("webview");
            uri.SetParameter("weburl", _Info.LinkUrl);
            HSPUiLauncher.GetInstance().Launch(uri);
        }
	}
}
