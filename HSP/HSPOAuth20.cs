/*
 * Wraps a numeric handle to an OAuth 2.0 object held by the native plugin. Each getter logs its
 * name and then asks the plugin controller for a value by that handle, and Dispose hands the
 * handle back to be released.
 */
using UnityEngine;

public class HSPOAuth20 : System.IDisposable{
	private int mOAuth20Num;
	
	public HSPOAuth20(int oAuth20Num){
		HSPUnityPlugin.Log ("[HSPOAuth20] HSPOAuth20 : "+oAuth20Num);
		mOAuth20Num = oAuth20Num;
	}
	
	/// <summary>
	/// Releases the handle through the shared global call. The number stays stored afterwards, so
	/// later getters would still pass it.
	/// </summary>
	public void Dispose(){
		HSPUnityPluginController.hsp_global_releaseObject (mOAuth20Num);
	}

	public string GetServiceProvider(){
		HSPUnityPlugin.Log ("[HSPOAuth20] GetServiceProvider");
		
		return HSPUnityPluginController.hsp_oAuth20_getServiceProvider(mOAuth20Num);
	}
	
	public string  GetConsumerKey(){
		HSPUnityPlugin.Log ("[HSPOAuth20] GetConsumerKey");
		
		return HSPUnityPluginController.hsp_oAuth20_getConsumerKey(mOAuth20Num);
	}
	
	public string  GetConsumerSecret(){
		HSPUnityPlugin.Log ("[HSPOAuth20] GetConsumerSecret");
		
		return HSPUnityPluginController.hsp_oAuth20_getConsumerSecret(mOAuth20Num);
	}
	
	public bool HasAccessToken(){
		HSPUnityPlugin.Log ("[HSPOAuth20] HasAccessToken");
		
		return HSPUnityPluginController.hsp_oAuth20_hasAccessToken(mOAuth20Num);
	}
	
	public string GetAccessToken(){
		HSPUnityPlugin.Log ("[HSPOAuth20] GetAccessToken");
		
		return HSPUnityPluginController.hsp_oAuth20_getAccessToken(mOAuth20Num);
	}
}
