/*
 * Holds the callback objects passed to the HSP platform calls, gathered as nested classes. Each
 * handler logs its outcome and updates shared singletons (user data, server manager, UI manager,
 * shop tables) or broadcasts a ZBMsgID message for other code to react to. Most handlers that
 * receive an HSPResult dispose it before returning. Purchase success chains into an item delivery
 * request, whose callback sends the buy request to the game server. Product-info handlers fill
 * store prices into the gem table or the event list, then open the shop or event views if any
 * product matched.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

public class ZBHSPCallBackManager
{
	public class LoginCB : HSPCore.HSPLoginCB
	{
		public void OnLogin(HSPResult result, bool isPlayable)
		{
			HSPUnityPlugin.Log("[Callback] OnLogin : " + result);
			
			if( result.IsSuccess() ) {
                // Stores the platform member number in the user's info before the game server
                // login, which sends that same number as text.
                ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.HSPMemberID = HSPCore.GetInstance().GetMemberNo();
                // Only the real-service state replaces the server address; other states keep
                // whatever ConnectAddress already holds.
                if (HSPCore.GetInstance().GetState() == HSPCore.HSPState.HSP_STATE_REAL)
                {
                    HSPServiceProperties servicePro = HSPCore.GetInstance().GetServiceProperties();
                    ZBSingletonObj<ZBServerManager>.Instance.ConnectAddress = "http://" + servicePro.GetServerAddress(HSPServiceProperties.HSPServerName.JP_HA_GAME_00) + "/ZombieServer/";
                }
			   ZBSingletonObj<ZBServerManager>.Instance.SendLogin(HSPCore.GetInstance().GetMemberNo().ToString());
            }
			else {
                // Listeners of LOGIN_FAIL handle the failure; no server login is attempted.
                ZBMessenger.Broadcast(ZBMsgID.LOGIN_FAIL);
			}
			
			result.Dispose();
		}
	}

    public class HSPLoginCBImpl : HSPCore.HSPLoginCB
    {
        public void OnLogin(HSPResult result, bool isPlayable)
        {
            HSPUnityPlugin.Log("[Callback] HSPLoginCBImpl OnLogin : " + result);
            if (result.IsSuccess())
            {
            }
            result.Dispose();
        }
    }

	public class LogoutCB : HSPCore.HSPLogoutCB
	{
		public void OnLogout(HSPResult result)
		{
			if( result.IsSuccess() ) {							
				HSPUnityPlugin.Log("[Callback] OnLogout : " + result);
				// Records the login type before returning to the login scene: 1 for Google and 2
				// for Facebook. Other types leave the stored value unchanged.
				if(ZBSingletonObj<ZBApp>.Instance.UserData.HSPLoginType==HSPCore.HSPMappingType.GOOGLE)
					PlayerPrefs.SetInt("LoginType",1);
				else if(ZBSingletonObj<ZBApp>.Instance.UserData.HSPLoginType==HSPCore.HSPMappingType.FACEBOOK)
					PlayerPrefs.SetInt("LoginType",2);
				Application.LoadLevel("ZBLogin");
			}
			result.Dispose();
		}
	}
		
	public class LoadRankingsCB : HSPRanking.HSPLoadRankingsCB
	{
		public void OnRankingsLoad(List<HSPRanking> rankings, int repFactor, HSPRanking.HSPRankingPeriod repPeriod, HSPResult result)
		{
			HSPUnityPlugin.Log("[Callback] OnRankingsLoad : " + result);
			if( result.IsSuccess() ) {
			    HSPUnityPlugin.Log("Representive Ranking : " + repFactor);
				
				if( rankings.Count > 0 ) {
					// The daily reset date is read before the loop, because each ranking is
					// disposed as it is logged.
					DateTime resetDate = rankings[0].GetResetDate (HSPRanking.HSPRankingPeriod.DAILY);
					
					for(int i=0; i<rankings.Count; ++i) {
						HSPRanking ranking = rankings[i];
						
						HSPUnityPlugin.Log("Ranking #" + i + " : " + ranking.ToString());
						
						ranking.Dispose();
					}
					
					// The reset time is broadcast only if it is now or in the future; a past date
					// is dropped.
					if((resetDate-System.DateTime.Now).TotalSeconds>=0)
					{
						ZBMessenger<DateTime>.Broadcast(ZBMsgID.RANKING_RESETTIME,resetDate);
					}
				}
			}
			result.Dispose();
		}
	}
	
	public class PurchaseCB : HSPPayment.HSPPurchaseCB
	{
		public void OnPurchase(HSPResult result)
		{
			HSPUnityPlugin.Log("[Callback] OnPurchase : " + result);
			
			string code = result.GetCode();
			string detail = result.GetDetail();
			string domain = result.GetDomain();
			
			if( result.IsSuccess() ) {	
				// Keeps only digits, dots and minus signs from the displayed price; for example
				// "$1.99" becomes "1.99".
				string tmp = Regex.Replace(ZBSingletonObj<ZBUIManager>.Instance.ItemPrice, @"[^0-9.-]", string.Empty);
				AdXTracking.SendAdXEvent("YOUR_ADX_APP_ID","Sale",tmp,ZBSingletonObj<ZBUIManager>.Instance.ItemCurrencyCode);
				HSPItemDelivery.RequestItemDelivery( new RequestItemDeliveryCB() );
			}
			
			// Price and currency are cleared whether or not the purchase succeeded, so the next
			// purchase starts empty.
			ZBSingletonObj<ZBUIManager>.Instance.ItemPrice = string.Empty;
			ZBSingletonObj<ZBUIManager>.Instance.ItemCurrencyCode = string.Empty;
			
			result.Dispose();
		}
	}
	
	public class RequestItemDeliveryCB : HSPItemDelivery.HSPRequestItemDeliveryCB
	{
		public void OnRequestItemDelivery(HSPResult result, long transactionId, List<HSPItemDelivery.HSPItemInfo> itemInfoList, string receipt)
		{
			HSPUnityPlugin.Log("[Callback] OnRequestItemDelivery : " + result);
			
			// The server buy request is sent only when delivery succeeded and returned at least
			// one item.
			if( result.IsSuccess() && itemInfoList.Count > 0 ) {
				if(ZBSingletonObj<ZBUIManager>.Instance.EventShopID > 0) {
					ZBSingletonObj<ZBServerManager>.Instance.SendBuyProduct(ZBSingletonObj<ZBUIManager>.Instance.EventShopID);
				} else if(ZBSingletonObj<ZBUIManager>.Instance.IsGemBuy) {
					ZBSingletonObj<ZBServerManager>.Instance.SendBuyProduct(ZBSingletonObj<ZBUIManager>.Instance.EventShopID);
				}
			}
			
			result.Dispose();
		}
	}

	public class AlertViewWithToastTermsCB : HSPUtil.HSPAlertViewWithToastTermsCB
	{
		public void onCheckResult(bool agreeTrueFalse)
		{

			// Agreement is saved as 1 under "agree" and then broadcast as HSP_TRMS.
			if (agreeTrueFalse) {
				PlayerPrefs.SetInt ("agree", 1);
				ZBMessenger.Broadcast (ZBMsgID.HSP_TRMS);
			}
			HSPUnityPlugin.Log("[Callback] AlertViewWithToastTermsCB - onCheckResult : " + agreeTrueFalse);
			// GetInt returns 0 for a missing key, so until the user agrees the terms dialog is
			// shown again with a new callback.
			if (PlayerPrefs.GetInt ("agree").Equals (0)) HSPUtil.AlertViewWithToastTerms(new AlertViewWithToastTermsCB());
		}
	}
	
	public class StoreProductInfosCB : HSPPayment.HSPStoreProductInfoCB
	{
		public void onProductInfos(List<StoreProductInfo> productInfos)
		{
			// Set when at least one returned product matches a gem entry, and only then is the
			// shop opened.
			bool _success=false;
			
			foreach (StoreProductInfo productInfo in productInfos)
			{
				HSPUnityPlugin.Log("[Callback] onProductInfos ( ProductIdentifier ='" + productInfo.mProductIdentifier + "', Price ='" + productInfo.mPrice + "', PriceLocale='" +productInfo.mPriceLocale + ",localizedDescription="+productInfo.mlocalizedDescription+",currencyCode="+productInfo.mCurrencyCode+",localizedTitle="+productInfo.mlocalizedTitle+" )");

				for(int i=0;i<ZBShopInfoTable.GemInfos.Length;++i )
				{
					string key=ZBShopInfoTable.GemInfos[i].ProductID;
					
					if(key.Equals(productInfo.mProductIdentifier))
					{
						// The store price is stored with the currency code prepended, and Currency
						// is emptied, so the whole display string lives in Price.
						ZBShopInfoTable.GemInfos[i].Price=productInfo.mCurrencyCode+productInfo.mPrice;
						ZBShopInfoTable.GemInfos[i].Currency=string.Empty;
						_success=true;
					}
				}
			}
			
			if(_success)
				ZBSingletonObj<ZBUIManager>.Instance.GotoShop();
		}
		
	}
	
	public class EventStoreProductInfosCB : HSPPayment.HSPStoreProductInfoCB
	{
		public void onProductInfos(List<StoreProductInfo> productInfos)
		{
			bool _success=false;
			
			foreach (StoreProductInfo productInfo in productInfos)
			{
				HSPUnityPlugin.Log("[Callback] onProductInfos ( ProductIdentifier ='" + productInfo.mProductIdentifier + "', Price ='" + productInfo.mPrice + "', PriceLocale='" +productInfo.mPriceLocale + ",localizedDescription="+productInfo.mlocalizedDescription+",localizedTitle="+productInfo.mlocalizedTitle+" )");

				// A product can match both the old and new ID of an entry, and every event entry
				// is checked.
				for(int j=0;j<ZBSingletonObj<ZBApp>.Instance.UserData.EventList.Count;++j)
				{
					if(ZBSingletonObj<ZBApp>.Instance.UserData.EventList[j].OldProductID.Equals(productInfo.mProductIdentifier))
					{
						ZBSingletonObj<ZBApp>.Instance.UserData.EventList[j].OldPrice=productInfo.mCurrencyCode+productInfo.mPrice;
					}
					if(ZBSingletonObj<ZBApp>.Instance.UserData.EventList[j].NewProductID.Equals(productInfo.mProductIdentifier))
					{	
						// Only a match on a new product ID counts as success; old-price matches
						// alone do not show the event views.
						_success=true;
						ZBSingletonObj<ZBApp>.Instance.UserData.EventList[j].NewPrice=productInfo.mCurrencyCode+productInfo.mPrice;
					}
				}
			}
			
			if(_success)
			{
				ZBMessenger.Broadcast(ZBMsgID.EVENT_LOBBY);
				ZBMessenger.Broadcast(ZBMsgID.EVENT_SHOW);
			}
		}
		
	}
	
	public class GoogleProductInfosCB : HSPPayment.HSPGoogleProductInfoCB
	{
		public void onProductInfos(List<GoogleProductInfo> productInfos)
		{
			bool _success=false;
			
			foreach (GoogleProductInfo productInfo in productInfos)
			{
				HSPUnityPlugin.Log("[Callback] onProductInfos ( ProductId ='" + productInfo.mProductId + "', Price ='" + productInfo.mPrice + "', CurrencyCode='" +productInfo.mCurrencyCode + " )");
				
				for(int i=0;i<ZBShopInfoTable.GemInfos.Length;++i )	// from google play
				{
					string key=ZBShopInfoTable.GemInfos[i].ProductID;
					
					if(productInfo.mProductId.Equals(key))
					{
						// Unlike the store handler, price and currency code are kept in separate
						// fields here.
						ZBShopInfoTable.GemInfos[i].Price=productInfo.mPrice;
						ZBShopInfoTable.GemInfos[i].Currency=productInfo.mCurrencyCode;
						_success=true;
					}
				}
				
				
			}
			
			if(_success)
				ZBSingletonObj<ZBUIManager>.Instance.GotoShop();
		}
	}
	
	public class EventGoogleProductInfosCB : HSPPayment.HSPGoogleProductInfoCB
	{
		public void onProductInfos(List<GoogleProductInfo> productInfos)
		{
			bool _success=false;
			
			foreach (GoogleProductInfo productInfo in productInfos)
			{
				HSPUnityPlugin.Log("[Callback] onProductInfos ( ProductId ='" + productInfo.mProductId + "', Price ='" + productInfo.mPrice + "', CurrencyCode='" +productInfo.mCurrencyCode + " )");

				for(int j=0;j<ZBSingletonObj<ZBApp>.Instance.UserData.EventList.Count;++j)
				{
					if(ZBSingletonObj<ZBApp>.Instance.UserData.EventList[j].OldProductID.Equals(productInfo.mProductId))
					{
						ZBSingletonObj<ZBApp>.Instance.UserData.EventList[j].OldPrice=productInfo.mPrice;
					}
					if(ZBSingletonObj<ZBApp>.Instance.UserData.EventList[j].NewProductID.Equals(productInfo.mProductId))
					{
						// The currency code is stored only alongside the new price; the old price
						// gets the price value alone.
						ZBSingletonObj<ZBApp>.Instance.UserData.EventList[j].NewPrice=productInfo.mPrice;
						ZBSingletonObj<ZBApp>.Instance.UserData.EventList[j].CurrencyCode=productInfo.mCurrencyCode;
						_success=true;
					}
				}
			}
			if(_success)
			{
				ZBMessenger.Broadcast(ZBMsgID.EVENT_LOBBY);
				ZBMessenger.Broadcast(ZBMsgID.EVENT_SHOW);
			}
		}
	}
	
	public class ReMappingAndMemberNoCB : HSPCore.HSPReMappingAndMemberNoCB
	{
		public void OnIdpIDMap(HSPResult result, long prevMemberNo)
		{
			HSPUnityPlugin.Log("[Callback] OnIdpIDMap : prevMemberNo=" + prevMemberNo + ", result=" + result);

			if(result.IsSuccess())
			{
				AdXTracking.SendAdXEvent("YOUR_ADX_APP_ID","Register",string.Empty,string.Empty);
				// After a successful mapping the login type is saved, 1 for Google and 2 for
				// Facebook. A Google login also sends the server's Facebook-login request.
				if(HSPCore.GetInstance().GetLoginType()==HSPCore.HSPLoginType.GOOGLE)
				{
					ZBSingletonObj<ZBServerManager>.Instance.SendFacebookLogin();

					PlayerPrefs.SetInt("LoginType",1);
				}
				else if(HSPCore.GetInstance().GetLoginType()==HSPCore.HSPLoginType.FACEBOOK)
				{
					PlayerPrefs.SetInt("LoginType",2);
				}
				ZBMessenger.Broadcast(ZBMsgID.MAPPING_SUCCESS);
				ZBSingletonObj<ZBUIManager>.Instance.ShowMessageOk(ZBStringTable.Get("LOGIN_SUCCESS"));
			}
			else
			{
				// A nonzero previous member number is broadcast as RE_MAPPING for listeners to
				// handle; otherwise the login-failure message is shown.
				if(prevMemberNo != 0) {
					ZBMessenger.Broadcast(ZBMsgID.RE_MAPPING);
				} else {
					ZBSingletonObj<ZBUIManager>.Instance.ShowMessageOk(ZBStringTable.Get("LOGIN_FAIL"));
				}
			}
			
			result.Dispose();
		}
	}
	
	public class LoadServicePropertiesCB : HSPServiceProperties.HSPLoadServicePropertiesCB
	{
		public void OnServicePropertiesLoad(HSPResult result)
		{
			HSPUnityPlugin.Log("[Callback] OnServicePropertiesLoad : " + result);
			
			if( result.IsSuccess() ) {
				// Builds the same game server address as LoginCB, from the loaded service
				// properties.
				ZBSingletonObj<ZBServerManager>.Instance.ConnectAddress = "http://" + HSPCore.GetInstance().GetServiceProperties().GetServerAddress(HSPServiceProperties.HSPServerName.JP_HA_GAME_00) + "/ZombieServer/";
			}
			
			result.Dispose();
		}
	}
	
	public class AfterLoginListener : HSPCore.HSPAfterLoginListener
	{
		public void OnAfterLogin()
		{
			// Requests pending item deliveries after login, using the same callback as a purchase.
			HSPItemDelivery.RequestItemDelivery( new RequestItemDeliveryCB() );
		}
	}
}
