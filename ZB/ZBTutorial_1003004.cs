/*
 * On activation, a timer set to 3, or an earlier CHOOSE_READY event, shows a downward cursor 21
 * once. A tutorial-rectangle touch hides the cursor and schedules FakeChoose on a 0.3 timer.
 * FakeChoose looks up the zombie whose index 1003001 stored on the parent, broadcasts it as a
 * gacha result, subtracts the choose price from local gold and completes the step. Update must be
 * called for either timer to fire.
 */
using UnityEngine;

//------------------------------------------------------------------------------------------
// 골드 선택
public class ZBTutorial_1003004 : ZBSubTutorial
{
	public const int TID = 1003004;

	/// <summary>
	/// Guards ShowCursor so the timer and the CHOOSE_READY event cannot show the cursor twice.
	/// </summary>
	bool bCursorShown;

	ZBTimer _Timer = new ZBTimer();


	public ZBTutorial_1003004()
		: base()
	{
	}

	// override
	public override int TutorialID
	{
		get { return TID; }
	}

	public override void Update()
	{
		// This is the only place the timer advances; without these calls neither scheduled
		// callback runs.
		_Timer.Update();
	}

	public override void OnTutorialTaskDone(int taskID, GameObject instigator, object param1, object param2)
	{
		if (taskID == ZBTTID.TUTORIAL_COMPLETE)
		{
			if ((int)param1 == 1003003)
				if (IsNotActive())
					OnActive();
		}
		else if (taskID == ZBTTID.CHOOSE_READY)
		{
			if (IsActive())
				ShowCursor();
		}
		else if (taskID == ZBTTID.TUTORIAL_RECT_TOUCH)
		{
			if (IsActiveButNotCompleted())
				OnChoose();
		}
	}


	// override
	protected override void OnActive()
	{
		base.OnActive();
		_Timer.Set(3, new System.Action(ShowCursor));
	}

	// override
	protected override void OnComplete()
	{
		base.OnComplete();
	}

	void ShowCursor()
	{
		if (bCursorShown == false)
		{
			ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel.ShowCursor(
				21, ZBTT.ECursorType.Down);
			bCursorShown = true;
		}
	}

	void OnChoose()
	{
		ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel.HideCursor();
		// Only the cursor is hidden here; completion waits for FakeChoose.
		_Timer.Set(0.3f, new System.Action(FakeChoose));
	}

	void FakeChoose()
	{
		int zombieIndex = ((ZBTutorial_1003)_ParentTutorial).ChosenZombieIndex;
		ZBZombieInfo zombie = ZBSingletonObj<ZBApp>.Instance.UserData.ZombieInven.GetZombieInfoIndex(zombieIndex);
		ZBMessenger<ZBZombieInfo>.Broadcast(ZBMsgID.GACHA_ZOMBIE, zombie);
		// Gold is lowered locally by the same price that 1003001 required the player to have
		// before activating.
		ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.Gold -= ZBGameDef.GOLD_CHOOSE_PRICE;

		OnComplete();
	}
}
