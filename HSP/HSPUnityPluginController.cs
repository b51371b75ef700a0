/*
 * Bridges game code and the native library in both directions. Going out, a request takes a number
 * from getHandlerNum, parks its callback in sHandlerMap under that number and calls an hsp_* entry
 * point. Each entry point hands its arguments unchanged to HSPNative. Coming back, the native side
 * sends string messages to this component. OnHSPAnswer reads the handler number, takes the waiting
 * callback out and decodes the rest by the callback's type. OnHSPEvent reads an event ordinal and
 * tells every listener in the matching static set. Both decode with the Read* helpers, so fields
 * must be read in exactly the order the native side wrote them.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The plugin's game-side base: a component on the scene object whose name HSPCore.CreateInstance
/// hands to the native library. The hsp_* members are the native library's entry points; requests
/// register their callback in sHandlerMap under a fresh handler number, and the native side answers
/// later by string messages sent to this object (OnHSPAnswer, OnHSPEvent), values packed the way
/// HSPUnityPlugin's Get*Value methods read them.
/// </summary>
public class HSPUnityPluginController : MonoBehaviour {
	/// <summary>
	/// Callbacks waiting for an answer, keyed by handler number and stored as object, so
	/// OnHSPAnswer must recover each one's interface by a type test. A request made with a null
	/// callback adds no entry, and its answer is then dropped at the TryGetValue check. An entry
	/// leaves only when its answer arrives. Dictionary.Add throws on a key that is already present;
	/// fresh numbers from getHandlerNum keep keys distinct.
	/// </summary>
	public static Dictionary<int, object> sHandlerMap = new Dictionary<int, object>();

	/// <summary>
	/// Listener sets for the login and logout events, one set per event. Being HashSets, they keep
	/// a listener added twice only once, so it is told once per event.
	/// </summary>
	public static HashSet<HSPCore.HSPBeforeLoginListener> sReceiveBeforeLoginListenerSet = new HashSet<HSPCore.HSPBeforeLoginListener>();
	public static HashSet<HSPCore.HSPAfterLoginListener> sReceiveAfterLoginListenerSet = new HashSet<HSPCore.HSPAfterLoginListener>();
	public static HashSet<HSPCore.HSPBeforeLogoutListener> sReceiveBeforeLogoutListenerSet = new HashSet<HSPCore.HSPBeforeLogoutListener>();
	public static HashSet<HSPCore.HSPAfterLogoutListener> sReceiveAfterLogoutListenerSet = new HashSet<HSPCore.HSPAfterLogoutListener>();
	/// <summary>
	/// Told on BEFORE_MAPPING and AFTER_MAPPING respectively. Like the login and logout sets, each
	/// of these serves a single event, unlike the profile and UI sets below.
	/// </summary>
	public static HashSet<HSPCore.HSPBeforeMappingToAccountListener> sReceiveBeforeMappingToAccountListenerSet = new HashSet<HSPCore.HSPBeforeMappingToAccountListener>();
	public static HashSet<HSPCore.HSPAfterMappingToAccountListener> sReceiveAfterMappingToAccountListenerSet = new HashSet<HSPCore.HSPAfterMappingToAccountListener>();
	/// <summary>
	/// One set serves all fourteen MYPROFILE_* events, each calling a different method of
	/// HSPChangeMyProfileListener, so anything added here must implement every one of those
	/// methods.
	/// </summary>
	public static HashSet<HSPMyProfile.HSPChangeMyProfileListener> sChangeMyProfileListenerSet = new HashSet<HSPMyProfile.HSPChangeMyProfileListener>();
	/// <summary>
	/// Serves two events: UI_SHOW calls OnShow and UI_CLOSE calls OnClose on the same listeners.
	/// </summary>
	public static HashSet<HSPUiLauncher.HSPUiEventListener> sUiEventListnerSet = new HashSet<HSPUiLauncher.HSPUiEventListener>();

	/// <summary>
	/// Events the native side reports with OnHSPEvent, by ordinal; the native library numbers them
	/// the same way.
	/// </summary>
	private enum HSPEvent {
		/// <summary>
		/// Ordinals run from 0 in declaration order: BEFORE_LOGIN is 0, AFTER_MAPPING is 5, UI_SHOW
		/// is 6, UI_CLOSE is 7, MYPROFILE_ALL is 8 and MYPROFILE_USE_ADDRESSBOOK is 21. Inserting,
		/// removing or reordering a member shifts every later ordinal, and OnHSPEvent would then
		/// hand events to the wrong listeners or read the wrong value type after the ordinal.
		/// </summary>
		BEFORE_LOGIN, AFTER_LOGIN, BEFORE_LOGOUT, AFTER_LOGOUT, BEFORE_MAPPING, AFTER_MAPPING,
		UI_SHOW, UI_CLOSE,
		/// <summary>
		/// MYPROFILE_NICKNAME is 9, MYPROFILE_BIRTHDATE 13 and MYPROFILE_GAMEUSERDATA 16. Which of
		/// these events carry a value after the ordinal, and of what type, is fixed by the cases in
		/// OnHSPEvent, not by this list.
		/// </summary>
		MYPROFILE_ALL, MYPROFILE_NICKNAME, MYPROFILE_TODAYWORDS, MYPROFILE_IMAGE, MYPROFILE_PHONENO, MYPROFILE_BIRTHDATE,
		MYPROFILE_GENDER, MYPROFILE_IDPID, MYPROFILE_GAMEUSERDATA, MYPROFILE_EXPOSE_ONLINE, MYPROFILE_EXPOSE_AGE,
		MYPROFILE_EXPOSE_GENDER, MYPROFILE_EXPOSE_IDPID, MYPROFILE_USE_ADDRESSBOOK
	}

	/// <summary>
	/// Last number handed out. It is 0 until the first request, and one counter is shared by every
	/// class that makes requests, so numbers are distinct across all of them.
	/// </summary>
	private static int sLastHandlerNum = 0;

	/// <summary>
	/// Numbers are never handed out twice, so a number still waiting in sHandlerMap is not reused.
	/// </summary>
	public static int getHandlerNum() {
		// Pre-increment: starting from 0, the first call returns 1 and the second returns 2, so 0
		// is not handed out at the start.
		return ++sLastHandlerNum;
	}

	/// <summary>
	/// Public: HSPUnityPlugin.controller runs it on the scene's controller when none is set yet. The
	/// object outlives scene loads, as the native side keeps sending to it by name.
	/// </summary>
	public void Awake() {
		// Registers this component as the plugin's controller. A later Awake on a second
		// controller would replace the first one in this slot.
		HSPUnityPlugin.instance.controller = this;
		DontDestroyOnLoad(gameObject);
	}

	/// <summary>
	/// An answer to a request: the handler number, then (except for the terms dialog and the Google
	/// product list) the number of the native result object, then the data of the callback's
	/// interface in its order. The callback is taken out of sHandlerMap before it is called.
	/// </summary>
	public void OnHSPAnswer(string message) {
		// The handler number is read first because only the callback found under it decides how
		// the rest of the message is laid out.
		int handlerNum = ReadInt(ref message);
		object callback;
		// No entry means the request was made with a null callback, or that this number was
		// already answered. The message is then dropped unread.
		if (!sHandlerMap.TryGetValue(handlerNum, out callback)) {
			return;
		}
		// The entry is removed before dispatch. A second answer under the same number is therefore
		// dropped, answered requests do not pile up in the map, and a callback that throws has
		// still been taken out.
		sHandlerMap.Remove(handlerNum);

		// The terms dialog answer carries a single bool and no result number. It must be handled
		// before the shared HSPResult read below, or that read would consume the bool as a result
		// number.
		if (callback is HSPUtil.HSPAlertViewWithToastTermsCB) {
			((HSPUtil.HSPAlertViewWithToastTermsCB)callback).onCheckResult(ReadBool(ref message));
			return;
		}
		// Google product infos also carry no result number: a count, then six strings per product.
		// With a count of 2, twelve strings follow the count. A count of 0 or less skips the loop
		// and gives an empty list.
		if (callback is HSPPayment.HSPGoogleProductInfoCB) {
			List<GoogleProductInfo> productInfos = new List<GoogleProductInfo>();
			int count = ReadInt(ref message);
			for (int i = 0; i < count; i++) {
				GoogleProductInfo productInfo = new GoogleProductInfo();
				// These six reads must stay in this order. Swapping two of them would, for
				// example, put the price into the title of every product.
				productInfo.mProductId = ReadString(ref message);
				productInfo.mType = ReadString(ref message);
				productInfo.mPrice = ReadString(ref message);
				productInfo.mTitle = ReadString(ref message);
				productInfo.mDescription = ReadString(ref message);
				productInfo.mCurrencyCode = ReadString(ref message);
				productInfos.Add(productInfo);
			}
			((HSPPayment.HSPGoogleProductInfoCB)callback).onProductInfos(productInfos);
			return;
		}

		// Arguments are read left to right, in the order the native side wrote them.
		HSPResult result = new HSPResult(ReadInt(ref message));
		// Type patterns are tried from top to bottom and the first match wins, so a callback
		// object that implements two of these interfaces is answered only through the earlier
		// case. A callback whose type has no case here has already been removed from the map and
		// receives nothing.
		switch (callback) {
		// Login answer: the result number, then one bool passed as the second argument.
		case HSPCore.HSPLoginCB cb: cb.OnLogin(result, ReadBool(ref message)); break;
		case HSPCore.HSPLogoutCB cb: cb.OnLogout(result); break;
		case HSPCore.HSPSuspendCB cb: cb.OnSuspend(result); break;
		case HSPCore.HSPWithdrawAccountCB cb: cb.OnAccountWithdraw(result); break;
		case HSPCore.HSPRequestMappingToAccountCB cb: cb.OnIdpIDMap(result); break;
		// Unlike HSPRequestMappingToAccountCB above, this answer carries a long after the result
		// number, passed on as the member number argument.
		case HSPCore.HSPReMappingAndMemberNoCB cb: cb.OnIdpIDMap(result, ReadLong(ref message)); break;
		// On the wire the date text follows the result number. The date comes first only in the
		// argument list, because the result was already read above, so the argument order does not
		// affect the read order here.
		case HSPCore.HSPRequestServerUTCCB cb: cb.OnServerUTCReceive(ReadDate(ref message), result); break;
		case HSPCore.HSPRequestChangeGuestMemberNoCB cb: cb.OnChangeGuestMemberNo(result); break;
		case HSPServiceProperties.HSPLoadServicePropertiesCB cb: cb.OnServicePropertiesLoad(result); break;
		// After the result number come the ranking numbers as a count-prefixed list, then
		// repFactor, then the period ordinal, read in argument order. For example, the values 2,
		// 7, 9, 3, 0 give rankings 7 and 9, repFactor 3 and DAILY. Each number is wrapped in an
		// HSPRanking, which its receiver disposes.
		case HSPRanking.HSPLoadRankingsCB cb: cb.OnRankingsLoad(ReadInts(ref message).ConvertAll(n => new HSPRanking(n)), ReadInt(ref message), (HSPRanking.HSPRankingPeriod)ReadInt(ref message), result); break;
		// After the result number come the transaction id as a long, then a count-prefixed string
		// list turned into HSPItemInfo objects with only mItemId set, then the receipt string,
		// which is read last.
		case HSPItemDelivery.HSPRequestItemDeliveryCB cb: cb.OnRequestItemDelivery(result, ReadLong(ref message), ReadStrings(ref message).ConvertAll(id => new HSPItemDelivery.HSPItemInfo { mItemId = id }), ReadString(ref message)); break;
		case HSPFacebook.HSPSendAppRequestCB cb: cb.OnAppRequestSend(result); break;
		case HSPBip.HSPReportGameMetaInfoCB cb: cb.OnGameMetaInfoReport(result); break;
		case HSPBip.HSPReportInflowStepCB cb: cb.OnInflowStepReport(result); break;
		case HSPBip.HSPReportConnectedInfoCB cb: cb.OnConnectedInfoReport(result); break;
		case HSPCGP.HSPSendCustomDataCB cb: cb.OnSendCustomData(result); break;
		// The promotion state arrives as its ordinal. By the rules of the language, an int with no
		// named HSPPromotionState member still casts, yielding an unnamed enum value.
		case HSPCGP.HSPCheckPromotionCB cb: cb.OnCheckPromotion((HSPCGP.HSPPromotionState)ReadInt(ref message), result); break;
		// The promotion map arrives as a count, then key and value ints in pairs, decoded by
		// ReadIntMap.
		case HSPCGP.HSPCheckPromotionMapCB cb: cb.OnCheckPromotion(ReadIntMap(ref message), result); break;
		// A coin action answer carries one long after the result number.
		case HSPCoin.HSPCoinActionCB cb: cb.OnCoinAction(ReadLong(ref message), result); break;
		// Three longs follow the result number and are passed on in the order they are read, so
		// their meaning rests entirely on the interface's parameter order.
		case HSPCoin.HSPMigrateCoinCB cb: cb.OnCoinMigration(ReadLong(ref message), ReadLong(ref message), ReadLong(ref message), result); break;
		case HSPCoin.HSPQueryCoinBalanceCB cb: cb.OnQueryCoinBalance(ReadLong(ref message), ReadLong(ref message), ReadLong(ref message), result); break;
		// The history object numbers come as a count-prefixed list, each wrapped in an
		// HSPCoinHistory, followed by three longs.
		case HSPCoin.HSPQueryCoinHistoryCB cb: cb.OnQueryCoinHistory(ReadInts(ref message).ConvertAll(n => new HSPCoinHistory(n)), ReadLong(ref message), ReadLong(ref message), ReadLong(ref message), result); break;
		// A negative number stands for no object and gives null, while 0 and above are wrapped in
		// an HSPCoinData. The braces keep coinDataNum scoped to this case, since locals declared
		// directly in a switch section share the whole switch block.
		case HSPCoinJp.HSPCoinCB cb: { int coinDataNum = ReadInt(ref message); cb.onCoin(coinDataNum < 0 ? null : new HSPCoinData(coinDataNum), result); break; }
		// Charge history numbers come as a count-prefixed list, followed by one string.
		case HSPCoinJp.HSPQueryChargeCoinHistoryCB cb: cb.onQueryChargeCoinHistory(ReadInts(ref message).ConvertAll(n => new HSPChargeCoinHistory(n)), ReadString(ref message), result); break;
		// Five longs and then a string follow the result number, passed on in that order.
		case HSPCoinJp.HSPQueryCoinBalanceCB cb: cb.onQueryCoinBalance(ReadLong(ref message), ReadLong(ref message), ReadLong(ref message), ReadLong(ref message), ReadLong(ref message), ReadString(ref message), result); break;
		case HSPCoinJp.HSPQueryUseCoinHistoryCB cb: cb.onQueryUseCoinHistory(ReadInts(ref message).ConvertAll(n => new HSPUseCoinHistory(n)), ReadString(ref message), result); break;
		// Same null rule as the coin data case: a negative number gives null instead of an
		// HSPDetailedProfile.
		case HSPProfile.HSPLoadDetailedProfileCB cb: { int detailedProfileNum = ReadInt(ref message); cb.OnDetailedProfileLoad(detailedProfileNum < 0 ? null : new HSPDetailedProfile(detailedProfileNum), result); break; }
		// Profile numbers come as a count-prefixed list, each wrapped in an HSPProfile.
		case HSPProfile.HSPLoadProfilesCB cb: cb.OnProfilesLoad(ReadInts(ref message).ConvertAll(n => new HSPProfile(n)), result); break;
		// Current game numbers come as a count, then, for each entry, a long key followed by an
		// int value.
		case HSPProfile.HSPQueryCurrentGameNosCB cb: {
			Dictionary<long, int> gameNoMap = new Dictionary<long, int>();
			int count = ReadInt(ref message);
			for (int i = 0; i < count; i++) {
				// The indexer's key is evaluated before the right side, so the long is read before
				// the int, matching the order of each pair. A repeated key keeps the last value
				// instead of throwing as Add would.
				gameNoMap[ReadLong(ref message)] = ReadInt(ref message);
			}
			cb.OnCurrentGameNosReceive(gameNoMap, result);
			break;
		}
		// Image URLs come as a count-prefixed string list.
		case HSPProfile.HSPRequestProileImageUrlsCB cb: cb.OnProfileImageUrlsReceive(ReadStrings(ref message), result); break;
		// Same null rule again: a negative number yields null instead of an HSPMyProfile.
		case HSPMyProfile.HSPLoadMyProfileCB cb: { int myProfileNum = ReadInt(ref message); cb.OnMyProfileLoad(myProfileNum < 0 ? null : new HSPMyProfile(myProfileNum), result); break; }
		// From here through the confirm cases, and for most Twitter cases, nothing is read past
		// the result number.
		case HSPMyProfile.HSPReportNicknameCB cb: cb.OnReport(result); break;
		case HSPMyProfile.HSPReportTodayWordsCB cb: cb.OnReport(result); break;
		case HSPMyProfile.HSPUploadProfileImageCB cb: cb.OnUpload(result); break;
		case HSPMyProfile.HSPDeleteProfileImageCB cb: cb.OnDelete(result); break;
		case HSPMyProfile.HSPRequestCertificationNoCB cb: cb.OnReport(result); break;
		case HSPMyProfile.HSPReportPhoneNoCB cb: cb.OnReport(result); break;
		case HSPMyProfile.HSPReportBirthDateCB cb: cb.OnReport(result); break;
		case HSPMyProfile.HSPReportGenderCB cb: cb.OnReport(result); break;
		case HSPMyProfile.HSPReportIdpIDCB cb: cb.OnReport(result); break;
		case HSPMyProfile.HSPReportGameUserDataCB cb: cb.OnReport(result); break;
		case HSPMyProfile.HSPConfirmToExposeOnlineCB cb: cb.OnConfirm(result); break;
		case HSPMyProfile.HSPConfirmToExposeAgeCB cb: cb.OnConfirm(result); break;
		case HSPMyProfile.HSPConfirmToExposeGenderCB cb: cb.OnConfirm(result); break;
		case HSPMyProfile.HSPConfirmToExposeIdpIDCB cb: cb.OnConfirm(result); break;
		case HSPMyProfile.HSPConfirmToUseAddressbookCB cb: cb.OnConfirm(result); break;
		case HSPPayment.HSPPurchaseCB cb: cb.OnPurchase(result); break;
		// Product info object numbers come as a count-prefixed list, each wrapped in an
		// HSPPaymentProductInfo.
		case HSPPayment.HSPProductInfosCB cb: cb.onProductInfos(ReadInts(ref message).ConvertAll(n => new HSPPaymentProductInfo(n)), result); break;
		case HSPTwitter.HSPTwitterLoginCB cb: cb.OnLogin(result); break;
		case HSPTwitter.HSPTwitterLogoutCB cb: cb.OnLogout(result); break;
		case HSPTwitter.HSPTwitterVerifyAuthenticationCB cb: cb.OnAuthenticationVerify(result); break;
		case HSPTwitter.HSPTwitterFeedCB cb: cb.OnFeed(result); break;
		case HSPTwitter.HSPTwitterFeedScreenShotCB cb: cb.OnFeed(result); break;
		case HSPTwitter.HSPTwitterFeedByUICB cb: cb.OnFeed(result); break;
		case HSPTwitter.HSPTwitterFeedScreenShotByUICB cb: cb.OnFeed(result); break;
		// One string follows the result number.
		case HSPTwitter.HSPTwitterRequestUserNameCB cb: cb.OnUserNameReceive(ReadString(ref message), result); break;
		// The friend list is a count-prefixed list of longs.
		case HSPTwitter.HSPTwitterRequestFriendListCB cb: cb.OnFriendListReceive(ReadLongs(ref message), result); break;
		// Three count-prefixed lists follow in a row: longs, then two string lists. Each list's
		// count is read just before its own items, so the lists may differ in length.
		case HSPTwitter.HSPTwitterRequestFriendInfosCB cb: cb.OnFriendInfosReceive(ReadLongs(ref message), ReadStrings(ref message), ReadStrings(ref message), result); break;
		}
	}

	/// <summary>
	/// An event of the native side: its HSPEvent ordinal, then the value the listeners get.
	/// </summary>
	public void OnHSPEvent(string message) {
		// The first value is the event ordinal. An ordinal with no HSPEvent member matches no
		// case, and the event is ignored.
		switch ((HSPEvent)ReadInt(ref message)) {
		// The login, logout, mapping and UI events carry nothing after the ordinal.
		case HSPEvent.BEFORE_LOGIN: Tell(sReceiveBeforeLoginListenerSet, l => l.OnBeforeLogin()); break;
		case HSPEvent.AFTER_LOGIN: Tell(sReceiveAfterLoginListenerSet, l => l.OnAfterLogin()); break;
		case HSPEvent.BEFORE_LOGOUT: Tell(sReceiveBeforeLogoutListenerSet, l => l.OnBeforeLogout()); break;
		case HSPEvent.AFTER_LOGOUT: Tell(sReceiveAfterLogoutListenerSet, l => l.OnAfterLogout()); break;
		case HSPEvent.BEFORE_MAPPING: Tell(sReceiveBeforeMappingToAccountListenerSet, l => l.OnBeforeMappingToAccount()); break;
		case HSPEvent.AFTER_MAPPING: Tell(sReceiveAfterMappingToAccountListenerSet, l => l.OnAfterMappingToAccount()); break;
		case HSPEvent.UI_SHOW: Tell(sUiEventListnerSet, l => l.OnShow()); break;
		case HSPEvent.UI_CLOSE: Tell(sUiEventListnerSet, l => l.OnClose()); break;
		case HSPEvent.MYPROFILE_ALL: Tell(sChangeMyProfileListenerSet, l => l.OnMyProfileAllPropertiesChange()); break;
		// The value is read once into a local before Tell, so every listener gets the same string.
		// A read inside the lambda would consume a new value from the message for each listener.
		case HSPEvent.MYPROFILE_NICKNAME: { string nickname = ReadString(ref message); Tell(sChangeMyProfileListenerSet, l => l.OnMyProfileNicknameChange(nickname)); break; }
		case HSPEvent.MYPROFILE_TODAYWORDS: { string todayWords = ReadString(ref message); Tell(sChangeMyProfileListenerSet, l => l.OnMyProfileTodayWordsChange(todayWords)); break; }
		case HSPEvent.MYPROFILE_IMAGE: Tell(sChangeMyProfileListenerSet, l => l.OnMyProfileImageChange()); break;
		case HSPEvent.MYPROFILE_PHONENO: { string phoneNo = ReadString(ref message); Tell(sChangeMyProfileListenerSet, l => l.OnMyProfilePhoneNoChange(phoneNo)); break; }
		// The birth date change carries one int, which is passed to listeners as the age.
		case HSPEvent.MYPROFILE_BIRTHDATE: { int age = ReadInt(ref message); Tell(sChangeMyProfileListenerSet, l => l.OnMyProfileBirthDateChange(age)); break; }
		// The gender arrives as its HSPDetailedProfile.HSPGender ordinal.
		case HSPEvent.MYPROFILE_GENDER: { HSPDetailedProfile.HSPGender gender = (HSPDetailedProfile.HSPGender)ReadInt(ref message); Tell(sChangeMyProfileListenerSet, l => l.OnMyProfileGenderChange(gender)); break; }
		case HSPEvent.MYPROFILE_IDPID: Tell(sChangeMyProfileListenerSet, l => l.OnMyProfileIdpIDChange()); break;
		case HSPEvent.MYPROFILE_GAMEUSERDATA: { string gameUserData = ReadString(ref message); Tell(sChangeMyProfileListenerSet, l => l.OnMyProfileGameUserDataChange(gameUserData)); break; }
		// Each of these expose events carries one bool, read once before the listeners are told.
		case HSPEvent.MYPROFILE_EXPOSE_ONLINE: { bool expose = ReadBool(ref message); Tell(sChangeMyProfileListenerSet, l => l.OnMyProfileExposeOnlineChange(expose)); break; }
		case HSPEvent.MYPROFILE_EXPOSE_AGE: { bool expose = ReadBool(ref message); Tell(sChangeMyProfileListenerSet, l => l.OnMyProfileExposeAgeChange(expose)); break; }
		case HSPEvent.MYPROFILE_EXPOSE_GENDER: { bool expose = ReadBool(ref message); Tell(sChangeMyProfileListenerSet, l => l.OnMyProfileExposeGenderChange(expose)); break; }
		// Unlike the other expose events, this one carries no value after the ordinal.
		case HSPEvent.MYPROFILE_EXPOSE_IDPID: Tell(sChangeMyProfileListenerSet, l => l.OnMyProfileExposeIdpIDChange()); break;
		case HSPEvent.MYPROFILE_USE_ADDRESSBOOK: { bool use = ReadBool(ref message); Tell(sChangeMyProfileListenerSet, l => l.OnMyProfileUseAddressBookChange(use)); break; }
		}
	}

	/// <summary>
	/// Goes over a copy, so a listener may add or remove listeners while it is told.
	/// </summary>
	private static void Tell<T>(HashSet<T> listenerSet, Action<T> tell) {
		// A listener added during the pass waits for the next event, while one removed during the
		// pass is still told this time, since only the snapshot is walked.
		foreach (T listener in new List<T>(listenerSet)) {
			tell(listener);
		}
	}

	/// <summary>
	/// The value starts at 0 and keeps whatever GetIntValue leaves in it. The message is passed by
	/// ref, so each read carries on from where the previous one stopped; every decoding sequence
	/// above relies on this.
	/// </summary>
	private static int ReadInt(ref string message) {
		int value = 0;
		HSPUnityPlugin.GetIntValue(ref message, ref value);
		return value;
	}

	/// <summary>
	/// Same scheme for a long, starting from 0.
	/// </summary>
	private static long ReadLong(ref string message) {
		long value = 0;
		HSPUnityPlugin.GetLongValue(ref message, ref value);
		return value;
	}

	/// <summary>
	/// Same scheme for a bool, starting from false.
	/// </summary>
	private static bool ReadBool(ref string message) {
		bool value = false;
		HSPUnityPlugin.GetBoolValue(ref message, ref value);
		return value;
	}

	/// <summary>
	/// Same scheme for a string, starting from the empty string.
	/// </summary>
	private static string ReadString(ref string message) {
		string value = string.Empty;
		HSPUnityPlugin.GetStringValue(ref message, ref value);
		return value;
	}

	/// <summary>
	/// Dates come as yyyyMMddHHmmss text, as the profile getters give them.
	/// </summary>
	private static DateTime ReadDate(ref string message) {
		// Expects exactly fourteen digits: year, month, day, hour, minute and second. Any other
		// text, including an empty string, makes ParseExact throw a FormatException in the middle
		// of dispatch.
		return DateTime.ParseExact(ReadString(ref message), "yyyyMMddHHmmss", null);
	}

	/// <summary>
	/// Lists come as a count, then that many values.
	/// </summary>
	private static List<int> ReadInts(ref string message) {
		// The count comes first, then that many ints. For example, the values 3, 10, 20, 30 give
		// [10, 20, 30]. A count of 0 or below gives an empty list and consumes only the count.
		List<int> values = new List<int>();
		int count = ReadInt(ref message);
		for (int i = 0; i < count; i++) {
			values.Add(ReadInt(ref message));
		}
		return values;
	}

	/// <summary>
	/// Works like ReadInts, but each item is read as a long; the count is still an int.
	/// </summary>
	private static List<long> ReadLongs(ref string message) {
		List<long> values = new List<long>();
		int count = ReadInt(ref message);
		for (int i = 0; i < count; i++) {
			values.Add(ReadLong(ref message));
		}
		return values;
	}

	/// <summary>
	/// Works like ReadInts, but each item is read as a string.
	/// </summary>
	private static List<string> ReadStrings(ref string message) {
		List<string> values = new List<string>();
		int count = ReadInt(ref message);
		for (int i = 0; i < count; i++) {
			values.Add(ReadString(ref message));
		}
		return values;
	}

	private static Dictionary<int, int> ReadIntMap(ref string message) {
		Dictionary<int, int> map = new Dictionary<int, int>();
		int count = ReadInt(ref message);
		for (int i = 0; i < count; i++) {
			// The key is read before the value, because the indexer's argument is evaluated before
			// the right side. Duplicate keys keep the last value.
			map[ReadInt(ref message)] = ReadInt(ref message);
		}
		return map;
	}

	/*
	   ======================================================================================================
	   Native entry points, handed on to the native library
	   ======================================================================================================
	*/
	// core
	public static bool hsp_core_createInstance(int gameNo, string gameID, string gameVersion, string objectName) { return HSPNative.hsp_core_createInstance(gameNo, gameID, gameVersion, objectName); }
	/// <summary>
	/// Each wrapper from here on passes its arguments unchanged to the HSPNative method of the same
	/// name and returns that method's result, adding no checks. A change to a signature has to be
	/// made in the caller, here and in HSPNative together.
	/// </summary>
	public static int hsp_core_getGameNo() { return HSPNative.hsp_core_getGameNo(); }
	public static string hsp_core_getGameID() { return HSPNative.hsp_core_getGameID(); }
	public static string hsp_core_getGameVersion() { return HSPNative.hsp_core_getGameVersion(); }
	public static int hsp_core_getServiceProperties() { return HSPNative.hsp_core_getServiceProperties(); }
	/// <summary>
	/// Request calls take handlerNum as their last argument and return nothing. The answer comes
	/// back later in OnHSPAnswer under that number.
	/// </summary>
	public static void hsp_core_login(bool manualLogin, int handlerNum) { HSPNative.hsp_core_login(manualLogin, handlerNum); }
	public static void hsp_core_login_oauthprovider(int oauthProviderType, int handlerNum) { HSPNative.hsp_core_login_oauthprovider(oauthProviderType, handlerNum); }
	public static void hsp_core_logout(int handlerNum) { HSPNative.hsp_core_logout(handlerNum); }
	public static void hsp_core_suspend(int handlerNum) { HSPNative.hsp_core_suspend(handlerNum); }
	public static void hsp_core_withdrawAccount(int handlerNum) { HSPNative.hsp_core_withdrawAccount(handlerNum); }
	public static void hsp_core_requestMappingToAccount(int handlerNum) { HSPNative.hsp_core_requestMappingToAccount(handlerNum); }
	public static void hsp_core_requestMappingToAccountByType(int mappingType, int handlerNum) { HSPNative.hsp_core_requestMappingToAccountByType(mappingType, handlerNum); }
	/// <summary>
	/// This variant adds the overwrite flag between the mapping type and the handler number.
	/// </summary>
	public static void hsp_core_requestMappingToAccountByTypeOverwrite(int mappingType, bool overwrite, int handlerNum) { HSPNative.hsp_core_requestMappingToAccountByTypeOverwrite(mappingType, overwrite, handlerNum); }
	public static void hsp_core_requestServerUTC(int handlerNum) { HSPNative.hsp_core_requestServerUTC(handlerNum); }
	public static void hsp_core_requestChangeGuestMemberNo(int handlerNum) { HSPNative.hsp_core_requestChangeGuestMemberNo(handlerNum); }
	/// <summary>
	/// These getters return the native value directly and need no handler number, so nothing comes
	/// back through OnHSPAnswer for them.
	/// </summary>
	public static string hsp_core_getTicket() { return HSPNative.hsp_core_getTicket(); }
	/// <summary>
	/// The state and the login type come back as ints.
	/// </summary>
	public static int hsp_core_getState() { return HSPNative.hsp_core_getState(); }
	public static long hsp_core_getMemberNo() { return HSPNative.hsp_core_getMemberNo(); }
	public static int hsp_core_getLoginType() { return HSPNative.hsp_core_getLoginType(); }
	public static string hsp_core_getOAuthAccessToken() { return HSPNative.hsp_core_getOAuthAccessToken(); }

	// global, result
	public static void hsp_global_releaseObject(int num) { HSPNative.hsp_global_releaseObject(num); }
	/// <summary>
	/// The result getters take the number an HSPResult holds. HSPResult forwards IsSuccess,
	/// GetCode, GetDomain, GetDetail and ToString to them, and its Dispose, like HSPRanking's,
	/// calls hsp_global_releaseObject with the same number.
	/// </summary>
	public static bool hsp_result_isSuccess(int num) { return HSPNative.hsp_result_isSuccess(num); }
	public static string hsp_result_getCode(int num) { return HSPNative.hsp_result_getCode(num); }
	public static string hsp_result_getDomain(int num) { return HSPNative.hsp_result_getDomain(num); }
	public static string hsp_result_getDetail(int num) { return HSPNative.hsp_result_getDetail(num); }
	public static string hsp_result_toString(int num) { return HSPNative.hsp_result_toString(num); }

	// service properties, ranking, item delivery, util, facebook
	public static string hsp_serviceProperties_getServerAddress(int serverName) { return HSPNative.hsp_serviceProperties_getServerAddress(serverName); }
	/// <summary>
	/// Called by HSPServiceProperties.LoadServiceProperties. Its answer carries only a result
	/// number. getServerAddress above receives the HSPServerName ordinal.
	/// </summary>
	public static void hsp_serviceProperties_loadServiceProperties(int handlerNum) { HSPNative.hsp_serviceProperties_loadServiceProperties(handlerNum); }
	/// <summary>
	/// Called by HSPRanking.LoadRankings with the game number. The answer carries the ranking list,
	/// repFactor and period after the result number.
	/// </summary>
	public static void hsp_ranking_loadRankings(int gameNo, int handlerNum) { HSPNative.hsp_ranking_loadRankings(gameNo, handlerNum); }
	/// <summary>
	/// The period is the HSPRankingPeriod ordinal. HSPRanking.GetResetDate parses the returned text
	/// as yyyyMMddHHmmss.
	/// </summary>
	public static string hsp_ranking_getResetDate(int num, int period) { return HSPNative.hsp_ranking_getResetDate(num, period); }
	public static string hsp_ranking_toString(int num) { return HSPNative.hsp_ranking_toString(num); }
	/// <summary>
	/// Called by HSPItemDelivery.RequestItemDelivery. Only the handler number goes out.
	/// </summary>
	public static void hsp_itemDelivery_requestItemDelivery(int handlerNum) { HSPNative.hsp_itemDelivery_requestItemDelivery(handlerNum); }
	/// <summary>
	/// Its answer is the bare bool that OnHSPAnswer's terms branch reads, with no result number.
	/// </summary>
	public static void hsp_util_alertViewWithToastTerms(int handlerNum) { HSPNative.hsp_util_alertViewWithToastTerms(handlerNum); }
	/// <summary>
	/// HSPFacebook.SendAppRequest turns its id list into this array with List.ToArray.
	/// </summary>
	public static void hsp_facebook_sendAppRequest(string[] facebookIds, string message, int handlerNum) { HSPNative.hsp_facebook_sendAppRequest(facebookIds, message, handlerNum); }

	// bip
	public static void hsp_bip_reportGameMetaInfo(string type, string[] keys, string[] values, int handlerNum) { HSPNative.hsp_bip_reportGameMetaInfo(type, keys, values, handlerNum); }
	/// <summary>
	/// Report calls that take handlerNum answer through OnHSPAnswer with a result number only. The
	/// calls from reportNeloStabilityIndex on take no handler number and get no answer.
	/// </summary>
	public static void hsp_bip_reportInflowStep(int step, int handlerNum) { HSPNative.hsp_bip_reportInflowStep(step, handlerNum); }
	public static void hsp_bip_reportConnectedInfo(int handlerNum) { HSPNative.hsp_bip_reportConnectedInfo(handlerNum); }
	public static void hsp_bip_reportNeloStabilityIndex(int neloLogLevel, string stabilityCode, string errorCode) { HSPNative.hsp_bip_reportNeloStabilityIndex(neloLogLevel, stabilityCode, errorCode); }
	public static void hsp_bip_reportNeloLogMessage(int neloLogLevel, string message) { HSPNative.hsp_bip_reportNeloLogMessage(neloLogLevel, message); }
	public static void hsp_bip_reportNeloLog(int neloLogLevel, string stabilityCode, string message, string errorCode, string location) { HSPNative.hsp_bip_reportNeloLog(neloLogLevel, stabilityCode, message, errorCode, location); }

	// cgp
	public static bool hsp_cgp_checkPromotion(int handlerNum) { return HSPNative.hsp_cgp_checkPromotion(handlerNum); }
	/// <summary>
	/// Both return a bool at once and also take a handler number. OnHSPAnswer decodes
	/// HSPCheckPromotionCB with a state ordinal and HSPCheckPromotionMapCB with an int-to-int map.
	/// </summary>
	public static bool hsp_cgp_checkPromotionMap(int handlerNum) { return HSPNative.hsp_cgp_checkPromotionMap(handlerNum); }
	public static int hsp_cgp_getPromotionInfo() { return HSPNative.hsp_cgp_getPromotionInfo(); }
	public static string hsp_cgp_getPromotionInfoWithShapeType(int shapeType) { return HSPNative.hsp_cgp_getPromotionInfoWithShapeType(shapeType); }
	public static bool hsp_cgp_launchPromotion() { return HSPNative.hsp_cgp_launchPromotion(); }
	/// <summary>
	/// launchPromotion, completePromotion and completeInstallPromotion each come in two overloads:
	/// one without arguments and one with a promotion item number. C# picks the overload from the
	/// call's arguments.
	/// </summary>
	public static bool hsp_cgp_launchPromotion(int promotionItemNum) { return HSPNative.hsp_cgp_launchPromotion(promotionItemNum); }
	public static bool hsp_cgp_launchPromotionListInWeb() { return HSPNative.hsp_cgp_launchPromotionListInWeb(); }
	public static bool hsp_cgp_completePromotion() { return HSPNative.hsp_cgp_completePromotion(); }
	public static bool hsp_cgp_completePromotion(int promotionItemNum) { return HSPNative.hsp_cgp_completePromotion(promotionItemNum); }
	public static bool hsp_cgp_completeInstallPromotion() { return HSPNative.hsp_cgp_completeInstallPromotion(); }
	public static bool hsp_cgp_completeInstallPromotion(int promotionItemNum) { return HSPNative.hsp_cgp_completeInstallPromotion(promotionItemNum); }
	/// <summary>
	/// Sends a string key with a long value. HSPCGP.HSPSendCustomDataCB answers with a result
	/// number only.
	/// </summary>
	public static void hsp_cgp_sendCustomData(string key, long value, int handlerNum) { HSPNative.hsp_cgp_sendCustomData(key, value, handlerNum); }
	public static string hsp_promotionInfo_toString(int num) { return HSPNative.hsp_promotionInfo_toString(num); }
	/// <summary>
	/// The promotionInfo getters take the number of a native promotion info object. The *_install
	/// getters further down read the same set of fields, from getEventUrl through the banner URLs.
	/// </summary>
	public static int hsp_promotionInfo_getPromotionId(int num) { return HSPNative.hsp_promotionInfo_getPromotionId(num); }
	public static int hsp_promotionInfo_getTypeCode(int num) { return HSPNative.hsp_promotionInfo_getTypeCode(num); }
	public static string hsp_promotionInfo_getEventUrl(int num) { return HSPNative.hsp_promotionInfo_getEventUrl(num); }
	public static string hsp_promotionInfo_getRewardCode(int num) { return HSPNative.hsp_promotionInfo_getRewardCode(num); }
	public static int hsp_promotionInfo_getRewardValue(int num) { return HSPNative.hsp_promotionInfo_getRewardValue(num); }
	public static string hsp_promotionInfo_getBubbleText(int num) { return HSPNative.hsp_promotionInfo_getBubbleText(num); }
	public static string hsp_promotionInfo_getButtonUrl(int num) { return HSPNative.hsp_promotionInfo_getButtonUrl(num); }
	public static string hsp_promotionInfo_getPromotionBannerPortUrl(int num) { return HSPNative.hsp_promotionInfo_getPromotionBannerPortUrl(num); }
	public static string hsp_promotionInfo_getPromotionBannerLandUrl(int num) { return HSPNative.hsp_promotionInfo_getPromotionBannerLandUrl(num); }
	public static string hsp_promotionInfo_getEventUrl_install(int num) { return HSPNative.hsp_promotionInfo_getEventUrl_install(num); }
	public static string hsp_promotionInfo_getRewardCode_install(int num) { return HSPNative.hsp_promotionInfo_getRewardCode_install(num); }
	public static int hsp_promotionInfo_getRewardValue_install(int num) { return HSPNative.hsp_promotionInfo_getRewardValue_install(num); }
	public static string hsp_promotionInfo_getBubbleText_install(int num) { return HSPNative.hsp_promotionInfo_getBubbleText_install(num); }
	public static string hsp_promotionInfo_getButtonUrl_install(int num) { return HSPNative.hsp_promotionInfo_getButtonUrl_install(num); }
	public static string hsp_promotionInfo_getPromotionBannerPortUrl_install(int num) { return HSPNative.hsp_promotionInfo_getPromotionBannerPortUrl_install(num); }
	public static string hsp_promotionInfo_getPromotionBannerLandUrl_install(int num) { return HSPNative.hsp_promotionInfo_getPromotionBannerLandUrl_install(num); }
	/// <summary>
	/// The promotionItem getters cover the same fields as the promotionInfo getters without the
	/// *_install set, plus getPromotionType.
	/// </summary>
	public static string hsp_promotionItem_toString(int num) { return HSPNative.hsp_promotionItem_toString(num); }
	public static int hsp_promotionItem_getPromotionId(int num) { return HSPNative.hsp_promotionItem_getPromotionId(num); }
	public static int hsp_promotionItem_getPromotionType(int num) { return HSPNative.hsp_promotionItem_getPromotionType(num); }
	public static int hsp_promotionItem_getTypeCode(int num) { return HSPNative.hsp_promotionItem_getTypeCode(num); }
	public static string hsp_promotionItem_getEventUrl(int num) { return HSPNative.hsp_promotionItem_getEventUrl(num); }
	public static string hsp_promotionItem_getRewardCode(int num) { return HSPNative.hsp_promotionItem_getRewardCode(num); }
	public static int hsp_promotionItem_getRewardValue(int num) { return HSPNative.hsp_promotionItem_getRewardValue(num); }
	public static string hsp_promotionItem_getBubbleText(int num) { return HSPNative.hsp_promotionItem_getBubbleText(num); }
	public static string hsp_promotionItem_getButtonUrl(int num) { return HSPNative.hsp_promotionItem_getButtonUrl(num); }
	public static string hsp_promotionItem_getPromotionBannerPortUrl(int num) { return HSPNative.hsp_promotionItem_getPromotionBannerPortUrl(num); }
	public static string hsp_promotionItem_getPromotionBannerLandUrl(int num) { return HSPNative.hsp_promotionItem_getPromotionBannerLandUrl(num); }

	// coin
	public static int hsp_coin_createCoinInstance(string[] strKeys, string[] strValues, string[] intKeys, int[] intValues, string[] longKeys, long[] longValues) { return HSPNative.hsp_coin_createCoinInstance(strKeys, strValues, intKeys, intValues, longKeys, longValues); }
	/// <summary>
	/// The create* calls, like createCoinInstance with its three pairs of key and value arrays for
	/// strings, ints and longs, return an int and take no handler number, so they get no answer
	/// through OnHSPAnswer.
	/// </summary>
	public static int hsp_coin_createAddCoin(int reqTypeCd, string coinTypeCode, long amount, string memo) { return HSPNative.hsp_coin_createAddCoin(reqTypeCd, coinTypeCode, amount, memo); }
	public static int hsp_coin_createRemoveCoin(string coinTypeCode, string itemTypeCode, long amount, string memo) { return HSPNative.hsp_coin_createRemoveCoin(coinTypeCode, itemTypeCode, amount, memo); }
	public static int hsp_coin_createSendCoin(long receiveMemberNo, string coinTypeCode, long amount, string memo) { return HSPNative.hsp_coin_createSendCoin(receiveMemberNo, coinTypeCode, amount, memo); }
	public static string hsp_coin_getCoinDataMap(int num) { return HSPNative.hsp_coin_getCoinDataMap(num); }
	public static string hsp_coin_toString(int num) { return HSPNative.hsp_coin_toString(num); }
	/// <summary>
	/// Takes an object number and a handler number; this is the only coin request that takes both.
	/// </summary>
	public static void hsp_coin_requestCoinAction(int num, int handlerNum) { HSPNative.hsp_coin_requestCoinAction(num, handlerNum); }
	public static void hsp_coin_resetCoin(string coinTypeCode, int handlerNum) { HSPNative.hsp_coin_resetCoin(coinTypeCode, handlerNum); }
	public static void hsp_coin_migrateCoin(string coinTypeCode, long balance, int handlerNum) { HSPNative.hsp_coin_migrateCoin(coinTypeCode, balance, handlerNum); }
	public static void hsp_coin_queryCoinBalance(string coinTypeCode, int handlerNum) { HSPNative.hsp_coin_queryCoinBalance(coinTypeCode, handlerNum); }
	public static void hsp_coin_queryCachedCoinBalance(string coinTypeCode, int handlerNum) { HSPNative.hsp_coin_queryCachedCoinBalance(coinTypeCode, handlerNum); }
	/// <summary>
	/// sequenceOffset is a long and count is an int. This count goes out with the request and is
	/// separate from the count that prefixes the list in an answer.
	/// </summary>
	public static void hsp_coin_queryCoinHistory(string coinTypeCode, int historyTypeCode, long sequenceOffset, int count, int handlerNum) { HSPNative.hsp_coin_queryCoinHistory(coinTypeCode, historyTypeCode, sequenceOffset, count, handlerNum); }
	/// <summary>
	/// The coinHistory getters read one field of a history object by its number. Sequence numbers,
	/// member numbers, amounts, balances and the register time come back as longs.
	/// </summary>
	public static string hsp_coinHistory_toString(int num) { return HSPNative.hsp_coinHistory_toString(num); }
	public static long hsp_coinHistory_getSequence(int num) { return HSPNative.hsp_coinHistory_getSequence(num); }
	public static string hsp_coinHistory_getCheckSum(int num) { return HSPNative.hsp_coinHistory_getCheckSum(num); }
	public static int hsp_coinHistory_getGameNo(int num) { return HSPNative.hsp_coinHistory_getGameNo(num); }
	public static long hsp_coinHistory_getMemberNo(int num) { return HSPNative.hsp_coinHistory_getMemberNo(num); }
	public static string hsp_coinHistory_getCoinTypeCode(int num) { return HSPNative.hsp_coinHistory_getCoinTypeCode(num); }
	public static string hsp_coinHistory_getItemTypeCode(int num) { return HSPNative.hsp_coinHistory_getItemTypeCode(num); }
	public static long hsp_coinHistory_getAmount(int num) { return HSPNative.hsp_coinHistory_getAmount(num); }
	public static long hsp_coinHistory_getTotalCoinBalance(int num) { return HSPNative.hsp_coinHistory_getTotalCoinBalance(num); }
	public static long hsp_coinHistory_getSenderMemberNo(int num) { return HSPNative.hsp_coinHistory_getSenderMemberNo(num); }
	public static string hsp_coinHistory_getCountryCode(int num) { return HSPNative.hsp_coinHistory_getCountryCode(num); }
	public static int hsp_coinHistory_getReasonTypeCode(int num) { return HSPNative.hsp_coinHistory_getReasonTypeCode(num); }
	public static string hsp_coinHistory_getMemo(int num) { return HSPNative.hsp_coinHistory_getMemo(num); }
	public static long hsp_coinHistory_getRefundSequence(int num) { return HSPNative.hsp_coinHistory_getRefundSequence(num); }
	/// <summary>
	/// The register time comes back as a long, not as yyyyMMddHHmmss text like the profile dates.
	/// </summary>
	public static long hsp_coinHistory_getRegisterTime(int num) { return HSPNative.hsp_coinHistory_getRegisterTime(num); }
	public static string hsp_coinHistory_getReserved(int num) { return HSPNative.hsp_coinHistory_getReserved(num); }

	// coin jp
	public static void hsp_coin_jp_queryCoinBalance(string channel, long memberNo, string coinType, string reserved, int handlerNum) { HSPNative.hsp_coin_jp_queryCoinBalance(channel, memberNo, coinType, reserved, handlerNum); }
	/// <summary>
	/// Except for queryCoinBalance, which takes separate fields, the coin jp requests pass their
	/// data as a single string each. queryChargeCoinHistory also takes the shortTerm flag.
	/// </summary>
	public static void hsp_coin_jp_requestChargeCoin(string chargeCoinData, int handlerNum) { HSPNative.hsp_coin_jp_requestChargeCoin(chargeCoinData, handlerNum); }
	public static void hsp_coin_jp_requestUseCoin(string useCoinData, int handlerNum) { HSPNative.hsp_coin_jp_requestUseCoin(useCoinData, handlerNum); }
	public static void hsp_coin_jp_queryChargeCoinHistory(bool shortTerm, string chargeCoinHistoryData, int handlerNum) { HSPNative.hsp_coin_jp_queryChargeCoinHistory(shortTerm, chargeCoinHistoryData, handlerNum); }
	public static void hsp_coin_jp_queryUseCoinHistory(string useCoinHistoryData, int handlerNum) { HSPNative.hsp_coin_jp_queryUseCoinHistory(useCoinHistoryData, handlerNum); }
	public static string hsp_coin_jp_toString(int num) { return HSPNative.hsp_coin_jp_toString(num); }
	/// <summary>
	/// The coinData getters read fields of the object whose number HSPCoinJp.HSPCoinCB receives
	/// wrapped as HSPCoinData.
	/// </summary>
	public static string hsp_coinData_toString(int num) { return HSPNative.hsp_coinData_toString(num); }
	public static string hsp_coinData_getRtnCd(int num) { return HSPNative.hsp_coinData_getRtnCd(num); }
	public static string hsp_coinData_getRtnPaySeq(int num) { return HSPNative.hsp_coinData_getRtnPaySeq(num); }
	/// <summary>
	/// The charge amounts and balances numbered 1 to 4, the minus amount and the minus balance all
	/// come back as longs. The return code and pay sequence come back as strings.
	/// </summary>
	public static long hsp_coinData_getChrg1Amt(int num) { return HSPNative.hsp_coinData_getChrg1Amt(num); }
	public static long hsp_coinData_getChrg2Amt(int num) { return HSPNative.hsp_coinData_getChrg2Amt(num); }
	public static long hsp_coinData_getChrg3Amt(int num) { return HSPNative.hsp_coinData_getChrg3Amt(num); }
	public static long hsp_coinData_getChrg4Amt(int num) { return HSPNative.hsp_coinData_getChrg4Amt(num); }
	public static long hsp_coinData_getMinusAmt(int num) { return HSPNative.hsp_coinData_getMinusAmt(num); }
	public static long hsp_coinData_getChrg1Bal(int num) { return HSPNative.hsp_coinData_getChrg1Bal(num); }
	public static long hsp_coinData_getChrg2Bal(int num) { return HSPNative.hsp_coinData_getChrg2Bal(num); }
	public static long hsp_coinData_getChrg3Bal(int num) { return HSPNative.hsp_coinData_getChrg3Bal(num); }
	public static long hsp_coinData_getChrg4Bal(int num) { return HSPNative.hsp_coinData_getChrg4Bal(num); }
	public static long hsp_coinData_getMinusBal(int num) { return HSPNative.hsp_coinData_getMinusBal(num); }
	public static string hsp_coinData_getReserved(int num) { return HSPNative.hsp_coinData_getReserved(num); }
	/// <summary>
	/// The coinChargeHistory getters read one entry each: getRowCnt and getTotalCnt return ints,
	/// amounts and balances return longs, and dates such as getPayDate and getAuthDate return
	/// strings.
	/// </summary>
	public static string hsp_coinChargeHistory_toString(int num) { return HSPNative.hsp_coinChargeHistory_toString(num); }
	public static string hsp_coinChargeHistory_getPkgSeq(int num) { return HSPNative.hsp_coinChargeHistory_getPkgSeq(num); }
	public static string hsp_coinChargeHistory_getPaySeq(int num) { return HSPNative.hsp_coinChargeHistory_getPaySeq(num); }
	public static string hsp_coinChargeHistory_getTrType(int num) { return HSPNative.hsp_coinChargeHistory_getTrType(num); }
	public static long hsp_coinChargeHistory_getPayAmt(int num) { return HSPNative.hsp_coinChargeHistory_getPayAmt(num); }
	public static long hsp_coinChargeHistory_getCoinBal(int num) { return HSPNative.hsp_coinChargeHistory_getCoinBal(num); }
	public static long hsp_coinChargeHistory_getChrg1Bal(int num) { return HSPNative.hsp_coinChargeHistory_getChrg1Bal(num); }
	public static long hsp_coinChargeHistory_getChrg2Bal(int num) { return HSPNative.hsp_coinChargeHistory_getChrg2Bal(num); }
	public static long hsp_coinChargeHistory_getChrg3Bal(int num) { return HSPNative.hsp_coinChargeHistory_getChrg3Bal(num); }
	public static long hsp_coinChargeHistory_getChrg4Bal(int num) { return HSPNative.hsp_coinChargeHistory_getChrg4Bal(num); }
	public static long hsp_coinChargeHistory_getChrg1Amt(int num) { return HSPNative.hsp_coinChargeHistory_getChrg1Amt(num); }
	public static long hsp_coinChargeHistory_getChrg2Amt(int num) { return HSPNative.hsp_coinChargeHistory_getChrg2Amt(num); }
	public static long hsp_coinChargeHistory_getChrg3Amt(int num) { return HSPNative.hsp_coinChargeHistory_getChrg3Amt(num); }
	public static long hsp_coinChargeHistory_getChrg4Amt(int num) { return HSPNative.hsp_coinChargeHistory_getChrg4Amt(num); }
	public static string hsp_coinChargeHistory_getPgId(int num) { return HSPNative.hsp_coinChargeHistory_getPgId(num); }
	public static string hsp_coinChargeHistory_getCpId(int num) { return HSPNative.hsp_coinChargeHistory_getCpId(num); }
	public static string hsp_coinChargeHistory_getMemo(int num) { return HSPNative.hsp_coinChargeHistory_getMemo(num); }
	public static string hsp_coinChargeHistory_getMgrId(int num) { return HSPNative.hsp_coinChargeHistory_getMgrId(num); }
	public static string hsp_coinChargeHistory_getItemId(int num) { return HSPNative.hsp_coinChargeHistory_getItemId(num); }
	public static string hsp_coinChargeHistory_getTitle(int num) { return HSPNative.hsp_coinChargeHistory_getTitle(num); }
	public static string hsp_coinChargeHistory_getPayDate(int num) { return HSPNative.hsp_coinChargeHistory_getPayDate(num); }
	public static string hsp_coinChargeHistory_getCancelFg(int num) { return HSPNative.hsp_coinChargeHistory_getCancelFg(num); }
	public static string hsp_coinChargeHistory_getChargeItemId(int num) { return HSPNative.hsp_coinChargeHistory_getChargeItemId(num); }
	public static string hsp_coinChargeHistory_getCurrency(int num) { return HSPNative.hsp_coinChargeHistory_getCurrency(num); }
	public static string hsp_coinChargeHistory_getLocation(int num) { return HSPNative.hsp_coinChargeHistory_getLocation(num); }
	public static string hsp_coinChargeHistory_getAuthNo(int num) { return HSPNative.hsp_coinChargeHistory_getAuthNo(num); }
	public static string hsp_coinChargeHistory_getAuthDate(int num) { return HSPNative.hsp_coinChargeHistory_getAuthDate(num); }
	public static int hsp_coinChargeHistory_getRowCnt(int num) { return HSPNative.hsp_coinChargeHistory_getRowCnt(num); }
	public static int hsp_coinChargeHistory_getTotalCnt(int num) { return HSPNative.hsp_coinChargeHistory_getTotalCnt(num); }
	public static string hsp_coinChargeHistory_getReserved(int num) { return HSPNative.hsp_coinChargeHistory_getReserved(num); }

	// configuration
	public static bool hsp_configuration_isEnforcedDeviceLogin() { return HSPNative.hsp_configuration_isEnforcedDeviceLogin(); }
	/// <summary>
	/// The configuration getters and setters act on native settings and return at once. None of
	/// them takes a handler number, so none answers through OnHSPAnswer.
	/// </summary>
	public static bool hsp_configuration_isRealLaunchingZone() { return HSPNative.hsp_configuration_isRealLaunchingZone(); }
	public static string hsp_configuration_getConfigurationItem(string key) { return HSPNative.hsp_configuration_getConfigurationItem(key); }
	/// <summary>
	/// Intervals and timeouts pass as longs, both when read and when set.
	/// </summary>
	public static long hsp_configuration_getHeartBeatTimeInterval() { return HSPNative.hsp_configuration_getHeartBeatTimeInterval(); }
	public static string hsp_configuration_getAddressLaunching() { return HSPNative.hsp_configuration_getAddressLaunching(); }
	public static string hsp_configuration_getLaunchingZone() { return HSPNative.hsp_configuration_getLaunchingZone(); }
	public static long hsp_configuration_getLncRefreshTimeInterval() { return HSPNative.hsp_configuration_getLncRefreshTimeInterval(); }
	public static string hsp_configuration_getDebugLevel() { return HSPNative.hsp_configuration_getDebugLevel(); }
	public static string hsp_configuration_getLocale() { return HSPNative.hsp_configuration_getLocale(); }
	public static string hsp_configuration_getMarketCode() { return HSPNative.hsp_configuration_getMarketCode(); }
	public static long hsp_configuration_getTimeoutTCP() { return HSPNative.hsp_configuration_getTimeoutTCP(); }
	public static long hsp_configuration_getTimeoutHTTP() { return HSPNative.hsp_configuration_getTimeoutHTTP(); }
	public static bool hsp_configuration_isResendFailedData() { return HSPNative.hsp_configuration_isResendFailedData(); }
	public static bool hsp_configuration_isShowUiVersionCheck() { return HSPNative.hsp_configuration_isShowUiVersionCheck(); }
	public static bool hsp_configuration_isShowUiMaintenance() { return HSPNative.hsp_configuration_isShowUiMaintenance(); }
	public static bool hsp_configuration_isShowUiWelcomeMessage() { return HSPNative.hsp_configuration_isShowUiWelcomeMessage(); }
	public static bool hsp_configuration_isUsePush() { return HSPNative.hsp_configuration_isUsePush(); }
	public static bool hsp_configuration_isWebviewHardwareAccelerate() { return HSPNative.hsp_configuration_isWebviewHardwareAccelerate(); }
	/// <summary>
	/// Each setter pairs with a getter above for the same setting, such as setTimeoutHTTP with
	/// getTimeoutHTTP. setUiWelcomeMessage pairs with isShowUiWelcomeMessage.
	/// </summary>
	public static void hsp_configuration_setEnforcedDeviceLogin(bool enforcedDeviceLogin) { HSPNative.hsp_configuration_setEnforcedDeviceLogin(enforcedDeviceLogin); }
	public static void hsp_configuration_setHeartBeatTimeInterval(long time) { HSPNative.hsp_configuration_setHeartBeatTimeInterval(time); }
	/// <summary>
	/// These two are the only configuration calls keyed by a string, reading or writing one item by
	/// key.
	/// </summary>
	public static void hsp_configuration_setConfigurationItem(string key, string val) { HSPNative.hsp_configuration_setConfigurationItem(key, val); }
	public static void hsp_configuration_setLaunchingZone(string launchingZone) { HSPNative.hsp_configuration_setLaunchingZone(launchingZone); }
	public static void hsp_configuration_setAddressLaunching(string addressLaunching) { HSPNative.hsp_configuration_setAddressLaunching(addressLaunching); }
	public static void hsp_configuration_setLncRefreshTimeInterval(long lncRefreshTimeInterval) { HSPNative.hsp_configuration_setLncRefreshTimeInterval(lncRefreshTimeInterval); }
	public static void hsp_configuration_setDebugLevel(string debugLevel) { HSPNative.hsp_configuration_setDebugLevel(debugLevel); }
	public static void hsp_configuration_setLocale(string locale) { HSPNative.hsp_configuration_setLocale(locale); }
	public static void hsp_configuration_setMarketCode(string marketCode) { HSPNative.hsp_configuration_setMarketCode(marketCode); }
	public static void hsp_configuration_setTimeoutTCP(long timeoutTCP) { HSPNative.hsp_configuration_setTimeoutTCP(timeoutTCP); }
	public static void hsp_configuration_setTimeoutHTTP(long timeoutHTTP) { HSPNative.hsp_configuration_setTimeoutHTTP(timeoutHTTP); }
	public static void hsp_configuration_setUiWelcomeMessage(bool isShowUiWelcomeMessage) { HSPNative.hsp_configuration_setUiWelcomeMessage(isShowUiWelcomeMessage); }
	public static void hsp_configuration_setShowUiVersionCheck(bool isShowUiVersionCheck) { HSPNative.hsp_configuration_setShowUiVersionCheck(isShowUiVersionCheck); }
	public static void hsp_configuration_setShowUiMaintenance(bool isShowUiMaintenance) { HSPNative.hsp_configuration_setShowUiMaintenance(isShowUiMaintenance); }
	public static void hsp_configuration_setUsePush(bool isUsePush) { HSPNative.hsp_configuration_setUsePush(isUsePush); }
	public static void hsp_configuration_setResendFailedData(bool isResendFailedData) { HSPNative.hsp_configuration_setResendFailedData(isResendFailedData); }
	public static void hsp_configuration_setWebviewHardwareAccelerate(bool webviewHardwareAccelerate) { HSPNative.hsp_configuration_setWebviewHardwareAccelerate(webviewHardwareAccelerate); }

	// profile
	public static string hsp_profile_toString(int num) { return HSPNative.hsp_profile_toString(num); }
	/// <summary>
	/// The profile getters take the number of a native profile object. getLastLoginDate returns
	/// yyyyMMddHHmmss text, the format that ReadDate and HSPRanking.GetResetDate parse.
	/// </summary>
	public static long hsp_profile_getMemberNo(int num) { return HSPNative.hsp_profile_getMemberNo(num); }
	public static string hsp_profile_getNickname(int num) { return HSPNative.hsp_profile_getNickname(num); }
	public static bool hsp_profile_isValid(int num) { return HSPNative.hsp_profile_isValid(num); }
	public static bool hsp_profile_isOnlineExposed(int num) { return HSPNative.hsp_profile_isOnlineExposed(num); }
	public static string hsp_profile_getLastLoginDate(int num) { return HSPNative.hsp_profile_getLastLoginDate(num); }
	public static int hsp_profile_getRecentPlayedGameNo(int num) { return HSPNative.hsp_profile_getRecentPlayedGameNo(num); }
	public static int hsp_profile_getDetailedProfile(int num) { return HSPNative.hsp_profile_getDetailedProfile(num); }
	/// <summary>
	/// An image URL can be read by profile object number here, or by member number in
	/// getProfileImageURL2. Both take the thumbnail flag.
	/// </summary>
	public static string hsp_profile_getProfileImageURL(int num, bool isThumbnail) { return HSPNative.hsp_profile_getProfileImageURL(num, isThumbnail); }
	public static string hsp_profile_getProfileImageURL2(long memberNo, bool isThumbnail) { return HSPNative.hsp_profile_getProfileImageURL2(memberNo, isThumbnail); }
	/// <summary>
	/// Member numbers go out as a long array. OnHSPAnswer reads the image URL answer as a
	/// count-prefixed string list.
	/// </summary>
	public static void hsp_profile_requestProfileImageUrls(long[] memberNos, bool isThumbnail, int handlerNum) { HSPNative.hsp_profile_requestProfileImageUrls(memberNos, isThumbnail, handlerNum); }
	/// <summary>
	/// The loadProfiles answer carries profile object numbers, and the queryCurrentGameNos answer
	/// carries long-to-int pairs. Both go out with a long array of member numbers.
	/// </summary>
	public static void hsp_profile_loadProfiles(long[] memberNos, int handlerNum) { HSPNative.hsp_profile_loadProfiles(memberNos, handlerNum); }
	public static void hsp_profile_queryCurrentGameNos(long[] memberNos, int handlerNum) { HSPNative.hsp_profile_queryCurrentGameNos(memberNos, handlerNum); }
	public static void hsp_profile_loadDetailedProfile(int num, int handlerNum) { HSPNative.hsp_profile_loadDetailedProfile(num, handlerNum); }
	/// <summary>
	/// The detailedProfile getters take the number of a detailed profile object. Age, gender and
	/// relation types come back as ints.
	/// </summary>
	public static string hsp_detailedProfile_toString(int num) { return HSPNative.hsp_detailedProfile_toString(num); }
	public static bool hsp_detailedProfile_isAdmin(int num) { return HSPNative.hsp_detailedProfile_isAdmin(num); }
	public static int hsp_detailedProfile_getRelationTypeFromMe(int num) { return HSPNative.hsp_detailedProfile_getRelationTypeFromMe(num); }
	public static int hsp_detailedProfile_getRelationTypeToMe(int num) { return HSPNative.hsp_detailedProfile_getRelationTypeToMe(num); }
	public static bool hsp_detailedProfile_isNicknameChanged(int num) { return HSPNative.hsp_detailedProfile_isNicknameChanged(num); }
	public static int hsp_detailedProfile_getAge(int num) { return HSPNative.hsp_detailedProfile_getAge(num); }
	public static int hsp_detailedProfile_getGender(int num) { return HSPNative.hsp_detailedProfile_getGender(num); }
	public static string hsp_detailedProfile_getTodayWords(int num) { return HSPNative.hsp_detailedProfile_getTodayWords(num); }
	public static bool hsp_detailedProfile_isAgeExposed(int num) { return HSPNative.hsp_detailedProfile_isAgeExposed(num); }
	public static bool hsp_detailedProfile_isGenderExposed(int num) { return HSPNative.hsp_detailedProfile_isGenderExposed(num); }
	/// <summary>
	/// The punishment getters and the idp getters take a second int that selects the punishment
	/// type or the idp code.
	/// </summary>
	public static int hsp_detailedProfile_getPunishmentCount(int num, int punishmentType) { return HSPNative.hsp_detailedProfile_getPunishmentCount(num, punishmentType); }
	public static string hsp_detailedProfile_getPunishmentEndDate(int num, int punishmentType) { return HSPNative.hsp_detailedProfile_getPunishmentEndDate(num, punishmentType); }
	public static bool hsp_detailedProfile_isIdpIDExposed(int num, int idpCode) { return HSPNative.hsp_detailedProfile_isIdpIDExposed(num, idpCode); }
	public static string hsp_detailedProfile_getIdpID(int num, int idpCode) { return HSPNative.hsp_detailedProfile_getIdpID(num, idpCode); }
	/// <summary>
	/// Returns a single string, not a list.
	/// </summary>
	public static string hsp_detailedProfile_getPlayedGameNoList(int num) { return HSPNative.hsp_detailedProfile_getPlayedGameNoList(num); }
	public static string hsp_detailedProfile_getGameUserData(int num) { return HSPNative.hsp_detailedProfile_getGameUserData(num); }
	public static string hsp_facebookProfile_toString(int num) { return HSPNative.hsp_facebookProfile_toString(num); }
	public static string hsp_facebookProfile_getFacebookId(int num) { return HSPNative.hsp_facebookProfile_getFacebookId(num); }
	public static long hsp_facebookProfile_getMemberNo(int num) { return HSPNative.hsp_facebookProfile_getMemberNo(num); }
	public static bool hsp_facebookProfile_isMyFriend(int num) { return HSPNative.hsp_facebookProfile_isMyFriend(num); }
	/// <summary>
	/// The myProfile getters take the number of the my-profile object.
	/// </summary>
	public static string hsp_myProfile_toString(int num) { return HSPNative.hsp_myProfile_toString(num); }
	public static string hsp_myProfile_getDrametorID(int num) { return HSPNative.hsp_myProfile_getDrametorID(num); }
	public static bool hsp_myProfile_useAddressBook(int num) { return HSPNative.hsp_myProfile_useAddressBook(num); }
	public static string hsp_myProfile_getPhoneNo(int num) { return HSPNative.hsp_myProfile_getPhoneNo(num); }
	/// <summary>
	/// loadMyProfile needs only a handler number. The other myProfile requests take the my-profile
	/// object number first and the handler number last.
	/// </summary>
	public static void hsp_myProfile_loadMyProfile(int handlerNum) { HSPNative.hsp_myProfile_loadMyProfile(handlerNum); }
	public static void hsp_myProfile_reportNickname(int num, string nickname, int handlerNum) { HSPNative.hsp_myProfile_reportNickname(num, nickname, handlerNum); }
	public static void hsp_myProfile_reportTodayWords(int num, string todayWords, int handlerNum) { HSPNative.hsp_myProfile_reportTodayWords(num, todayWords, handlerNum); }
	public static void hsp_myProfile_uploadProfileImage(int num, int handlerNum) { HSPNative.hsp_myProfile_uploadProfileImage(num, handlerNum); }
	public static void hsp_myProfile_deleteProfileImage(int num, int handlerNum) { HSPNative.hsp_myProfile_deleteProfileImage(num, handlerNum); }
	public static void hsp_myProfile_requestCertificationNo(int num, string phoneNo, int handlerNum) { HSPNative.hsp_myProfile_requestCertificationNo(num, phoneNo, handlerNum); }
	public static void hsp_myProfile_requestCertificationNo2(int num, string phoneNo, string email, int handlerNum) { HSPNative.hsp_myProfile_requestCertificationNo2(num, phoneNo, email, handlerNum); }
	/// <summary>
	/// The certification number goes out as an int.
	/// </summary>
	public static void hsp_myProfile_reportPhoneNo(int num, int certificationNo, int handlerNum) { HSPNative.hsp_myProfile_reportPhoneNo(num, certificationNo, handlerNum); }
	/// <summary>
	/// The birth date goes out as three ints: year, month and day.
	/// </summary>
	public static void hsp_myProfile_reportBirthDate(int num, int year, int month, int day, int handlerNum) { HSPNative.hsp_myProfile_reportBirthDate(num, year, month, day, handlerNum); }
	public static void hsp_myProfile_reportGender(int num, int gender, int handlerNum) { HSPNative.hsp_myProfile_reportGender(num, gender, handlerNum); }
	public static void hsp_myProfile_reportIdpID(int num, int idpCode, string id, int handlerNum) { HSPNative.hsp_myProfile_reportIdpID(num, idpCode, id, handlerNum); }
	public static void hsp_myProfile_reportGameUserData(int num, string gameUserData, int handlerNum) { HSPNative.hsp_myProfile_reportGameUserData(num, gameUserData, handlerNum); }
	public static void hsp_myProfile_confirmToExposeOnline(int num, bool confirm, int handlerNum) { HSPNative.hsp_myProfile_confirmToExposeOnline(num, confirm, handlerNum); }
	public static void hsp_myProfile_confirmToExposeAge(int num, bool confirm, int handlerNum) { HSPNative.hsp_myProfile_confirmToExposeAge(num, confirm, handlerNum); }
	public static void hsp_myProfile_confirmToExposeGender(int num, bool confirm, int handlerNum) { HSPNative.hsp_myProfile_confirmToExposeGender(num, confirm, handlerNum); }
	/// <summary>
	/// This call also takes the idp code before the confirm flag.
	/// </summary>
	public static void hsp_myProfile_confirmToExposeIdpID(int num, int idpCode, bool confirm, int handlerNum) { HSPNative.hsp_myProfile_confirmToExposeIdpID(num, idpCode, confirm, handlerNum); }
	public static void hsp_myProfile_confirmToUseAddressbook(int num, bool confirm, int handlerNum) { HSPNative.hsp_myProfile_confirmToUseAddressbook(num, confirm, handlerNum); }
	/// <summary>
	/// The oAuth20 getters take an object number and return strings, except hasAccessToken, which
	/// returns a bool.
	/// </summary>
	public static string hsp_oAuth20_getServiceProvider(int num) { return HSPNative.hsp_oAuth20_getServiceProvider(num); }
	public static string hsp_oAuth20_getConsumerKey(int num) { return HSPNative.hsp_oAuth20_getConsumerKey(num); }
	public static string hsp_oAuth20_getConsumerSecret(int num) { return HSPNative.hsp_oAuth20_getConsumerSecret(num); }
	public static bool hsp_oAuth20_hasAccessToken(int num) { return HSPNative.hsp_oAuth20_hasAccessToken(num); }
	public static string hsp_oAuth20_getAccessToken(int num) { return HSPNative.hsp_oAuth20_getAccessToken(num); }

	// payment
	public static bool hsp_payment_purchase(string productId, int handlerNum) { return HSPNative.hsp_payment_purchase(productId, handlerNum); }
	/// <summary>
	/// Both purchase calls return a bool at once and also take a handler number, answered through
	/// OnHSPAnswer. purchase2 adds a receiver member number.
	/// </summary>
	public static bool hsp_payment_purchase2(string productId, long receiverMemberNo, int handlerNum) { return HSPNative.hsp_payment_purchase2(productId, receiverMemberNo, handlerNum); }
	public static bool hsp_payment_closePaymentService() { return HSPNative.hsp_payment_closePaymentService(); }
	/// <summary>
	/// Product infos come back as object numbers after the result. The Google IAB request below
	/// sends product ids as an array and is answered without a result number.
	/// </summary>
	public static void hsp_payment_requestProductInfos(int handlerNum) { HSPNative.hsp_payment_requestProductInfos(handlerNum); }
	public static void hsp_payment_requestGoogleIabProductInfos(string[] productIds, int handlerNum) { HSPNative.hsp_payment_requestGoogleIabProductInfos(productIds, handlerNum); }
	/// <summary>
	/// The productInfo getters take a product info object number. The price comes back as a double,
	/// while the valid dates and the item info list come back as strings.
	/// </summary>
	public static string hsp_productInfo_toString(int num) { return HSPNative.hsp_productInfo_toString(num); }
	public static string hsp_productInfo_getProductID(int num) { return HSPNative.hsp_productInfo_getProductID(num); }
	public static string hsp_productInfo_getProductName(int num) { return HSPNative.hsp_productInfo_getProductName(num); }
	public static string hsp_productInfo_getProductDescription(int num) { return HSPNative.hsp_productInfo_getProductDescription(num); }
	public static string hsp_productInfo_getProductInformation(int num) { return HSPNative.hsp_productInfo_getProductInformation(num); }
	public static string hsp_productInfo_getCurrency(int num) { return HSPNative.hsp_productInfo_getCurrency(num); }
	public static double hsp_productInfo_getPrice(int num) { return HSPNative.hsp_productInfo_getPrice(num); }
	public static string hsp_productInfo_getValidStartDate(int num) { return HSPNative.hsp_productInfo_getValidStartDate(num); }
	public static string hsp_productInfo_getValidEndDate(int num) { return HSPNative.hsp_productInfo_getValidEndDate(num); }
	public static string hsp_productInfo_getItemInfoList(int num) { return HSPNative.hsp_productInfo_getItemInfoList(num); }

	// twitter
	public static void hsp_twitter_login(bool force, int handlerNum) { HSPNative.hsp_twitter_login(force, handlerNum); }
	/// <summary>
	/// The Twitter requests all take handlerNum last. The feed calls take doAuthentication first,
	/// and the ImagePath variants add an image path after the message.
	/// </summary>
	public static void hsp_twitter_logout(int handlerNum) { HSPNative.hsp_twitter_logout(handlerNum); }
	public static void hsp_twitter_verifyAuthentication(int handlerNum) { HSPNative.hsp_twitter_verifyAuthentication(handlerNum); }
	public static void hsp_twitter_feed(bool doAuthentication, string message, int handlerNum) { HSPNative.hsp_twitter_feed(doAuthentication, message, handlerNum); }
	public static void hsp_twitter_feedScreenShot(bool doAuthentication, string message, int handlerNum) { HSPNative.hsp_twitter_feedScreenShot(doAuthentication, message, handlerNum); }
	public static void hsp_twitter_feedImagePath(bool doAuthentication, string message, string imagePath, int handlerNum) { HSPNative.hsp_twitter_feedImagePath(doAuthentication, message, imagePath, handlerNum); }
	public static void hsp_twitter_feedByUI(bool doAuthentication, string message, int handlerNum) { HSPNative.hsp_twitter_feedByUI(doAuthentication, message, handlerNum); }
	public static void hsp_twitter_feedScreenShotByUI(bool doAuthentication, string message, int handlerNum) { HSPNative.hsp_twitter_feedScreenShotByUI(doAuthentication, message, handlerNum); }
	public static void hsp_twitter_feedImagePathByUI(bool doAuthentication, string message, string imagePath, int handlerNum) { HSPNative.hsp_twitter_feedImagePathByUI(doAuthentication, message, imagePath, handlerNum); }
	/// <summary>
	/// requestUserName and requestFriendList take an id code string, whereas requestFriendInfos
	/// takes its id codes as a long array.
	/// </summary>
	public static void hsp_twitter_requestUserName(string idCode, int handlerNum) { HSPNative.hsp_twitter_requestUserName(idCode, handlerNum); }
	public static void hsp_twitter_requestFriendList(string idCode, int handlerNum) { HSPNative.hsp_twitter_requestFriendList(idCode, handlerNum); }
	public static void hsp_twitter_requestFriendInfos(long[] idCodes, int handlerNum) { HSPNative.hsp_twitter_requestFriendInfos(idCodes, handlerNum); }

	// ui
	public static int hsp_uiFactory_getUiUri(string action) { return HSPNative.hsp_uiFactory_getUiUri(action); }
	/// <summary>
	/// launch takes a ui uri object number and returns a bool. getCurrentView returns an int, and
	/// isShow returns a bool.
	/// </summary>
	public static bool hsp_uiLauncher_launch(int uiUriNum) { return HSPNative.hsp_uiLauncher_launch(uiUriNum); }
	public static int hsp_uiLauncher_getCurrentView() { return HSPNative.hsp_uiLauncher_getCurrentView(); }
	public static void hsp_uiLauncher_closeAllView() { HSPNative.hsp_uiLauncher_closeAllView(); }
	public static bool hsp_uiLauncher_isShow() { return HSPNative.hsp_uiLauncher_isShow(); }
	/// <summary>
	/// The uiUri calls take the uri object's number. Parameters are string key and value pairs, and
	/// setParameter writes one of them.
	/// </summary>
	public static string hsp_uiUri_toString(int num) { return HSPNative.hsp_uiUri_toString(num); }
	public static string hsp_uiUri_getAction(int num) { return HSPNative.hsp_uiUri_getAction(num); }
	public static bool hsp_uiUri_containsParameter(int num, string key) { return HSPNative.hsp_uiUri_containsParameter(num, key); }
	public static string hsp_uiUri_getParameter(int num, string key) { return HSPNative.hsp_uiUri_getParameter(num, key); }
	public static void hsp_uiUri_setParameter(int num, string key, string val) { HSPNative.hsp_uiUri_setParameter(num, key, val); }
}
