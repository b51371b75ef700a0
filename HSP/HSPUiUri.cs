/*
 * Wraps a number that names a URI object held on the native side, and forwards it with every call
 * to HSPUnityPluginController. HSPUiFactory.GetUiUri creates one from an action string and returns
 * null when the native side answers -1. Parameters are set on the object, then
 * HSPUiLauncher.Launch passes mUiUriNum to start the UI. Dispose asks the native side to release
 * the object. The nested classes hold only the string constants used as actions, parameter keys
 * and parameter values.
 */
using System;

/// @brief 起動するUIを表すURIクラス
///
/// ネイティブ側で生成されたURIオブジェクトの番号を保持する。
/// HSPUiFactory.GetUiUri()で取得し、HSPUiLauncher.Launch()で起動する。
public class HSPUiUri : IDisposable {
	/// <summary>
	/// Only state of the object. It stays public because HSPUiLauncher.Launch reads it directly.
	/// </summary>
	public int mUiUriNum;

	/// @brief   コンストラクタ
	///
	/// @param   uiUriNum ネイティブ側のURIオブジェクト番号
	public HSPUiUri(int uiUriNum)
	{
		HSPUnityPlugin.Log("[HSPUiUri] HSPUiUri : " + uiUriNum);

		// The number is stored unchecked. HSPUiLauncher.GetCurrentView builds an instance straight
		// from the native result, without the -1 test that GetUiUri makes.
		this.mUiUriNum = uiUriNum;
	}

	/// @brief   ネイティブ側のURIオブジェクトを解放する
	public void Dispose()
	{
		// mUiUriNum is left unchanged, so the object still holds the number after the release
		// call.
		HSPUnityPluginController.hsp_global_releaseObject(mUiUriNum);
	}

	/// @brief   URI文字列を返す
	/// @return  URI文字列
	public override string ToString() {
		HSPUnityPlugin.Log("[HSPUiUri] ToString");
		
		// This calls native code. HSPUiLauncher.Launch builds its log text as "Launch : " + uiUri,
		// which runs this method whenever uiUri is not null.
		return HSPUnityPluginController.hsp_uiUri_toString(mUiUriNum);
	}

	/// @brief   URIのアクション文字列を返す
	/// @return  URIのアクション文字列
	public string GetAction() {
		HSPUnityPlugin.Log("[HSPUiUri] GetAction");
		
		return HSPUnityPluginController.hsp_uiUri_getAction(mUiUriNum);
	}

	/// @brief   URIに紐づいているパラメータキーが存在するかを返す
	/// @param   key パラメータキー
	/// @retval  true パラメータキー存在
	/// @retval  false パラメータキー存在しない
	public bool ContainsParameter(string key) {
		HSPUnityPlugin.Log("[HSPUiUri] ContainsParameter");
		
		// The key is passed as given, with no local lookup. Keys are usually taken from
		// HSPUiUriParameterKey.
		return HSPUnityPluginController.hsp_uiUri_containsParameter(mUiUriNum, key);
	}

	/// @brief   URIに紐づいているパラメータからパラメータキーの値を返す
	/// @param   key パラメータキー
	/// @return  パラメータキーの値
	public string GetParameter(string key) {
		HSPUnityPlugin.Log("[HSPUiUri] GetParameter");
		
		return HSPUnityPluginController.hsp_uiUri_getParameter(mUiUriNum, key);
	}

	/// @brief   UIを起動するときに使うURIにパラメータを埋め込む
	/// @param   key 埋め込むパラメータキー
	/// @param   val 埋め込む値
	public void SetParameter(string key, string val) {
		HSPUnityPlugin.Log("[HSPUiUri] SetParameter");
		
		// Parameters must be set before the URI is handed to HSPUiLauncher.Launch to reach the UI
		// being started.
		HSPUnityPluginController.hsp_uiUri_setParameter(mUiUriNum, key, val);
	}

