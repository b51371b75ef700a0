/*
 * Sends a Facebook app request for a list of ids: any callback waits in sHandlerMap under a fresh
 * handler number until the native answer reaches OnHSPAnswer.
 */
using System.Collections.Generic;

/// <summary>
/// Facebook requests sent through the platform.
/// </summary>
public class HSPFacebook {
	public interface HSPSendAppRequestCB {
		void OnAppRequestSend(HSPResult result);
	}

	public static void SendAppRequest(List<string> facebookIds, string message, HSPSendAppRequestCB callback) {
		HSPUnityPlugin.Log("[HSPFacebook] SendAppRequest");
		int handlerNum = HSPUnityPluginController.getHandlerNum();
		if (callback != null) {
			HSPUnityPluginController.sHandlerMap.Add(handlerNum, callback);
		}
		HSPUnityPluginController.hsp_facebook_sendAppRequest(facebookIds.ToArray(), message, handlerNum);
	}
}
