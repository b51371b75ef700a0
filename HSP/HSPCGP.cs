/*
 * Wraps the native promotion API: it checks promotion state, reads promotion data, launches
 * promotions, completes them and sends custom data. Native objects are referenced only by integer
 * numbers. HSPPromotionInfo and HSPPromotionItem each hold one such number, forward every getter
 * to a native call with it, and hand it to hsp_global_releaseObject on Dispose. The asynchronous
 * calls (CheckPromotion, SendCustomData) register their callback in sHandlerMap under a fresh
 * handler number before passing that number to native code. The item-based methods read an item's
 * stored number and pass it back to the matching native call.
 */
#define DEBUG

using System;
using System.Collections.Generic;
using UnityEngine;

public class HSPCGP {

	public enum HSPPromotionState {
		HSP_CGP_NONE = 0,
		HSP_CGP_PROMOTION_EXISTS = 1,
		HSP_CGP_REWARD_REQUIRED = 2,
		HSP_CGP_PROMOTION_REWARD_EXISTS = 3
	}

	/// <summary>
	/// The shape type goes to native code as its explicit integer, so FREECHARGE is sent as 2.
	/// </summary>
	public enum HSPShapeType {
		NORMAL = 0,
		ENDING = 1,
		FREECHARGE = 2
	}
	
	public enum HSPPromotionType {
		PROMOTION = 1,
		REWARD = 2,
		INSTALL_REWARD = 3
	}


	public interface HSPSendCustomDataCB {
		void OnSendCustomData(HSPResult result);
	}

	public interface HSPCheckPromotionCB {
		void OnCheckPromotion(HSPPromotionState promotionState, HSPResult result);
	}

	public interface HSPCheckPromotionMapCB {
		void OnCheckPromotion(Dictionary<int, int> promotionStateMap, HSPResult hspResult);
	}

	/// <summary>
	/// Holds one native promotion object by number. The caller owns it and should Dispose it,
	/// because Dispose is the only place in the class that releases the native object.
	/// </summary>
	public class HSPPromotionInfo : System.IDisposable {

		/// <summary>
		/// Set once in the constructor and used as the argument to every native call in this class.
		/// </summary>
		private int mPromotionInfoNum;

		public HSPPromotionInfo(int promotionInfoNum) {
			
			HSPUnityPlugin.Log("[HSPPromotionInfo] HSPPromotionInfo : " + promotionInfoNum);
			
			mPromotionInfoNum = promotionInfoNum;
		}
		
		/// <summary>
		/// After Dispose the stored number is unchanged, so any getter called later still passes
		/// the released number to native code.
		/// </summary>
		public void Dispose() {
			HSPUnityPluginController.hsp_global_releaseObject(mPromotionInfoNum);
		}
		
		public override string ToString() {
			
			HSPUnityPlugin.Log("[HSPPromotionInfo] ToString");
			
			return HSPUnityPluginController.hsp_promotionInfo_toString(mPromotionInfoNum);
		}
		
		public int GetPromotionId() {
			
			HSPUnityPlugin.Log("[HSPPromotionInfo] GetPromotionId");
			
			return HSPUnityPluginController.hsp_promotionInfo_getPromotionId(mPromotionInfoNum);
		}
		
		public string GetEventUrl() {
			
			HSPUnityPlugin.Log("[HSPPromotionInfo] GetEventUrl");
			
			return HSPUnityPluginController.hsp_promotionInfo_getEventUrl(mPromotionInfoNum);
		}
		
		public string GetRewardCode() {
			
			HSPUnityPlugin.Log("[HSPPromotionInfo] GetRewardCode");
			
			return HSPUnityPluginController.hsp_promotionInfo_getRewardCode(mPromotionInfoNum);
		}
		
		public int GetRewardValue() {
			
			HSPUnityPlugin.Log("[HSPPromotionInfo] GetRewardValue");
			
			return HSPUnityPluginController.hsp_promotionInfo_getRewardValue(mPromotionInfoNum);
		}
		
