using System.Collections.Generic;
using UnityEngine;

/// @brief　HSPトウィッターのインスタンス静的クラス
///
/// @code
/// # インターフェイスの使用例(ログイン)
/// インターフェイスを実装したログインコールバッククラスを作成する
/// public class HSPTestlistenerClass : HSPTwitter.HSPTwitterLoginCB
/// {
/// 	/// GUIのラベルに表示する文字列をコールバック時に書き換える
/// 	/// @param 結果コード, 0であれば成功
/// 	public void OnLogin(HSPResult result) {
/// 		string strResult;
/// 		switch((int)result.code){
/// 			case (int)HSPResultCode.HSP_SUCCESS:
/// 				break;
/// 			default :
/// 				break;
/// 		}
/// 	}
/// }
///
/// HSPTwitter.Login(false, callback);
/// @endcode
public class HSPTwitter {

	/// @brief ログインコールバック
	///
	/// 使用方法は @ref HSPTestlistenerClass "使用例(ログイン)"を参照
	public interface HSPTwitterLoginCB {
		/// @brief   ログイン成功失敗を返します
		/// @param   ログイン結果コード　HSP_SUCCESS　成功　それ以外失敗
		void OnLogin(HSPResult result);
	}

	/// @brief トウィッターログイン処理
	///
	/// Twitterにログインする。
	///
	/// @attention 非同期処理
	///
	/// @param[in]	force		trueはWeb認証、falseは端末内に残る認証情報があればそれを使用
	/// @param[in]	callback	ログインコールバック
	public static void Login(bool force, HSPTwitterLoginCB callback)
	{
		HSPUnityPlugin.Log("[HSPTwitter] Login");

		// The handler number is taken even when callback is null, so the native side always
		// receives a number; only non-null callbacks are stored under it.
		int callbackNumber = HSPUnityPluginController.getHandlerNum();
		if (callback != null) {
			// Dictionary.Add throws if this number is already registered, so getHandlerNum must
			// hand out a number not currently in the map.
			HSPUnityPluginController.sHandlerMap.Add(callbackNumber, callback);
		}

		// Login returns at once; the result arrives later through the handler stored under
		// callbackNumber.
		HSPUnityPluginController.hsp_twitter_login(force, callbackNumber);
	}

	/// @brief ログアウトコールバック
	public interface HSPTwitterLogoutCB {
		/// @brief   ログアウト成功失敗を返します
		/// @param   ログアウト結果コード　HSP_SUCCESS　成功　それ以外失敗
		void OnLogout(HSPResult result);
	}

	/// @brief トウィッターログアウト処理
	///
	/// @attention 非同期処理
	/// @param[in]	callback ログアウトコールバック
	public static void Logout(HSPTwitterLogoutCB callback)
	{
		HSPUnityPlugin.Log("[HSPTwitter] Logout");

		// Same pattern as Login: reserve a number, store the callback if any, then pass the number
		// to the native call.
		int callbackNumber = HSPUnityPluginController.getHandlerNum();
		if (callback != null) {
			HSPUnityPluginController.sHandlerMap.Add(callbackNumber, callback);
		}

		HSPUnityPluginController.hsp_twitter_logout(callbackNumber);
	}

	/// @brief 認証情報取得コールバック
	public interface HSPTwitterVerifyAuthenticationCB {
		/// @brief   認証結果を返します
		/// @param   認証結果コード　HSP_SUCCESS　成功　それ以外失敗
		void OnAuthenticationVerify(HSPResult result);
	}

	/// @brief トウィッター認証確認処理
	///
	/// HSPServerとの認証情報確認を行う
	///
	///	@attention 非同期処理
	/// @param[in]	callback 認証情報確認コールバック
	public static void VerifyAuthentication(HSPTwitterVerifyAuthenticationCB callback)
	{
		HSPUnityPlugin.Log("[HSPTwitter] VerifyAuthentication");

		// The number is passed to the native side whether or not a callback was stored, so a null
		// callback still starts the check but gets no result.
		int callbackNumber = HSPUnityPluginController.getHandlerNum();
		if (callback != null) {
			HSPUnityPluginController.sHandlerMap.Add(callbackNumber, callback);
		}

		HSPUnityPluginController.hsp_twitter_verifyAuthentication(callbackNumber);
	}

