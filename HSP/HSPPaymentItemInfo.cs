/*
 * Immutable record of one purchasable item, filled once from raw values and read through logging
 * getters. The constructor turns two integer codes into the nested enums, and each getter writes
 * its value to the plugin log before returning it.
 */
using UnityEngine;

public class HSPPaymentItemInfo{

	// 아이템 구매 종류
	public enum HSPItemProvideType {
		HSP_ITEMPROVIDETYPE_COIN = 0,
		HSP_ITEMPROVIDETYPE_ITEM = 1,
	};
	
	// 아이템 사용 종류
	public enum HSPItemUseType {
		HSP_ITEMUSETYPE_ONCE = 0,
		HSP_ITEMUSETYPE_FOREVER = 1,
	};

	private string mItemID;
	private string mItemName;
	private HSPItemProvideType mItemProvideType;
	private HSPItemUseType mItemUseType;
	private string mItemDescription;
	private string mItemInfomation;
	private int mItemQuantity;

    /// <summary>
    /// C# accepts any int in these enum casts: 1 gives HSP_ITEMPROVIDETYPE_ITEM, while 7 is stored
    /// as is and prints as 7 in ToString.
    /// </summary>
    public HSPPaymentItemInfo(string itemId, string itemName, int itemProvideType, int itemUserType, string itemDescription, string itemInformation, int itemQuantity) {
			mItemID = itemId;
			mItemName = itemName;	
			mItemProvideType = (HSPItemProvideType) itemProvideType;
			mItemUseType = (HSPItemUseType) itemUserType;
			mItemDescription = itemDescription;
			mItemInfomation = itemInformation;
			mItemQuantity = itemQuantity;
    }
		
   	 /// <summary>
   	 /// Builds the text from the stored fields, showing enum names where the codes matched a
   	 /// member.
   	 /// </summary>
   	 public override string ToString() {
      	  HSPUnityPlugin.Log("[HSPPaymentItemInfo] ToString");
		  return "[HSPPaymentItemInfo] mItemID="+mItemID+",mItemName="+mItemName+",mItemProvideType="+mItemProvideType+",mItemUseType="+mItemUseType
			  				+ ",mItemDescription="+mItemDescription+",mItemInfomation="+mItemInfomation+",mItemQuantity="+mItemQuantity;
    }

   	 /// <summary>
   	 /// Every getter logs on each call, so reading fields in a loop fills the log.
   	 /// </summary>
   	 public string GetItemID() {
      	  HSPUnityPlugin.Log("[HSPPaymentItemInfo] GetItemID:"+mItemID);
        	return mItemID;
   	 }
    
    public string GetItemName() {
        	HSPUnityPlugin.Log("[HSPPaymentItemInfo] GetItemName:"+mItemName);
			return mItemName;
    }
    
    public HSPItemProvideType GetItemProvideType() {
        	HSPUnityPlugin.Log("[HSPPaymentProductInfo] GetItemProvideType:"+mItemProvideType.ToString());
			return mItemProvideType;
    }
    
    public HSPItemUseType GetItemUseType() {
        	HSPUnityPlugin.Log("[HSPPaymentProductInfo] GetItemUseType:"+mItemUseType.ToString());
			return mItemUseType;
    }
    
    public string GetItemDescription() {
        	HSPUnityPlugin.Log("[HSPPaymentItemInfo] GetItemDescription:"+mItemDescription);
			return mItemDescription;
    }
    
    public string GetItemInfomation() {
        	HSPUnityPlugin.Log("[HSPPaymentItemInfo] GetItemInfomation:"+mItemInfomation);
			return mItemInfomation;
    }
    
    public int GetItemQuantity() {
        	HSPUnityPlugin.Log("[HSPPaymentItemInfo] GetItemQuantity:"+mItemQuantity);	
			return mItemQuantity;
    }
}