		public string GetBubbleText() {
			
			HSPUnityPlugin.Log("[HSPPromotionInfo] GetBubbleText");
			
			return HSPUnityPluginController.hsp_promotionInfo_getBubbleText(mPromotionInfoNum);
		}
		
		public string GetButtonUrl() {
			
			HSPUnityPlugin.Log("[HSPPromotionInfo] GetButtonUrl");
			
			return HSPUnityPluginController.hsp_promotionInfo_getButtonUrl(mPromotionInfoNum);
		}
		
		public string GetPromotionBannerPortUrl() {
			
			HSPUnityPlugin.Log("[HSPPromotionInfo] GetPromotionBannerPortUrl");
			
			return HSPUnityPluginController.hsp_promotionInfo_getPromotionBannerPortUrl(mPromotionInfoNum);
		}
		
		public string GetPromotionBannerLandUrl() {
			
			HSPUnityPlugin.Log("[HSPPromotionInfo] GetPromotionBannerLandUrl");
			
			return HSPUnityPluginController.hsp_promotionInfo_getPromotionBannerLandUrl(mPromotionInfoNum);		
		}
		
		/// <summary>
		/// Each bool overload from here down picks the "_install" native variant when the flag is
		/// true. With false it makes the same call as the matching parameterless getter.
		/// </summary>
		public string GetEventUrl(bool isInstallPromotion) {
			
			HSPUnityPlugin.Log("[HSPPromotionInfo] GetEventUrl");
			

			if (isInstallPromotion) {
				
				return HSPUnityPluginController.hsp_promotionInfo_getEventUrl_install(mPromotionInfoNum);
				
			} else {
				
				return HSPUnityPluginController.hsp_promotionInfo_getEventUrl(mPromotionInfoNum);
				
			}
		}
		
		public string GetRewardCode(bool isInstallPromotion) {
			
			HSPUnityPlugin.Log("[HSPPromotionInfo] GetRewardCode");
			
			if (isInstallPromotion) {
				
				return HSPUnityPluginController.hsp_promotionInfo_getRewardCode_install(mPromotionInfoNum);
				
			} else {
				
				return HSPUnityPluginController.hsp_promotionInfo_getRewardCode(mPromotionInfoNum);
				
			}
		}
		
		public int GetRewardValue(bool isInstallPromotion) {
			
			HSPUnityPlugin.Log("[HSPPromotionInfo] GetRewardValue");
			
			if (isInstallPromotion) {
				
				return HSPUnityPluginController.hsp_promotionInfo_getRewardValue_install(mPromotionInfoNum);
				
			} else {
				
				return HSPUnityPluginController.hsp_promotionInfo_getRewardValue(mPromotionInfoNum);
				
			}
		}
		
		public string GetBubbleText(bool isInstallPromotion) {
			

			HSPUnityPlugin.Log("[HSPPromotionInfo] GetBubbleText");
			
			if (isInstallPromotion) {
				
				return HSPUnityPluginController.hsp_promotionInfo_getBubbleText_install(mPromotionInfoNum);
				
			} else {
				
				return HSPUnityPluginController.hsp_promotionInfo_getBubbleText(mPromotionInfoNum);
				
			}
		}
		
		public string GetButtonUrl(bool isInstallPromotion) {

			HSPUnityPlugin.Log("[HSPPromotionInfo] GetButtonUrl");
			
			if (isInstallPromotion) {
				
				return HSPUnityPluginController.hsp_promotionInfo_getButtonUrl_install(mPromotionInfoNum);
				
			} else {
				
				return HSPUnityPluginController.hsp_promotionInfo_getButtonUrl(mPromotionInfoNum);
				
			}
		}
		
