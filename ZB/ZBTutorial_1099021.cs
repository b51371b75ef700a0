/*
 * Step that activates when 1099020 completes. It pauses the world, shows a cursor at touch point 1
 * and triggers the first zombie button. A rect touch then resumes the world and completes the
 * step.
 */
using UnityEngine;

public class ZBTutorial_1099021 : ZBSubTutorial {
	public const int TID = 1099021;

	override public int TutorialID {
		get {
			return TID;
		}
	}

	override public void OnTutorialTaskDone( int taskID, GameObject instigator, System.Object param1, System.Object param2 ) {
		if (taskID == ZBTTID.TUTORIAL_COMPLETE &&
		   (int)param1 == 1099020 ) {
			// 화면터치상태에서 상황캐릭터 발언창을 닫을때 시작
			if(IsNotActive()) { OnActive(); }
		} else if( taskID == ZBTTID.TUTORIAL_RECT_TOUCH) {
			// 연막 사용시 튜토리얼 완료
			if( IsActiveButNotCompleted() ) {
				OnComplete();
			}
		}
	}

	override protected void OnActive() {
		base.OnActive();
		
		// The pause lasts until OnComplete broadcasts RESUME_WORLD.
		ZBMessenger<ZBGameObject>.Broadcast( ZBMsgID.PAUSE_WORLD, null );
		
		ZBGame game = ZBSingletonObj<ZBApp>.Instance.CurGame;
		game.HUD.TutorialPanel.ShowCursor( 1, ZBTT.ECursorType.Down );
		game.HUD.BottomPanel.OnZombieButtonClick1();
	}

	override protected void OnComplete() {
		ZBMessenger<ZBGameObject>.Broadcast( ZBMsgID.RESUME_WORLD, null );
		
		// 설정 튜토리얼 종료 후 게임 시작
		ZBGame game = ZBSingletonObj<ZBApp>.Instance.CurGame;
		game.HUD.TutorialPanel.HideCursor();

		base.OnComplete();
	}
}
