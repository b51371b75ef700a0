/*
 * Shows one pre-game item button and tracks whether the player uses it, charging at the moment of
 * choice. An owned item lowers a local display count, while an unowned one deducts gold, gems or
 * RP from UserInfo immediately. Deselecting restores the count or refunds the same price. SetItem
 * binds the item and shop and re-applies a use flagged earlier through IsUse. OnItemSelect toggles
 * the state and reports it to the shop, and SelectCancle clears the selected flag. Slots with no
 * item stay locked and ignore clicks.
 */
using UnityEngine;

public class ZBUIReadyItem : MonoBehaviour {
	[SerializeField]
	UISprite _ItemSprite = null;
	[SerializeField]
	UISprite _ItemIconSprite = null;
	[SerializeField]
	UISprite _ItemBGSprite = null;
	[SerializeField]
	GameObject _HaveNumObj = null;
	[SerializeField]
	GameObject _PriceObj = null;
	[SerializeField]
	UILabel _ItemCountLabel = null;
	[SerializeField]
	UILabel _PriceLabel = null;
	[SerializeField]
	UILabel _ItemLevelLabel = null;

	
	/// <summary>
	/// _bSelect and _IsUse are set together on a new pick, but _IsUse can also be set alone through
	/// the IsUse setter before SetItem. _ItemCount is the displayed count, one below ItemInfo.Count
	/// while an owned item is in use.
	/// </summary>
	ZBItemInfo _ItemInfo;
	bool _bSelect;
	bool _bLock;
	bool _IsUse;
	int _ItemCount;
	ZBUIReadyItemShop	_Hud = null;

	/// <summary>
	/// Background sprites: lock before an item is bound, focus while used or selected, and normal
	/// otherwise.
	/// </summary>
	string _NormalSpriteName = "btn_item_normal";
	string _LockSpriteName = "btn_item_lock";
	string _FocusSpriteName = "btn_item_focus";

	public ZBItemInfo ItemInfo
	{
		get
		{
			return _ItemInfo;
		}
	}

	public bool IsUse {
		set {_IsUse = value;}
		get { return _IsUse;}
	}

	// Use this for initialization
	void Awake () {

		// These child-name lookups replace any references set in the inspector, so the prefab must
		// keep these child names.
		_ItemSprite =	transform.FindChild ("ico_item").gameObject.GetComponent<UISprite>();
		_ItemBGSprite = transform.FindChild ("img_bg").gameObject.GetComponent<UISprite>();
		_HaveNumObj = transform.FindChild ("grp_haveNum").gameObject;
		_PriceObj = transform.FindChild("grp_price").gameObject;
		_ItemCountLabel = _HaveNumObj.transform.FindChild ("txt_num").gameObject.GetComponent<UILabel>();
		_PriceLabel = _PriceObj.transform.FindChild ("txt_num").gameObject.GetComponent<UILabel>();
		_ItemIconSprite = _PriceObj.transform.FindChild ("ico_gold").gameObject.GetComponent<UISprite>();
		_ItemLevelLabel = transform.FindChild ("ItemLv").GetComponentInChildren<UILabel> ();
		

		_ItemSprite.spriteName = string.Empty;
		_ItemBGSprite.spriteName = _LockSpriteName;

		_bSelect = false;
		// The button stays locked until SetItem receives a non-null item, so OnItemSelect ignores
		// clicks on an empty slot.
		_bLock = true;
		_IsUse = false;
	}
	
	void Start ()
	{
			
	}
	
	void Update ()
	{

	}