	/// @brief URIのアクション文字列定数
	public class HSPUiUriAction {
		/// GAMESDP標準
		public const string PROFILE_MYPROFILE = "profile.myprofile";
		/// <summary>
		/// Each constant is an action string for HSPUiFactory.GetUiUri. A string the native side
		/// does not accept makes GetUiUri return null, and Launch(null) returns false.
		/// </summary>
		public const string PROFILE_USERPROFILE = "profile.userprofile";
		public const string PROFILE_MYPROFILE_DETAIL = "profile.myprofile.detail";
		public const string PROFILE_USERPROFILE_DETAIL = "profile.userprofile.detail";
		public const string PROFILE_MYPROFILE_SETTING_NICKNAME = "profile.myprofile.setting.nickname";
		public const string PROFILE_MYPROFILE_SETTING_TODAYWORDS = "profile.myprofile.setting.todaywords";
		public const string PROFILE_MYPROFILE_SETTING_PRIVACY = "profile.myprofile.setting.privacy";
		public const string PROFILE_MYPROFILE_ACCOUNTINFO = "profile.myprofile.accountinfo";
		public const string PROFILE_MYPROFILE_ACCOUNTINFO_RESET = "profile.myprofile.accountinfo.reset";
		public const string PROFILE_MYPROFILE_AGREEMENT_USECONTACTS = "profile.myprofile.agreement.usecontacts";
		public const string ACHIEVEMENT_LIST = "achievement.list";
		public const string ACHIEVEMENT_VS = "achievement.vs";
		public const string RANKING_LIST = "ranking.list";
		public const string RANKING_VS = "ranking.vs";
		public const string RANKING_DETAIL = "ranking.detail";
		public const string PROFILE_RECENTPLAYEDGAMELIST = "profile.recentplayedgamelist";
		public const string SOCIAL_FOLLOWINGLIST = "social.followinglist";
		public const string SOCIAL_BLOCKINGLIST = "social.blockinglist";
		public const string SOCIAL_FOLLOW = "social.follow";
		public const string SOCIAL_BLOCK = "social.block";
		public const string MESSAGE_LIST = "message.list";

		/// 任意標準
		public const string GAMEPLUS = "gameplus";
		
		/// サポート標準
		public const string SUPPORTS_CSCENTER = "supports.cscenter";
		public const string SUPPORTS_NOTICE = "supports.notice";

		public const string SUPPORTS_FAQ = "supports.faq";
		public const string SUPPORTS_TERMS_PRIVACY = "supports.terms.privacy";
		public const string SUPPORTS_TERMS_USE = "supports.terms.use";
		public const string SUPPORTS_TERMS_DRAMETOR = "supports.terms.drametor";
		public const string SUPPORTS_TERMS_PUNISH = "supports.terms.punish";
		
		/// WEBVIEW 任意標準
		public const string WEBVIEW = "webview";
		
	}

	/// @brief 標準UIのパラメータのキー値
	public class HSPUiUriParameterKey {
		/// <summary>
		/// Every key and value is a string, so a setting such as TOPBAR_SHOW takes the text "true"
		/// or "false" from HSPUiUriParameterValue rather than a bool.
		/// </summary>
		public const string TOPBAR_SHOW = "_topbarShow"; 	//!< TOP表示バー表示状態 true / false
		public const string GNB_SHOW = "_gnbShow"; 				//!< header表示状態
		public const string TITLE = "_title"; 						//!< タイトル
		public const string ORIENTATION = "_orientation"; 	//!< 向き  portrait / landscape / both
		public const string MEMBER_NO = "memberNo"; 			//!< 会員番号
		public const string OWNER_MEMBER_NO = "ownermemberNo"; 			//!< オーナーの会員番号
		public const string OPPONENT_MEMBER_NO = "opponentmemberNo"; 			//!< 対戦相手の会員番号
		public const string GAME_NO = "gameNo"; 					//!< ゲームNo
		public const string RANKING_FACTOR = "rankingFactor";     //!< ランキングファクタ
		public const string IMAGE_URL = "imageUrl";     //!< 画像URL
		public const string PHONE_NO = "phoneNo";   //!< 電話番号
		public const string EMAIL_ADDRESS = "email";   //!< メールアドレス
		public const string BACK_BUTTON = "_backbutton";   //!< バックボタン
		public const string HISTORY = "_history";   //!< ヒストリー
		public const string USE_WEB_CLIENT = "_usewebclient";   //!< WebClientを使用
		public const string WEB_URL = "weburl";   //!< WebURL
		public const string DRAMETOR_ID = "drametorId";   //!< DrametorID
	}

	/// @brief 標準UIのパラメータのキー値の値
	public class HSPUiUriParameterValue {
		/// <summary>
		/// For example, SetParameter(HSPUiUriParameterKey.ORIENTATION, ORIENTATION_LANDSCAPE)
		/// stores the text "landscape" under "_orientation".
		/// </summary>
		public const string TRUE = "true"; 						//!< true 
		public const string FALSE = "false"; 						//!< false 
		public const string ORIENTATION_PORTRAIT = "portrait";        //!< 縦表示
		public const string ORIENTATION_LANDSCAPE = "landscape";        //!< 横表示
		public const string ORIENTATION_BOTH = "both";        //!< 回転可
	}
}