	/// @brief メッセージ投稿コールバック
	public interface HSPTwitterFeedCB {
		/// @brief   処理結果を返します
		/// @param   メッセージ投稿結果コード　HSP_SUCCESS　成功　それ以外失敗
		void OnFeed(HSPResult result);
	}

	/// @brief トウィッターメッセージ投稿処理
	///
	/// Twitterにメッセージを投稿する
	///
	///	@attention 非同期処理
	/// @param[in]	doAuthentication 認証を行うか
	/// @param[in]	message 			投稿するメッセージ
	/// @param[in]	callback			メッセージ投稿コールバック
	public static void Feed(bool doAuthentication, string message, HSPTwitterFeedCB callback)
	{
		HSPUnityPlugin.Log("[HSPTwitter] Feed");

		// Registration must happen before the native call, because the native side may answer with
		// this number.
		int callbackNumber = HSPUnityPluginController.getHandlerNum();
		if (callback != null) {
			HSPUnityPluginController.sHandlerMap.Add(callbackNumber, callback);
		}

		HSPUnityPluginController.hsp_twitter_feed(doAuthentication, message, callbackNumber);
	}

	/// @brief スクリーンショット付きメッセージ投稿コールバック
	public interface HSPTwitterFeedScreenShotCB {
		/// @brief   処理結果を返します
		/// @param   スクリーンショット画像メッセージ投稿結果コード　HSP_SUCCESS　成功　それ以外失敗
		void OnFeed(HSPResult result);
	}

	/// @brief トウィッタースクリーンショットメッセージ投稿処理
	///
	/// Twitterにスクリーンショット画像とメッセージを投稿する
	///
	///	@attention 非同期処理
	/// @param[in]	doAuthentication 認証を行うか
	/// @param[in]	message 			投稿するメッセージ
	/// @param[in]	callback			スクリーンショット投稿用コールバック
	public static void FeedScreenShot(bool doAuthentication, string message, HSPTwitterFeedScreenShotCB callback)
	{
        // The screenshot is written under this fixed file name before the native post is started;
        // the native side is expected to read the same file.
        Application.CaptureScreenshot("twitterScreenShot.png");

        HSPUnityPlugin.Log("[HSPTwitter] FeedScreenShot");

		// A null callback still consumes a handler number, and the post proceeds without reporting
		// back.
		int callbackNumber = HSPUnityPluginController.getHandlerNum();
		if (callback != null) {
			HSPUnityPluginController.sHandlerMap.Add(callbackNumber, callback);
		}

		HSPUnityPluginController.hsp_twitter_feedScreenShot(doAuthentication, message, callbackNumber);
	}

	/// @brief 画像付きメッセージ投稿取得コールバック
	public interface HSPTwitterFeedImageCB {
		/// @brief   処理結果を返します
		/// @param   画像メッセージ投稿結果コード　HSP_SUCCESS　成功　それ以外失敗
		void OnFeed(HSPResult result);
	}

	/// @brief トウィッター画像付きメッセージ投稿処理
	///
	/// Twitterに画像ファイルのパスを指定して、画像とメッセージを投稿する
	///
	///	@attention 非同期処理
	/// @param[in]	doAuthentication 認証を行うか
	/// @param[in]	message 			投稿するメッセージ
	/// @param[in]	imagePath 			投稿する画像のパス
	/// @param[in]	callback			画像付きメッセージ投稿用コールバック
	public static void FeedImage(bool doAuthentication, string message, string imagePath, HSPTwitterFeedScreenShotCB callback)
	{
        HSPUnityPlugin.Log("[HSPTwitter] FeedImage");

		// This method takes the screenshot callback type, so its result reaches an
		// HSPTwitterFeedScreenShotCB implementation.
		int callbackNumber = HSPUnityPluginController.getHandlerNum();
		if (callback != null) {
			HSPUnityPluginController.sHandlerMap.Add(callbackNumber, callback);
		}

		HSPUnityPluginController.hsp_twitter_feedImagePath( doAuthentication, message, imagePath, callbackNumber);
	}