	public void SetItem(ZBItemInfo info, ZBUIReadyItemShop hud)
	{
		_ItemInfo = info;
		_Hud = hud;

		//없을시 아이템창 없음
		if (info == null) {
			_PriceObj.SetActive(false);
			_HaveNumObj.SetActive(false);
			return;
		}

		_bLock = false;
		_ItemCount = _ItemInfo.Count;

		_ItemIconSprite.spriteName = _ItemInfo.GetMoneyIconName();

		int nPrice = _ItemInfo.GetPrice(_ItemInfo.ItemLevel);

		_PriceLabel.text = nPrice.ToString ();

		_ItemSprite.spriteName = _ItemInfo.SpriteName;


		_ItemLevelLabel.text = _ItemInfo.ItemLevel.Equals (ZBGameDef.MAX_ITEM_LEVEL) ? "MAX" : string.Format ("LV. {0}", _ItemInfo.ItemLevel);

		//아이템 갯수표시/ 아이템 가격표시
		if (_ItemInfo.Count > 0) {
				_HaveNumObj.SetActive(true);
				_PriceObj.SetActive(false);
		}else{
				_PriceObj.SetActive(true);
				_HaveNumObj.SetActive(false);
		}
		
		// If IsUse was set before this call, the use is applied here. An owned item shows one
		// fewer (Count 3 shows 2, Count 1 hides both groups), and an unowned one is paid for now.
		// A player who cannot pay gets the normal background and IsUse is set to false.
		if(_IsUse)
		{
			if(_ItemInfo.Count > 0)
			{
				_ItemBGSprite.spriteName = _FocusSpriteName;
				_ItemCount --;

				if(_ItemCount > 0)
				{
					//아이템 갯수표시
					_HaveNumObj.SetActive(true);	
					_PriceObj.SetActive(false);
				}
				else
				{
					_PriceObj.SetActive(false);	
					_HaveNumObj.SetActive(false);
				}		



			}
			else if(ItemInfo.MoneyType == 1)
			{
				if(ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.Gold >= nPrice)
				{
					ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.Gold -= nPrice;
					_ItemBGSprite.spriteName = _FocusSpriteName;
					_PriceObj.SetActive(false);	
				}
				else
				{
					_ItemBGSprite.spriteName = _NormalSpriteName;
					_IsUse = false;
				}
				
			}
			else if(ItemInfo.MoneyType == 2)
			{
				if(ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.Gem >= nPrice)
				{
					ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.Gem -= nPrice;
					_ItemBGSprite.spriteName = _FocusSpriteName;
					_PriceObj.SetActive(false);	
				}
				else
				{
					_ItemBGSprite.spriteName = _NormalSpriteName;
					_IsUse = false;
				}
			}
			else if(ItemInfo.MoneyType == 3)
			{
				if(ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.RP >= nPrice)
				{
					ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.RP -= nPrice;
					_ItemBGSprite.spriteName = _FocusSpriteName;
					_PriceObj.SetActive(false);	
				}
				else
				{
					_ItemBGSprite.spriteName = _NormalSpriteName;
					_IsUse = false;
				}
			}

		}
		else
		{
			_ItemBGSprite.spriteName = _NormalSpriteName;
		}


		_ItemCountLabel.text = _ItemCount.ToString();


	}


