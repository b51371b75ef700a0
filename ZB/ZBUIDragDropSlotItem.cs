/*
 * Shows one team slot's character card and lets the player drag it onto another slot or out of the
 * team. SetZombieInfo fills the card from a ZBZombieInfo, or shows the empty frame when given
 * null. OnDragDropStart clones the card with only its image visible. OnDragDropRelease picks a
 * swap, a move or a removal from the drop target and writes each change both to the cards and to
 * the user's ZombieSlot data, keyed by SlotNum. Any release from a filled slot then refreshes the
 * HUD slots and sends the deck to the server.
 */
using UnityEngine;

public class ZBUIDragDropSlotItem : ZBUIDragDropItem
{
	[SerializeField] private GameObject _NormalObj;
	[SerializeField] private GameObject _EmptyObj;
	[SerializeField] private UISprite	_ZombieSprite;
	[SerializeField] private UILabel	_ZombieName;
	[SerializeField] private UILabel	_ZombieLevel;
	[SerializeField] private UISprite[]	_ZombieStars;
	[SerializeField] private UISprite	_ZombieSkill;
	[SerializeField] private UISprite[]	_ZombieDna;

	private ZBZombieInfo	_ZombieInfo;
	private ZBUIHUDCharacter _Hud;
	/// <summary>
	/// Slot index used as the key for every SetZombie and RemoveZombie call made from this card.
	/// </summary>
	private int 			_SlotNum = 0;

	public ZBZombieInfo ZombieInfo { get { return _ZombieInfo; } }
	public int	SlotNum {
		get { return _SlotNum; }
		set { _SlotNum = value; }
	}
	public ZBUIHUDCharacter Hud { get{ return _Hud; } set{ _Hud = value; } }
	
	public UISprite ZombieSprite { get { return _ZombieSprite; } }
	
	/// <summary>
	/// Called on the drag clone: every child of the normal card is hidden, then only the sprite is
	/// turned back on, so the dragged copy shows just the picture.
	/// </summary>
	public void ViewZombieImage()
	{
		_EmptyObj.SetActive(false);
		_NormalObj.SetActive(true);
		NGUITools.SetActiveChildren(_NormalObj, false);
		_ZombieSprite.gameObject.SetActive(true);
	}
	
	public void SetZombieInfo(ZBZombieInfo info)
	{
		_ZombieInfo = info;
		
		// The field is stored before this check, so a null clears it and the drag and info
		// handlers then do nothing for this card.
		if(info == null)
		{
			_NormalObj.SetActive(false);
			_EmptyObj.SetActive(true);
			return;
		}
		
		_NormalObj.SetActive(true);
		_EmptyObj.SetActive(false);
		
		_ZombieName.text = info.Name;

		_ZombieSprite.atlas = ZBSingletonObj<ZBUIManager>.Instance.GetZombieImgAtlas(info.AtlasImgType);
		_ZombieSprite.spriteName = info.SpriteName;

		// Level is zero-padded to at least two digits, e.g. 7 gives "Lv.07" and 123 gives
		// "Lv.123".
		_ZombieLevel.text = "Lv." + string.Format("{0:D2}", info.Level);

		// One star per grade point: grade 3 with five star sprites shows the first three and hides
		// the other two; a grade above the array length shows them all.
		for(int i = 0; i < _ZombieStars.Length; ++i)
        {
            if (i < _ZombieInfo.Grade)
            {
                NGUITools.SetActive(_ZombieStars[i].gameObject, true);
            }
            else
            {
                NGUITools.SetActive(_ZombieStars[i].gameObject, false);
            }
        }

		// Always walks three DNA entries, so _ZombieDna and Soulinfo need at least three. A
		// socket's frame (the sprite's parent) shows only below SoketCount and never when bExpCard
		// is set; inside an open socket the icon shows only if a soul is set there.
		for(int i= 0; i < 3; i++)
		{
			if(i < info.SoketCount && !info.bExpCard)
            {
				_ZombieDna[i].gameObject.transform.parent.gameObject.SetActive(true);

				if(info.Soulinfo[i] != null)
				{
					_ZombieDna[i].gameObject.SetActive(true);
           	    	_ZombieDna[i].spriteName = info.Soulinfo[i].SoulSprite;
				}
				else
				{
					_ZombieDna[i].spriteName = string.Empty;
					_ZombieDna[i].gameObject.SetActive(false);
				}
            }
            else
            {
				_ZombieDna[i].gameObject.transform.parent.gameObject.SetActive(false);
            }
		}
		
		// The skill icon appears only above grade 3, and its sprite name comes from SkillLevel,
		// e.g. level 2 gives "ico_skillLv2".
		if(_ZombieInfo.Grade > 3)
		{
			_ZombieSkill.gameObject.SetActive(true);
			_ZombieSkill.spriteName = string.Format("ico_skillLv{0}", _ZombieInfo.SkillLevel);
		}
		else
		{
			_ZombieSkill.gameObject.SetActive(false);
		}
	}

