/*
 * Lets the player choose up to EConsts.MAX_ITEM_CNT items before a round and shows the selected
 * item's name, description and upgrade button. Picks are kept oldest-first in _ItemUseList, and
 * SetItemSlot writes them into the user's item slots. ZBUIReadyItemUpgradeDlg is the dialog opened
 * to upgrade the selected item. While enabled, the HUD snapshots gold, gem and RP and listens for
 * buy, upgrade, mail, get-item and game-start messages. On disable it restores the snapshot unless
 * a game start arrived.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ZBUIReadyItemShop : ZBUIHUD
{
	/// <summary>
	/// Item IDs in the same order as _ItemList, so index i of one matches index i of the other. An
	/// entry of 0 is not looked up and leaves its slot with no item.
	/// </summary>
	private static int[] _ShopItems = new int[] { 609001, 609002, 609003, 609004, 609005, 609006, 609007,609008,609011, 0 };

	[SerializeField]
	private ZBUIReadyItem[] _ItemList;

	[SerializeField]
	private UILabel _ItemName;
	[SerializeField]
	private UILabel _ItemDesc;
	[SerializeField]
	private GameObject _ItemUpgradeObj;
	
	/// <summary>
	/// Chosen items in the order they were picked. Index 0 is the oldest and is the one dropped
	/// when a new pick would exceed MAX_ITEM_CNT.
	/// </summary>
	private List<ZBUIReadyItem> _ItemUseList = new List<ZBUIReadyItem>();
	private ZBUIReadyItem _SelectItem = null;
	private int _OldGold = 0;
	private int _OldGem = 0;
	private int _OldRP = 0;
	private bool _bStart = false;

	public ZBUIReadyItem[] ItemList { get { return _ItemList; } }

	/// <summary>
	/// InitItemUseInfo must run before InitItem, because InitItem reads each item's IsUse flag to
	/// seed _ItemUseList.
	/// </summary>
	protected override void Start()
	{
        base.Start();
		InitItemUseInfo();
		InitItem();
	}

	void OnEnable()
	{
		_bStart = false;
		// Snapshot of the balances, taken each time the HUD is shown. OnDisable, OnGetItem and the
		// upgrade result all restore or adjust against it.
		_OldGold = ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.Gold;
		_OldGem = ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.Gem;
		_OldRP = ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.RP;
		RegisterMessengerListener();
	}

	void OnDisable()
	{
		if (_bStart == false && ZBSingletonObj<ZBApp>.IsValid())
		{
			ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.Gold = _OldGold;
			ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.Gem = _OldGem;
			ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.RP = _OldRP;
		}
		UnregisterMessengerListener();
	}

	private void RegisterMessengerListener()
	{
		ZBMessenger<int>.AddListener(ZBMsgID.ITEMBUY, OnItemProcess);
		ZBMessenger<bool, int>.AddListener(ZBMsgID.ITEM_UPGRADE, OnItemUpgradeEnd);
		ZBMessenger.AddListener(ZBMsgID.GAME_START, OnGameStart);
		ZBMessenger.AddListener(ZBMsgID.GET_ITEM, OnGetItem);
		ZBMessenger<bool, int>.AddListener(ZBMsgID.READY_MAIL_REWARD, OnMailReward);
	}

	private void UnregisterMessengerListener()
	{
		ZBMessenger<int>.RemoveListener(ZBMsgID.ITEMBUY, OnItemProcess);
		ZBMessenger<bool, int>.RemoveListener(ZBMsgID.ITEM_UPGRADE, OnItemUpgradeEnd);
		ZBMessenger.RemoveListener(ZBMsgID.GAME_START, OnGameStart);
		ZBMessenger.RemoveListener(ZBMsgID.GET_ITEM, OnGetItem);
		ZBMessenger<bool, int>.RemoveListener(ZBMsgID.READY_MAIL_REWARD, OnMailReward);
	}

	/// <summary>
	/// Puts the snapshot balances back, then rebuilds the item list and resets the name,
	/// description and upgrade button.
	/// </summary>
	private void OnGetItem()
	{
		ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.Gold = _OldGold;
		ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.Gem = _OldGem;
		ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.RP = _OldRP;
		InitItem();
	}

	private void InitItemUseInfo()
	{
		for (int i = 0; i < _ItemList.Length; i++)
		{
			_ItemList[i].IsUse = ZBSingletonObj<ZBApp>.Instance.UserData.ItemSlot.IsItemInfo(_ShopItems[i]);
		}
	}

	public void InitItem()
	{
		_ItemUseList.Clear();

		for (int i = 0; i < _ShopItems.Length; i++)
		{
		    // Both a 0 entry and a failed table lookup give null, which forces IsUse off so the
		    // slot never enters _ItemUseList.
		    ZBItemInfo itemInfo = _ShopItems[i] != 0 ? ZBItemInfoTable.GetItemInfo(_ShopItems[i]) : null;

		    if (itemInfo == null)
		    {
                _ItemList[i].IsUse =false;
		    }

		    if (_ItemList[i].IsUse)
			{
                _ItemUseList.Add(_ItemList[i]);
            }

            _ItemList[i].SetItem(itemInfo, this);
        }
		
		_ItemName.text = string.Empty;
		_ItemDesc.text = ZBStringTable.Get("ITEM_SELECT");
		
		_ItemUpgradeObj.SetActive(false);
	}

	public void SelectItem(ZBUIReadyItem item, bool bSelect)
	{
		_ItemName.text = string.Empty;
		_ItemDesc.text = ZBStringTable.Get("ITEM_SELECT");
		_ItemUpgradeObj.SetActive(false);

		// Four cases follow: a first pick, an unpick with nothing selected, an unpick with a
		// selection, and a pick that replaces the current selection. In both pick cases a full
		// list drops its oldest entry. For example, with a cap of 3 and A, B, C chosen, picking D
		// cancels A and leaves B, C, D.
		if (_SelectItem == null)
		{
			if (bSelect) // 첫 선택
			{
				_SelectItem = item;
				if (_ItemUseList.Count < (int)EConsts.MAX_ITEM_CNT)
				{
					_ItemUseList.Add(item);
				}
				else
				{
					ZBUIReadyItem oldestItem = _ItemUseList[0];
					oldestItem.IsUse = false;
					oldestItem.SelectCancle();
					_ItemUseList.RemoveAt(0);

					_ItemUseList.Add(item);
				}
				
				_ItemName.text = _SelectItem.ItemInfo.Name;
				_ItemDesc.text = _SelectItem.ItemInfo.Desc;
				if (_SelectItem.ItemInfo.ItemLevel.Equals(ZBGameDef.MAX_ITEM_LEVEL))
				{
					_ItemUpgradeObj.SetActive(false);
				}
				else
				{
					_ItemUpgradeObj.SetActive(true);
				}
			}
			else // 첫 선택 해제
			{
				_ItemUseList.Remove(item);
				_SelectItem = null;
			}
		}
		else // 이전 선택 있을 경우
		{
			if (bSelect == false) // 선택 해제
			{
				// The unpicked item loses IsUse and the selection is cleared, so the labels and
				// upgrade button stay at the reset values set above.
				item.IsUse = false;
				_ItemUseList.Remove(item);
				_SelectItem = null;
			}
			else // 선택
			{
				if (_ItemUseList.Count < (int)EConsts.MAX_ITEM_CNT)
				{
					_ItemUseList.Add(item);
				}
				else
				{
					ZBUIReadyItem oldestItem = _ItemUseList[0];
					oldestItem.IsUse = false;
					oldestItem.SelectCancle();
					_ItemUseList.RemoveAt(0);

					_ItemUseList.Add(item);
				}

				// The previous selection's highlight is cancelled, but that item is not removed
				// from _ItemUseList.
				_SelectItem.SelectCancle();
				_SelectItem = item;

				_ItemName.text = _SelectItem.ItemInfo.Name;
				_ItemDesc.text = _SelectItem.ItemInfo.Desc;
				if (_SelectItem.ItemInfo.ItemLevel.Equals(ZBGameDef.MAX_ITEM_LEVEL))
				{
					_ItemUpgradeObj.SetActive(false);
				}
				else
				{
					_ItemUpgradeObj.SetActive(true);
				}
			}
		}

	}

	public void OnItemBuy()
	{
		if (_SelectItem == null)
		{
			return;
		}
		ZBSingletonObj<ZBServerManager>.Instance.SendBuyItem(_SelectItem.ItemInfo.ItemID, 1);
	}

	public void SetItemSlot()
	{
		// Writes every slot from 0 to MAX_ITEM_CNT - 1. Slot i takes the i-th chosen item, or null
		// when the list is shorter or that item's IsUse is off, so leftover slots are cleared.
		for (int i = 0; i < (int)EConsts.MAX_ITEM_CNT; i++)
		{
			ZBItemInfo info = null;
			if (i < _ItemUseList.Count && _ItemUseList[i].IsUse)
			{
				info = _ItemUseList[i].ItemInfo;
			}
			ZBSingletonObj<ZBApp>.Instance.UserData.ItemSlot.SetItem(i, info);
		}
	}

	public void OnItemProcess(int count)
	{
		_SelectItem.ItemInfo.Count = count;
		_SelectItem.SetItem(_SelectItem.ItemInfo, this);
	}

	public void OnItemUpgrade()
	{
		ShowDlg(ZBRes.EDlgID.ItemUpgrade, _SelectItem.ItemInfo);
	}

	public void OnItemUpgradeEnd(bool bSucess, int gold)
	{
		if (bSucess)
		{
			// The displayed gold moves by the gap between the snapshot and the reported gold, and
			// the snapshot becomes that gold. For example, a snapshot of 1000 and a reported 700
			// take 300 off. The price at the level below the current one is then added back in the
			// item's currency.
			ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.Gold -= (_OldGold - gold);
			_OldGold = gold;

			if (_SelectItem.ItemInfo.MoneyType.Equals(ZBRes.ECurrencyType.Gold))
			{
				ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.Gold += _SelectItem.ItemInfo.GetPrice(_SelectItem.ItemInfo.ItemLevel - 1);
			}
			else if (_SelectItem.ItemInfo.MoneyType.Equals(ZBRes.ECurrencyType.Gem))
			{
				ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.Gem += _SelectItem.ItemInfo.GetPrice(_SelectItem.ItemInfo.ItemLevel - 1);
			}

			_SelectItem.SetItem(_SelectItem.ItemInfo, this);
            ZBSingletonObj<ZBUIManager>.Instance.ShowMessageOk(string.Format(ZBStringTable.Get("ITEM_UPGRADE_SUCESS"), _SelectItem.ItemInfo.Name, _SelectItem.ItemInfo.ItemLevel, ZBStringTable.Get(_SelectItem.ItemInfo.ItemID.ToString() + "Ability"), _SelectItem.ItemInfo.GetAbility(_SelectItem.ItemInfo.ItemLevel) - _SelectItem.ItemInfo.GetAbility(_SelectItem.ItemInfo.ItemLevel - 1)));
		}
		else
		{
			ZBSingletonObj<ZBUIManager>.Instance.ShowMessageOk(ZBStringTable.Get("ITEM_UPGRADE_ERROR"));
		}
		if (_SelectItem.ItemInfo.ItemLevel.Equals(ZBGameDef.MAX_ITEM_LEVEL))
		{
			_ItemUpgradeObj.SetActive(false);
		}
		else
		{
			_ItemUpgradeObj.SetActive(true);
		}
	}

	public void OnGameStart()
	{
		_bStart = true;
	}

	/// <summary>
	/// Mail rewards go into the snapshot, not the live balance, so a later restore keeps them.
	/// </summary>
	void OnMailReward(bool bGold, int money)
	{
		if (bGold)
		{
			_OldGold += money;
		}
		else
		{
			_OldGem += money;
		}
	}
}

public class ZBUIReadyItemUpgradeDlg : ZBUIDlg 
{
	private ZBUIReadyItemShop _HUD;
	private ZBItemInfo _ItemInfo;

	[SerializeField]
	private UISprite _ItemImg;
	[SerializeField]
	private UILabel _ItemName;
	[SerializeField]
	private UILabel _ItemDesc;
	[SerializeField]
	private UILabel _ItemOldDamage;
	[SerializeField]
	private UILabel _ItemNewDamage;
	[SerializeField]
	private UISprite _ItemUpgradeImg;
	[SerializeField]
	private UILabel _ItemUpgradePrice;

	public override ZBUIHUD OwnerHUD
	{
		set
		{
			base.OwnerHUD = value;
			_HUD = value as ZBUIReadyItemShop;
		}
	}

    public override void Activate(object param1, object param2)
	{
		if (param1 == null)
		{
			return ;
		}
        _ItemInfo = param1 as ZBItemInfo;
		_ItemImg.spriteName = _ItemInfo.SpriteName;
		_ItemName.text = _ItemInfo.Name;
		_ItemDesc.text = _ItemInfo.Desc;
	    // The two ability lines show the current level and the next level side by side. The price
	    // is the upgrade cost at the current level, with thousands separators.
	    _ItemOldDamage.text = string.Format("{0} {1}", ZBStringTable.Get(_ItemInfo.ItemID.ToString() + "Ability"), _ItemInfo.GetAbility(_ItemInfo.ItemLevel));
	    _ItemNewDamage.text = string.Format("{0} {1}", ZBStringTable.Get(_ItemInfo.ItemID.ToString() + "Ability"), _ItemInfo.GetAbility(_ItemInfo.ItemLevel + 1));
		_ItemUpgradePrice.text = string.Format("{0:#,##0}", _ItemInfo.GetUpgradeCost(_ItemInfo.ItemLevel));
		
		base.Activate(param1, param2);
	}

	public override void Deactivate()
	{
		base.Deactivate();
	}

	public void OnUpgrade()
	{
		// Gold is checked locally against the current-level cost before the request is sent. The
		// dialog closes in both outcomes.
		if (ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.Gold >= _ItemInfo.GetUpgradeCost(_ItemInfo.ItemLevel))
		{
			ZBSingletonObj<ZBServerManager>.Instance.SendUpgradeItem(_ItemInfo.ItemID);
		}
		else
		{
			ZBSingletonObj<ZBUIManager>.Instance.ShowMessageOk(ZBStringTable.Get("ITEM_UPGRADE_ERROR"));
		}
		HideSelf();
	}

	public override void OnABB()
	{
		HideSelf();
	}
}
