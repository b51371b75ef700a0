using UnityEngine;

/// @brief UIを起動するクラス
///
/// UIを起動するだけのクラス。
///
/// @note UIの起動方法の簡易的な使用例:
/// @code
/// HSPUiLauncher.GetInstance().Launch(HSPUiFactory.GetUiUri(HSPUiUri.HSPUiUriAction.RANKING_LIST));
/// @endcode
public class HSPUiLauncher {

	private static HSPUiLauncher sInstance = null;

	/// @brief  インスタンス取得
	/// @return インスタンス
	public static HSPUiLauncher GetInstance()
	{
		// Created lazily on first use; this check is not locked, so it assumes calls from a single
		// thread.
		if (sInstance == null) {
			sInstance = new HSPUiLauncher();
		}

		return sInstance;
	}

	/// @brief   UIを起動する
	/// @param   uiUri 起動URI
	/// @retval  true 起動成功
	/// @retval  false 起動失敗
	public bool Launch(HSPUiUri uiUri)
	{
		HSPUnityPlugin.Log("[HSPUiLauncher] Launch : " + uiUri);

		// A null uri, for example from GetUiUri with an unknown action, returns false without
		// calling native code.
		if (uiUri == null) {
			return false;
		}

		return(HSPUnityPluginController.hsp_uiLauncher_launch(uiUri.mUiUriNum));
	}

	/// @brief  現在起動しているUIの情報を取得する
	/// @return 現在起動しているUIのURI
	public HSPUiUri GetCurrentView()
	{
		HSPUnityPlugin.Log("[HSPUiLauncher] GetCurrentView");
		
		// The returned HSPUiUri wraps a native object number; the caller owns it and releases it
		// via Dispose.
		return new HSPUiUri(HSPUnityPluginController.hsp_uiLauncher_getCurrentView());
	}

	/// @brief UIイベントリスナー
	///
	/// UIの表示、非表示、クローズ時に呼ばれる。
	///
	/// @note コールバックの実装例
	/// \par
	/// @code
	/// public class TestUiListener : HSPUiLauncher.HSPUiEventListener {
	///
	/// 	public void OnShow(){
	/// 		serverStatus = "ShowView";
	/// 	}
	///
	/// 	public void OnHide(){
	/// 		serverStatus = "Unchecked";
	/// 	}
	///
	/// 	public void OnClose(){
	/// 		serverStatus = "Unchecked";
	/// 	}
	///
	/// }
	/// @endcode
	///
	public interface HSPUiEventListener {
		void OnShow();
		void OnHide();
		void OnClose();
	}

	/// @brief   HSPUiLauncherにイベントリスナーを登録する
	/// @param   listener 登録するリスナークラス
	public void addUiEventListener(HSPUiEventListener listener) {
		HSPUnityPlugin.Log("[HSPUiLauncher] addUiEventListener");
		
		// Listeners are kept in a shared set on the controller, and no removal method is given
		// here.
		HSPUnityPluginController.sUiEventListnerSet.Add(listener);
	}
	
	/// @brief   すべてのUIを閉じる
	public void CloseAllView() {
		HSPUnityPlugin.Log("[HSPUiLauncher] CloseAllView");
		
		HSPUnityPluginController.hsp_uiLauncher_closeAllView();

	}

	/// @brief   現在UIが表示されているかを返す
	/// @retval  true UI表示中
	/// @retval  false UI非表示中
	public bool IsShow() {
		HSPUnityPlugin.Log("[HSPUiLauncher] IsShow");
		
		return HSPUnityPluginController.hsp_uiLauncher_isShow();

	}
}
