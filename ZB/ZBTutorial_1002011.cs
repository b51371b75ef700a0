/*
 * Guides the player through dragging an inventory character into a slot, and finishes only when a
 * drag ends with that character newly slotted. Activation waits on two task events: sub-tutorial
 * 1002010 completing and the character screen being entered. Each event is recorded as a bit in
 * _Flags before ConditionalActive checks them. While the step is active, drag and message-box
 * events set or clear their own bits, and UpdateCursorVisible hides the drag cursor whenever
 * either bit is set. OnActive and OnComplete are paired: one swaps in the "ib_zombie_equip" input
 * block group, shows the cursor and locks the character info, and the other undoes all three.
 */
using UnityEngine;

//------------------------------------------------------------------------------------------
// 캐릭터 장착하기
public class ZBTutorial_1002011 : ZBSubTutorial
{
	public const int TID = 1002011;

	/// <summary>
	/// Values 1, 2, 4 and 8 give each state its own bit inside the single _Flags value.
	/// </summary>
	const int COMPLETE_PREV_TT	= 1;
	const int ENTER_CHARACTER	= 2;
	const int DRAGGING			= 4;
	const int MSG_BOX_OPEN		= 8;

	/// <summary>
	/// Slot state of the dragged character captured at drag start, so the end of the drag can tell
	/// a new placement from moving a character that was already in a slot.
	/// </summary>
	bool _bAlreadySlotted;
	ZBBitFlags _Flags = new ZBBitFlags();

	
	public ZBTutorial_1002011()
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
			if ((int)param1 == 1002010)
			{
				if (IsNotActive())
				{
					_Flags.Set(COMPLETE_PREV_TT);
					ConditionalActive();
				}
			}
		}

		else if (taskID == ZBTTID.ENTER_CHARACTER)
		{
			if (IsNotActive())
			{
				_Flags.Set(ENTER_CHARACTER);
				ConditionalActive();
			}
		}

		else if (taskID == ZBTTID.INVEN_ITEM_BEGIN_DRAG)
		{
			if (IsActive())
				OnInvenItemBeginDrag(instigator);
		}

		else if (taskID == ZBTTID.INVEN_ITEM_END_DRAG)
		{
			if (IsActive())
				OnInvenItemEndDrag(instigator);
		}

		else if (taskID == ZBTTID.MSG_BOX_OPENED)
		{
			if (IsActive())
				OnMsgBoxOpen();
		}

		else if (taskID == ZBTTID.MSG_BOX_CLOSED)
		{
			if (IsActive())
				OnMsgBoxClose();
		}
	}


	void ConditionalActive()
	{
		// Runs after either activation event is recorded, so the two events may arrive in any
		// order.
		if (_Flags.IsSet(COMPLETE_PREV_TT | ENTER_CHARACTER))
			OnActive();
	}

	// override
	protected override void OnActive()
	{
		base.OnActive();

		ZBUILobbyTutorial panel = ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel;
		panel.HideInputBlockPanel();
		panel.ShowInputBlockGroup("ib_zombie_equip");

		ShowCursor(true);

		ZBUIHUDCharacter hspCharacter = ZBSingletonObj<ZBUIManager>.Instance.CharacterScene.GetComponent<ZBUIHUDCharacter>();
		hspCharacter.LockCharInfo = true;
	}

	// override
	protected override void OnComplete()
	{
		ZBUILobbyTutorial panel = ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel;
		panel.ShowInputBlockPanel();
		panel.HideAllInputBlockGroups();

		ShowCursor(false);

		ZBUIHUDCharacter hspCharacter = ZBSingletonObj<ZBUIManager>.Instance.CharacterScene.GetComponent<ZBUIHUDCharacter>();
		hspCharacter.LockCharInfo = false;

		base.OnComplete();
	}

	void OnInvenItemBeginDrag(GameObject item)
	{
		ZBUIDragDropInvenItem dragDropInvenItem = item.GetComponent<ZBUIDragDropInvenItem>();

		// Example: dragging an already-slotted character stores true here, so the end-of-drag
		// check returns early even though the character is still slotted.
		_bAlreadySlotted = dragDropInvenItem.ZombieInfo.bSlot;

		_Flags.Set(DRAGGING);
		UpdateCursorVisible();
	}

	void OnInvenItemEndDrag(GameObject item)
	{
		_Flags.Unset(DRAGGING);
		UpdateCursorVisible();

		ZBUIDragDropInvenItem dragDropInvenItem = item.GetComponent<ZBUIDragDropInvenItem>();

		// Completes only when the item is slotted now but was not slotted at drag start.
		if (!dragDropInvenItem.ZombieInfo.bSlot || _bAlreadySlotted)
			return;

		OnComplete();
	}

	void OnMsgBoxOpen()
	{
		_Flags.Set(MSG_BOX_OPEN);
		UpdateCursorVisible();
	}

	void OnMsgBoxClose()
	{
		_Flags.Unset(MSG_BOX_OPEN);
		UpdateCursorVisible();
	}

	void ShowCursor(bool bShow)
	{
		if (bShow)
			ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel.ShowDragCursor(
				7, 8, 1.0f);
		else
			ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel.HideCursor();
	}

	void UpdateCursorVisible()
	{
		// A drag in progress or an open message box hides the cursor. The cursor shows again only
		// when both bits are cleared.
		if (_Flags.IsSet(DRAGGING) || _Flags.IsSet(MSG_BOX_OPEN))
			ShowCursor(false);
		else
			ShowCursor(true);
	}
}
