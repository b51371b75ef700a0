/*
 * Drag-and-drop items for the zombie inventory and the power-up slots. ZBUIDragDropInvenItem shows
 * one inventory zombie. Dropping it on a ZBUIDragDropSlotContainer puts it into the deck and sends
 * the deck to the server. Dropping it on a ZBUIDragDropPowContainer makes it the power-up target
 * (slot 0) or a material (other slots). ZBUIDragDropPowItem shows one power-up slot; dragging it
 * out of the pow container removes that zombie from the HUD's power-up set. Both item types report
 * changes through the shared ZBUIHUDCharacter and redraw it with RefreshSlot or RefreshPowSlot.
 * Each drag creates a clone that shows only the zombie sprite.
 */
using UnityEngine;

public class ZBUIDragDropInvenContainer : UIDragDropContainer
{
	
}

public class ZBUIDragDropInvenItem : ZBUIDragDropItem
{
	[SerializeField] public UISprite 	_ZombieSprite = null;
	[SerializeField] UILabel 	_ZombieLevel = null;
	[SerializeField] UISprite[] _ZombieStars = null;
	[SerializeField] UILabel _ZombieExp = null;
	[SerializeField] UISprite _ZombieSkill = null;
	[SerializeField] UISprite[] _ZombieDna = null;
	[SerializeField] UILabel	_ZombieName = null;
    [SerializeField] GameObject _ZombieEquip = null;

    /// <summary>
    /// Set when a drop was accepted into a pow slot. OnDragDropEnd then calls PowZombieSet with
    /// this zombie and _ChangeZombieInfo, the zombie that held that slot before (possibly null).
    /// </summary>
    bool _bPow = false;
	ZBZombieInfo _ChangeZombieInfo = null;
	ZBZombieInfo _ZombieInfo = null;
	ZBUIHUDCharacter _Hud = null;
    public ZBUIHUDCharacter Hud
    {
        get { return _Hud; }
        set { _Hud =  value; }
    }

	public ZBZombieInfo ZombieInfo{ get{return _ZombieInfo;} set{_ZombieInfo = value;} }
    public UISprite ZombieSprite
    {
        get
        {
            return _ZombieSprite;
        }
    }
	
