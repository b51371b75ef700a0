/*
 * Drag step that activates when 1099023 completes. It pauses the world, shows a drag cursor and
 * hooks the drag panel's touch callbacks. Touch down and a valid release are forwarded to
 * ItemUseGrp2. Only a release inside the panel at least 51 units left of the touch-down point
 * resumes the world and completes the step; any other release shows the drag cursor again and
 * keeps the step active.
 */
using UnityEngine;

public class ZBTutorial_1099024 : ZBSubTutorial {
	public const int TID = 1099024;

	private float _TouchDownPosX;
	
	override public int TutorialID {
		get {
			return TID;
		}
	}

	/// <summary>
	/// Rect touches are ignored here, so only the drag in OnEndDrag can complete this step.
	/// </summary>
	override public void OnTutorialTaskDone( int taskID, GameObject instigator, System.Object param1, System.Object param2 ) {
		if (taskID == ZBTTID.TUTORIAL_COMPLETE &&
		   (int)param1 == 1099023 &&
		   IsNotActive()) {
			OnActive();
		}
	}

	override protected void OnActive() {
		base.OnActive();
		
		ZBMessenger<ZBGameObject>.Broadcast( ZBMsgID.PAUSE_WORLD, null );
		
		ZBUIGmPanelTutorial tutPanel = ZBSingletonObj<ZBApp>.Instance.CurGame.HUD.TutorialPanel;
		tutPanel.ShowDragCursor( 10, 11, 1.0f );
		tutPanel.DragPanel.OnOneTouchDown = OnBeginDrag;
		tutPanel.DragPanel.OnOneTouchUp = OnEndDrag;
		tutPanel.DragPanel.SetDragObjInfo( null, string.Empty );
		tutPanel.SetDragRectInfo(10, 10);
		tutPanel.ShowDragPanel();
	}
	
	override protected void OnComplete() {
		ZBUIGmPanelTutorial tutPanel = ZBSingletonObj<ZBApp>.Instance.CurGame.HUD.TutorialPanel;
		
		// The callbacks are cleared so that later touches on the drag panel no longer reach this
		// step.
		tutPanel.DragPanel.OnOneTouchDown = null;
		tutPanel.DragPanel.OnOneTouchUp = null;
		tutPanel.HideDragPanel();

		base.OnComplete();
	}

	private void OnBeginDrag( Vector2 touchPos ) {
		// 드레깅을 하는 시점에서 터치가 시작된 포지션을 보관한다.
		// 보관할때 'X' 값만 저장하여 이 값으로 수평 이동을 체크하도록 한다.
		_TouchDownPosX = touchPos.x;
		
		ZBSingletonObj<ZBApp>.Instance.CurGame.HUD.TutorialPanel.HideCursor();
		ZBSingletonObj<ZBApp>.Instance.CurGame.HUD.ItemUsePanel.ItemUseGrp2.TP_OnOneTouchDown( touchPos );
	}
	
	private void OnEndDrag( Vector2 touchPos, bool bInside ) {
		ZBUIGmPanelTutorial tutPanel = ZBSingletonObj<ZBApp>.Instance.CurGame.HUD.TutorialPanel;
		
		// Down at x 300 and up at 240 gives 60, which completes the step. Up at 260 gives 40, and
		// a drag to the right gives a negative value; neither completes.
		if( bInside && _TouchDownPosX - touchPos.x > 50 ) {
			ZBMessenger<ZBGameObject>.Broadcast( ZBMsgID.RESUME_WORLD, null );

			ZBSingletonObj<ZBApp>.Instance.CurGame.HUD.ItemUsePanel.ItemUseGrp2.TP_OnOneTouchUp( touchPos, bInside );
			ZBSingletonObj<ZBApp>.Instance.CurGame.HUD.TutorialPanel.HideCursor();
			OnComplete();
		} else {
			// On a failed drag the release is not forwarded to ItemUseGrp2, and the step waits for
			// another drag.
			tutPanel.ShowDragCursor( 10, 11, 1.0f );
		}
	}
}
