/*
 * Plain data holder for one store product's listing fields, all strings.
 */
using UnityEngine;

 public class GoogleProductInfo {

	public string mProductId;
	public string mType;
	public string mPrice;
	public string mTitle;
	public string mDescription;
	public string mCurrencyCode;
}
