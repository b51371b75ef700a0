/*
 * Four DNA buttons pass 1 to 4 into a yes/no box as its data value. Only box button index 1 sends
 * SendBuyDNA with that number.
 */
using UnityEngine;

public class ZBUIShopDNA : ZBUIHUD
{
	public void OnDNAClick_1()
	{
		BuyDNA(1);
	}

	public void OnDNAClick_2()
	{
		BuyDNA(2);
	}

	public void OnDNAClick_3()
	{
		BuyDNA(3);
	}

	public void OnDNAClick_4()
	{
		BuyDNA(4);
	}

	private void BuyDNA(int index)
	{
		ZBSingletonObj<ZBUIManager>.Instance.ShowMessageYesNo(string.Format(ZBStringTable.Get("BUY_DNA")), index, MsgBoxYesNo_OnClose);
	}

	private void MsgBoxYesNo_OnClose(int btnIndex, int data)
	{
		if (btnIndex == 1)
		{
			ZBSingletonObj<ZBServerManager>.Instance.SendBuyDNA(data);
		}
	}
}
