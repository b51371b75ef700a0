using UnityEngine;

/// <summary>
/// One purchasable product; Price is kept as text and Currency defaults to a dollar sign.
/// </summary>
public class ZBShopInfo
{
	public string ProductID;
	public string Currency;
	public string Price;
	public int DefaultNum;
	public int BonusNum;
	public int EventNum;
	
	public ZBShopInfo()
	{
		ProductID 	= string.Empty;
		Currency	= "$";
		Price		= string.Empty;
		DefaultNum	= 0;
		BonusNum	= 0;
		EventNum	= 0;		
	}
};
