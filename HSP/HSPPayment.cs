/*
 * Static entry points for purchases and product lookups that bridge to the native plugin. Each
 * request takes a fresh handler number, stores the callback under it in the controller's shared
 * handler map when one is given, and passes the number to the native call so the reply can be
 * matched back to that callback. Purchase returns the native call's bool, while the product
 * lookups return nothing and report only through their callbacks.
 */
using UnityEngine;
using System.Collections.Generic;

public class HSPPayment{
	/*
	   ======================================================================================================
	   인터페이스
	   ======================================================================================================
	*/
	public interface HSPPurchaseCB{
		void OnPurchase(HSPResult result);
	}
	
	public interface HSPProductInfosCB{
		void onProductInfos(List<HSPPaymentProductInfo> productInfos, HSPResult result);
	}
	
	public interface HSPGoogleProductInfoCB{
		void onProductInfos(List<GoogleProductInfo> googleProductInfoList);
	}
	
	public interface HSPStoreProductInfoCB{
		void onProductInfos(List<StoreProductInfo> storeProductInfoList);
	}

	public HSPPayment(){
		
	}
	
	public static bool Purchase(string productId, HSPPurchaseCB callback){
		HSPUnityPlugin.Log ("[HSPPayment] Purchase");
		int handlerNum = HSPUnityPluginController.getHandlerNum ();
		if (callback != null) {
			HSPUnityPluginController.sHandlerMap.Add (handlerNum, callback);
		}
		
		return HSPUnityPluginController.hsp_payment_purchase(productId, handlerNum);
	}
	
	/// <summary>
	/// Same flow as the single-argument Purchase, with the receiving member's number passed on to
	/// the second native purchase call.
	/// </summary>
	public static bool Purchase(string productId, long receiverMemberNo, HSPPurchaseCB callback){
		HSPUnityPlugin.Log ("[HSPPayment] Purchase");
		int handlerNum = HSPUnityPluginController.getHandlerNum ();
		if (callback != null) {
			HSPUnityPluginController.sHandlerMap.Add (handlerNum, callback);
		}
		
		return HSPUnityPluginController.hsp_payment_purchase2(productId, receiverMemberNo, handlerNum);
	}
	
	public static bool ClosePaymentService(){
		HSPUnityPlugin.Log ("[HSPPayment] ClosePaymentService");

		return HSPUnityPluginController.hsp_payment_closePaymentService();
	}
	
	public static void requestProductInfos(HSPProductInfosCB callback){
		HSPUnityPlugin.Log ("[HSPPayment] requestProductInfos");
		
		int handlerNum = HSPUnityPluginController.getHandlerNum ();
		if (callback != null) {
			HSPUnityPluginController.sHandlerMap.Add (handlerNum, callback);
		}

		HSPUnityPluginController.hsp_payment_requestProductInfos(handlerNum);
	}

	/// <summary>
	/// productIdList must not be null. The callback is already registered before its Count is read.
	/// </summary>
	public static void requestGoogleIabProductInfos(List<string> productIdList, HSPGoogleProductInfoCB callback){
		HSPUnityPlugin.Log ("[HSPPayment] requestGoogleIabProductInfos");

		int handlerNum = HSPUnityPluginController.getHandlerNum ();
		if (callback != null) {
			HSPUnityPluginController.sHandlerMap.Add (handlerNum, callback);
		}

		// Copies the list into an array in enumeration order because the native call takes a
		// string array. For example, three IDs fill indices 0 to 2.
		string[] productIdArray = new string[productIdList.Count];
		int index = 0;
		foreach (string productId in productIdList) {
			productIdArray[index] = productId;
			index++;
		}

		HSPUnityPluginController.hsp_payment_requestGoogleIabProductInfos(productIdArray, handlerNum);
	}
}
