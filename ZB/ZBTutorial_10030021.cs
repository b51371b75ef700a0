/*
 * Activates once sub-tutorial 1003002 has completed and the zombie shop has been entered, each
 * event setting its own bit in _Flags. It then shows a downward cursor 45. A tutorial-rectangle
 * touch hides the cursor and calls the shop's zombie-choose handler before completing.
 */
using UnityEngine;

//------------------------------------------------------------------------------------------
public class ZBTutorial_10030021 : ZBSubTutorial
{
	public const int TID = 10030021;

	/// <summary>
	/// Separate bits let both events be recorded in one _Flags value.
	/// </summary>
	const int COMPLETE_PREV_TT		= 1;
	const int ENTER_ZOMBIE_SHOP		= 2;


	ZBBitFlags _Flags = new ZBBitFlags();


	public ZBTutorial_10030021()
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
		if (taskID == ZBTTID.TUTORIAL_COMPLETE)
		{
			if ((int)param1 == 1003002)
			{
				if (IsNotActive())
				{
					_Flags.Set(COMPLETE_PREV_TT);
					ConditionalActive();
				}
			}
		}

		else if (taskID == ZBTTID.ENTER_ZOMBIE_SHOP)
		{
			// Ignored once the step is active, so re-entering the shop does not activate it again.
			if (IsNotActive())
			{
				_Flags.Set(ENTER_ZOMBIE_SHOP);
				ConditionalActive();
			}
		}

		else if (taskID == ZBTTID.TUTORIAL_RECT_TOUCH)
		{
			if (IsActiveButNotCompleted())
				OnComplete();
		}
	}


	void ConditionalActive()
	{
		// Runs after either event, so the shop may be entered before or after the prior step
		// completes.
		if (_Flags.IsSet(COMPLETE_PREV_TT | ENTER_ZOMBIE_SHOP))
			OnActive();
	}

	// override
	protected override void OnActive()
	{
		base.OnActive();
		ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel.ShowCursor(45, ZBTT.ECursorType.Down);
	}

	// override
	protected override void OnComplete()
	{
		ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel.HideCursor();

		ZBUIHUDZombieShop hspZombieShop = ZBSingletonObj<ZBUIManager>.Instance.ZombieShopScene.GetComponent<ZBUIHUDZombieShop>();
		// The shop handler runs before base.OnComplete, while this step is still the active one.
		hspZombieShop.OnZombieChoose();

		base.OnComplete();
	}
}
