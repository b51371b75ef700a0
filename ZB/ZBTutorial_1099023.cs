/*
 * Step that activates when 1099022 completes. It pauses the world and points at the item slot
 * holding item 609003. A rect touch resumes the world and selects that same slot.
 */
using UnityEngine;

public class ZBTutorial_1099023 : ZBSubTutorial {
	public const int TID = 1099023;

	private int _SlotIndex;

	override public int TutorialID {
		get {
			return TID;
		}
	}
	
	override public void OnTutorialTaskDone( int taskID, GameObject instigator, System.Object param1, System.Object param2 ) {
		if (taskID == ZBTTID.TUTORIAL_COMPLETE &&
		   (int)param1 == 1099022 ) {
			// 튜토리얼(listID::1099022) 완료.
			// 상황캐릭터 발언창을 닫을때 시작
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
		
		ZBMessenger<ZBGameObject>.Broadcast( ZBMsgID.PAUSE_WORLD, null );
		
		// Stored so that OnComplete selects the slot the cursor pointed at.
		_SlotIndex = ZBSingletonObj<ZBApp>.Instance.UserData.ItemSlot.GetSlotIndexByItemID( 609003 );
		// Touch points for the slots start at 7, so slot index 2 uses touch point 9.
		ZBSingletonObj<ZBApp>.Instance.CurGame.HUD.TutorialPanel.ShowCursor( 7 + _SlotIndex, ZBTT.ECursorType.Down );
	}
	
	override protected void OnComplete() {
		ZBMessenger<ZBGameObject>.Broadcast( ZBMsgID.RESUME_WORLD, null );

		// 설정 튜토리얼 종료 후 게임 시작
		ZBGame game = ZBSingletonObj<ZBApp>.Instance.CurGame;

		game.HUD.TutorialPanel.HideCursor();
		game.HUD.BottomPanel.OnItemSelect( _SlotIndex );

		base.OnComplete();
	}
}