		public string GetPromotionBannerPortUrl(bool isInstallPromotion) {

			HSPUnityPlugin.Log("[HSPPromotionInfo] GetPromotionBannerPortUrl");
			
			if (isInstallPromotion) {
				
				return HSPUnityPluginController.hsp_promotionInfo_getPromotionBannerPortUrl_install(mPromotionInfoNum);
				
			} else {
				
				return HSPUnityPluginController.hsp_promotionInfo_getPromotionBannerPortUrl(mPromotionInfoNum);
				
			}
		}
		
		public string GetPromotionBannerLandUrl(bool isInstallPromotion) {
			
			HSPUnityPlugin.Log("[HSPPromotionInfo] GetPromotionBannerLandUrl");
			
			if (isInstallPromotion) {
				
				return HSPUnityPluginController.hsp_promotionInfo_getPromotionBannerLandUrl_install(mPromotionInfoNum);
				
			} else {
				
				return HSPUnityPluginController.hsp_promotionInfo_getPromotionBannerLandUrl(mPromotionInfoNum);
				
			}
		}

		
		public int GetTypeCode() {
			HSPUnityPlugin.Log("[HSPPromotionInfo] GetTypeCode");
			
			return HSPUnityPluginController.hsp_promotionInfo_getTypeCode(mPromotionInfoNum);
		}
		
	}

//--------------------------------------------------------------

	public class HSPPromotionItem : System.IDisposable {
		
		/// <summary>
		/// The native object number for this item. GetHSPPromotionItemId returns it, and the
		/// item-based HSPCGP methods pass it back to native code.
		/// </summary>
		private int mPromotionItemNum;
		
		public HSPPromotionItem(int promotionItemNum) {

			HSPUnityPlugin.Log("[HSPPromotionItem] promotionItemNum : " + promotionItemNum);

			mPromotionItemNum = promotionItemNum;
		}
		
		public void Dispose() {
			HSPUnityPluginController.hsp_global_releaseObject(mPromotionItemNum);
		}
		
		public override string ToString() {
			
			HSPUnityPlugin.Log("[HSPPromotionItem] ToString");
			
			return HSPUnityPluginController.hsp_promotionItem_toString(mPromotionItemNum);
		}

		/// <summary>
		/// Unlike GetPromotionId, this makes no native call. It returns the local object number,
		/// which is what LaunchPromotion, CompletePromotion and CompleteInstallPromotion need.
		/// </summary>
		public int GetHSPPromotionItemId(){

			HSPUnityPlugin.Log("[HSPPromotionItem] GetHSPPromotionItemId");
			
			return mPromotionItemNum;
		}

		public int GetPromotionId() {
			
			HSPUnityPlugin.Log("[HSPPromotionItem] GetPromotionId");
			
			return HSPUnityPluginController.hsp_promotionItem_getPromotionId(mPromotionItemNum);
		}

		public int GetPromotionType() {
			
			HSPUnityPlugin.Log("[HSPPromotionItem] GetPromotionType");
			
			return HSPUnityPluginController.hsp_promotionItem_getPromotionType(mPromotionItemNum);
		}

		public string GetEventUrl() {
			
			HSPUnityPlugin.Log("[HSPPromotionItem] GetEventUrl");
			
			return HSPUnityPluginController.hsp_promotionItem_getEventUrl(mPromotionItemNum);
		}
		
		public string GetRewardCode() {
			
			HSPUnityPlugin.Log("[HSPPromotionItem] GetRewardCode");
			
			return HSPUnityPluginController.hsp_promotionItem_getRewardCode(mPromotionItemNum);
		}
		
		public int GetRewardValue() {
			
			HSPUnityPlugin.Log("[HSPPromotionItem] GetRewardValue");
			
			return HSPUnityPluginController.hsp_promotionItem_getRewardValue(mPromotionItemNum);
		}
		
		public string GetBubbleText() {

			HSPUnityPlugin.Log("[HSPPromotionItem] GetBubbleText");
			
			return HSPUnityPluginController.hsp_promotionItem_getBubbleText(mPromotionItemNum);
		}
		