	protected override void OnDragDropStart()
	{
		if(_ZombieInfo == null)
		return;

		// The whole slot object is cloned, this component included, which is why ViewZombieImage
		// can be called on the copy.
		_DragObject = Instantiate(gameObject) as GameObject;
		_DragObject.GetComponent<ZBUIDragDropSlotItem>().ViewZombieImage();
		
		if (UIDragDropRoot.root != null)
			_DragObject.transform.parent = UIDragDropRoot.root;

		// Position and scale are copied after any reparenting, so the clone starts exactly over
		// the original slot.
		_DragObject.transform.position = mTrans.position;
		_DragObject.transform.localScale = mTrans.localScale;
		
		NGUITools.MarkParentAsChanged(_DragObject);
	}
	
	protected override void OnDragDropRelease(GameObject zombieslot)
	{
		if(_ZombieInfo == null)
			return;

		if(zombieslot != null)
		{
			ZBUIDragDropSlotContainer container = zombieslot ?
                NGUITools.FindInParents<ZBUIDragDropSlotContainer>(zombieslot) : null;
			
			if(container != null)
			{
				// A drop on this same card, or on an object without a slot card, changes nothing
				// here but still reaches the refresh and server update below.
				if(!zombieslot.gameObject.Equals(this.gameObject) && zombieslot.GetComponent<ZBUIDragDropSlotItem>() != null)
				{
					ZBUIDragDropSlotItem slotitem = zombieslot.GetComponent<ZBUIDragDropSlotItem>();
					ZBZombieInfo zombieinfo = slotitem.ZombieInfo;
					
					if(zombieinfo != null)
					{
						// 넣으려는 슬롯 정보 셋팅
						slotitem.SetZombieInfo(_ZombieInfo);
						// The target's old character was read into zombieinfo before its card was
						// overwritten, so both cards and both stored slots end up exchanged.
						ZBSingletonObj<ZBApp>.Instance.UserData.ZombieSlot.SetZombie(slotitem.SlotNum, _ZombieInfo);
						
						// 원 슬롯 정보 스와핑 해주기
						SetZombieInfo(zombieinfo);
						ZBSingletonObj<ZBApp>.Instance.UserData.ZombieSlot.SetZombie(_SlotNum, zombieinfo);
					}
					else
					{
						slotitem.SetZombieInfo(_ZombieInfo);
						ZBSingletonObj<ZBApp>.Instance.UserData.ZombieSlot.SetZombie(slotitem.SlotNum, _ZombieInfo);
						
						// Move into an empty slot: the target's children are shown and this card's
						// children are hidden.
						NGUITools.SetActiveChildren(zombieslot, true);
						NGUITools.SetActiveChildren(gameObject, false);
						
						// The character stays in the team, in its new slot.
						_ZombieInfo.bSlot = true;
						_Hud.SetInvenZombieInfo(_ZombieInfo);
						// Clear only after its inventory card is redrawn, since RemoveZombie and the
						// refresh below must see this slot as empty.
						_ZombieInfo = null;
						
						ZBSingletonObj<ZBApp>.Instance.UserData.ZombieSlot.RemoveZombie(_SlotNum);
					}
				}
			}
			else // 슬롯 컨테이너가 아닌 타입으로 드래그 드랍을 할경우
            {
				// Removal goes ahead only when IsFirstSlotCheck returns true; otherwise a message
				// is shown and the slot keeps its character.
				if(ZBSingletonObj<ZBApp>.Instance.UserData.ZombieSlot.IsFirstSlotCheck())
                {
					ZBSingletonObj<ZBApp>.Instance.UserData.ZombieSlot.RemoveZombie(_SlotNum);
					
					NGUITools.SetActiveChildren(gameObject, false);
					
					// bSlot is cleared before the HUD redraws the inventory card, so the character
					// is shown as out of the team.
					_ZombieInfo.bSlot = false;
					_Hud.SetInvenZombieInfo(_ZombieInfo);
					_ZombieInfo = null;
				}
				else
				{
					ZBSingletonObj<ZBUIManager>.Instance.ShowMessageOk(ZBStringTable.Get("MSG_ERROR_ZOMBIESLOT_OUT"));
				}
			}
		}
		else // 드랍 대상이 없을 경우 예외처리
        {
			// With no drop target at all, the same removal rule applies as for a drop outside any
			// slot container.
			if(ZBSingletonObj<ZBApp>.Instance.UserData.ZombieSlot.IsFirstSlotCheck())
            {
				ZBSingletonObj<ZBApp>.Instance.UserData.ZombieSlot.RemoveZombie(_SlotNum);
				
				NGUITools.SetActiveChildren(gameObject, false);
				
				_ZombieInfo.bSlot = false;
				_Hud.SetInvenZombieInfo(_ZombieInfo);
				_ZombieInfo = null;
			}
			else
			{
				ZBSingletonObj<ZBUIManager>.Instance.ShowMessageOk(ZBStringTable.Get("MSG_ERROR_ZOMBIESLOT_OUT"));
			}
		}
		
		// Runs after every outcome above, rejected removals included.
		_Hud.RefreshSlot();
		ZBSingletonObj<ZBServerManager>.Instance.SendUpdateZombieDeck();
		
		base.OnDragDropRelease (zombieslot);
	}

	/// <summary>
	/// Opens the character info popup for a filled slot unless the HUD has LockCharInfo set; an
	/// empty slot does nothing.
	/// </summary>
	public void OnZombieInfo()
	{
		if(_Hud != null && _Hud.LockCharInfo)
			return;

		if(_ZombieInfo != null)
			ZBSingletonObj<ZBUIManager>.Instance.OnZombieInfo(_ZombieInfo, 0);
		
	}
}
