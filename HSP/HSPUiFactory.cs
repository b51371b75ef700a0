using UnityEngine;

/// @brief UIのURIを生成するクラス
///
/// @note HSPUiUri.HSPUiUriAction内のアクション文字列からHSPUiUriを取得する
public class HSPUiFactory {

	/// @brief UIのURIを取得する
	/// @param action HSPUiUri.HSPUiUriAction内の文字列を入れる
	/// @return UIのURI
	public static HSPUiUri GetUiUri(string action)
	{
		HSPUnityPlugin.Log("[HSPUiFactory] GetUiUri : " + action);

		// The native side returns -1 when the action is not recognised; any other value is a
		// native object number.
		int uiUriNum = HSPUnityPluginController.hsp_uiFactory_getUiUri(action);
		if (uiUriNum == -1) {
			// Callers get null for an unknown action, which Launch turns into false.
			return null;
		}

		return new HSPUiUri(uiUriNum);
	}

}