    /// <summary>
    /// Resets the pow drop state and redraws the card from info. Exp cards hide the stars, level,
    /// skill icon and DNA sockets, and show their ExpCardPoint instead.
    /// </summary>
    public void SetZombie(ZBZombieInfo info) 
	{
		_bPow = false;
		_ChangeZombieInfo = null;
		_ZombieInfo = info;
		_ZombieName.text = info.Name;
		//좀비이미지 설정
        _ZombieSprite.atlas = ZBSingletonObj<ZBUIManager>.Instance.GetZombieImgAtlas(info.AtlasImgType);
        _ZombieSprite.spriteName = info.SpriteName;
        _ZombieLevel.text = "Lv." + string.Format("{0:D2}", info.Level);
		for(int i=0; i<_ZombieStars.Length; i++)
		{
			if(i<_ZombieInfo.Grade && !_ZombieInfo.bExpCard)
			{
				NGUITools.SetActive(_ZombieStars[i].gameObject, true);
			}
			else
			{
				NGUITools.SetActive(_ZombieStars[i].gameObject, false);
			}
		}
		
		// Always walks three DNA sockets, so _ZombieDna needs at least three entries. Soulinfo
		// must have an entry for every index below SoketCount; an empty entry shows the socket
		// frame without an icon.
		for(int i=0; i<3; i++)
		{
			if(i < info.SoketCount && !_ZombieInfo.bExpCard)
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
		
		if(_ZombieInfo.bExpCard)
        {
			_ZombieLevel.gameObject.SetActive(false);
			_ZombieExp.gameObject.SetActive(true);
			
			_ZombieSkill.gameObject.SetActive(false);
			
			for(int i=0;i<_ZombieStars.Length;i++)
			{
				NGUITools.SetActive(_ZombieStars[i].gameObject, false);
			}
			if(_ZombieExp!=null)
			{
				_ZombieExp.text = "Exp." + _ZombieInfo.ExpCardPoint.ToString();
			}
        }
        else
		{
			_ZombieLevel.gameObject.SetActive(true);
			_ZombieExp.gameObject.SetActive(false);
			
			// The skill icon appears only above grade 3. SkillLevel 2, for example, gives the
			// sprite "ico_skillLv2".
			if(_ZombieInfo.Grade>3)
			{
				_ZombieSkill.gameObject.SetActive(true);
				_ZombieSkill.spriteName = string.Format("ico_skillLv{0}", _ZombieInfo.SkillLevel);
			}
			else
			{
				_ZombieSkill.gameObject.SetActive(false);
			}
			if(_ZombieExp!=null)
			{
				_ZombieExp.text = string.Empty;
			}
        }
        // bSlot marks a zombie that is placed in the deck; the equip marker follows it.
        if (_ZombieInfo.bSlot == true)
        {
            NGUITools.SetActive(_ZombieEquip, true);
        }
        else
        {
            NGUITools.SetActive(_ZombieEquip, false);
        }
    }

    /// <summary>
    /// Clones this item, hides every child except the zombie sprite, and moves the clone under the
    /// drag root if there is one. It keeps the original's position and scale, and
    /// MarkParentAsChanged lets the NGUI widgets pick up their new parent.
    /// </summary>
    protected override void OnDragDropStart()
    {
        _DragObject = Instantiate(gameObject) as GameObject;
        NGUITools.SetActiveChildren(_DragObject, false);
        _DragObject.GetComponent<ZBUIDragDropInvenItem>().ZombieSprite.gameObject.SetActive(true);
        if (UIDragDropRoot.root != null) _DragObject.transform.parent = UIDragDropRoot.root;

        _DragObject.transform.position = mTrans.position;
        _DragObject.transform.localScale = mTrans.localScale;
        NGUITools.MarkParentAsChanged(_DragObject);

        ///////////////튜토리얼(조사원탭 Drag)///////////////

        ZBSingletonObj<ZBTutorialManager>.Instance.TutorialTaskDone(ZBTTID.INVEN_ITEM_BEGIN_DRAG, gameObject);
    }

    protected override void OnDragDropRelease(GameObject zombieslot) 
	{
		if(zombieslot!=null)
		{
			
			// Casting to bool uses Unity's object check, so a destroyed target counts as null. The
			// target's parents decide whether this is a deck drop or a pow drop.
			ZBUIDragDropSlotContainer container = (bool)zombieslot ? NGUITools.FindInParents<ZBUIDragDropSlotContainer>(zombieslot) : null;
			ZBUIDragDropPowContainer powContainer = (bool)zombieslot ? NGUITools.FindInParents<ZBUIDragDropPowContainer>(zombieslot) : null;
			
			if(container!=null)
			{
				//Slot에 놓일 때
				ZBUIDragDropSlotItem slot = zombieslot.GetComponent<ZBUIDragDropSlotItem>();
				if(slot!=null)
				{
					//센서 카드이면 놓을 수 없다.
					if(_ZombieInfo.bExpCard==true)	
					{
                        ZBSingletonObj<ZBUIManager>.Instance.ShowMessageOk(ZBStringTable.Get("MSG_ERROR_ZOMBIEINVEN_EXP"));
						return;
					}
					
					// Rejects the exact same zombie already in the deck, and separately another
					// zombie with the same ID, each with its own message.
					if(ZBSingletonObj<ZBApp>.Instance.UserData.ZombieSlot.IsZombieInfo(_ZombieInfo) )
					{
                        ZBSingletonObj<ZBUIManager>.Instance.ShowMessageOk(ZBStringTable.Get("MSG_ERROR_ZOMBIEINVEN_SET"));
					}
					else if(ZBSingletonObj<ZBApp>.Instance.UserData.ZombieSlot.IsZombieID(_ZombieInfo) )
					{
                        ZBSingletonObj<ZBUIManager>.Instance.ShowMessageOk(ZBStringTable.Get("MSG_ERROR_ZOMBIEINVEN_SAME"));
					}
					else
					{
                        NGUITools.SetActiveChildren(slot.gameObject, true);
                        if (_ZombieInfo.bSlot == false)
                        {
                            _ZombieInfo.bSlot = true;
                            NGUITools.SetActive(_ZombieEquip, true);
                        }
						//한마리의 ZombieInfo를 두번이상 Slot에 넣을 는 불가능함. ZombieInven의 ZombieInfo를 옮기는 것이므로 1:1 관계만 가능
						//기존 놓여있던 Zombie는 Inven으로 돌아가야함
						//기존에 Slot에 있었으면 리스트에서 체크를 해서 돌려줌
						//기존에 없었으면 넣어줌
						
						if(slot.ZombieInfo!=null)
						{
							slot.ZombieInfo.bSlot = false;
							_Hud.SetInvenZombieInfo(slot.ZombieInfo);
						}
						
						slot.SetZombieInfo(_ZombieInfo);
						// Updates the slot widget, then the user's deck data, then the HUD, and
						// finally sends the deck to the server.
						ZBSingletonObj<ZBApp>.Instance.UserData.ZombieSlot.SetZombie(slot.SlotNum, _ZombieInfo);
						
						//체크박스
						_Hud.RefreshSlot();
						ZBSingletonObj<ZBServerManager>.Instance.SendUpdateZombieDeck();
					}
				}
			}
			else if(powContainer!=null)
			{
				//Pow Slot에 놓일 때
				ZBUIDragDropPowItem powSlot = zombieslot.GetComponent<ZBUIDragDropPowItem>();
				// A zombie the HUD already lists for the power-up cannot be placed again.
				if(powSlot!=null && !_Hud.IsPowZombie(_ZombieInfo))
				{
					// Slot 0 holds the zombie being powered up; it becomes _Hud.PowZombie. Exp
					// cards are refused there and return without calling base.
					if(powSlot.SlotNum.Equals(0))
					{
						//센서 카드이면 놓을 수 없다.
						if(_ZombieInfo.bExpCard==true)	
						{
							return;
						}
						
						_Hud.PowZombie = _ZombieInfo;
						_bPow = true;
						_ChangeZombieInfo = powSlot.ZombieInfo;
						NGUITools.SetActiveChildren(powSlot.gameObject, true);
						powSlot.SetZombieInfo(_ZombieInfo);
					}
					else
					{
						// Materials must not be in the deck. A deck zombie gets an error message,
						// but the pow slots are still refreshed.
						if(_ZombieInfo.bSlot==false)
						{
							_Hud.AddPowZombie(powSlot.SlotNum, _ZombieInfo);
							_bPow = true;
							_ChangeZombieInfo = powSlot.ZombieInfo;
							NGUITools.SetActiveChildren(powSlot.gameObject, true);
							powSlot.SetZombieInfo(_ZombieInfo);
						}
						else
                        {
                            ZBSingletonObj<ZBUIManager>.Instance.ShowMessageOk(ZBStringTable.Get("MSG_ERROR_ZOMBIEPOW_SLOT"));
                        }
					}
					_Hud.RefreshPowSlot();
				}
			}
		}
		base.OnDragDropRelease(zombieslot);
	}
	
	protected override void OnDragDropEnd()
	{
		base.OnDragDropEnd();
		
		if(_bPow==true)
		{
			// Runs after the base end handling, so PowZombieSet sees the drag as finished. It
			// receives the new zombie and the one it displaced.
			_Hud.PowZombieSet(_ZombieInfo, _ChangeZombieInfo);
			
		}

        ///////////////튜토리얼(조사원탭 Drag)///////////////

        ZBSingletonObj<ZBTutorialManager>.Instance.TutorialTaskDone(ZBTTID.INVEN_ITEM_END_DRAG, gameObject);
    }
	
	/// <summary>
	/// Does nothing while the HUD locks character info. Otherwise it opens the info screen, passing
	/// 1 when the current UI state is E_CHARACTER_UPGRADE and 0 otherwise.
	/// </summary>
	public void OnZombieInfo()
    {
		//조사원 합성, 조사원 포제에서 조사원 정보를 잠금한다.
		if( _Hud != null && _Hud.LockCharInfo == true )
		{ return; }
		
		if (_ZombieInfo != null)
        {
			//조사원 관리창에서 눌렀을 때 강화와 관리로 넘어가는데 관리 탭에서 눌렀을 때는 합성으로 넘어가도록
			ZBSingletonObj<ZBUIManager>.Instance.OnZombieInfo(_ZombieInfo, ZBSingletonObj<ZBUIManager>.Instance.CurrentState.Equals(UISTATE.E_CHARACTER_UPGRADE) ? 1 : 0);
        }
    }

}

public class ZBUIDragDropPowContainer : UIDragDropContainer
{
}

public class ZBUIDragDropPowItem : ZBUIDragDropItem
{
    [SerializeField] GameObject _NormalObj = null;
    [SerializeField] GameObject _EmptyObj = null;
	[SerializeField] GameObject _DnaObj = null;
    [SerializeField] UISprite   _ZombieSprite = null;
	[SerializeField] UILabel 	_ZombieName = null;
    [SerializeField] UILabel _ZombieLevel = null;
    [SerializeField] UISprite _ZombieType = null;
    [SerializeField] UISprite[] _ZombieStars = null;
	[SerializeField] UISprite[] _ZombieDna = null;
	[SerializeField] UILabel _ZombieExp = null;
	