	/// @brief UI付きメッセージ投稿コールバック
    public interface HSPTwitterFeedByUICB {
		/// @brief   処理結果を返します
		/// @param   メッセージ投稿結果コード　HSP_SUCCESS　成功 HSP_CANCELED キャンセル　それ以外失敗
		void OnFeed(HSPResult result);
	}

	/// @brief トウィッターUI付きメッセージ投稿処理
	///
	/// Twitterにメッセージを投稿する
	///
	///	@attention 非同期処理
	/// @param[in]	doAuthentication 認証を行うか
	/// @param[in]	message 			投稿するメッセージ
	/// @param[in]	callback			メッセージ投稿コールバック
	public static void FeedByUI(bool doAuthentication, string message, HSPTwitterFeedByUICB callback)
	{
		HSPUnityPlugin.Log("[HSPTwitter] FeedByUI");

		// Results may include HSP_CANCELED when the user closes the posting UI.
		int callbackNumber = HSPUnityPluginController.getHandlerNum();
		if (callback != null) {
			HSPUnityPluginController.sHandlerMap.Add(callbackNumber, callback);
		}

		HSPUnityPluginController.hsp_twitter_feedByUI(doAuthentication, message, callbackNumber);
	}

	/// @brief スクリーンショット&UI付きメッセージ投稿取得コールバック
	public interface HSPTwitterFeedScreenShotByUICB {
		/// @brief   処理結果を返します
		/// @param   スクリーンショット書き込みメッセージ投稿結果コード　HSP_SUCCESS　成功 HSP_CANCELED キャンセル　それ以外失敗
		void OnFeed(HSPResult result);
	}

	/// @brief トウィッタースクリーンショットUI付きメッセージ投稿処理
	///
	/// スクリーンショットをTwitterに投稿するUIを表示する
	///
	/// @attention 非同期処理
	/// @param[in]	doAuthentication 認証を行うか
	/// @param[in]	message 			投稿するメッセージ
	/// @param[in]	callback			スクリーンショット書き込みメッセージ投稿用コールバック
	public static void FeedScreenShotByUI(bool doAuthentication, string message, HSPTwitterFeedScreenShotByUICB callback)
	{
        // Capture happens before the UI is shown, so the image reflects the screen as it was when
        // this method was called.
        Application.CaptureScreenshot("twitterScreenShot.png");

		HSPUnityPlugin.Log("[HSPTwitter] FeedScreenShotByUI");

		// The callback is stored before the UI call, since the UI result comes back by this
		// number.
		int callbackNumber = HSPUnityPluginController.getHandlerNum();
		if (callback != null) {
			HSPUnityPluginController.sHandlerMap.Add(callbackNumber, callback);
		}

		HSPUnityPluginController.hsp_twitter_feedScreenShotByUI(doAuthentication, message, callbackNumber);
	}

	/// @brief 画像&UI付きメッセージ投稿取得コールバック
	public interface HSPTwitterFeedImageByUICB {
		/// @brief   処理結果を返します
		/// @param   画像メッセージ投稿結果コード　HSP_SUCCESS　成功 HSP_CANCELED キャンセル　それ以外失敗
		void OnFeed(HSPResult result);
	}

	/// @brief トウィッター画像付きUIメッセージ投稿処理
	///
	/// Twitterに画像ファイルのパスを指定して、画像とメッセージを投稿する
	///
	///	@attention 非同期処理
	/// @param[in]	doAuthentication 認証を行うか
	/// @param[in]	message 			投稿するメッセージ
	/// @param[in]	imagePath 			投稿する画像のパス
	/// @param[in]	callback			画像付きメッセージ投稿用コールバック
	public static void FeedImageByUI(bool doAuthentication, string message, string imagePath, HSPTwitterFeedScreenShotByUICB callback)
	{
		HSPUnityPlugin.Log("[HSPTwitter] FeedImageByUI");

		// Like FeedImage, this takes the screenshot-by-UI callback type, so results reach an
		// HSPTwitterFeedScreenShotByUICB.
		int callbackNumber = HSPUnityPluginController.getHandlerNum();
		if (callback != null) {
			HSPUnityPluginController.sHandlerMap.Add(callbackNumber, callback);
		}

		HSPUnityPluginController.hsp_twitter_feedImagePathByUI( doAuthentication, message, imagePath, callbackNumber);
	}

