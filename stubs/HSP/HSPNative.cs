// Stands in for the HSP platform SDK's native library (sign-in, profile, coin, payment, promotion,
// ranking and UI calls): the functions behind HSPUnityPluginController's hsp_* members, with plain
// data held here. Requests are answered on a later frame through the engine's loop, as string
// messages sent to the object named at hsp_core_createInstance (as the native plugin answers by
// UnitySendMessage); Pump() delivers what is waiting at once.
// Settings: ZB_HSP_MEMBER_NO, the member number a sign-in gives; ZB_SERVER_ADDRESS, the game
// server's "host:port" in the service properties. Purchases answer unpaid unless a test sets
// PurchasesPaid.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public static class HSPNative
{
	/// <summary>
	/// Whether purchases (and coin charges) are paid. Only a test sets it.
	/// </summary>
	public static bool PurchasesPaid;

	// HSPUnityPluginController's event ordinals.
	private enum HSPEvent {
		BEFORE_LOGIN, AFTER_LOGIN, BEFORE_LOGOUT, AFTER_LOGOUT, BEFORE_MAPPING, AFTER_MAPPING,
		UI_SHOW, UI_CLOSE,
		MYPROFILE_ALL, MYPROFILE_NICKNAME, MYPROFILE_TODAYWORDS, MYPROFILE_IMAGE, MYPROFILE_PHONENO, MYPROFILE_BIRTHDATE,
		MYPROFILE_GENDER, MYPROFILE_IDPID, MYPROFILE_GAMEUSERDATA, MYPROFILE_EXPOSE_ONLINE, MYPROFILE_EXPOSE_AGE,
		MYPROFILE_EXPOSE_GENDER, MYPROFILE_EXPOSE_IDPID, MYPROFILE_USE_ADDRESSBOOK
	}

	// HSPCore.HSPState and HSPCore.HSPLoginType ordinals.
	private const int STATE_INIT = 0, STATE_ONLINE = 1, STATE_OFFLINE = 2;
	private const int LOGIN_UNKNOWN = 0, LOGIN_GUEST = 1, LOGIN_FACEBOOK = 3, LOGIN_GOOGLE = 8;

	private struct Message {
		public int Frame;
		public string Method;
		public string Text;
	}

	private static readonly List<Message> sMessages = new List<Message>();
	private static Loop sLoop;
	private static readonly Dictionary<int, Dictionary<string, object>> sObjects = new Dictionary<int, Dictionary<string, object>>();
	private static int sLastObjectNum = 0;
	private static long sLastSequence = 0;

	private static string sObjectName;
	private static int sGameNo;
	private static string sGameID;
	private static string sGameVersion;
	private static int sState = STATE_INIT;
	private static int sLoginType = LOGIN_UNKNOWN;
	private static long sMemberNo = 0;
	private static readonly Dictionary<long, Dictionary<string, object>> sMembers = new Dictionary<long, Dictionary<string, object>>();
	private static readonly Dictionary<long, List<string>> sUndelivered = new Dictionary<long, List<string>>();
	private static readonly Dictionary<long, List<string>> sDelivered = new Dictionary<long, List<string>>();
	private static readonly Dictionary<string, long> sCustomData = new Dictionary<string, long>();
	private static readonly Dictionary<string, long[]> sCoinBalances = new Dictionary<string, long[]>();
	private static readonly List<Dictionary<string, object>> sCoinHistory = new List<Dictionary<string, object>>();
	private static readonly Dictionary<string, long[]> sJpBalances = new Dictionary<string, long[]>();
	private static readonly List<Dictionary<string, object>> sJpCharges = new List<Dictionary<string, object>>();
	private static readonly List<Dictionary<string, object>> sJpUses = new List<Dictionary<string, object>>();
	private static bool sTwitterSignedIn;
	private static Dictionary<string, object> sCurrentView;

	private static readonly Dictionary<string, string> sConfig = new Dictionary<string, string> {
		{ "debugLevel", "NONE" }, { "locale", "JP" }, { "marketCode", "JG" }, { "launchingZone", "REAL" }, { "addressLaunching", "" },
		{ "heartBeatTimeInterval", "60" }, { "lncRefreshTimeInterval", "600" }, { "timeoutTCP", "10" }, { "timeoutHTTP", "10" },
		{ "enforcedDeviceLogin", "false" }, { "resendFailedData", "true" }, { "showUiVersionCheck", "true" }, { "showUiMaintenance", "true" },
		{ "showUiWelcomeMessage", "true" }, { "usePush", "false" }, { "webviewHardwareAccelerate", "true" }
	};

	private static readonly string[] sUiActions = {
		"profile.myprofile", "profile.userprofile", "profile.myprofile.detail", "profile.userprofile.detail",
		"profile.myprofile.setting.nickname", "profile.myprofile.setting.todaywords", "profile.myprofile.setting.privacy",
		"profile.myprofile.accountinfo", "profile.myprofile.accountinfo.reset", "profile.myprofile.agreement.usecontacts",
		"achievement.list", "achievement.vs", "ranking.list", "ranking.vs", "ranking.detail", "profile.recentplayedgamelist",
		"social.followinglist", "social.blockinglist", "social.follow", "social.block", "message.list", "gameplus",
		"supports.cscenter", "supports.notice", "supports.faq", "supports.terms.privacy", "supports.terms.use",
		"supports.terms.drametor", "supports.terms.punish", "webview"
	};

	/// <summary>
	/// Runs in the engine's loop and delivers, each frame, the messages of earlier frames.
	/// </summary>
	private class Loop : MonoBehaviour {
		void Update() {
			Deliver(Time.frameCount);
		}

		void OnDestroy() {
			sLoop = null;
		}
	}

	/// <summary>
	/// Delivers every waiting answer and event now.
	/// </summary>
	public static void Pump() {
		Deliver(int.MaxValue);
	}

	private static void Deliver(int beforeFrame) {
		List<Message> due = sMessages.FindAll(m => m.Frame < beforeFrame);
		sMessages.RemoveAll(m => m.Frame < beforeFrame);
		foreach (Message message in due) {
			GameObject target = GameObject.Find(sObjectName);
			if (target == null) {
				Debug.Log("[HSPNative] no object named " + sObjectName + " for " + message.Method);
				continue;
			}
			target.SendMessage(message.Method, message.Text, SendMessageOptions.RequireReceiver);
		}
	}

	private static void Send(string method, string text) {
		sMessages.Add(new Message { Frame = Time.frameCount, Method = method, Text = text });
		if (sLoop == null) {
			GameObject loopObject = new GameObject("HSPNative");
			UnityEngine.Object.DontDestroyOnLoad(loopObject);
			sLoop = loopObject.AddComponent<Loop>();
		}
	}

	/// <summary>
	/// The answer to a request: the handler number, then the result object's number and the data.
	/// </summary>
	private static void Answer(int handlerNum, string data) {
		Send("OnHSPAnswer", Pack(handlerNum) + data);
	}

	private static void Tell(HSPEvent happening, string data = "") {
		Send("OnHSPEvent", Pack((int)happening) + data);
	}

	// Values packed the way HSPUnityPlugin's Add*Value methods pack them.
	private static string Pack(long value) {
		return value + "$";
	}

	private static string Pack(bool value) {
		return (value ? "true" : "false") + "$";
	}

	private static string Pack(string value) {
		value = value ?? string.Empty;
		return value.Length + "$" + value + "$";
	}

	private static string ReadString(ref string source) {
		int end = source.IndexOf('$');
		int length = int.Parse(source.Substring(0, end));
		string value = source.Substring(end + 1, length);
		source = source.Substring(end + length + 2);
		return value;
	}

	private static long ReadLong(ref string source) {
		int end = source.IndexOf('$');
		long value = long.Parse(source.Substring(0, end));
		source = source.Substring(end + 1);
		return value;
	}

	private static string Result(bool success, string code, string detail) {
		return Pack(Hold(Rec("success", success, "code", code, "domain", "HSP", "detail", detail)));
	}

	private static string Ok() {
		return Result(true, "0", string.Empty);
	}

	private static string Fail(string code, string detail) {
		return Result(false, code, detail);
	}

	private static string NoObject() {
		return Fail("NO_OBJECT", "no object under this number");
	}

	private static string NotSignedIn() {
		return Fail("NOT_SIGNED_IN", "no member is signed in");
	}

	private static string Unpaid() {
		return Fail("UNPAID", "the purchase was not paid");
	}

	private static string Setting(string name, string fallback) {
		string value = Environment.GetEnvironmentVariable(name);
		return string.IsNullOrEmpty(value) ? fallback : value;
	}

	private static string Date(DateTime date) {
		return date.ToString("yyyyMMddHHmmss", CultureInfo.InvariantCulture);
	}

	private static Dictionary<string, object> Rec(params object[] fields) {
		Dictionary<string, object> record = new Dictionary<string, object>();
		for (int i = 0; i < fields.Length; i += 2) {
			record[(string)fields[i]] = fields[i + 1];
		}
		return record;
	}

	/// <summary>
	/// Hands out a new object number for a record; several numbers may share one record.
	/// </summary>
	private static int Hold(Dictionary<string, object> record) {
		sObjects[++sLastObjectNum] = record;
		return sLastObjectNum;
	}

	private static string Handles(List<Dictionary<string, object>> records) {
		string data = Pack(records.Count);
		foreach (Dictionary<string, object> record in records) {
			data += Pack(Hold(record));
		}
		return data;
	}

	private static object Field(int num, string key) {
		Dictionary<string, object> record;
		object value;
		return sObjects.TryGetValue(num, out record) && record.TryGetValue(key, out value) ? value : null;
	}

	private static string Str(int num, string key) {
		return Convert.ToString(Field(num, key), CultureInfo.InvariantCulture);
	}

	private static int Int(int num, string key) {
		return Convert.ToInt32(Field(num, key));
	}

	private static long Long(int num, string key) {
		return Convert.ToInt64(Field(num, key));
	}

	private static bool Bool(int num, string key) {
		return Convert.ToBoolean(Field(num, key));
	}

	private static double Double(int num, string key) {
		return Convert.ToDouble(Field(num, key));
	}

	private static string Describe(int num) {
		Dictionary<string, object> record;
		if (!sObjects.TryGetValue(num, out record)) {
			return string.Empty;
		}
		List<string> fields = new List<string>();
		foreach (KeyValuePair<string, object> field in record) {
			fields.Add(field.Key + "=" + field.Value);
		}
		return "{" + string.Join(", ", fields) + "}";
	}

	private static string Config(string key) {
		string value;
		return sConfig.TryGetValue(key, out value) ? value : null;
	}

	/*
	   Core
	*/
	public static bool hsp_core_createInstance(int gameNo, string gameID, string gameVersion, string objectName) {
		sGameNo = gameNo;
		sGameID = gameID;
		sGameVersion = gameVersion;
		sObjectName = objectName;
		return true;
	}

	public static int hsp_core_getGameNo() {
		return sGameNo;
	}

	public static string hsp_core_getGameID() {
		return sGameID;
	}

	public static string hsp_core_getGameVersion() {
		return sGameVersion;
	}

	public static int hsp_core_getServiceProperties() {
		return sObjectName != null ? 0 : -1;
	}

	/// <summary>
	/// Signs in as the account used before, or as a guest.
	/// </summary>
	public static void hsp_core_login(bool manualLogin, int handlerNum) {
		Login(sLoginType != LOGIN_UNKNOWN ? sLoginType : LOGIN_GUEST, handlerNum);
	}

	/// <summary>
	/// HSPOAuthProviderType ordinals FACEBOOK 2, GOOGLE 4 and GUEST 14 sign in with that account;
	/// the others (AUTO among them) as hsp_core_login does.
	/// </summary>
	public static void hsp_core_login_oauthprovider(int oauthProviderType, int handlerNum) {
		switch (oauthProviderType) {
		case 2: Login(LOGIN_FACEBOOK, handlerNum); break;
		case 4: Login(LOGIN_GOOGLE, handlerNum); break;
		case 14: Login(LOGIN_GUEST, handlerNum); break;
		default: hsp_core_login(false, handlerNum); break;
		}
	}

	private static void Login(int loginType, int handlerNum) {
		Tell(HSPEvent.BEFORE_LOGIN);
		if (sMemberNo == 0) {
			sMemberNo = long.Parse(Setting("ZB_HSP_MEMBER_NO", "100000001"));
		}
		sLoginType = loginType;
		sState = STATE_ONLINE;
		Dictionary<string, object> member = Member(sMemberNo);
		member["valid"] = true;
		member["lastLoginDate"] = Date(DateTime.Now);
		member["recentPlayedGameNo"] = sGameNo;
		// The answer's data: whether the game may be played.
		Answer(handlerNum, Ok() + Pack(true));
		Tell(HSPEvent.AFTER_LOGIN);
	}

	public static void hsp_core_logout(int handlerNum) {
		Tell(HSPEvent.BEFORE_LOGOUT);
		SignOut();
		Answer(handlerNum, Ok());
		Tell(HSPEvent.AFTER_LOGOUT);
	}

	private static void SignOut() {
		sMemberNo = 0;
		sLoginType = LOGIN_UNKNOWN;
		sState = STATE_OFFLINE;
	}

	/// <summary>
	/// No member is suspended here.
	/// </summary>
	public static void hsp_core_suspend(int handlerNum) {
		Answer(handlerNum, Ok());
	}

	public static void hsp_core_withdrawAccount(int handlerNum) {
		if (sState != STATE_ONLINE) {
			Answer(handlerNum, NotSignedIn());
			return;
		}
		sMembers.Remove(sMemberNo);
		SignOut();
		Answer(handlerNum, Ok());
	}

	public static void hsp_core_requestMappingToAccount(int handlerNum) {
		Map(sLoginType, handlerNum, string.Empty);
	}

	public static void hsp_core_requestMappingToAccountByType(int mappingType, int handlerNum) {
		Map(MappedLoginType(mappingType), handlerNum, string.Empty);
	}

	/// <summary>
	/// No other member holds the account here, so there is no earlier member number (0) and nothing
	/// to overwrite.
	/// </summary>
	public static void hsp_core_requestMappingToAccountByTypeOverwrite(int mappingType, bool overwrite, int handlerNum) {
		Map(MappedLoginType(mappingType), handlerNum, Pack(0));
	}

	/// <summary>
	/// HSPMappingType ordinals FACEBOOK 2 and GOOGLE 5 make the member sign in with that account;
	/// other accounts leave the login type as it is.
	/// </summary>
	private static int MappedLoginType(int mappingType) {
		return mappingType == 2 ? LOGIN_FACEBOOK : mappingType == 5 ? LOGIN_GOOGLE : sLoginType;
	}

	private static void Map(int loginType, int handlerNum, string data) {
		if (sState != STATE_ONLINE) {
			Answer(handlerNum, NotSignedIn() + data);
			return;
		}
		Tell(HSPEvent.BEFORE_MAPPING);
		sLoginType = loginType;
		Answer(handlerNum, Ok() + data);
		Tell(HSPEvent.AFTER_MAPPING);
	}

	public static void hsp_core_requestServerUTC(int handlerNum) {
		Answer(handlerNum, Ok() + Pack(Date(DateTime.UtcNow)));
	}

	/// <summary>
	/// A signed-in guest gets the next member number; its profile moves along.
	/// </summary>
	public static void hsp_core_requestChangeGuestMemberNo(int handlerNum) {
		if (sState != STATE_ONLINE || sLoginType != LOGIN_GUEST) {
			Answer(handlerNum, Fail("NOT_GUEST", "no guest is signed in"));
			return;
		}
		Dictionary<string, object> member = Member(sMemberNo);
		sMembers.Remove(sMemberNo);
		member["memberNo"] = ++sMemberNo;
		sMembers[sMemberNo] = member;
		Answer(handlerNum, Ok());
	}

	public static string hsp_core_getTicket() {
		return sState == STATE_ONLINE ? "<HSP_LOGIN_TICKET>" : string.Empty;
	}

	public static int hsp_core_getState() {
		return sState;
	}

	public static long hsp_core_getMemberNo() {
		return sMemberNo;
	}

	public static int hsp_core_getLoginType() {
		return sLoginType;
	}

	public static string hsp_core_getOAuthAccessToken() {
		return sState == STATE_ONLINE && sLoginType != LOGIN_GUEST ? "<OAUTH_ACCESS_TOKEN>" : string.Empty;
	}

	public static void hsp_global_releaseObject(int num) {
		sObjects.Remove(num);
	}

	/*
	   Service properties, ranking, item delivery, terms, Facebook
	*/
	/// <summary>
	/// Every server name gives the game server's address from the setting.
	/// </summary>
	public static string hsp_serviceProperties_getServerAddress(int serverName) {
		return Setting("ZB_SERVER_ADDRESS", "127.0.0.1:18080");
	}

	public static void hsp_serviceProperties_loadServiceProperties(int handlerNum) {
		Answer(handlerNum, Ok());
	}

	/// <summary>
	/// A game has one ranking, daily, which is also the representative one (factor 1, DAILY 0).
	/// </summary>
	public static void hsp_ranking_loadRankings(int gameNo, int handlerNum) {
		int rankingNum = Hold(Rec("gameNo", gameNo, "factor", 1, "period", "DAILY"));
		Answer(handlerNum, Ok() + Pack(1) + Pack(rankingNum) + Pack(1) + Pack(0));
	}

	/// <summary>
	/// The daily ranking resets at the next local midnight.
	/// </summary>
	public static string hsp_ranking_getResetDate(int num, int period) {
		return Date(DateTime.Today.AddDays(1));
	}

	/// <summary>
	/// Hands over the products paid for the signed-in member since the last delivery.
	/// </summary>
	public static void hsp_itemDelivery_requestItemDelivery(int handlerNum) {
		List<string> items;
		if (!sUndelivered.TryGetValue(sMemberNo, out items)) {
			items = new List<string>();
		}
		sUndelivered.Remove(sMemberNo);
		lock (sDelivered) {
			if (!sDelivered.ContainsKey(sMemberNo)) {
				sDelivered[sMemberNo] = new List<string>();
			}
			sDelivered[sMemberNo].AddRange(items);
		}
		long transactionId = ++sLastSequence;
		string data = Ok() + Pack(transactionId) + Pack(items.Count);
		foreach (string item in items) {
			data += Pack(item);
		}
		Answer(handlerNum, data + Pack("transaction " + transactionId + ": " + string.Join(",", items)));
	}

	/// <summary>
	/// The products that item deliveries handed to the member since the last call, as the game's server checks a
	/// purchase (the game-server stand-in asks, from its own thread).
	/// </summary>
	public static List<string> TakeDelivered(long memberNo) {
		lock (sDelivered) {
			List<string> items;
			if (!sDelivered.TryGetValue(memberNo, out items)) {
				items = new List<string>();
			}
			sDelivered.Remove(memberNo);
			return items;
		}
	}

	/// <summary>
	/// No one reads the terms here: the user agrees.
	/// </summary>
	public static void hsp_util_alertViewWithToastTerms(int handlerNum) {
		Answer(handlerNum, Pack(true));
	}

	public static void hsp_facebook_sendAppRequest(string[] facebookIds, string message, int handlerNum) {
		if (facebookIds.Length == 0) {
			Answer(handlerNum, Fail("NO_RECIPIENT", "no Facebook id to send to"));
			return;
		}
		Debug.Log("[HSPNative] Facebook app request to " + string.Join(",", facebookIds) + ": " + message);
		Answer(handlerNum, Ok());
	}

	/*
	   Reports: they go to the log.
	*/
	public static void hsp_bip_reportGameMetaInfo(string type, string[] keys, string[] values, int handlerNum) {
		string data = string.Empty;
		for (int i = 0; i < keys.Length; i++) {
			data += " " + keys[i] + "=" + values[i];
		}
		Debug.Log("[HSPNative] game meta info " + type + ":" + data);
		Answer(handlerNum, Ok());
	}

	public static void hsp_bip_reportInflowStep(int step, int handlerNum) {
		Debug.Log("[HSPNative] inflow step " + step);
		Answer(handlerNum, Ok());
	}

	public static void hsp_bip_reportConnectedInfo(int handlerNum) {
		Debug.Log("[HSPNative] connected info of member " + sMemberNo);
		Answer(handlerNum, Ok());
	}

	public static void hsp_bip_reportNeloStabilityIndex(int neloLogLevel, string stabilityCode, string errorCode) {
		Debug.Log("[HSPNative] Nelo " + neloLogLevel + " stability " + stabilityCode + " error " + errorCode);
	}

	public static void hsp_bip_reportNeloLogMessage(int neloLogLevel, string message) {
		Debug.Log("[HSPNative] Nelo " + neloLogLevel + ": " + message);
	}

	public static void hsp_bip_reportNeloLog(int neloLogLevel, string stabilityCode, string message, string errorCode, string location) {
		Debug.Log("[HSPNative] Nelo " + neloLogLevel + " stability " + stabilityCode + " error " + errorCode + " at " + location + ": " + message);
	}

	/*
	   Promotions: this service runs none (HSP_CGP_NONE 0), so there is nothing to launch or complete.
	*/
	public static bool hsp_cgp_checkPromotion(int handlerNum) {
		Answer(handlerNum, Ok() + Pack(0));
		return true;
	}

	public static bool hsp_cgp_checkPromotionMap(int handlerNum) {
		Answer(handlerNum, Ok() + Pack(0));
		return true;
	}

	public static int hsp_cgp_getPromotionInfo() {
		return -1;
	}

	public static string hsp_cgp_getPromotionInfoWithShapeType(int shapeType) {
		return Pack(0);
	}

	public static bool hsp_cgp_launchPromotion() {
		return false;
	}

	public static bool hsp_cgp_launchPromotion(int promotionItemNum) {
		return false;
	}

	public static bool hsp_cgp_launchPromotionListInWeb() {
		return false;
	}

	public static bool hsp_cgp_completePromotion() {
		return false;
	}

	public static bool hsp_cgp_completePromotion(int promotionItemNum) {
		return false;
	}

	public static bool hsp_cgp_completeInstallPromotion() {
		return false;
	}

	public static bool hsp_cgp_completeInstallPromotion(int promotionItemNum) {
		return false;
	}

	public static void hsp_cgp_sendCustomData(string key, long value, int handlerNum) {
		sCustomData[key] = value;
		Answer(handlerNum, Ok());
	}

	/*
	   Coins: a free and a paid balance for each coin type; only free coins are given here.
	*/
	private static long[] CoinBalance(string coinTypeCode) {
		long[] balance;
		if (!sCoinBalances.TryGetValue(coinTypeCode, out balance)) {
			balance = new long[2];
			sCoinBalances[coinTypeCode] = balance;
		}
		return balance;
	}

	private static long Sum(long[] balance) {
		long sum = 0;
		foreach (long part in balance) {
			sum += part;
		}
		return sum;
	}

	private static string Balances(long[] balance) {
		return Pack(balance[0]) + Pack(balance[1]) + Pack(Sum(balance));
	}

	/// <summary>
	/// Takes the amount from the parts in their order, noting in spent what each gave; false, with
	/// nothing taken, when the balance is short.
	/// </summary>
	private static bool Spend(long[] balance, long amount, long[] spent) {
		if (amount > Sum(balance)) {
			return false;
		}
		for (int i = 0; i < balance.Length; i++) {
			spent[i] = Math.Min(balance[i], amount);
			balance[i] -= spent[i];
			amount -= spent[i];
		}
		return true;
	}

	public static int hsp_coin_createCoinInstance(string[] strKeys, string[] strValues, string[] intKeys, int[] intValues, string[] longKeys, long[] longValues) {
		Dictionary<string, object> coin = new Dictionary<string, object>();
		for (int i = 0; i < strKeys.Length; i++) {
			coin[strKeys[i]] = strValues[i];
		}
		for (int i = 0; i < intKeys.Length; i++) {
			coin[intKeys[i]] = intValues[i];
		}
		for (int i = 0; i < longKeys.Length; i++) {
			coin[longKeys[i]] = longValues[i];
		}
		return coin.ContainsKey("addRmnCoinTypeCd") && coin.ContainsKey("rmnAmt") ? Hold(coin) : -1;
	}

	public static int hsp_coin_createAddCoin(int reqTypeCd, string coinTypeCode, long amount, string memo) {
		return Hold(Rec("reqTypeCd", reqTypeCd, "addRmnCoinTypeCd", coinTypeCode, "rmnAmt", amount, "rmvItemTypeCd", string.Empty, "rmk", memo));
	}

	public static int hsp_coin_createRemoveCoin(string coinTypeCode, string itemTypeCode, long amount, string memo) {
		return Hold(Rec("addRmnCoinTypeCd", coinTypeCode, "rmnAmt", amount, "rmvItemTypeCd", itemTypeCode, "rmk", memo));
	}

	public static int hsp_coin_createSendCoin(long receiveMemberNo, string coinTypeCode, long amount, string memo) {
		return Hold(Rec("rcvMemberNo", receiveMemberNo, "addRmnCoinTypeCd", coinTypeCode, "rmnAmt", amount, "rmvItemTypeCd", string.Empty, "rmk", memo));
	}

	/// <summary>
	/// The count and pairs of the string fields, then of the int fields, then of the long fields.
	/// </summary>
	public static string hsp_coin_getCoinDataMap(int num) {
		Dictionary<string, object> coin;
		if (!sObjects.TryGetValue(num, out coin)) {
			return null;
		}
		string strings = string.Empty, ints = string.Empty, longs = string.Empty;
		int strCount = 0, intCount = 0, longCount = 0;
		foreach (KeyValuePair<string, object> field in coin) {
			if (field.Value is string) {
				strings += Pack(field.Key) + Pack((string)field.Value);
				strCount++;
			} else if (field.Value is int) {
				ints += Pack(field.Key) + Pack((int)field.Value);
				intCount++;
			} else if (field.Value is long) {
				longs += Pack(field.Key) + Pack((long)field.Value);
				longCount++;
			}
		}
		return Pack(strCount) + strings + Pack(intCount) + ints + Pack(longCount) + longs;
	}

	/// <summary>
	/// A coin with a receiver is sent (reason 5), one with an item type is spent on it (reason 4),
	/// else the amount is given as free coins (reason 1).
	/// </summary>
	public static void hsp_coin_requestCoinAction(int num, int handlerNum) {
		Dictionary<string, object> coin;
		if (!sObjects.TryGetValue(num, out coin)) {
			Answer(handlerNum, NoObject());
			return;
		}
		string coinTypeCode = Str(num, "addRmnCoinTypeCd");
		string itemTypeCode = Str(num, "rmvItemTypeCd");
		long amount = Long(num, "rmnAmt");
		long[] balance = CoinBalance(coinTypeCode);
		int reason = coin.ContainsKey("rcvMemberNo") ? 5 : itemTypeCode.Length > 0 ? 4 : 1;
		if (reason == 1) {
			balance[0] += amount;
		} else if (!Spend(balance, amount, new long[2])) {
			Answer(handlerNum, Fail("NOT_ENOUGH_COIN", "the balance is below the amount") + Pack(Sum(balance)));
			return;
		}
		AddCoinHistory(coinTypeCode, itemTypeCode, amount, balance, reason, Str(num, "rmk"));
		Answer(handlerNum, Ok() + Pack(Sum(balance)));
	}

	private static void AddCoinHistory(string coinTypeCode, string itemTypeCode, long amount, long[] balance, int reason, string memo) {
		sCoinHistory.Add(Rec("sequence", ++sLastSequence, "gameNo", sGameNo, "memberNo", sMemberNo, "coinTypeCode", coinTypeCode,
			"itemTypeCode", itemTypeCode, "amount", amount, "totalCoinBalance", Sum(balance), "senderMemberNo", reason == 5 ? sMemberNo : 0L,
			"countryCode", Config("locale"), "reasonTypeCode", reason, "memo", memo, "refundSequence", 0L,
			"registerTime", DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(), "reserved", string.Empty));
	}

	/// <summary>
	/// Two parts only, free before paid, already in the order the reset gives.
	/// </summary>
	public static void hsp_coin_resetCoin(string coinTypeCode, int handlerNum) {
		Answer(handlerNum, Ok() + Pack(Sum(CoinBalance(coinTypeCode))));
	}

	/// <summary>
	/// The earlier coins come over as free coins (reason 3).
	/// </summary>
	public static void hsp_coin_migrateCoin(string coinTypeCode, long balance, int handlerNum) {
		long[] coinBalance = CoinBalance(coinTypeCode);
		coinBalance[0] += balance;
		AddCoinHistory(coinTypeCode, string.Empty, balance, coinBalance, 3, "migration");
		Answer(handlerNum, Ok() + Balances(coinBalance));
	}

	public static void hsp_coin_queryCoinBalance(string coinTypeCode, int handlerNum) {
		Answer(handlerNum, Ok() + Balances(CoinBalance(coinTypeCode)));
	}

	public static void hsp_coin_queryCachedCoinBalance(string coinTypeCode, int handlerNum) {
		Answer(handlerNum, Ok() + Balances(CoinBalance(coinTypeCode)));
	}

	/// <summary>
	/// Up to count entries of the coin type after the sequence offset, oldest first.
	/// </summary>
	public static void hsp_coin_queryCoinHistory(string coinTypeCode, int historyTypeCode, long sequenceOffset, int count, int handlerNum) {
		List<Dictionary<string, object>> found = sCoinHistory.FindAll(e => (string)e["coinTypeCode"] == coinTypeCode && (long)e["sequence"] > sequenceOffset);
		found = found.GetRange(0, Math.Min(found.Count, Math.Max(count, 0)));
		Answer(handlerNum, Ok() + Handles(found) + Balances(CoinBalance(coinTypeCode)));
	}

	/*
	   Home run balls (HSPCoinJp): four charge balances a member and coin type. Charging is a purchase.
	*/
	private static long[] JpBalance(long memberNo, string coinType) {
		long[] balance;
		string key = memberNo + "/" + coinType;
		if (!sJpBalances.TryGetValue(key, out balance)) {
			balance = new long[4];
			sJpBalances[key] = balance;
		}
		return balance;
	}

	private static void PutParts(Dictionary<string, object> record, string suffix, long[] parts) {
		for (int i = 0; i < parts.Length; i++) {
			record["chrg" + (i + 1) + suffix] = parts[i];
		}
	}

	private static int CoinData(long sequence, long[] amounts, long[] balance) {
		Dictionary<string, object> coinData = Rec("rtnCd", "0", "rtnPaySeq", sequence.ToString(), "minusAmt", 0L, "minusBal", 0L, "reserved", string.Empty);
		PutParts(coinData, "Amt", amounts);
		PutParts(coinData, "Bal", balance);
		return Hold(coinData);
	}

	public static void hsp_coin_jp_queryCoinBalance(string channel, long memberNo, string coinType, string reserved, int handlerNum) {
		long[] balance = JpBalance(memberNo, coinType);
		Answer(handlerNum, Ok() + Pack(balance[0]) + Pack(balance[1]) + Pack(balance[2]) + Pack(balance[3]) + Pack(Sum(balance)) + Pack(string.Empty));
	}

	/// <summary>
	/// The data in HSPChargeCoinData's order; the paid amount goes to the first charge balance.
	/// </summary>
	public static void hsp_coin_jp_requestChargeCoin(string chargeCoinData, int handlerNum) {
		string data = chargeCoinData;
		ReadString(ref data);
		long memberNo = ReadLong(ref data);
		string pgId = ReadString(ref data);
		string coinType = ReadString(ref data);
		long payAmt = ReadLong(ref data);
		string location = ReadString(ref data);
		string title = ReadString(ref data);
		string memo = ReadString(ref data);
		string mgrId = ReadString(ref data);
		if (!PurchasesPaid) {
			Answer(handlerNum, Unpaid() + Pack(-1));
			return;
		}
		long[] balance = JpBalance(memberNo, coinType);
		long[] amounts = { payAmt, 0, 0, 0 };
		balance[0] += payAmt;
		long sequence = ++sLastSequence;
		string now = Date(DateTime.Now);
		Dictionary<string, object> charge = Rec("memberNo", memberNo, "coinType", coinType, "pkgSeq", sequence.ToString(), "paySeq", sequence.ToString(),
			"trType", "CHARGE", "payAmt", payAmt, "coinBal", Sum(balance), "pgId", pgId, "memo", memo, "mgrId", mgrId, "title", title,
			"payDate", now, "cancelFg", "N", "location", location, "authNo", sequence.ToString(), "authDate", now, "reserved", string.Empty);
		PutParts(charge, "Amt", amounts);
		PutParts(charge, "Bal", balance);
		sJpCharges.Add(charge);
		Answer(handlerNum, Ok() + Pack(CoinData(sequence, amounts, balance)));
	}

	/// <summary>
	/// The data in HSPUseCoinData's order; the amount is taken from the charge balances in order.
	/// </summary>
	public static void hsp_coin_jp_requestUseCoin(string useCoinData, int handlerNum) {
		string data = useCoinData;
		ReadString(ref data);
		long memberNo = ReadLong(ref data);
		string coinType = ReadString(ref data);
		string cpId = ReadString(ref data);
		string itemId = ReadString(ref data);
		long useAmt = ReadLong(ref data);
		long[] balance = JpBalance(memberNo, coinType);
		long[] amounts = new long[4];
		if (!Spend(balance, useAmt, amounts)) {
			Answer(handlerNum, Fail("NOT_ENOUGH_COIN", "the balance is below the amount") + Pack(-1));
			return;
		}
		long sequence = ++sLastSequence;
		sJpUses.Add(Rec("memberNo", memberNo, "coinType", coinType, "cpId", cpId, "itemId", itemId, "useAmt", useAmt,
			"paySeq", sequence.ToString(), "payDate", Date(DateTime.Now)));
		Answer(handlerNum, Ok() + Pack(CoinData(sequence, amounts, balance)));
	}

	/// <summary>
	/// The data in HSPChargeCoinHistoryData's order; dates compare as text, to the length given.
	/// </summary>
	public static void hsp_coin_jp_queryChargeCoinHistory(bool shortTerm, string chargeCoinHistoryData, int handlerNum) {
		string data = chargeCoinHistoryData;
		ReadString(ref data);
		long memberNo = ReadLong(ref data);
		string coinType = ReadString(ref data);
		string stDt = ReadString(ref data);
		string edDt = ReadString(ref data);
		int pageNo = (int)ReadLong(ref data);
		int pageSize = (int)ReadLong(ref data);
		string[] excludePgIds = ReadString(ref data).Split(',');
		List<Dictionary<string, object>> found = sJpCharges.FindAll(e => InHistory(e, memberNo, coinType, stDt, edDt) && Array.IndexOf(excludePgIds, (string)e["pgId"]) < 0);
		Answer(handlerNum, Ok() + Page(found, pageNo, pageSize) + Pack(string.Empty));
	}

	public static void hsp_coin_jp_queryUseCoinHistory(string useCoinHistoryData, int handlerNum) {
		string data = useCoinHistoryData;
		ReadString(ref data);
		long memberNo = ReadLong(ref data);
		string coinType = ReadString(ref data);
		string stDt = ReadString(ref data);
		string edDt = ReadString(ref data);
		int pageNo = (int)ReadLong(ref data);
		int pageSize = (int)ReadLong(ref data);
		string itemId = ReadString(ref data);
		List<Dictionary<string, object>> found = sJpUses.FindAll(e => InHistory(e, memberNo, coinType, stDt, edDt) && (itemId.Length == 0 || (string)e["itemId"] == itemId));
		Answer(handlerNum, Ok() + Page(found, pageNo, pageSize) + Pack(string.Empty));
	}

	private static bool InHistory(Dictionary<string, object> entry, long memberNo, string coinType, string from, string to) {
		string date = (string)entry["payDate"];
		return (long)entry["memberNo"] == memberNo && (string)entry["coinType"] == coinType
			&& string.CompareOrdinal(date, 0, from, 0, from.Length) >= 0 && (to.Length == 0 || string.CompareOrdinal(date, 0, to, 0, to.Length) <= 0);
	}

	/// <summary>
	/// Page pageNo (from 1) of pageSize entries; a size of 0 or less gives all.
	/// </summary>
	private static string Page(List<Dictionary<string, object>> found, int pageNo, int pageSize) {
		int start = pageSize > 0 ? Math.Min(found.Count, Math.Max(pageNo - 1, 0) * pageSize) : 0;
		int rows = pageSize > 0 ? Math.Min(pageSize, found.Count - start) : found.Count;
		List<Dictionary<string, object>> page = found.GetRange(start, rows);
		foreach (Dictionary<string, object> entry in page) {
			entry["rowCnt"] = rows;
			entry["totalCnt"] = found.Count;
		}
		return Handles(page);
	}

	/*
	   Configuration
	*/
	public static bool hsp_configuration_isRealLaunchingZone() {
		return Config("launchingZone") == "REAL";
	}

	public static string hsp_configuration_getConfigurationItem(string key) {
		return Config(key);
	}

	public static void hsp_configuration_setConfigurationItem(string key, string val) {
		sConfig[key] = val;
	}

	/*
	   Profiles: one record a member; a member not signed in here yet has a profile that is not valid.
	   Object numbers of profiles, detailed profiles and my profile all share the member's record.
	*/
	private static Dictionary<string, object> Member(long memberNo) {
		Dictionary<string, object> member;
		if (!sMembers.TryGetValue(memberNo, out member)) {
			member = Rec("memberNo", memberNo, "lastLoginDate", Date(DateTime.MinValue));
			sMembers[memberNo] = member;
		}
		return member;
	}

	private static List<Dictionary<string, object>> Members(long[] memberNos) {
		return new List<long>(memberNos).ConvertAll(Member);
	}

	public static int hsp_profile_getDetailedProfile(int num) {
		Dictionary<string, object> profile;
		return sObjects.TryGetValue(num, out profile) ? Hold(profile) : -1;
	}

	/// <summary>
	/// There is no image store here: no member has a profile image.
	/// </summary>
	public static string hsp_profile_getProfileImageURL(int num, bool isThumbnail) {
		return string.Empty;
	}

	public static string hsp_profile_getProfileImageURL2(long memberNo, bool isThumbnail) {
		return string.Empty;
	}

	public static void hsp_profile_requestProfileImageUrls(long[] memberNos, bool isThumbnail, int handlerNum) {
		string data = Pack(memberNos.Length);
		foreach (long memberNo in memberNos) {
			data += Pack(hsp_profile_getProfileImageURL2(memberNo, isThumbnail));
		}
		Answer(handlerNum, Ok() + data);
	}

	public static void hsp_profile_loadProfiles(long[] memberNos, int handlerNum) {
		Answer(handlerNum, Ok() + Handles(Members(memberNos)));
	}

	public static void hsp_profile_queryCurrentGameNos(long[] memberNos, int handlerNum) {
		string data = Pack(memberNos.Length);
		foreach (Dictionary<string, object> member in Members(memberNos)) {
			object gameNo;
			member.TryGetValue("recentPlayedGameNo", out gameNo);
			data += Pack((long)member["memberNo"]) + Pack(Convert.ToInt32(gameNo));
		}
		Answer(handlerNum, Ok() + data);
	}

	public static void hsp_profile_loadDetailedProfile(int num, int handlerNum) {
		int detailedProfileNum = hsp_profile_getDetailedProfile(num);
		Answer(handlerNum, (detailedProfileNum < 0 ? NoObject() : Ok()) + Pack(detailedProfileNum));
	}

	public static int hsp_detailedProfile_getPunishmentCount(int num, int punishmentType) {
		return Int(num, "punishmentCount" + punishmentType);
	}

	/// <summary>
	/// With no punishment the end date is the earliest date.
	/// </summary>
	public static string hsp_detailedProfile_getPunishmentEndDate(int num, int punishmentType) {
		string date = Str(num, "punishmentEndDate" + punishmentType);
		return date.Length > 0 ? date : Date(DateTime.MinValue);
	}

	public static bool hsp_detailedProfile_isIdpIDExposed(int num, int idpCode) {
		return Bool(num, "idpIDExposed" + idpCode);
	}

	public static string hsp_detailedProfile_getIdpID(int num, int idpCode) {
		return Str(num, "idpID" + idpCode);
	}

	public static string hsp_detailedProfile_getPlayedGameNoList(int num) {
		int gameNo = Int(num, "recentPlayedGameNo");
		return gameNo > 0 ? Pack(1) + Pack(gameNo) : Pack(0);
	}

	public static void hsp_myProfile_loadMyProfile(int handlerNum) {
		if (sState != STATE_ONLINE) {
			Answer(handlerNum, NotSignedIn() + Pack(-1));
			return;
		}
		Answer(handlerNum, Ok() + Pack(Hold(Member(sMemberNo))));
		Tell(HSPEvent.MYPROFILE_ALL);
	}

	/// <summary>
	/// Sets one field of the profile, answers, and tells the change with its data.
	/// </summary>
	private static void Report(int num, int handlerNum, string key, object value, HSPEvent? change, string data) {
		Dictionary<string, object> profile;
		if (!sObjects.TryGetValue(num, out profile)) {
			Answer(handlerNum, NoObject());
			return;
		}
		profile[key] = value;
		Answer(handlerNum, Ok());
		if (change.HasValue) {
			Tell(change.Value, data);
		}
	}

	public static void hsp_myProfile_reportNickname(int num, string nickname, int handlerNum) {
		if (sObjects.ContainsKey(num)) {
			sObjects[num]["nicknameChanged"] = true;
		}
		Report(num, handlerNum, "nickname", nickname, HSPEvent.MYPROFILE_NICKNAME, Pack(nickname));
	}

	public static void hsp_myProfile_reportTodayWords(int num, string todayWords, int handlerNum) {
		Report(num, handlerNum, "todayWords", todayWords, HSPEvent.MYPROFILE_TODAYWORDS, Pack(todayWords));
	}

	/// <summary>
	/// There is no picture to choose here: the upload is canceled.
	/// </summary>
	public static void hsp_myProfile_uploadProfileImage(int num, int handlerNum) {
		Answer(handlerNum, Fail("CANCELED", "no picture was chosen"));
	}

	public static void hsp_myProfile_deleteProfileImage(int num, int handlerNum) {
		Report(num, handlerNum, "profileImage", string.Empty, HSPEvent.MYPROFILE_IMAGE, string.Empty);
	}

	/// <summary>
	/// No message goes out here: the certification number is the phone number's last four digits.
	/// </summary>
	public static void hsp_myProfile_requestCertificationNo(int num, string phoneNo, int handlerNum) {
		Report(num, handlerNum, "certifyingPhoneNo", phoneNo, null, null);
	}

	public static void hsp_myProfile_requestCertificationNo2(int num, string phoneNo, string email, int handlerNum) {
		Report(num, handlerNum, "certifyingPhoneNo", phoneNo, null, null);
	}

	public static void hsp_myProfile_reportPhoneNo(int num, int certificationNo, int handlerNum) {
		string phoneNo = Str(num, "certifyingPhoneNo");
		string digits = new string(Array.FindAll(phoneNo.ToCharArray(), char.IsDigit));
		if (digits.Length == 0 || certificationNo != int.Parse(digits.Substring(Math.Max(0, digits.Length - 4)))) {
			Answer(handlerNum, Fail("WRONG_CERTIFICATION_NO", "the certification number does not match"));
			return;
		}
		Report(num, handlerNum, "phoneNo", phoneNo, HSPEvent.MYPROFILE_PHONENO, Pack(phoneNo));
	}

	public static void hsp_myProfile_reportBirthDate(int num, int year, int month, int day, int handlerNum) {
		DateTime today = DateTime.Today;
		int age = today.Year - year - (today.Month < month || today.Month == month && today.Day < day ? 1 : 0);
		Report(num, handlerNum, "age", age, HSPEvent.MYPROFILE_BIRTHDATE, Pack(age));
	}

	public static void hsp_myProfile_reportGender(int num, int gender, int handlerNum) {
		Report(num, handlerNum, "gender", gender, HSPEvent.MYPROFILE_GENDER, Pack(gender));
	}

	public static void hsp_myProfile_reportIdpID(int num, int idpCode, string id, int handlerNum) {
		Report(num, handlerNum, "idpID" + idpCode, id, HSPEvent.MYPROFILE_IDPID, string.Empty);
	}

	public static void hsp_myProfile_reportGameUserData(int num, string gameUserData, int handlerNum) {
		Report(num, handlerNum, "gameUserData", gameUserData, HSPEvent.MYPROFILE_GAMEUSERDATA, Pack(gameUserData));
	}

	public static void hsp_myProfile_confirmToExposeOnline(int num, bool confirm, int handlerNum) {
		Report(num, handlerNum, "onlineExposed", confirm, HSPEvent.MYPROFILE_EXPOSE_ONLINE, Pack(confirm));
	}

	public static void hsp_myProfile_confirmToExposeAge(int num, bool confirm, int handlerNum) {
		Report(num, handlerNum, "ageExposed", confirm, HSPEvent.MYPROFILE_EXPOSE_AGE, Pack(confirm));
	}

	public static void hsp_myProfile_confirmToExposeGender(int num, bool confirm, int handlerNum) {
		Report(num, handlerNum, "genderExposed", confirm, HSPEvent.MYPROFILE_EXPOSE_GENDER, Pack(confirm));
	}

	public static void hsp_myProfile_confirmToExposeIdpID(int num, int idpCode, bool confirm, int handlerNum) {
		Report(num, handlerNum, "idpIDExposed" + idpCode, confirm, HSPEvent.MYPROFILE_EXPOSE_IDPID, string.Empty);
	}

	public static void hsp_myProfile_confirmToUseAddressbook(int num, bool confirm, int handlerNum) {
		Report(num, handlerNum, "useAddressBook", confirm, HSPEvent.MYPROFILE_USE_ADDRESSBOOK, Pack(confirm));
	}

	public static bool hsp_oAuth20_hasAccessToken(int num) {
		return Str(num, "accessToken").Length > 0;
	}

	/*
	   Payment
	*/
	public static bool hsp_payment_purchase(string productId, int handlerNum) {
		return hsp_payment_purchase2(productId, sMemberNo, handlerNum);
	}

	/// <summary>
	/// Unpaid unless a test has set PurchasesPaid; a paid product waits for the receiver's item
	/// delivery.
	/// </summary>
	public static bool hsp_payment_purchase2(string productId, long receiverMemberNo, int handlerNum) {
		if (!PurchasesPaid) {
			Answer(handlerNum, Unpaid());
			return true;
		}
		List<string> items;
		if (!sUndelivered.TryGetValue(receiverMemberNo, out items)) {
			items = new List<string>();
			sUndelivered[receiverMemberNo] = items;
		}
		items.Add(productId);
		Answer(handlerNum, Ok());
		return true;
	}

	public static bool hsp_payment_closePaymentService() {
		return true;
	}

	/// <summary>
	/// This payment service has no product list of its own.
	/// </summary>
	public static void hsp_payment_requestProductInfos(int handlerNum) {
		Answer(handlerNum, Ok() + Pack(0));
	}

	/// <summary>
	/// The store knows each product asked for by its id, with no price: id, type, price, title,
	/// description, currency.
	/// </summary>
	public static void hsp_payment_requestGoogleIabProductInfos(string[] productIds, int handlerNum) {
		string data = Pack(productIds.Length);
		foreach (string productId in productIds) {
			data += Pack(productId) + Pack("inapp") + Pack(string.Empty) + Pack(productId) + Pack(string.Empty) + Pack(string.Empty);
		}
		Answer(handlerNum, data);
	}

	/*
	   Twitter: posts go to the log.
	*/
	public static void hsp_twitter_login(bool force, int handlerNum) {
		sTwitterSignedIn = true;
		Answer(handlerNum, Ok());
	}

	public static void hsp_twitter_logout(int handlerNum) {
		sTwitterSignedIn = false;
		Answer(handlerNum, Ok());
	}

	public static void hsp_twitter_verifyAuthentication(int handlerNum) {
		Answer(handlerNum, sTwitterSignedIn ? Ok() : Fail("NOT_AUTHENTICATED", "not signed in to Twitter"));
	}

	private static void Tweet(bool doAuthentication, string message, int handlerNum) {
		if (doAuthentication) {
			sTwitterSignedIn = true;
		}
		if (sTwitterSignedIn) {
			Debug.Log("[HSPNative] Twitter: " + message);
		}
		hsp_twitter_verifyAuthentication(handlerNum);
	}

	public static void hsp_twitter_feed(bool doAuthentication, string message, int handlerNum) {
		Tweet(doAuthentication, message, handlerNum);
	}

	public static void hsp_twitter_feedScreenShot(bool doAuthentication, string message, int handlerNum) {
		Tweet(doAuthentication, message, handlerNum);
	}

	public static void hsp_twitter_feedImagePath(bool doAuthentication, string message, string imagePath, int handlerNum) {
		Tweet(doAuthentication, message, handlerNum);
	}

	public static void hsp_twitter_feedByUI(bool doAuthentication, string message, int handlerNum) {
		Tweet(doAuthentication, message, handlerNum);
	}

	public static void hsp_twitter_feedScreenShotByUI(bool doAuthentication, string message, int handlerNum) {
		Tweet(doAuthentication, message, handlerNum);
	}

	public static void hsp_twitter_feedImagePathByUI(bool doAuthentication, string message, string imagePath, int handlerNum) {
		Tweet(doAuthentication, message, handlerNum);
	}

	/// <summary>
	/// Twitter users are known here by their id only: the name is the id, with no friends and no
	/// image.
	/// </summary>
	public static void hsp_twitter_requestUserName(string idCode, int handlerNum) {
		Answer(handlerNum, Ok() + Pack(idCode));
	}

	public static void hsp_twitter_requestFriendList(string idCode, int handlerNum) {
		Answer(handlerNum, Ok() + Pack(0));
	}

	public static void hsp_twitter_requestFriendInfos(long[] idCodes, int handlerNum) {
		string ids = Pack(idCodes.Length), names = Pack(idCodes.Length), imageUrls = Pack(idCodes.Length);
		foreach (long idCode in idCodes) {
			ids += Pack(idCode);
			names += Pack(idCode.ToString());
			imageUrls += Pack(string.Empty);
		}
		Answer(handlerNum, Ok() + ids + names + imageUrls);
	}

	/*
	   UI: one view shown at a time.
	*/
	public static int hsp_uiFactory_getUiUri(string action) {
		return Array.IndexOf(sUiActions, action) < 0 ? -1 : Hold(Rec("action", action, "parameters", new Dictionary<string, string>()));
	}

	private static Dictionary<string, string> UiParameters(int num) {
		return Field(num, "parameters") as Dictionary<string, string> ?? new Dictionary<string, string>();
	}

	public static bool hsp_uiLauncher_launch(int uiUriNum) {
		Dictionary<string, object> uiUri;
		if (!sObjects.TryGetValue(uiUriNum, out uiUri)) {
			return false;
		}
		sCurrentView = uiUri;
		Debug.Log("[HSPNative] UI shown: " + hsp_uiUri_toString(uiUriNum));
		Tell(HSPEvent.UI_SHOW);
		return true;
	}

	public static int hsp_uiLauncher_getCurrentView() {
		return sCurrentView != null ? Hold(sCurrentView) : -1;
	}

	public static void hsp_uiLauncher_closeAllView() {
		if (sCurrentView != null) {
			sCurrentView = null;
			Tell(HSPEvent.UI_CLOSE);
		}
	}

	public static bool hsp_uiLauncher_isShow() {
		return sCurrentView != null;
	}

	public static string hsp_uiUri_toString(int num) {
		string query = string.Empty;
		foreach (KeyValuePair<string, string> parameter in UiParameters(num)) {
			query += (query.Length == 0 ? "?" : "&") + parameter.Key + "=" + parameter.Value;
		}
		return "hsp://" + Str(num, "action") + query;
	}

	public static bool hsp_uiUri_containsParameter(int num, string key) {
		return UiParameters(num).ContainsKey(key);
	}

	public static string hsp_uiUri_getParameter(int num, string key) {
		string value;
		return UiParameters(num).TryGetValue(key, out value) ? value : null;
	}

	public static void hsp_uiUri_setParameter(int num, string key, string val) {
		UiParameters(num)[key] = val;
	}

	/*
	   Fields of held objects
	*/
	// result
	public static bool hsp_result_isSuccess(int num) { return Bool(num, "success"); }
	public static string hsp_result_getCode(int num) { return Str(num, "code"); }
	public static string hsp_result_getDomain(int num) { return Str(num, "domain"); }
	public static string hsp_result_getDetail(int num) { return Str(num, "detail"); }
	public static string hsp_result_toString(int num) { return Describe(num); }

	// ranking
	public static string hsp_ranking_toString(int num) { return Describe(num); }

	// promotions
	public static string hsp_promotionInfo_toString(int num) { return Describe(num); }
	public static int hsp_promotionInfo_getPromotionId(int num) { return Int(num, "promotionId"); }
	public static int hsp_promotionInfo_getTypeCode(int num) { return Int(num, "typeCode"); }
	public static string hsp_promotionInfo_getEventUrl(int num) { return Str(num, "eventUrl"); }
	public static string hsp_promotionInfo_getRewardCode(int num) { return Str(num, "rewardCode"); }
	public static int hsp_promotionInfo_getRewardValue(int num) { return Int(num, "rewardValue"); }
	public static string hsp_promotionInfo_getBubbleText(int num) { return Str(num, "bubbleText"); }
	public static string hsp_promotionInfo_getButtonUrl(int num) { return Str(num, "buttonUrl"); }
	public static string hsp_promotionInfo_getPromotionBannerPortUrl(int num) { return Str(num, "bannerPortUrl"); }
	public static string hsp_promotionInfo_getPromotionBannerLandUrl(int num) { return Str(num, "bannerLandUrl"); }
	public static string hsp_promotionInfo_getEventUrl_install(int num) { return Str(num, "install.eventUrl"); }
	public static string hsp_promotionInfo_getRewardCode_install(int num) { return Str(num, "install.rewardCode"); }
	public static int hsp_promotionInfo_getRewardValue_install(int num) { return Int(num, "install.rewardValue"); }
	public static string hsp_promotionInfo_getBubbleText_install(int num) { return Str(num, "install.bubbleText"); }
	public static string hsp_promotionInfo_getButtonUrl_install(int num) { return Str(num, "install.buttonUrl"); }
	public static string hsp_promotionInfo_getPromotionBannerPortUrl_install(int num) { return Str(num, "install.bannerPortUrl"); }
	public static string hsp_promotionInfo_getPromotionBannerLandUrl_install(int num) { return Str(num, "install.bannerLandUrl"); }
	public static string hsp_promotionItem_toString(int num) { return Describe(num); }
	public static int hsp_promotionItem_getPromotionId(int num) { return Int(num, "promotionId"); }
	public static int hsp_promotionItem_getPromotionType(int num) { return Int(num, "promotionType"); }
	public static int hsp_promotionItem_getTypeCode(int num) { return Int(num, "typeCode"); }
	public static string hsp_promotionItem_getEventUrl(int num) { return Str(num, "eventUrl"); }
	public static string hsp_promotionItem_getRewardCode(int num) { return Str(num, "rewardCode"); }
	public static int hsp_promotionItem_getRewardValue(int num) { return Int(num, "rewardValue"); }
	public static string hsp_promotionItem_getBubbleText(int num) { return Str(num, "bubbleText"); }
	public static string hsp_promotionItem_getButtonUrl(int num) { return Str(num, "buttonUrl"); }
	public static string hsp_promotionItem_getPromotionBannerPortUrl(int num) { return Str(num, "bannerPortUrl"); }
	public static string hsp_promotionItem_getPromotionBannerLandUrl(int num) { return Str(num, "bannerLandUrl"); }

	// coin
	public static string hsp_coin_toString(int num) { return Describe(num); }
	public static string hsp_coinHistory_toString(int num) { return Describe(num); }
	public static long hsp_coinHistory_getSequence(int num) { return Long(num, "sequence"); }
	public static string hsp_coinHistory_getCheckSum(int num) { return Str(num, "checkSum"); }
	public static int hsp_coinHistory_getGameNo(int num) { return Int(num, "gameNo"); }
	public static long hsp_coinHistory_getMemberNo(int num) { return Long(num, "memberNo"); }
	public static string hsp_coinHistory_getCoinTypeCode(int num) { return Str(num, "coinTypeCode"); }
	public static string hsp_coinHistory_getItemTypeCode(int num) { return Str(num, "itemTypeCode"); }
	public static long hsp_coinHistory_getAmount(int num) { return Long(num, "amount"); }
	public static long hsp_coinHistory_getTotalCoinBalance(int num) { return Long(num, "totalCoinBalance"); }
	public static long hsp_coinHistory_getSenderMemberNo(int num) { return Long(num, "senderMemberNo"); }
	public static string hsp_coinHistory_getCountryCode(int num) { return Str(num, "countryCode"); }
	public static int hsp_coinHistory_getReasonTypeCode(int num) { return Int(num, "reasonTypeCode"); }
	public static string hsp_coinHistory_getMemo(int num) { return Str(num, "memo"); }
	public static long hsp_coinHistory_getRefundSequence(int num) { return Long(num, "refundSequence"); }
	public static long hsp_coinHistory_getRegisterTime(int num) { return Long(num, "registerTime"); }
	public static string hsp_coinHistory_getReserved(int num) { return Str(num, "reserved"); }

	// coin jp
	public static string hsp_coin_jp_toString(int num) { return Describe(num); }
	public static string hsp_coinData_toString(int num) { return Describe(num); }
	public static string hsp_coinData_getRtnCd(int num) { return Str(num, "rtnCd"); }
	public static string hsp_coinData_getRtnPaySeq(int num) { return Str(num, "rtnPaySeq"); }
	public static long hsp_coinData_getChrg1Amt(int num) { return Long(num, "chrg1Amt"); }
	public static long hsp_coinData_getChrg2Amt(int num) { return Long(num, "chrg2Amt"); }
	public static long hsp_coinData_getChrg3Amt(int num) { return Long(num, "chrg3Amt"); }
	public static long hsp_coinData_getChrg4Amt(int num) { return Long(num, "chrg4Amt"); }
	public static long hsp_coinData_getMinusAmt(int num) { return Long(num, "minusAmt"); }
	public static long hsp_coinData_getChrg1Bal(int num) { return Long(num, "chrg1Bal"); }
	public static long hsp_coinData_getChrg2Bal(int num) { return Long(num, "chrg2Bal"); }
	public static long hsp_coinData_getChrg3Bal(int num) { return Long(num, "chrg3Bal"); }
	public static long hsp_coinData_getChrg4Bal(int num) { return Long(num, "chrg4Bal"); }
	public static long hsp_coinData_getMinusBal(int num) { return Long(num, "minusBal"); }
	public static string hsp_coinData_getReserved(int num) { return Str(num, "reserved"); }
	public static string hsp_coinChargeHistory_toString(int num) { return Describe(num); }
	public static string hsp_coinChargeHistory_getPkgSeq(int num) { return Str(num, "pkgSeq"); }
	public static string hsp_coinChargeHistory_getPaySeq(int num) { return Str(num, "paySeq"); }
	public static string hsp_coinChargeHistory_getTrType(int num) { return Str(num, "trType"); }
	public static long hsp_coinChargeHistory_getPayAmt(int num) { return Long(num, "payAmt"); }
	public static long hsp_coinChargeHistory_getCoinBal(int num) { return Long(num, "coinBal"); }
	public static long hsp_coinChargeHistory_getChrg1Bal(int num) { return Long(num, "chrg1Bal"); }
	public static long hsp_coinChargeHistory_getChrg2Bal(int num) { return Long(num, "chrg2Bal"); }
	public static long hsp_coinChargeHistory_getChrg3Bal(int num) { return Long(num, "chrg3Bal"); }
	public static long hsp_coinChargeHistory_getChrg4Bal(int num) { return Long(num, "chrg4Bal"); }
	public static long hsp_coinChargeHistory_getChrg1Amt(int num) { return Long(num, "chrg1Amt"); }
	public static long hsp_coinChargeHistory_getChrg2Amt(int num) { return Long(num, "chrg2Amt"); }
	public static long hsp_coinChargeHistory_getChrg3Amt(int num) { return Long(num, "chrg3Amt"); }
	public static long hsp_coinChargeHistory_getChrg4Amt(int num) { return Long(num, "chrg4Amt"); }
	public static string hsp_coinChargeHistory_getPgId(int num) { return Str(num, "pgId"); }
	public static string hsp_coinChargeHistory_getCpId(int num) { return Str(num, "cpId"); }
	public static string hsp_coinChargeHistory_getMemo(int num) { return Str(num, "memo"); }
	public static string hsp_coinChargeHistory_getMgrId(int num) { return Str(num, "mgrId"); }
	public static string hsp_coinChargeHistory_getItemId(int num) { return Str(num, "itemId"); }
	public static string hsp_coinChargeHistory_getTitle(int num) { return Str(num, "title"); }
	public static string hsp_coinChargeHistory_getPayDate(int num) { return Str(num, "payDate"); }
	public static string hsp_coinChargeHistory_getCancelFg(int num) { return Str(num, "cancelFg"); }
	public static string hsp_coinChargeHistory_getChargeItemId(int num) { return Str(num, "chargeItemId"); }
	public static string hsp_coinChargeHistory_getCurrency(int num) { return Str(num, "currency"); }
	public static string hsp_coinChargeHistory_getLocation(int num) { return Str(num, "location"); }
	public static string hsp_coinChargeHistory_getAuthNo(int num) { return Str(num, "authNo"); }
	public static string hsp_coinChargeHistory_getAuthDate(int num) { return Str(num, "authDate"); }
	public static int hsp_coinChargeHistory_getRowCnt(int num) { return Int(num, "rowCnt"); }
	public static int hsp_coinChargeHistory_getTotalCnt(int num) { return Int(num, "totalCnt"); }
	public static string hsp_coinChargeHistory_getReserved(int num) { return Str(num, "reserved"); }

	// configuration
	public static bool hsp_configuration_isEnforcedDeviceLogin() { return Config("enforcedDeviceLogin") == "true"; }
	public static long hsp_configuration_getHeartBeatTimeInterval() { return long.Parse(Config("heartBeatTimeInterval")); }
	public static string hsp_configuration_getAddressLaunching() { return Config("addressLaunching"); }
	public static string hsp_configuration_getLaunchingZone() { return Config("launchingZone"); }
	public static long hsp_configuration_getLncRefreshTimeInterval() { return long.Parse(Config("lncRefreshTimeInterval")); }
	public static string hsp_configuration_getDebugLevel() { return Config("debugLevel"); }
	public static string hsp_configuration_getLocale() { return Config("locale"); }
	public static string hsp_configuration_getMarketCode() { return Config("marketCode"); }
	public static long hsp_configuration_getTimeoutTCP() { return long.Parse(Config("timeoutTCP")); }
	public static long hsp_configuration_getTimeoutHTTP() { return long.Parse(Config("timeoutHTTP")); }
	public static bool hsp_configuration_isResendFailedData() { return Config("resendFailedData") == "true"; }
	public static bool hsp_configuration_isShowUiVersionCheck() { return Config("showUiVersionCheck") == "true"; }
	public static bool hsp_configuration_isShowUiMaintenance() { return Config("showUiMaintenance") == "true"; }
	public static bool hsp_configuration_isShowUiWelcomeMessage() { return Config("showUiWelcomeMessage") == "true"; }
	public static bool hsp_configuration_isUsePush() { return Config("usePush") == "true"; }
	public static bool hsp_configuration_isWebviewHardwareAccelerate() { return Config("webviewHardwareAccelerate") == "true"; }
	public static void hsp_configuration_setEnforcedDeviceLogin(bool enforcedDeviceLogin) { sConfig["enforcedDeviceLogin"] = enforcedDeviceLogin ? "true" : "false"; }
	public static void hsp_configuration_setHeartBeatTimeInterval(long time) { sConfig["heartBeatTimeInterval"] = time.ToString(); }
	public static void hsp_configuration_setLaunchingZone(string launchingZone) { sConfig["launchingZone"] = launchingZone; }
	public static void hsp_configuration_setAddressLaunching(string addressLaunching) { sConfig["addressLaunching"] = addressLaunching; }
	public static void hsp_configuration_setLncRefreshTimeInterval(long lncRefreshTimeInterval) { sConfig["lncRefreshTimeInterval"] = lncRefreshTimeInterval.ToString(); }
	public static void hsp_configuration_setDebugLevel(string debugLevel) { sConfig["debugLevel"] = debugLevel; }
	public static void hsp_configuration_setLocale(string locale) { sConfig["locale"] = locale; }
	public static void hsp_configuration_setMarketCode(string marketCode) { sConfig["marketCode"] = marketCode; }
	public static void hsp_configuration_setTimeoutTCP(long timeoutTCP) { sConfig["timeoutTCP"] = timeoutTCP.ToString(); }
	public static void hsp_configuration_setTimeoutHTTP(long timeoutHTTP) { sConfig["timeoutHTTP"] = timeoutHTTP.ToString(); }
	public static void hsp_configuration_setUiWelcomeMessage(bool isShowUiWelcomeMessage) { sConfig["showUiWelcomeMessage"] = isShowUiWelcomeMessage ? "true" : "false"; }
	public static void hsp_configuration_setShowUiVersionCheck(bool isShowUiVersionCheck) { sConfig["showUiVersionCheck"] = isShowUiVersionCheck ? "true" : "false"; }
	public static void hsp_configuration_setShowUiMaintenance(bool isShowUiMaintenance) { sConfig["showUiMaintenance"] = isShowUiMaintenance ? "true" : "false"; }
	public static void hsp_configuration_setUsePush(bool isUsePush) { sConfig["usePush"] = isUsePush ? "true" : "false"; }
	public static void hsp_configuration_setResendFailedData(bool isResendFailedData) { sConfig["resendFailedData"] = isResendFailedData ? "true" : "false"; }
	public static void hsp_configuration_setWebviewHardwareAccelerate(bool webviewHardwareAccelerate) { sConfig["webviewHardwareAccelerate"] = webviewHardwareAccelerate ? "true" : "false"; }

	// profile
	public static string hsp_profile_toString(int num) { return Describe(num); }
	public static long hsp_profile_getMemberNo(int num) { return Long(num, "memberNo"); }
	public static string hsp_profile_getNickname(int num) { return Str(num, "nickname"); }
	public static bool hsp_profile_isValid(int num) { return Bool(num, "valid"); }
	public static bool hsp_profile_isOnlineExposed(int num) { return Bool(num, "onlineExposed"); }
	public static string hsp_profile_getLastLoginDate(int num) { return Str(num, "lastLoginDate"); }
	public static int hsp_profile_getRecentPlayedGameNo(int num) { return Int(num, "recentPlayedGameNo"); }
	public static string hsp_detailedProfile_toString(int num) { return Describe(num); }
	public static bool hsp_detailedProfile_isAdmin(int num) { return Bool(num, "admin"); }
	public static int hsp_detailedProfile_getRelationTypeFromMe(int num) { return Int(num, "relationTypeFromMe"); }
	public static int hsp_detailedProfile_getRelationTypeToMe(int num) { return Int(num, "relationTypeToMe"); }
	public static bool hsp_detailedProfile_isNicknameChanged(int num) { return Bool(num, "nicknameChanged"); }
	public static int hsp_detailedProfile_getAge(int num) { return Int(num, "age"); }
	public static int hsp_detailedProfile_getGender(int num) { return Int(num, "gender"); }
	public static string hsp_detailedProfile_getTodayWords(int num) { return Str(num, "todayWords"); }
	public static bool hsp_detailedProfile_isAgeExposed(int num) { return Bool(num, "ageExposed"); }
	public static bool hsp_detailedProfile_isGenderExposed(int num) { return Bool(num, "genderExposed"); }
	public static string hsp_detailedProfile_getGameUserData(int num) { return Str(num, "gameUserData"); }
	public static string hsp_facebookProfile_toString(int num) { return Describe(num); }
	public static string hsp_facebookProfile_getFacebookId(int num) { return Str(num, "facebookId"); }
	public static long hsp_facebookProfile_getMemberNo(int num) { return Long(num, "memberNo"); }
	public static bool hsp_facebookProfile_isMyFriend(int num) { return Bool(num, "myFriend"); }
	public static string hsp_myProfile_toString(int num) { return Describe(num); }
	public static string hsp_myProfile_getDrametorID(int num) { return Str(num, "drametorID"); }
	public static bool hsp_myProfile_useAddressBook(int num) { return Bool(num, "useAddressBook"); }
	public static string hsp_myProfile_getPhoneNo(int num) { return Str(num, "phoneNo"); }
	public static string hsp_oAuth20_getServiceProvider(int num) { return Str(num, "serviceProvider"); }
	public static string hsp_oAuth20_getConsumerKey(int num) { return Str(num, "consumerKey"); }
	public static string hsp_oAuth20_getConsumerSecret(int num) { return Str(num, "consumerSecret"); }
	public static string hsp_oAuth20_getAccessToken(int num) { return Str(num, "accessToken"); }

	// payment
	public static string hsp_productInfo_toString(int num) { return Describe(num); }
	public static string hsp_productInfo_getProductID(int num) { return Str(num, "productID"); }
	public static string hsp_productInfo_getProductName(int num) { return Str(num, "productName"); }
	public static string hsp_productInfo_getProductDescription(int num) { return Str(num, "productDescription"); }
	public static string hsp_productInfo_getProductInformation(int num) { return Str(num, "productInformation"); }
	public static string hsp_productInfo_getCurrency(int num) { return Str(num, "currency"); }
	public static double hsp_productInfo_getPrice(int num) { return Double(num, "price"); }
	public static string hsp_productInfo_getValidStartDate(int num) { return Str(num, "validStartDate"); }
	public static string hsp_productInfo_getValidEndDate(int num) { return Str(num, "validEndDate"); }
	public static string hsp_productInfo_getItemInfoList(int num) { return Str(num, "itemInfoList"); }

	// ui
	public static string hsp_uiUri_getAction(int num) { return Str(num, "action"); }
}