	/// <summary>
	/// Null means the slot is empty. In that case all drag callbacks return at once and no drag
	/// clone is created.
	/// </summary>
	ZBZombieInfo _ZombieInfo = null;
	ZBUIHUDCharacter _Hud = null;
	int _SlotNum = 0;
	bool _bPow = false;
	
	public ZBZombieInfo ZombieInfo{ get{return _ZombieInfo;} }
	public int SlotNum
	{
		set{_SlotNum = value;}
		get{return _SlotNum;}
	}
	
	public ZBUIHUDCharacter Hud
    {
        get { return _Hud; }
        set { _Hud =  value; }
    }
	
	public UISprite ZombieSprite
    {
        get
        {
            return _ZombieSprite;
        }
    }
	
    /// <summary>
    /// Called on the drag clone. It switches to the filled view with only the zombie sprite
    /// visible.
    /// </summary>
    public void ViewZombieImage()
    {
        _EmptyObj.SetActive(false);
        _NormalObj.SetActive(true);
        NGUITools.SetActiveChildren(_NormalObj, false);
        _ZombieSprite.gameObject.SetActive(true);
    }
    /// <summary>
    /// A null info switches to the empty view. Either way, any pending removal flag is cleared.
    /// </summary>
    public void SetZombieInfo(ZBZombieInfo info)
    {
		_bPow = false;
        _ZombieInfo = info;

        if (info == null)
        {
			_NormalObj.SetActive(false);
            _EmptyObj.SetActive(true);
            return;
        }
		
        _NormalObj.SetActive(true);
        _EmptyObj.SetActive(false);
		
		if(_ZombieName!=null)
		{
			_ZombieName.text = info.Name;
		}
		
        //좀비 이미지 설정
        _ZombieSprite.atlas = ZBSingletonObj<ZBUIManager>.Instance.GetZombieImgAtlas(info.AtlasImgType);
        _ZombieSprite.spriteName = info.SpriteName;
		
        _ZombieLevel.gameObject.SetActive(true);
        _ZombieLevel.text = "Lv." + string.Format("{0:D2}",info.Level);
        for(int i=0; i<_ZombieStars.Length; i++)
        {            
            if(i<_ZombieInfo.Grade)
            {
                _ZombieStars[i].gameObject.SetActive(true);
            }
            else
            {
                _ZombieStars[i].gameObject.SetActive(false);
            }
        }
		
		// The type icon's parent is always hidden here, for exp cards and normal zombies alike.
		_ZombieType.gameObject.transform.parent.gameObject.SetActive(false);
		
		for(int i=0; i<3; i++)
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
				
		// After the star loop, exp cards have their level and stars hidden and show their
		// ExpCardPoint instead.
		if(_ZombieInfo.bExpCard)
        {
			//센서 카드가 들어갔으면 속성, 등급, 레벨은 표시하지 않는다.
			_ZombieType.gameObject.transform.parent.gameObject.SetActive(false);
			_ZombieLevel.gameObject.SetActive(false);
			
			for(int i=0;i<_ZombieStars.Length;i++)
			{
				_ZombieStars[i].gameObject.SetActive(false);
			}
			
			if(_ZombieExp!=null)
			{
				_ZombieExp.text = "Exp." + _ZombieInfo.ExpCardPoint.ToString();
			}
        }
		else
		{
			if(_ZombieExp!=null)
			{
				_ZombieExp.text = string.Empty;
			}
        }
    }

