/*
 * Forwards game analytics reports and Nelo log entries to the native plugin through static calls
 * on HSPUnityPluginController. The three report methods share one pattern: take a handler number,
 * register the optional callback under it in sHandlerMap, then pass that number to the native
 * call. The Nelo methods take no callback and send the log level as its integer enum value. Each
 * method first writes a trace line through HSPUnityPlugin.Log.
 */
#define DEBUG

public class HSPBip {

	/// <summary>
	/// The members take their implicit values in declaration order, DEBUG = 0 up to FATAL = 4, and
	/// the Nelo methods send those integers.
	/// </summary>
	public enum HSPNeloLogLevel {
		HSP_NELOLOGLEVEL_DEBUG,
		HSP_NELOLOGLEVEL_INFO,
		HSP_NELOLOGLEVEL_WARN,
		HSP_NELOLOGLEVEL_ERROR,
		HSP_NELOLOGLEVEL_FATAL
	}

	// interface

	public interface HSPReportGameMetaInfoCB {
		void OnGameMetaInfoReport(HSPResult result);
	}

	public interface HSPReportInflowStepCB {
		void OnInflowStepReport(HSPResult result);
	}

	public interface HSPReportConnectedInfoCB {
		void OnConnectedInfoReport(HSPResult result);
	}

	// function

	public static void ReportGameMetaInfo(string type, System.Collections.Generic.Dictionary<string, string> data, HSPReportGameMetaInfoCB callback) {
		
		HSPUnityPlugin.Log("[HSPBip] ReportGameMetaInfo");
		
		// The handler number is taken even when no callback is given, so the native side always
		// receives one.
		int handlerNum = HSPUnityPluginController.getHandlerNum();
		
		// A null callback just skips registration, and the report is still sent.
		if (callback != null) {
			HSPUnityPluginController.sHandlerMap.Add(handlerNum, callback);
		}
		
		// The dictionary is flattened into two parallel arrays: index i holds one key and its
		// value. For example, {"a":"1","b":"2"} gives ["a","b"] and ["1","2"] in enumeration
		// order. A null data argument throws here, before anything is sent.
		string[] keyArray = new string[data.Count];
		string[] valueArray = new string[data.Count];
		int i = 0;
		foreach(System.Collections.Generic.KeyValuePair<string, string> pair in data)
		{
			keyArray[i] = pair.Key;
			valueArray[i] = pair.Value;
			i++;
		}
		
		HSPUnityPluginController.hsp_bip_reportGameMetaInfo(type, keyArray, valueArray, handlerNum);
	}

	public static void ReportInflowStep(int step, HSPReportInflowStepCB callback) {
		
		HSPUnityPlugin.Log("[HSPBip] ReportInflowStep");
		
		int handlerNum = HSPUnityPluginController.getHandlerNum();
		
		if (callback != null) {
			HSPUnityPluginController.sHandlerMap.Add(handlerNum, callback);
		}
		
		HSPUnityPluginController.hsp_bip_reportInflowStep(step, handlerNum);
	}

	public static void ReportConnectedInfo(HSPReportConnectedInfoCB callback) {
		
		HSPUnityPlugin.Log("[HSPBip] ReportConnectedInfo");
		
		int handlerNum = HSPUnityPluginController.getHandlerNum();
		
		if (callback != null) {
			HSPUnityPluginController.sHandlerMap.Add(handlerNum, callback);
		}
		
		HSPUnityPluginController.hsp_bip_reportConnectedInfo(handlerNum);
	}

	public static void ReportNeloStabilityIndex(HSPNeloLogLevel neloLogLevel, string stabilityCode, string errorCode) {
		
		HSPUnityPlugin.Log("[HSPBip] ReportNeloStabilityIndex");

	 	  // Casting the level sends HSP_NELOLOGLEVEL_WARN as 2.
	 	  HSPUnityPluginController.hsp_bip_reportNeloStabilityIndex((int)neloLogLevel, stabilityCode, errorCode);
	
	}

	public static void ReportNeloLog(HSPNeloLogLevel neloLogLevel, string message) {
		
		HSPUnityPlugin.Log("[HSPBip] ReportNeloLog");
	
		HSPUnityPluginController.hsp_bip_reportNeloLogMessage((int)neloLogLevel, message);
	
	}

	public static void ReportNeloLog(HSPNeloLogLevel neloLogLevel, string stabilityCode, string message, string errorCode, string location) {
		
		HSPUnityPlugin.Log("[HSPBip] ReportNeloLog");
	
		 // This overload sends the stability code, error code and location along with the message.
		 HSPUnityPluginController.hsp_bip_reportNeloLog((int)neloLogLevel, stabilityCode, message, errorCode, location);
	
	}

}
