/*
 * Wraps a native product-info handle. Each getter logs and forwards the handle to a matching
 * controller call, and ToString returns the native side's text for the same handle.
 * GetItemInfoList is the one method that builds managed objects, decoding a single packed string
 * from the plugin into HSPPaymentItemInfo entries. Dispose releases the handle through the
 * controller's global release call.
 */
using UnityEngine;
using System.Collections.Generic;

public class HSPPaymentProductInfo : System.IDisposable{
	/// <summary>
	/// Handle that identifies this product info on the native side. Every call in the class passes
	/// it.
	/// </summary>
	private int mProductInfoNum;

	private string mProductID;
	
	private string mProductName;
	
	private string mProductDescription;
	
	private string mPoductInformation;
	
	private string mCurrency;
	
	private double mPrice;
	
	private string mValidStartDate;
	
	private string mValidEndDate;
	
	private List<HSPPaymentItemInfo> mItemInfos;
	
	public HSPPaymentProductInfo(int productInfoNum){
		HSPUnityPlugin.Log ("[HSPPaymentProductInfo] HSPPaymentProductInfo : "+productInfoNum);
		mProductInfoNum = productInfoNum;
	}
	
	public void Dispose(){
		HSPUnityPluginController.hsp_global_releaseObject (mProductInfoNum);
	}
	
	public override string ToString(){
		HSPUnityPlugin.Log ("[HSPPaymentProductInfo] ToString");
		return HSPUnityPluginController.hsp_productInfo_toString (mProductInfoNum);
	}
	
	public string GetProductID(){
		HSPUnityPlugin.Log ("[HSPPaymentProductInfo] GetProductID");		
		
		
		return HSPUnityPluginController.hsp_productInfo_getProductID (mProductInfoNum);
	}
	
	public string GetProductName(){
		HSPUnityPlugin.Log ("[HSPPaymentProductInfo] GetProductName");		
		
		
		return HSPUnityPluginController.hsp_productInfo_getProductName (mProductInfoNum);
	}
	
	public string GetProductDescription(){
		HSPUnityPlugin.Log ("[HSPPaymentProductInfo] GetProductDescription");		
		
		
		return HSPUnityPluginController.hsp_productInfo_getProductDescription (mProductInfoNum);
	}
	
	public string GetProductInformation(){
		HSPUnityPlugin.Log ("[HSPPaymentProductInfo] GetProductInformation");		
		
		
		return HSPUnityPluginController.hsp_productInfo_getProductInformation (mProductInfoNum);
	}
	
	public string GetCurrency(){
		HSPUnityPlugin.Log ("[HSPPaymentProductInfo] GetCurrency");		
		
		
		return HSPUnityPluginController.hsp_productInfo_getCurrency (mProductInfoNum);
	}
	
	public double GetPrice(){
		HSPUnityPlugin.Log ("[HSPPaymentProductInfo] GetPrice");		
		
		
		return HSPUnityPluginController.hsp_productInfo_getPrice (mProductInfoNum);
	}
	
	public string GetValidStartDate(){
		HSPUnityPlugin.Log ("[HSPPaymentProductInfo] GetValidStartDate");		
		
		
		return HSPUnityPluginController.hsp_productInfo_getValidStartDate (mProductInfoNum);
	}
	
	public string GetValidEndDate(){
		HSPUnityPlugin.Log ("[HSPPaymentProductInfo] GetValidEndDate");		
		
		
		return HSPUnityPluginController.hsp_productInfo_getValidEndDate(mProductInfoNum);
	}
	
	/// <summary>
	/// Builds a new list on every call from the packed string returned by the plugin. An item count
	/// of zero yields an empty list.
	/// </summary>
	public List<HSPPaymentItemInfo> GetItemInfoList(){
		HSPUnityPlugin.Log ("[HSPPaymentProductInfo] GetItemInfoList");
		
		string _itemInfoList = HSPUnityPluginController.hsp_productInfo_getItemInfoList(mProductInfoNum);
		
		List<HSPPaymentItemInfo> itemInfoList = new List<HSPPaymentItemInfo>();
		
		int _itemInfoListSize = 0;
		// The leading integer is the item count. The string is passed by ref to each reader in
		// turn, so the reads must follow the order in which the fields are packed.
		HSPUnityPlugin.GetIntValue(ref _itemInfoList, ref _itemInfoListSize);
		for (int i = 0 ; i < _itemInfoListSize; i++) {
			// These are declared inside the loop, so a field that a reader leaves unset stays
			// empty or zero rather than carrying over from the previous item.
			string itemID = string.Empty;
			string itemName = string.Empty;
			int itemPrice = 0;
			int itemCount = 0;
			string purchasableTime = string.Empty;
			string validDate = string.Empty;
			int remainingCount = 0;
			// There are seven reads per item, in the order ID, name, price, count, purchasable
			// time, valid date and remaining count. With a count of 2, fourteen field reads follow
			// the count.
			HSPUnityPlugin.GetStringValue(ref _itemInfoList, ref itemID);
			HSPUnityPlugin.GetStringValue(ref _itemInfoList, ref itemName);
			HSPUnityPlugin.GetIntValue(ref _itemInfoList, ref itemPrice);
			HSPUnityPlugin.GetIntValue(ref _itemInfoList, ref itemCount);
			HSPUnityPlugin.GetStringValue(ref _itemInfoList, ref purchasableTime);
			HSPUnityPlugin.GetStringValue(ref _itemInfoList, ref validDate);
			HSPUnityPlugin.GetIntValue(ref _itemInfoList, ref remainingCount);
			
			itemInfoList.Add(new HSPPaymentItemInfo(itemID, itemName, itemPrice, itemCount, purchasableTime, validDate, remainingCount));
		}
		
		return itemInfoList;
	}
}
