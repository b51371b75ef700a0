/*
 * Step that activates when 1099009 completes. It points at the ready-screen item list entry at
 * FROG_ITEM_INDEX, and a rect touch selects that entry and completes the step.
 */
using UnityEngine;

public class ZBTutorial_1099010 : ZBSubTutorial {
	public const int TID = 1099010;

	private const int FROG_ITEM_INDEX = 2;

	override public int TutorialID {
		get {
			return TID;
		}
	}

	override public void OnTutorialTaskDone( int taskID, GameObject instigator, System.Object param1, System.Object param2 ) {
		if(taskID == ZBTTID.TUTORIAL_COMPLETE &&
			(int)param1 == 1099009 ) {
			// 우편함이 닫히면 준비화면의 튜토리얼시작
			if(IsNotActive()) { OnActive(); }
		} else if( taskID == ZBTTID.TUTORIAL_RECT_TOUCH) {
			// 개구리 선택시 완료.
			if( IsActiveButNotCompleted() ) {
				SelectFrogItem();
			}
		}
	}

	override protected void OnActive() {
		base.OnActive();
		
		// 이미 개구리가 있으면 건너뛴다.
		ZBUIReady ready = ZBSingletonObj<ZBUIManager>.Instance.ReadyScene.GetComponent<ZBUIReady>();
		// Reads entry 2 of ItemList, so the list must hold at least three items.
		ZBUIReadyItem readyItem = ready.ItemShop.ItemList[FROG_ITEM_INDEX] as ZBUIReadyItem;
		if( readyItem.IsUse ) {
			// Completing inside activation means the parent sees the step become active and
			// complete within the same call.
			OnComplete();
			return;
		}

		ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel.ShowCursor(17, ZBTT.ECursorType.Down);
	}

	override protected void OnComplete() {
		base.OnComplete();
	}

	private void SelectFrogItem() {
		ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel.HideCursor();
		
		// 개구리 선택시
		ZBUIReady ready = ZBSingletonObj<ZBUIManager>.Instance.ReadyScene.GetComponent<ZBUIReady>();
		ready.ItemShop.ItemList[FROG_ITEM_INDEX].OnItemSelect();

		// The item is selected before completion, so it is chosen by the time the next step
		// activates.
		OnComplete();
	}
}
