/*
 * Step that activates when 1099012 completes and shows a cursor at touch point 12. A rect touch
 * completes it by confirming the friend selection.
 */
using UnityEngine;

public class ZBTutorial_1099013 : ZBSubTutorial {
	public const int TID = 1099013;

	override public int TutorialID {
		get {
			return TID;
		}
	}

	override public void OnTutorialTaskDone( int taskID, GameObject instigator, System.Object param1, System.Object param2 ) {
		if(taskID == ZBTTID.TUTORIAL_COMPLETE &&
		   (int)param1 == 1099012 ) {
			// 튜토리얼(listID::1099012) 완료.
			// 친구목록이 뜨면 이 튜토리얼 시작.
			if(IsNotActive()) { OnActive(); }
		} else if( taskID == ZBTTID.TUTORIAL_RECT_TOUCH) {
			// 친구지원확인창에서 확인선택시 튜토리얼 완료
			if( IsActiveButNotCompleted() ) {
				OnComplete();
			}
		}
	}

	override protected void OnActive() {
		base.OnActive();

		ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel.ShowCursor(12, ZBTT.ECursorType.Down);
	}

	override protected void OnComplete() {
		ZBUITopInformation topInfo = ZBSingletonObj<ZBUIManager>.Instance.TopInfo;
		
		topInfo.TutorialPanel.HideCursor();
		
		// The confirmation runs before base.OnComplete, so it happens before the parent is told.
		topInfo.FriendSelect.OnOk();
		
		base.OnComplete();
	}
}
