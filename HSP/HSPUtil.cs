/// <summary>
/// Platform dialogs.
/// </summary>
public class HSPUtil {
	public interface HSPAlertViewWithToastTermsCB {
		void onCheckResult(bool agreeTrueFalse);
	}

	/// <summary>
	/// Shows the terms of service; the callback gets whether the user agreed.
	/// </summary>
	public static void AlertViewWithToastTerms(HSPAlertViewWithToastTermsCB callback) {
		HSPUnityPlugin.Log("[HSPUtil] AlertViewWithToastTerms");
		int handlerNum = HSPUnityPluginController.getHandlerNum();
		if (callback != null) {
			HSPUnityPluginController.sHandlerMap.Add(handlerNum, callback);
		}
		HSPUnityPluginController.hsp_util_alertViewWithToastTerms(handlerNum);
	}
}
