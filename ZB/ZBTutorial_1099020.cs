/*
 * In-game step. Completion of 1099013 only records a flag, and the step activates on the following
 * ENTER_GAME. Activation needs item 609003 in the item slots; without it the HUD tutorial panel is
 * cleared and the parent tutorial is deprecated. Otherwise input is blocked and a cursor is shown.
 */
using UnityEngine;

public class ZBTutorial_1099020 : ZBSubTutorial {
	public const int TID = 1099020;

	private const int COMPLETE_PREV_TT = 1;
	private ZBBitFlags _Flags = new ZBBitFlags();

	override public int TutorialID {
		get {
			return TID;
		}
	}

	override public void OnTutorialTaskDone( int taskID, GameObject instigator, System.Object param1, System.Object param2 ) {
		if(taskID == ZBTTID.TUTORIAL_COMPLETE &&
		   (int)param1 == 1099013 ) {
			// 도움요청후 후 튜토리얼시작 준비.
			if(IsNotActive()) { _Flags.Set(COMPLETE_PREV_TT); }
		} else if( taskID == ZBTTID.ENTER_GAME ) {
			// 로딩완료 후 튜토리얼 시작
			if( IsNotActive() && _Flags.IsSet(COMPLETE_PREV_TT) ) {
				OnActive();
			}
		} else if (taskID == ZBTTID.TUTORIAL_RECT_TOUCH) {
			// 연막 사용시 튜토리얼 완료
			if( IsActiveButNotCompleted() ) {
				OnComplete();
			}
		}
	}

	override protected void OnActive() {
		base.OnActive();

		// 1099023 looks up the same item id to choose its slot.
		if( ZBSingletonObj<ZBApp>.Instance.UserData.ItemSlot.IsItemInfo(609003) == false ) {
			OnError();
			return;
		}
		
		ZBGame game = ZBSingletonObj<ZBApp>.Instance.CurGame;
		// The input block panel stays shown after this step; 1099025 hides it when it completes.
		game.HUD.TutorialPanel.ShowInputBlockPanel();	// 버튼 잠금.
		game.HUD.TutorialPanel.ShowCursor(5, ZBTT.ECursorType.Up);
	}

	override protected void OnComplete() {
		// 설정 튜토리얼 종료 후 게임 시작
		ZBGame game = ZBSingletonObj<ZBApp>.Instance.CurGame;
		game.HUD.TutorialPanel.HideCursor();

		// 게임시작-게임시작이 끝나면 튜토리얼 시작.
		game.HUD.OnStartButtonClick();

		base.OnComplete();
	}

	private void OnError() {
		ZBSingletonObj<ZBApp>.Instance.CurGame.HUD.TutorialPanel.Clear();
		_ParentTutorial.Deprecate();
	}
}