		public string GetButtonUrl() {
			
			HSPUnityPlugin.Log("[HSPPromotionItem] GetButtonUrl");
			
			return HSPUnityPluginController.hsp_promotionItem_getButtonUrl(mPromotionItemNum);
		}
		
		public string GetPromotionBannerPortUrl() {
			
			HSPUnityPlugin.Log("[HSPPromotionItem] GetPromotionBannerPortUrl");
			
			return HSPUnityPluginController.hsp_promotionItem_getPromotionBannerPortUrl(mPromotionItemNum);
		}
		
		public string GetPromotionBannerLandUrl() {
			
			HSPUnityPlugin.Log("[HSPPromotionItem] GetPromotionBannerLandUrl");
			
			return HSPUnityPluginController.hsp_promotionItem_getPromotionBannerLandUrl(mPromotionItemNum);
		}

		public int GetTypeCode() {
			
			HSPUnityPlugin.Log("[HSPPromotionItem] GetTypeCode");
			
			return HSPUnityPluginController.hsp_promotionItem_getTypeCode(mPromotionItemNum);
		}


	}

	// function

	public static bool CheckPromotion(HSPCheckPromotionCB callback) {
		
		HSPUnityPlugin.Log("[HSPCGP] CheckPromotion");
		
		// A handler number is taken whether or not a callback is given. The bool result comes
		// straight from the native call, and the state arrives later through the callback.
		int handlerNum = HSPUnityPluginController.getHandlerNum();
		
		if (callback != null) {
			HSPUnityPluginController.sHandlerMap.Add(handlerNum, callback);
		}
		
		return HSPUnityPluginController.hsp_cgp_checkPromotion(handlerNum);
	}

	public static HSPPromotionInfo GetPromotionInfo() {
		
		HSPUnityPlugin.Log("[HSPCGP] GetPromotionInfo");
		
		// A negative number means there is no promotion info, so the method returns null. Zero and
		// any positive number are wrapped.
		int promotionInfoNum = HSPUnityPluginController.hsp_cgp_getPromotionInfo();
		
		if (promotionInfoNum < 0) {
			return null;
		}
		
		// The caller owns the returned wrapper and should Dispose it to release the native object.
		return new HSPPromotionInfo(promotionInfoNum);
	}

	public static bool LaunchPromotion() {
		
		HSPUnityPlugin.Log("[HSPCGP] LaunchPromotion");
		
		return HSPUnityPluginController.hsp_cgp_launchPromotion();
	}

	public static bool CompletePromotion() {
		
		HSPUnityPlugin.Log("[HSPCGP] CompletePromotion");
		
		return HSPUnityPluginController.hsp_cgp_completePromotion();
	}

	/// <summary>
	/// With false this makes the same native call as the parameterless CompletePromotion.
	/// </summary>
	public static bool CompletePromotion(bool isInstallPromotion) {
		
		HSPUnityPlugin.Log("[HSPCGP] CompletePromotion");

		if (isInstallPromotion) {
			
			return HSPUnityPluginController.hsp_cgp_completeInstallPromotion();
			
		} else {
			
			return HSPUnityPluginController.hsp_cgp_completePromotion();
			
		}
	}

	public static void SendCustomData(string key, long value, HSPSendCustomDataCB callback) {
		
		HSPUnityPlugin.Log("[HSPCGP] SendCustomData");
		
		// The key and value go to native code unchanged, and the callback, if registered, receives
		// the result.
		int handlerNum = HSPUnityPluginController.getHandlerNum();
		
		if (callback != null) {
			HSPUnityPluginController.sHandlerMap.Add(handlerNum, callback);
		}
		
		HSPUnityPluginController.hsp_cgp_sendCustomData(key, value, handlerNum);
	}

