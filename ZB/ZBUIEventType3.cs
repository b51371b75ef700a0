/*
 * Event panel for a priced offer: it shows the new price, shows the old price only when an old
 * product ID is present, and starts a purchase on request.
 */
using UnityEngine;

public class ZBUIEventType3 : ZBUIEventTypeBase
{
	[SerializeField] private GameObject _OldObj;
	[SerializeField] private UILabel _OldPrice;
	[SerializeField] private UILabel _NewPrice;

	public override void OnEnable()
	{
		ZBMessenger.AddListener(ZBMsgID.HIDE_EVENT_DLG, OnHideDlg);
	}

	public override void OnDisable()
	{
		base.OnDisable();
		ZBMessenger.RemoveListener(ZBMsgID.HIDE_EVENT_DLG, OnHideDlg);
	}

	/// <summary>
	/// Reached only while the panel is enabled; it relies on the event dialog being the panel's
	/// grandparent in the hierarchy.
	/// </summary>
	private void OnHideDlg()
	{
		transform.parent.parent.GetComponent<ZBUIEventDlg>().HideSelf();
	}

	public override void SetupInfo(ZBEventInfo info)
	{
		base.SetupInfo(info);

		_OldObj.SetActive(false);

		if(info.OldProductID.Length > 1)
		{
			_OldObj.SetActive(true);
			_OldPrice.text = info.OldPrice.ToString();
		}

		_NewPrice.text = info.NewPrice.ToString();
	}

	public void OnBuy()
	{
		if(HSPCore.GetInstance() != null)
		{
			// Shop ID, price and currency go onto the shared ZBUIManager before the purchase
			// starts; nothing happens when HSPCore has no instance.
			ZBSingletonObj<ZBUIManager>.Instance.EventShopID = _Info.EvenShopID;
			ZBSingletonObj<ZBUIManager>.Instance.ItemPrice 	 = _Info.NewPrice;
			ZBSingletonObj<ZBUIManager>.Instance.ItemCurrencyCode = _Info.CurrencyCode;
			HSPPayment.Purchase(_Info.NewProductID, new ZBHSPCallBackManager.PurchaseCB());
		}
	}
}
