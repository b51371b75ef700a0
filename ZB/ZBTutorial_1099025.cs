using UnityEngine;

public class ZBTutorial_1099025 : ZBSubTutorial {
	public const int TID = 1099025;

	private ZBTimer _Timer = new ZBTimer();
	
	override public int TutorialID {
		get {
			return TID;
		}
	}

	override public void Update() {
		_Timer.Update();
	}
	
	/// <summary>
	/// Sequence: the timer opens the commentary, COMMENTARY_OPENED shows the touch panel, a screen
	/// touch (Start) closes the commentary and the touch panel, and COMMENTARY_CLOSED completes the
	/// step.
	/// </summary>
	override public void OnTutorialTaskDone( int taskID, GameObject instigator, System.Object param1, System.Object param2 ) {
		if(taskID == ZBTTID.TUTORIAL_COMPLETE &&
		   (int)param1 == 1099024 ) {
			// 튜토리얼(listID::1099024) 완료.
			// 연막을 사용후 시작
			if(IsNotActive()) { OnActive(); }
		} else if( taskID == ZBTTID.TUTORIAL_SCREEN_TOUCH ) {
			// 터치상태에서 화면을 터치하면 데이터튜토리얼을 나가게 된다.
			if( IsActiveButNotStarted() ) {
				OnStart();
			}
		} else if( taskID == ZBTTID.LALA_OPENED ) {
			// 코멘터리 발언창이 열리면 터치상태 패널을 갱신
			if( IsActiveButNotCompleted() ) {
				LalaOpened();
			}
		} else if( taskID == ZBTTID.LALA_CLOSED) {
			// 코멘터리 발언창이 닫히면 본 튜토리얼을 종료
			if( IsActiveButNotCompleted() ) {
				LalaClosed();
			}
		}
	}

	/// <summary>
	/// After 5 seconds OpenLala pauses the game and shows the commentary. The input block raised in
	/// 1099020 is still up meanwhile.
	/// </summary>
	override protected void OnActive() {
		base.OnActive();
		
		// 화면의 LOCK 상태를유지하여 게임은 중지상태를 유지하면서
		// 5초정도 지연후에 연막사용메시지를 출력한다.
		_Timer.Set( 5f, OpenLala );
	}

	override protected void OnStart() {
		base.OnStart();
		ZBUIGmPanelTutorial tutPanel = ZBSingletonObj<ZBApp>.Instance.CurGame.HUD.TutorialPanel;

		// 기존 코멘터리를 내림
		tutPanel.LalaPanel.Close();

		// 화면터치를 중지시킴
		tutPanel.HideTouchScreenPanel();
	}
	
	/// <summary>
	/// Resumes the game and removes the speech background and the input block left up since
	/// 1099020.
	/// </summary>
	override protected void OnComplete() {
		ZBMessenger<ZBGameObject>.Broadcast( ZBMsgID.RESUME_WORLD, null );
		
		// 말풍선타입 코멘터리 종료
		ZBUIGmPanelTutorial tutPanel = ZBSingletonObj<ZBApp>.Instance.CurGame.HUD.TutorialPanel;
		tutPanel.HideSpeechBGPanel();
		tutPanel.HideInputBlockPanel();
		
		base.OnComplete();
	}

	private void OpenLala() {
		ZBMessenger<ZBGameObject>.Broadcast( ZBMsgID.PAUSE_WORLD, null );
		
		// 게임을 정지시킨 후 튜토리얼 시작
		// 튜토리얼 내용 : LALA
		ZBUIGmPanelTutorial tutPanel = ZBSingletonObj<ZBApp>.Instance.CurGame.HUD.TutorialPanel;
		tutPanel.LalaPanel.Open( ZBTT.LALA_IMG_NAME, ZBStringTable.Get( "TUTORIAL_LALA_99_2" ) );
		tutPanel.ShowSpeechBGPanel();
	}

	private void LalaOpened() {
		// 게임진행은 정지상태이며, 화면을 터치할 수 있도록 한다.
		ZBSingletonObj<ZBApp>.Instance.CurGame.HUD.TutorialPanel.ShowTouchScreenPanel();
	}

	private void LalaClosed() {
		OnComplete();
	}
}
