/*
 * Step that activates when 1099010 completes and shows a cursor at touch point 18. A rect touch
 * completes it, and completion starts the game load from the ready screen.
 */
using UnityEngine;

public class ZBTutorial_1099011 : ZBSubTutorial {
	public const int TID = 1099011;

	override public int TutorialID {
		get {
			return TID;
		}
	}

	override public void OnTutorialTaskDone( int taskID, GameObject instigator, System.Object param1, System.Object param2 ) {
		if(taskID == ZBTTID.TUTORIAL_COMPLETE &&
		   (int)param1 == 1099010 ) {
			// 튜토리얼(listID::1099010) 완료.
			// 개구리선택후 준비화면에서 튜토리얼시작
			if(IsNotActive()) { OnActive(); }
		} else if( taskID == ZBTTID.TUTORIAL_RECT_TOUCH) {
			// 빠른시작 선택시 튜토리얼 시작으로 전이됨
			if( IsActiveButNotCompleted() ) {
				OnComplete();
			}
		}
	}

	override protected void OnActive() {
		base.OnActive();
		ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel.ShowCursor(18, ZBTT.ECursorType.Down);
	}

	override protected void OnComplete() {
		// 개구리 소지 표식
		ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel.HideCursor();
		// Adds exactly one to Pill each time this step completes, before the game load begins.
		ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.Pill += 1;

		ZBUIReady ready = ZBSingletonObj<ZBUIManager>.Instance.ReadyScene.GetComponent<ZBUIReady>();
		ready.OnGotoGameLoad();
		base.OnComplete();
	}
}
