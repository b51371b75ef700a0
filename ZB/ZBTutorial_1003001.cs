/*
 * First step of tutorial 1003, tried on each ready-screen entry while the step is inactive. It
 * activates only when no listed prior tutorial is active, gold is at least the choose price and
 * the zombie inventory is not full. While active it blocks input and listens for the tutorial-done
 * server response. A response for this parent with success and a positive reward stores the reward
 * as ChosenZombieIndex and completes the step. Any other result clears the tutorial panel and
 * deprecates the whole parent tutorial.
 */
using UnityEngine;

//------------------------------------------------------------------------------------------
public class ZBTutorial_1003001 : ZBSubTutorial
{
	public const int TID = 1003001;

	// 먼저 완료되어야 하는 튜토리얼 id
	int[] _PriorTutorials = new int[]{1002, 1099};

	
	public ZBTutorial_1003001()
		: base()
	{
	}

	// override
	public override int TutorialID
	{
		get { return TID; }
	}

	public override void OnTutorialTaskDone(int taskID, GameObject instigator, object param1, object param2)
	{
		if (taskID == ZBTTID.ENTER_READY)
		{
			if (IsNotActive())
				ConditionalActive();
		}
	}


	void ConditionalActive()
	{
		// If any prior tutorial is active, this step waits, and the check runs again on the next
		// ready-screen entry.
		if (ZBSingletonObj<ZBTutorialManager>.Instance.IsAnyTutorialActive(_PriorTutorials))
			return;

		if (ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.Gold < ZBGameDef.GOLD_CHOOSE_PRICE ||
			ZBSingletonObj<ZBApp>.Instance.UserData.ZombieInven.IsFull())
			return;

		OnActive();
	}

	void RegisterMessengerListener()
	{
		// Registered only on activation; OnRecvTutorialDone removes it once a response for this
		// parent arrives.
		ZBMessenger<int, int, int>.AddListener(ZBMsgID.TT_DONE_RES_RECV,
			new ZBCallback<int, int, int>(OnRecvTutorialDone));
	}

	void UnregisterMessengerListener()
	{
		ZBMessenger<int, int, int>.RemoveListener(ZBMsgID.TT_DONE_RES_RECV,
			new ZBCallback<int, int, int>(OnRecvTutorialDone));
	}

	// override
	protected override void OnActive()
	{
		RegisterMessengerListener();
		ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel.ShowInputBlockPanel();
		base.OnActive();
	}

	void OnRecvTutorialDone(int tindex, int status, int reward)
	{
		// A response for another tutorial index leaves the listener in place.
		if (tindex != _ParentTutorial.TutorialIndex)
			return;

		UnregisterMessengerListener();

		if (status == ZBRS.SUCCEED && reward > 0)
		{
			((ZBTutorial_1003)_ParentTutorial).ChosenZombieIndex = reward;
			OnComplete();
		}
		else
		{
			OnError();
		}
	}

	void OnError()
	{
		ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel.Clear();
		// A failure abandons the parent tutorial, not just this step.
		_ParentTutorial.Deprecate();
	}
}
