using UnityEngine;

/// <summary>
/// Plain data holder. Every field, price included, is a string, so nothing is parsed here.
/// </summary>
public class StoreProductInfo{
	// Product Identifer
	public string mProductIdentifier;
	// Locale of Price
	public string mPriceLocale;
	// Price
	public string mPrice;
	// Product Description
	public string mlocalizedDescription;
	// Product Title
	public string mlocalizedTitle;
	// Currency Unit
	public string mCurrencyCode;
}
