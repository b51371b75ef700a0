/*
 * Item drop step that activates when 1099021 completes and pauses the world. A rect touch moves
 * the step to Start, which resumes the world and spawns the selected item at touch point 6. The
 * step then completes after a one-second real-time delay.
 */
using UnityEngine;

public class ZBTutorial_1099022 : ZBSubTutorial {
	public const int TID = 1099022;

	private ZBTimer _Timer = new ZBTimer( ZBTimer.ETimeType.RealTime );

	override public int TutorialID {
		get {
			return TID;
		}
	}
	
	/// <summary>
	/// The timer only advances while the parent's Update ticks this step, which it does only when
	/// the step is active.
	/// </summary>
	override public void Update() {
		_Timer.Update();
	}

	override public void OnTutorialTaskDone( int taskID, GameObject instigator, System.Object param1, System.Object param2 ) {
		if (taskID == ZBTTID.TUTORIAL_COMPLETE &&
		   (int)param1 == 1099021 ) {
			// 튜토리얼(listID::1099021) 완료.
			// 상황캐릭터 발언창을 닫을때 시작
			if(IsNotActive()) { OnActive(); }
		} else if(taskID == ZBTTID.TUTORIAL_RECT_TOUCH){
			// 유저 동작시 아이템을 놓는다
			if( IsActiveButNotStarted() ) {
				OnStart();
			}
		}
	}

	override protected void OnActive() {
		base.OnActive();

		ZBMessenger<ZBGameObject>.Broadcast( ZBMsgID.PAUSE_WORLD, null );

		// 에티터상에서 위치조정
		ZBSingletonObj<ZBApp>.Instance.CurGame.HUD.TutorialPanel.ShowCursor( 6, ZBTT.ECursorType.Up );
	}
	
	override protected void OnStart() {
		base.OnStart();

		ZBMessenger<ZBGameObject>.Broadcast( ZBMsgID.RESUME_WORLD, null );

		// 아이템을 놓음.
		ZBGame game = ZBSingletonObj<ZBApp>.Instance.CurGame;
		
		game.HUD.TutorialPanel.HideCursor();
		// Converts the UI position of touch point 6 to a world position for the spawn.
		Vector2 dropPos = game.HUD.UIPosToWorldPos( game.HUD.TutorialPanel.GetTouchPointPos(6) );
		game.SpawnSelectedItem( dropPos );
		
		// 지연된 시간후에 코멘터리 시작
		_Timer.Set( 1.0f, OnComplete );
	}

	override protected void OnComplete() {
		
		base.OnComplete();
	}
}
