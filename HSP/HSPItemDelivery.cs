using System.Collections.Generic;

/// <summary>
/// Delivers the items of paid purchases that the game has not received yet.
/// </summary>
public class HSPItemDelivery {
	public class HSPItemInfo {
		public string mItemId;
	}

	public interface HSPRequestItemDeliveryCB {
		void OnRequestItemDelivery(HSPResult result, long transactionId, List<HSPItemInfo> itemInfoList, string receipt);
	}

	public static void RequestItemDelivery(HSPRequestItemDeliveryCB callback) {
		HSPUnityPlugin.Log("[HSPItemDelivery] RequestItemDelivery");
		int handlerNum = HSPUnityPluginController.getHandlerNum();
		if (callback != null) {
			HSPUnityPluginController.sHandlerMap.Add(handlerNum, callback);
		}
		HSPUnityPluginController.hsp_itemDelivery_requestItemDelivery(handlerNum);
	}
}
