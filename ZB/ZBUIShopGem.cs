/*
 * Fills the gem list from ZBShopInfoTable.GemInfos and starts a store purchase once the player
 * confirms. Buttons map to indexes 0 to 5, the same indexes used to fill the lists.
 */
using UnityEngine;

public class ZBUIShopGem : ZBUIHUD
{
	[SerializeField]
	private ZBUIShopGemList[] _GemLists;

	void OnEnable()
	{
		// EventShopID is reset to 0 both when the list is shown and again before a purchase.
		ZBSingletonObj<ZBUIManager>.Instance.EventShopID = 0;
		for (int i = 0; i < _GemLists.Length; i++)
		{
			_GemLists[i].SetGemInfo(ZBShopInfoTable.GemInfos[i]);
		}
	}
	
	public void OnGemClick_1()
	{
		BuyGem(0);
	}

	public void OnGemClick_2()
	{
		BuyGem(1);
	}

	public void OnGemClick_3()
	{
		BuyGem(2);
	}

	public void OnGemClick_4()
	{
		BuyGem(3);
	}

	public void OnGemClick_5()
	{
		BuyGem(4);
	}

	public void OnGemClick_6()
	{
		BuyGem(5);
	}

	private void BuyGem(int index)
	{
		ZBSingletonObj<ZBUIManager>.Instance.ShowMessageYesNo(string.Format(ZBStringTable.Get("BUY_GEM"), ZBShopInfoTable.GemInfos[index].DefaultNum), index, MsgBoxYesNo_OnClose);
	}

	private void MsgBoxYesNo_OnClose(int btnIndex, int data)
	{
		if (btnIndex == 1)
		{
			ZBSingletonObj<ZBUIManager>.Instance.EventShopID = 0;
            ZBSingletonObj<ZBUIManager>.Instance.IsGemBuy = true;
            // Price, currency and the IsGemBuy flag are set on ZBUIManager before
            // HSPPayment.Purchase is called.
            ZBSingletonObj<ZBUIManager>.Instance.ItemPrice = ZBShopInfoTable.GemInfos[data].Price;
            ZBSingletonObj<ZBUIManager>.Instance.ItemCurrencyCode = ZBShopInfoTable.GemInfos[data].Currency;
            HSPPayment.Purchase(ZBShopInfoTable.GemInfos[data].ProductID, new ZBHSPCallBackManager.PurchaseCB());
        }
	}
}
