/*
 * Mail gift step that activates when 1099007 completes. The first rect touch after activation
 * receives the first gift in the mail dialog, and only a message box closed after that touch
 * completes the step. If the gift grid has no first child, the whole parent tutorial is deprecated
 * instead.
 */
using UnityEngine;

public class ZBTutorial_1099008 : ZBSubTutorial {
	public const int TID = 1099008;

	private const int GIFT_CLICK = 1;
	private ZBBitFlags _Flags = new ZBBitFlags();

	override public int TutorialID {
		get {
			return TID;
		}
	}

	override public void OnTutorialTaskDone( int taskID, GameObject instigator, System.Object param1, System.Object param2 ) {
		// param1 must be a boxed int for TUTORIAL_COMPLETE tasks, or the unboxing throws.
		if(taskID == ZBTTID.TUTORIAL_COMPLETE &&
			(int)param1 == 1099007 ) {
			// 준비화면의 튜토리얼이 동작, 시작한다.
			if(IsNotActive()) { OnActive(); }
		} else if( taskID == ZBTTID.TUTORIAL_RECT_TOUCH ) {
			// 선물 획득후 유저의 요청에 응답이 오면,
			if(IsActiveButNotCompleted()
				&& !_Flags.IsSet(GIFT_CLICK) ) {
				// The flag is set before the request, so later rect touches cannot send it again.
				_Flags.Set(GIFT_CLICK);
				ClickGiftItem();
			}
		} else if( taskID == ZBTTID.MSG_BOX_CLOSED) {
			// 선물 획득후 유저요청에 응답화면이 닫히면,
			if( IsActiveButNotCompleted() && _Flags.IsSet(GIFT_CLICK) ) {
				OnComplete();
			}
		}
	}

	override protected void OnActive() {
		base.OnActive();
		ZBUITopInformation topInfo = ZBSingletonObj<ZBUIManager>.Instance.TopInfo;

		// 메일에서 선물부분을 클릭하게 한다.
		ZBUIMailDlg dlg = topInfo.FindDlg(ZBRes.EDlgID.Mail) as ZBUIMailDlg;
		if( dlg.GiftGrid.GetChild(0) == null ) {
			// Deprecating the parent marks the whole tutorial done and releases its LockABB lock.
			OnError();
			return;
		}

		// 에티터상에서 위치조정
		topInfo.TutorialPanel.ShowCursor(15, ZBTT.ECursorType.Up);
	}

	override protected void OnComplete() {
		base.OnComplete();
	}

	private void OnError() {
		ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel.Clear();
		_ParentTutorial.Deprecate();
	}

	private void ClickGiftItem() {
		ZBUITopInformation topInfo = ZBSingletonObj<ZBUIManager>.Instance.TopInfo;
		topInfo.TutorialPanel.HideCursor();

		ZBUIMailDlg dlg = topInfo.FindDlg(ZBRes.EDlgID.Mail) as ZBUIMailDlg;

		// 선물을 받는 서버요청(점선으로 표시)
		ZBUIMailGift gift = dlg.GiftGrid.GetChild(0).GetComponent<ZBUIMailGift>();
		gift.OnReciveReward();
	}
}