    protected override void OnDragDropStart()
    {
		if(_ZombieInfo==null)
		{
			return;
		}
		_DragObject = Instantiate(gameObject) as GameObject;
		_DragObject.GetComponent<ZBUIDragDropPowItem>().ViewZombieImage();
		
		if (UIDragDropRoot.root != null) _DragObject.transform.parent = UIDragDropRoot.root;
		
		_DragObject.transform.position = mTrans.position;
		_DragObject.transform.localScale = mTrans.localScale;
        NGUITools.MarkParentAsChanged(_DragObject);
    }
	
	/// <summary>
	/// base.OnDragDropRelease is not called here. A drop inside any pow container keeps the zombie;
	/// a drop elsewhere or on nothing marks it for removal.
	/// </summary>
	protected override void OnDragDropRelease(GameObject zombieslot) 
	{
		if(_ZombieInfo==null)
		{
			return;
		}
		
		if(zombieslot!=null)
		{
			ZBUIDragDropPowContainer container = (bool)zombieslot ? NGUITools.FindInParents<ZBUIDragDropPowContainer>(zombieslot) : null;
			
			if(container!=null)
			{
				//POW Slot에 놓일 때
			}
			else { _bPow = true; }
		}
		else { _bPow = true; }
	}
	
	protected override void OnDragDropEnd()
	{
		if(_ZombieInfo==null)
		{
			return;
		}
		
		base.OnDragDropEnd();
		// Removal clears PowZombie for slot 0 or removes the material for other slots. It then
		// shows the empty view and reports the zombie as displaced with no replacement.
		// _ZombieInfo is cleared before RefreshPowSlot runs.
		if(_bPow==true)
		{
			if(_SlotNum.Equals(0))
			{
				_Hud.PowZombie = null;
			}
			else
			{
				_Hud.RemovePowZombie(_ZombieInfo);
			}
			NGUITools.SetActiveChildren(gameObject, false);
			_NormalObj.SetActive(false);
			_EmptyObj.SetActive(true);
			_Hud.PowZombieSet(null, _ZombieInfo);
			_ZombieInfo = null;
			_Hud.RefreshPowSlot();
		}
	}
	
	/// <summary>
	/// Unlike the inventory item, this always asks for mode 1.
	/// </summary>
	public void OnZombieInfo()
    {
		//조사원 합성, 조사원 포제에서 조사원 정보를 잠금한다.
		if( _Hud != null && _Hud.LockCharInfo == true )
		{ return; }
		
		if (_ZombieInfo != null)
        {
			ZBSingletonObj<ZBUIManager>.Instance.OnZombieInfo(_ZombieInfo, 1);
        }
    }
	
}

public class ZBUIDragDropSlotContainer : UIDragDropContainer
{
}
