/*
 * Drag-and-drop items for equipping DNA souls on a zombie. ZBUIDDSoulInvenItem is a soul in the
 * inventory. Dropping it on a ZBUIDDSoulEquipItem hands the old and new soul to
 * ZBUIDNAEquip.SetDNAEquip, shows the new soul in that slot, and rebuilds the inventory when the
 * drag ends. ZBUIDDSoulEquipItem is an equip slot; dragging it into a ZBUIDDSoulInvenContainer
 * asks the HUD to unequip it. Both items format the grade and ability text the same way.
 */
using UnityEngine;

public class ZBUIDDSoulEquipItem : ZBUIDragDropItem
{
	[SerializeField] UISprite _SoulSprite = null;
	[SerializeField] UILabel _SoulGrade = null;
	[SerializeField] UILabel _SoulAbility = null;
	/// <summary>
	/// This is the slot number counted from 1; inventory items subtract one to get an index into
	/// Soulinfo.
	/// </summary>
	[SerializeField] int	_SoltNum = 0;
	
	ZBSoulInfo _SoulInfo = null;
	ZBUIDNAEquip _Hud = null;
	
	public int SLOTNUM {
		get { return _SoltNum; }
	}
	
	public ZBSoulInfo SoulInfo {
		get { return _SoulInfo; }
	}
	
	public UISprite SoulSprite {
		get { return _SoulSprite; }
	}
	
	public void SetSoulInfo(ZBSoulInfo info, ZBUIDNAEquip hud)
	{
		_SoulInfo = info;
		if (info != null)
		{
			_SoulSprite.spriteName = info.SoulSprite + "B";
			if(_SoulGrade!=null)
			{
				_SoulGrade.color = info.SoulColor;
				_SoulGrade.text = ZBSoulInfo.GetGradeStr(info);
			}
			
			if(_SoulAbility!=null)
			{
				// Every type except SOUL_INFECTION is shown at ten times its value. A SoulValue of
				// 1.5 reads "+15", while infection shows its raw value.
				float val = info.SoulValue;
				if(!info.SoulType.Equals(ZBID.SOUL_INFECTION))
				{
					val *= 10.0f;
				}
				_SoulAbility.text = ZBStringTable.Get( info.SoulType.ToString() )+" +"+val.ToString();
			}
		}
		else
		{
			_SoulSprite.spriteName = string.Empty;
			if(_SoulGrade!=null)
			{
				_SoulGrade.text = string.Empty;
			}
			if(_SoulAbility!=null)
			{
				_SoulAbility.text = string.Empty;
			}
		}
		_Hud = hud;
	}
	
	protected override void OnDragDropStart()
	{
		_DragObject = Instantiate(gameObject) as GameObject;
		NGUITools.SetActiveChildren(_DragObject, false);
		_DragObject.GetComponent<ZBUIDDSoulEquipItem>().SoulSprite.gameObject.SetActive(true);
		
		if (UIDragDropRoot.root != null) _DragObject.transform.parent = UIDragDropRoot.root;
		
		_DragObject.transform.position = mTrans.position;
		_DragObject.transform.localScale = mTrans.localScale;
        NGUITools.MarkParentAsChanged(_DragObject);
	}
	
	/// <summary>
	/// The base release runs first. Only a drop inside the soul inventory container triggers the
	/// unequip.
	/// </summary>
	protected override void OnDragDropRelease(GameObject soulslot)
	{
		base.OnDragDropRelease(soulslot);
		
		if(soulslot != null)
		{
			ZBUIDDSoulInvenContainer container = NGUITools.FindInParents<ZBUIDDSoulInvenContainer>(soulslot);
			if(container!=null)
			{
				_Hud.OnSoulUnequip(this);
			}
		}
	}
	
}

public class ZBUIDDSoulInvenContainer : UIDragDropContainer 
{
}

public class ZBUIDDSoulInvenItem : ZBUIDragDropItem
{
	[SerializeField] UISprite _SoulSprite = null;
	[SerializeField] UILabel _SoulGrade = null;
	[SerializeField] UILabel _SoulAbility = null;
	
	ZBSoulInfo _SoulInfo = null;
	ZBZombieInfo _ZombieInfo = null;
	ZBUIDNAEquip _Hud = null;
	
	bool _bDelete = false;
	int _SlotNum = 0;
	
	ZBUIDDSoulEquipItem _EquipSlot = null;
	