	public void	OnItemSelect()
	{
		if(_bLock)
			return;

		// Selected and merely used items are undone the same way, except that only this branch
		// clears _bSelect. Owned items get their count back, and bought ones are refunded at the
		// current level's price.
		if(_bSelect)
		{
			if(_ItemInfo.Count > 0)
			{
				_ItemCount ++;
				_ItemCountLabel.text = _ItemCount.ToString();
				_HaveNumObj.SetActive (true);
				_PriceObj.SetActive(false);
			}
			else
			{
				int nPrice = _ItemInfo.GetPrice(_ItemInfo.ItemLevel);
				if(_ItemInfo.MoneyType == 1)
				{
					ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.Gold += nPrice;
				}
				else if(_ItemInfo.MoneyType == 2)
				{
					ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.Gem += nPrice;
				}
				else if(_ItemInfo.MoneyType == 3)
				{
					ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.RP += nPrice;
				}

				_HaveNumObj.SetActive (false);	
				_PriceObj.SetActive(true);
			}

			_bSelect = false;
			_IsUse = false;
			_ItemBGSprite.spriteName = _NormalSpriteName;
		}
		else if(_IsUse)
		{
			if(_ItemInfo.Count > 0)
			{
				_ItemCount ++;
				_ItemCountLabel.text = _ItemCount.ToString();
				_HaveNumObj.SetActive (true);
				_PriceObj.SetActive(false);
			}
			else
			{
				int nPrice = _ItemInfo.GetPrice(_ItemInfo.ItemLevel);
				if(_ItemInfo.MoneyType == 1)
				{
					ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.Gold += nPrice;
				}
				else if(_ItemInfo.MoneyType == 2)
				{
					ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.Gem += nPrice;
				}
				else if(_ItemInfo.MoneyType == 3)
				{
					ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.RP += nPrice;
				}
				_HaveNumObj.SetActive (false);
				_PriceObj.SetActive(true);
			}
			_IsUse = false;
			_ItemBGSprite.spriteName = _NormalSpriteName;
		}
		else
		{
			// With the item neither selected nor used, an owned item is taken from the count
			// (Count 1 goes to 0 and hides the count group). An unowned one is bought only if the
			// balance covers the price.
			if(_ItemInfo.Count > 0)
			{
				_bSelect = true;
				_IsUse = true;
				_ItemBGSprite.spriteName = _FocusSpriteName;
				_ItemCount --;
				if(_ItemCount == 0)
				{
					_HaveNumObj.SetActive (false);
				}
				else
				{
					_HaveNumObj.SetActive (true);
				}
				_ItemCountLabel.text = _ItemCount.ToString();
			}
			else
			{
				int nPrice = _ItemInfo.GetPrice(_ItemInfo.ItemLevel);
				if(_ItemInfo.MoneyType == 1)
				{
					if(ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.Gold >= nPrice)
					{
						_bSelect = true;
						_IsUse = true;
						_ItemBGSprite.spriteName = _FocusSpriteName;
						ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.Gold -= nPrice;
						_HaveNumObj.SetActive (false);
						_PriceObj.SetActive(false);
					}
					else
					{
						// Too little gold or gems offers a shop trip (data 0 for gold, 1 for gems)
						// and leaves the item unselected; too little RP only shows a message.
						ZBSingletonObj<ZBUIManager>.Instance.ShowMessageYesNo(ZBStringTable.Get("MSG_ERROR_ITEMBUY_GOLD"), 0, MsgBoxYesNo_OnClose);
					}
					
				}
				else if(_ItemInfo.MoneyType == 2)
				{
					if(ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.Gem >= nPrice)
					{
						_bSelect = true;
						_IsUse = true;
						_ItemBGSprite.spriteName = _FocusSpriteName;
						ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.Gem -= nPrice;
						_HaveNumObj.SetActive (false);
						_PriceObj.SetActive(false);
					}
					else
					{
						ZBSingletonObj<ZBUIManager>.Instance.ShowMessageYesNo(ZBStringTable.Get("MSG_ERROR_ITEMBUY_GEM"), 1, MsgBoxYesNo_OnClose);
					}
				}
				else if(_ItemInfo.MoneyType == 3)
				{
					if(ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.RP >= nPrice)
					{
						_bSelect = true;
						_IsUse = true;
						_ItemBGSprite.spriteName = _FocusSpriteName;
						ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.RP -= nPrice;
						_HaveNumObj.SetActive (false);
						_PriceObj.SetActive(false);
					}
					else
					{
						ZBSingletonObj<ZBUIManager>.Instance.ShowMessageOk(ZBStringTable.Get("MSG_ERROR_ITEMBUY_RP"));
					}
				}
			}
		}

		// The shop always receives the resulting selected state, including after a refused
		// purchase.
		_Hud.SelectItem(this, _bSelect);
	}

	/// <summary>
	/// Clears only the selected flag. An item still marked in use keeps its focus background and
	/// its charge, while one not in use gets its count back or its price refunded.
	/// </summary>
	public void SelectCancle ()
	{
		_bSelect = false;

		if(_IsUse)
		{
			_ItemBGSprite.spriteName = _FocusSpriteName;
		}
		else
		{
			if(_ItemInfo.Count > 0)
			{
				_ItemCount ++;
				_ItemCountLabel.text = _ItemCount.ToString();
				_HaveNumObj.SetActive (true);
				_PriceObj.SetActive(false);
			}
			else
			{
				int nPrice = _ItemInfo.GetPrice(_ItemInfo.ItemLevel);
				if(_ItemInfo.MoneyType == 1)
				{
					ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.Gold += nPrice;
				}
				else if(_ItemInfo.MoneyType == 2)
				{
					ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.Gem += nPrice;
				}
				else if(_ItemInfo.MoneyType == 3)
				{
					ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.RP += nPrice;
				}
				_HaveNumObj.SetActive (false);
				_PriceObj.SetActive(true);
			}

			_ItemBGSprite.spriteName = _NormalSpriteName;
		}
		

	}

	/// <summary>
	/// Yes opens the gem or gold shop according to the data value set in OnItemSelect and requests
	/// shop info from the server; any other button does nothing.
	/// </summary>
	private void MsgBoxYesNo_OnClose(int btnIndex, int data)
	{
		if (btnIndex == ZBUIMsgBox.BT_YES) 
		{
			if (data == 1) {
				ZBSingletonObj<ZBUIManager>.Instance.CurrentShopState = UISHOPSTATE.E_GEM;
			} else if (data == 0) {
				ZBSingletonObj<ZBUIManager>.Instance.CurrentShopState = UISHOPSTATE.E_GOLD;
			}
			ZBSingletonObj<ZBServerManager>.Instance.SendGetShopInfo();
		}
	}


}
