using System;
using System.Collections.Generic;
using UnityEngine;

/// @brief ソーシャルプラグイン
///
/// HSPのソーシャルプラグインを提供する。
/// HSPUnityPlugin.versionではバージョン情報を返す。
///
/// #### UIの表示方法 ####
/// @code HSPUiLauncher.GetInstance().Launch(HSPUiFactory.GetUiUri(HSPUiUri.HSPUiUriAction.RANKING_LIST)); @endcode
public class HSPUnityPlugin {

	public static String debugLevel;		//!< デバッグ用出力レベル

	public static string version {			//!< バージョン文字列を返す
		get {
			return "2.29.4";
		}
	}

	public static HSPUnityPlugin _instance;	//!< HSPUnityPluginのインスタンス

	public static HSPUnityPlugin instance
	{
		get
		{
			if (_instance == null)
			{
				_instance = new HSPUnityPlugin ();
			}
			return _instance;
		}
	}

	public static bool useLog = true;			//!< ログ出力の有無

	public static void Log(System.Object message )
	{
	}

	public HSPUnityPlugin() {
	}

	public HSPUnityPluginController _controller;	//!< 土台クラス

	public HSPUnityPluginController controller{		//!< 土台クラスのアクセッサ
		get {
			// When no controller is set, Awake is run on the scene's controller, which is expected
			// to assign _controller; if no controller object exists, FindObjectOfType returns null
			// and the cast call throws.
			if(_controller == null){
				((HSPUnityPluginController)UnityEngine.Object.FindObjectOfType(typeof(HSPUnityPluginController))).Awake();
			}
			return _controller;
		}
		
		set {
			if (_controller == value){
				return;
			}
			_controller = value;
		}
	}

	/// @brief 整数値を取得する
	/// @param source 受信文字列 取得した分は取り除かれる
	/// @param resInt 取得値
	public static bool GetIntValue(ref string source, ref int resInt){
		// Each value ends with '$'; for example "12$abc" yields 12 and leaves "abc". No '$'
		// returns false and leaves source and resInt unchanged.
		int endTokenIndex = source.IndexOf("$");
		if(endTokenIndex == -1){
			return false;
		}
		// int.Parse throws on empty or non-numeric text before '$', leaving source unchanged.
		resInt = int.Parse(source.Substring(0, endTokenIndex));
		source = source.Remove(0, endTokenIndex+1);

		return true;
	}

	/// @brief 整数値を取得する
	/// @param source 受信文字列 取得した分は取り除かれる
	/// @param resLong 取得値
	public static bool GetLongValue(ref string source, ref long resLong){
		int endTokenIndex = source.IndexOf("$");
		if(endTokenIndex == -1){
			return false;
		}
		resLong = long.Parse(source.Substring(0, endTokenIndex));
		source = source.Remove(0, endTokenIndex+1);

		return true;
	}

	/// @brief 小数値を取得する
	/// @param source 受信文字列 取得した分は取り除かれる
	/// @param resDouble 取得値
	public static bool GetDoubleValue(ref string source, ref double resDouble){
		int endTokenIndex = source.IndexOf("$");
		if(endTokenIndex == -1){
			return false;
		}
		resDouble = Double.Parse(source.Substring(0, endTokenIndex));
		source = source.Remove(0, endTokenIndex+1);

		return true;
	}

	/// @brief 真偽値を取得する
	/// @param source 受信文字列 取得した分は取り除かれる
	/// @param resBool 取得値
	public static bool GetBoolValue(ref string source, ref bool resBool){
		int endTokenIndex = source.IndexOf("$");
		if(endTokenIndex == -1){
			return false;
		}
		// Only exact "true" gives true; any other text, including "True", gives false.
		resBool = (source.Substring(0, endTokenIndex) == "true")? true:false;
		source = source.Remove(0, endTokenIndex+1);

		return true;
	}

	/// @brief 文字列を取得する
	/// @param source 受信文字列 取得した分は取り除かれる
	/// @param resString 取得値
	public static bool GetStringValue(ref string source, ref string resString){
		int endTokenIndex = source.IndexOf("$");
		if(endTokenIndex == -1){
			return false;
		}
		// Strings are length-prefixed, so the content may itself contain '$'; for example
		// "3$a$b$x" yields "a$b" and leaves "x".
		int strLen = int.Parse(source.Substring(0, endTokenIndex));
		source  = source.Remove(0, endTokenIndex+1);
		resString = source.Substring(0, strLen);
		// Also removes the '$' that follows the string; a length beyond the remaining text makes
		// Substring throw.
		source  = source.Remove(0, strLen+1);

		return true;
	}

	/// @brief 32bit整数値を区切り文字付きで追加する
	/// @param source 送信用文字列 : 生成
	/// @param resInt 追加対象32bit整数値
	public static  bool AddIntValue(ref string source, int resInt){
		source += resInt+"$";
		return true;
	}

	/// @brief 64bit整数値を区切り文字付きで追加する
	/// @param source 送信用文字列 : 生成
	/// @param resLong 追加対象64bit整数値
	public static bool AddLongValue(ref string source, long resLong){
		source += resLong+"$";
		return true;
	}

	/// @brief 小数値を区切り文字付きで追加する
	/// @param source 送信用文字列 : 生成
	/// @param resDouble 追加対象64bit小数値
	public static bool AddDoubleValue(ref string source, double resDouble){
		// Uses the current culture's number format, so the text must be parsed back by
		// GetDoubleValue under the same culture.
		source += resDouble+"$";
		return true;
	}

	/// @brief 真偽値を区切り文字付きで追加する
	/// @param source 送信用文字列 : 生成
	/// @param resBool 追加対象真偽値
	public static bool AddBoolValue(ref string source, bool resBool){
		if(resBool){
			source += "true"+"$";
		}else{
			source += "false"+"$";
		}

		return true;
	}

	/// @brief 文字列を長さと区切り文字付きで追加する
	/// @param source 送信用文字列 : 生成
	/// @param resString 追加対象文字列
	public static bool AddStringValue(ref string source, string resString){
		// The length counts UTF-16 chars, matching how GetStringValue cuts with Substring; a null
		// resString throws here.
		source += resString.Length+"$";
		source += resString+"$";
		return true;
	}
}