	public void SetSoulInfo(ZBSoulInfo sInfo, ZBZombieInfo zInfo, ZBUIDNAEquip hud)
	{
		_SoulInfo = sInfo;
		_ZombieInfo = zInfo;
		_Hud = hud;
		_SoulSprite.spriteName = sInfo.SoulSprite + "B";
		if(_SoulGrade!=null)
		{
			_SoulGrade.color = sInfo.SoulColor;
			_SoulGrade.text = ZBSoulInfo.GetGradeStr(_SoulInfo);
		}
		if(_SoulAbility!=null)
		{
			float val = _SoulInfo.SoulValue;
			if(!_SoulInfo.SoulType.Equals(ZBID.SOUL_INFECTION))
			{
				val *= 10.0f;
			}
			_SoulAbility.text = ZBStringTable.Get( _SoulInfo.SoulType.ToString() )+" +"+val.ToString();
		}
			
		_bDelete = false;
	}
	
	protected override void OnDragDropStart()
	{
		_DragObject = Instantiate(gameObject) as GameObject;
		NGUITools.SetActiveChildren(_DragObject, false);
		_DragObject.GetComponent<ZBUIDDSoulInvenItem>()._SoulSprite.gameObject.SetActive(true);
		
		if (UIDragDropRoot.root != null) _DragObject.transform.parent = UIDragDropRoot.root;
		
		_DragObject.transform.position = mTrans.position;
		_DragObject.transform.localScale = mTrans.localScale;
        NGUITools.MarkParentAsChanged(_DragObject);

        ///////////////튜토리얼(소울탭 소울 Drag)///////////////

        ZBSingletonObj<ZBTutorialManager>.Instance.TutorialTaskDone(ZBTTID.SOUL_ITEM_BEGIN_DRAG, gameObject);
    }
	
	/// <summary>
	/// base.OnDragDropRelease is not called here. The target must be an equip item inside the equip
	/// container; any other drop leaves _bDelete unchanged.
	/// </summary>
	protected override void OnDragDropRelease(GameObject soulSlot)
	{
		if(soulSlot != null)
		{
			ZBUIDDSoulEquipContainer container = (bool)soulSlot ? NGUITools.FindInParents<ZBUIDDSoulEquipContainer>(soulSlot) : null;
			if(container!=null)
			{
				_EquipSlot = soulSlot.GetComponent<ZBUIDDSoulEquipItem>();
				if(_EquipSlot!=null)
				{
					//DNA의 등급이 낮은데 장착하려 하는 경우
					if( _SoulInfo.SoulType == ZBID.SOUL_INFECTION && _ZombieInfo.InfectionChance == 0)
					{
                        ZBSingletonObj<ZBUIManager>.Instance.ShowMessageOk(ZBStringTable.Get("DNA_EQUIP_ERROR"));
					}
					else
					{
						//Equip Slot Change soul
						if(_EquipSlot.SoulInfo!=null) { _Hud.SetDNAEquip(_EquipSlot.SoulInfo, _SoulInfo); }
						else { _Hud.SetDNAEquip(null, _SoulInfo); }
						
						_EquipSlot.SetSoulInfo(_SoulInfo, _Hud);
						_SlotNum = _EquipSlot.SLOTNUM-1; // index는 0부터 시작
						
						// Marks the drop as accepted, so the inventory is rebuilt when the drag
						// ends.
						_bDelete = true;
					}
				}
			}
		}
	}
	
	protected override void OnDragDropEnd()
	{
		base.OnDragDropEnd();
				//Inven Clear
		if(_bDelete==true)
		{
			_Hud.SoulInventorySetup();
		}

        ///////////////튜토리얼(소울탭 소울 Drag)///////////////

        ZBSingletonObj<ZBTutorialManager>.Instance.TutorialTaskDone(ZBTTID.SOUL_ITEM_END_DRAG, gameObject);
    }
	
	/// <summary>
	/// Acts only after an accepted drop. It writes the soul into the zombie's socket at _SlotNum,
	/// removes it from the user's soul inventory, and refreshes the equip view and character info.
	/// </summary>
	void OnInstallDna()
	{
		if(_bDelete==true)
		{
			_ZombieInfo.Soulinfo[_SlotNum] = _SoulInfo;
			ZBSingletonObj<ZBApp>.Instance.UserData.SoulInven.DeleteSoul(_SoulInfo);
			_Hud.SoulEquipSetup();
			_Hud.CharacterInfoHUD.UpdateSoulInfo();
		}
	}
	
	//메시지 Yes No
	public void MsgBoxYesNo_OnYesButtonClick(int data)
	{
		if(data.Equals(ZBUIMsgBox.BT_YES))
		{
			_Hud.SetDNAEquip(_EquipSlot.SoulInfo, _SoulInfo);
			_EquipSlot.SetSoulInfo(_SoulInfo, _Hud);
			_SlotNum = _EquipSlot.SLOTNUM-1; // index는 0부터 시작
			
			_bDelete = true;
			_Hud.SoulInventorySetup();
		}
	}
}
