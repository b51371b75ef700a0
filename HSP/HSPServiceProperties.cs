/// <summary>
/// The game's service properties (its server addresses), held by the native side. HSPCore hands out
/// one shared instance.
/// </summary>
public class HSPServiceProperties {
	/// <summary>
	/// Sent to the native side as its ordinal.
	/// </summary>
	public enum HSPServerName {
		JP_HA_GAME_00
	}

	public interface HSPLoadServicePropertiesCB {
		void OnServicePropertiesLoad(HSPResult result);
	}

	public string GetServerAddress(HSPServerName serverName) {
		HSPUnityPlugin.Log("[HSPServiceProperties] GetServerAddress");
		return HSPUnityPluginController.hsp_serviceProperties_getServerAddress((int)serverName);
	}

	public void LoadServiceProperties(HSPLoadServicePropertiesCB callback) {
		HSPUnityPlugin.Log("[HSPServiceProperties] LoadServiceProperties");
		int handlerNum = HSPUnityPluginController.getHandlerNum();
		if (callback != null) {
			HSPUnityPluginController.sHandlerMap.Add(handlerNum, callback);
		}
		HSPUnityPluginController.hsp_serviceProperties_loadServiceProperties(handlerNum);
	}
}
