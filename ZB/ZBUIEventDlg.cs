/*
 * Shows an event popup that hosts four event panels and, on activation, makes one of them visible
 * according to the event's type and hands it the event data. The owner HUD is kept both in the
 * base dialog and in _HUD, and OnABB simply hides the dialog.
 */
using UnityEngine;

public class ZBUIEventDlg : ZBUIDlg
{
	protected ZBUIHUD _HUD;

	public override ZBUIHUD OwnerHUD
	{
		set {
			base.OwnerHUD = value;
			_HUD = value;
		}
	}

	[SerializeField] private ZBUIEventTypeBase _UIEvent1;
	[SerializeField] private ZBUIEventTypeBase _UIEvent2;
	[SerializeField] private ZBUIEventTypeBase _UIEvent3;
	[SerializeField] private ZBUIEventTypeBase _UIEvent4;

	public override void Activate(object param1, object param2)
	{
		// After the base activation, the bg object under ani is switched off and straight back on,
		// so its components go through disable and enable again.
		base.Activate(param1, param2);

		//애니메이션 초기화 문제로.
		transform.FindChild("ani").FindChild("bg").gameObject.SetActive(false);
		transform.FindChild("ani").FindChild("bg").gameObject.SetActive(true);

		// param1 is expected to carry a ZBEventInfo; Type 1 to 4 selects _UIEvent1 to _UIEvent4,
		// and any other value leaves every panel's active state as it was.
		ZBEventInfo info = param1 as ZBEventInfo;
		if(info.Type.Equals(1))
		{
			_UIEvent1.gameObject.SetActive(true);
			_UIEvent2.gameObject.SetActive(false);
			_UIEvent3.gameObject.SetActive(false);
			_UIEvent4.gameObject.SetActive(false);
			_UIEvent1.SetupInfo(info);
		}
		else if(info.Type.Equals(2))
		{
			_UIEvent1.gameObject.SetActive(false);
			_UIEvent2.gameObject.SetActive(true);
			_UIEvent3.gameObject.SetActive(false);
			_UIEvent4.gameObject.SetActive(false);
			_UIEvent2.SetupInfo(info);
		}
		else if(info.Type.Equals(3))
		{
			_UIEvent1.gameObject.SetActive(false);
			_UIEvent2.gameObject.SetActive(false);
			_UIEvent3.gameObject.SetActive(true);
			_UIEvent4.gameObject.SetActive(false);
			_UIEvent3.SetupInfo(info);
		}
		else if(info.Type.Equals(4))
		{
			_UIEvent1.gameObject.SetActive(false);
			_UIEvent2.gameObject.SetActive(false);
			_UIEvent3.gameObject.SetActive(false);
			_UIEvent4.gameObject.SetActive(true);
			_UIEvent4.SetupInfo(info);
		}
	}

	public override void Deactivate()
	{
		base.Deactivate();
	}

	public override void OnABB()
	{
		HideSelf();
	}
}
