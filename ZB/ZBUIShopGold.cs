/*
 * Fills the gold list from ZBShopInfoTable.GoldInfos and asks the server to buy gold after the
 * player confirms.
 */
using UnityEngine;

public class ZBUIShopGold : ZBUIHUD
{
	[SerializeField]
	private ZBUIShopGoldList[] _GoldLists;

	void OnEnable()
	{
		for (int i = 0; i < _GoldLists.Length; i++)
		{
			_GoldLists[i].SetGoldInfo(ZBShopInfoTable.GoldInfos[i]);
		}
	}
	
	public void OnGoldClick_1()
	{
		BuyGold(1);
	}

	public void OnGoldClick_2()
	{
		BuyGold(2);
	}

	public void OnGoldClick_3()
	{
		BuyGold(3);
	}

	public void OnGoldClick_4()
	{
		BuyGold(4);
	}

	public void OnGoldClick_5()
	{
		BuyGold(5);
	}

	public void OnGoldClick_6()
	{
		BuyGold(6);
	}

	/// <summary>
	/// Buttons pass 1-based numbers. The table row is index - 1, while the number itself goes
	/// through the dialog to SendBuyGold; button 1 shows row 0 and sends 1.
	/// </summary>
	private void BuyGold(int index)
	{
		ZBSingletonObj<ZBUIManager>.Instance.ShowMessageYesNo(string.Format(ZBStringTable.Get("BUY_GOLD"), ZBShopInfoTable.GoldInfos[index-1].DefaultNum), index, MsgBoxYesNo_OnClose);
	}

	private void MsgBoxYesNo_OnClose(int btnIndex, int data)
	{
		if (btnIndex == 1)
		{
			ZBSingletonObj<ZBServerManager>.Instance.SendBuyGold(data);
		}
	}
}