	/// <summary>
	/// Same registration pattern as the other CheckPromotion overload, but the native map variant
	/// is called and the callback receives a Dictionary&lt;int,int&gt;.
	/// </summary>
	public static bool CheckPromotion(HSPCheckPromotionMapCB callback) {
		HSPUnityPlugin.Log("[HSPCGP] CheckPromotion");
		
		int handlerNum = HSPUnityPluginController.getHandlerNum();
		
		if (callback != null) {
			HSPUnityPluginController.sHandlerMap.Add(handlerNum, callback);
		}
		
		return HSPUnityPluginController.hsp_cgp_checkPromotionMap(handlerNum);
	}

	public static List<HSPPromotionItem> GetPromotionInfo(HSPCGP.HSPShapeType shapeType) {
		HSPUnityPlugin.Log("[HSPCGP] GetPromotionInfo(" + (int)shapeType + ")");

		List<HSPPromotionItem> promotionItemList = new List<HSPPromotionItem>();
		
		// Native code returns the item numbers packed into one string, and the shape type is sent
		// as its integer value.
		string itemNums = HSPUnityPluginController.hsp_cgp_getPromotionInfoWithShapeType((int)shapeType);

		// A null string gives a null return, not an empty list. An empty list comes back only when
		// the parsed count is 0.
		if (itemNums != null) {
			int count = 0;

			// The first value read from the string is the item count. Each later GetIntValue call
			// on the same ref string is expected to give the next item number.
			HSPUnityPlugin.GetIntValue(ref itemNums, ref count);
			
			HSPUnityPlugin.Log("[HSPCGP] hsp_cgp_getPromotionInfoWithShapeType count : (" + count + ")");
			
			// For example, if the first read gives a count of 2 and the next two reads give 7 and
			// 9, the loop builds a two-item list wrapping objects 7 and 9.
			for(int i=0;i<count;i++) {
				int promotionItemNum = 0;
				
				HSPUnityPlugin.GetIntValue(ref itemNums, ref promotionItemNum);

				promotionItemList.Add(new HSPPromotionItem(promotionItemNum));
			}

			
			// Each item in the list wraps its own native object, so the caller should Dispose
			// every item.
			return promotionItemList;

		} else {

			return null;
		}

	
	}

	public static bool LaunchPromotion(HSPCGP.HSPPromotionItem promotionItem) {

		// A null promotionItem throws here, before any native call is made.
		int promotionItemNum = promotionItem.GetHSPPromotionItemId();
		
		Debug.Log("[HSPCGP] LaunchPromotion("+ promotionItemNum + ")");

		
		return HSPUnityPluginController.hsp_cgp_launchPromotion(promotionItemNum);
	}
	
	public static bool LaunchPromotionListInWeb() {

		Debug.Log("[HSPCGP] LaunchPromotionListInWeb");

		return HSPUnityPluginController.hsp_cgp_launchPromotionListInWeb();
	}


	/// <summary>
	/// Passes the item's stored number to the non-install completion call, whatever the item's
	/// promotion type.
	/// </summary>
	public static bool CompletePromotion(HSPCGP.HSPPromotionItem promotionItem) {

		int promotionItemNum = promotionItem.GetHSPPromotionItemId();
		
		Debug.Log("[HSPCGP] CompletePromotion("+ promotionItemNum + ")");

		return HSPUnityPluginController.hsp_cgp_completePromotion(promotionItemNum);
	}

	/// <summary>
	/// Same as CompletePromotion(item) but calls the install-completion variant with the item's
	/// number.
	/// </summary>
	public static bool CompleteInstallPromotion(HSPCGP.HSPPromotionItem promotionItem) {

		int promotionItemNum = promotionItem.GetHSPPromotionItemId();
		
		HSPUnityPlugin.Log("[HSPCGP] CompleteInstallPromotion("+ promotionItemNum + ")");
	
		return HSPUnityPluginController.hsp_cgp_completeInstallPromotion(promotionItemNum);
	}

	

}