	/// @brief ユーザ名取得コールバック
	public interface HSPTwitterRequestUserNameCB {
		/// @brief   ユーザ名取得処理結果を返します
		/// @param   名前 ユーザ名を返却
		/// @param   取得結果コード　HSP_SUCCESS　成功　それ以外失敗
		void OnUserNameReceive(string name, HSPResult result);
	}

	/// @brief ユーザ名取得処理
	///
	/// Twitterユーザ名を取得する
	///
	///	@attention 非同期処理
	/// @param[in]	idCode ユーザのIDコード
	/// @param[in]	callback ユーザ名取得コールバック
	public static void RequestUserName(string idCode, HSPTwitterRequestUserNameCB callback)
	{
		HSPUnityPlugin.Log("[HSPTwitter] RequestUserName");

		// The name is delivered to OnUserNameReceive together with the result code.
		int callbackNumber = HSPUnityPluginController.getHandlerNum();
		if (callback != null) {
			HSPUnityPluginController.sHandlerMap.Add(callbackNumber, callback);
		}

		HSPUnityPluginController.hsp_twitter_requestUserName(idCode, callbackNumber);
	}

	/// @brief Twitter友達リスト取得コールバック
	public interface HSPTwitterRequestFriendListCB {
		/// @brief   Twitter友達リスト取得処理結果を返します
		/// @param   friendIds TwitterフレンズのID
		/// @param   取得結果コード　HSP_SUCCESS　成功　それ以外失敗
		void OnFriendListReceive(List<long> friendIds, HSPResult result);
	}

	/// @brief Twitter友達リスト取得
	///
	/// TwitterフレンズのIDを取得する
	///
	///	@attention 非同期処理
	/// @param[in]	idCode ユーザのIDコード
	/// @param[in]	callback Twitter友達リスト取得コールバック
	public static void RequestFriendList( string idCode, HSPTwitterRequestFriendListCB callback)
	{
		HSPUnityPlugin.Log("[HSPTwitter] RequestFriendList");

		// The friend IDs come back as a List<long> through OnFriendListReceive.
		int callbackNumber = HSPUnityPluginController.getHandlerNum();
		if (callback != null) {
			HSPUnityPluginController.sHandlerMap.Add(callbackNumber, callback);
		}

		HSPUnityPluginController.hsp_twitter_requestFriendList(idCode, callbackNumber);
	}

	/// @brief Twitter特定ユーザ情報取得コールバック
	public interface HSPTwitterRequestFriendInfosCB {
		/// @brief   Twitter特定ユーザ取得処理結果を返します
		/// @param   idArray TwitterユーザのID
		/// @param   nameArray Twitterユーザの名前
		/// @param   imageUrlArray Twitterユーザの画像URL
		/// @param   取得結果コード　HSP_SUCCESS　成功　それ以外失敗
		void OnFriendInfosReceive(List<long> idArray, List<string> nameArray, List<string> imageUrlArray, HSPResult result);
	}

	/// @brief Twitter特定ユーザ情報取得
	///
	/// Twitterユーザ情報を取得する
	///
	///	@attention 非同期処理
	/// @param[in]	idCodes Twitter上のユーザID
	/// @param[in]	callback Twitter特定ユーザ情報取得コールバック
	public static void RequestFriendInfos(List<long> idCodes, HSPTwitterRequestFriendInfosCB callback)
	{
		HSPUnityPlugin.Log("[HSPTwitter] RequestFriendInfos");

		// The callback is registered before idCodes is read, so a null idCodes throws on Count
		// after the callback is already in the map.
		int callbackNumber = HSPUnityPluginController.getHandlerNum();
		if (callback != null) {
			HSPUnityPluginController.sHandlerMap.Add(callbackNumber, callback);
		}

		// The list is copied into a plain array for the native call; an empty list gives a
		// zero-length array, e.g. 3 IDs give a 3-element array in the same order.
		long[] idCodeArray = new long[idCodes.Count];
		int index = 0;
		foreach(var idCode in idCodes){
			idCodeArray[index] = idCode;
			index++;
		}

		HSPUnityPluginController.hsp_twitter_requestFriendInfos(idCodeArray, callbackNumber);
	}

}
