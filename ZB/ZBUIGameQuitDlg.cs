/*
 * Confirmation dialog that shows the quit message, quits the app on OnExit and hides itself on
 * OnABB.
 */
using UnityEngine;


public class ZBUIGameQuitDlg : ZBUIDlg
{
	[SerializeField] private UILabel _DescLabel;

	public override void Activate (object param1, object param2)
	{
		base.Activate (param1, param2);

		_DescLabel.text = ZBStringTable.Get("MSG_QUITGAME");
	}

	public void OnExit()
	{
		ZBApp.Quit();
	}

	public override void OnABB()
	{
		HideSelf();
	}
}
