/*
 * Step that starts in two phases. Completion of 1099011 only records COMPLETE_PREV_TT, and the
 * step activates on the next FRIENDS_LIST_CLOSED. A rect touch then completes it.
 */
using UnityEngine;

public class ZBTutorial_1099012 : ZBSubTutorial {
	public const int TID = 1099012;

	private const int COMPLETE_PREV_TT = 1;
	private ZBBitFlags _Flags = new ZBBitFlags();

	override public int TutorialID {
		get {
			return TID;
		}
	}

	override public void OnTutorialTaskDone( int taskID, GameObject instigator, System.Object param1, System.Object param2 ) {
		if(taskID == ZBTTID.TUTORIAL_COMPLETE &&
		   (int)param1 == 1099011 ) {
			// 빠른시작 클릭시 후 튜토리얼시작 준비.
			if(IsNotActive()) { _Flags.Set(COMPLETE_PREV_TT); }
		} else if( taskID == ZBTTID.FRIENDS_LIST_CLOSED ) {
			// 친구목록이 닫히면 튜토리얼 시작
			if( IsNotActive() && _Flags.IsSet(COMPLETE_PREV_TT) ) {
				OnActive();
			}
		} else if( taskID == ZBTTID.TUTORIAL_RECT_TOUCH) {
			// 친구지원에서 도움요청선택시 튜토리얼 완료
			if( IsActiveButNotCompleted() ) {
				OnComplete();
			}
		}
	}

	override protected void OnActive() {
		base.OnActive();

		ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel.ShowCursor(11, ZBTT.ECursorType.Up);
	}

	override protected void OnComplete() {
		ZBUITopInformation topInfo = ZBSingletonObj<ZBUIManager>.Instance.TopInfo;
		
		// Resets FriendUserIndex to 0 on completion, before the cursor is hidden.
		topInfo.FriendSelect.FriendUserIndex = 0;
		topInfo.TutorialPanel.HideCursor();
		
		base.OnComplete();
	}
}
