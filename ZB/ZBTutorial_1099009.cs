/*
 * Step that activates when 1099008 completes and shows a cursor at touch point 16. The first rect
 * touch completes it, and completion hides the cursor and closes the mail dialog.
 */
using UnityEngine;

public class ZBTutorial_1099009 : ZBSubTutorial {
	public const int TID = 1099009;

	override public int TutorialID {
		get {
			return TID;
		}
	}

	override public void OnTutorialTaskDone( int taskID, GameObject instigator, System.Object param1, System.Object param2 ) {
		if (taskID == ZBTTID.TUTORIAL_COMPLETE &&
		   (int)param1 == 1099008 ) {
			// 튜토리얼(listID::1099008) 완료.
			if(IsNotActive()) { OnActive(); }
		} else if( taskID == ZBTTID.TUTORIAL_RECT_TOUCH) {
			// 유저 동작시 튜토리얼 완료.
			if( IsActiveButNotCompleted() ) {
				OnComplete();
			}
		}
	}

	override protected void OnActive() {
		base.OnActive();
		ZBUITopInformation topInfo = ZBSingletonObj<ZBUIManager>.Instance.TopInfo;
		topInfo.TutorialPanel.ShowCursor(16, ZBTT.ECursorType.Up);
	}

	override protected void OnComplete() {
		ZBUITopInformation topInfo = ZBSingletonObj<ZBUIManager>.Instance.TopInfo;
		topInfo.TutorialPanel.HideCursor();

		ZBUIMailDlg dlg = topInfo.FindDlg(ZBRes.EDlgID.Mail) as ZBUIMailDlg;
		dlg.OnCloseClick();

		// The dialog closes before the state changes, so the close happens before the parent is
		// told.
		base.OnComplete();
	}
}
