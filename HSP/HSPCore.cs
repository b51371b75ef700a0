using UnityEngine;
using System;
using System.Net.NetworkInformation;
using System.Collections.Generic;

/// <summary>
/// SDK 초기화, 핵심 기능을 수행합니다.
/// 
/// HSPCore.java 대응
/// </summary>
public class HSPCore {
	public interface HSPBeforeLoginListener {
		/// <summary>
		/// Raises the before login event.
		/// </summary>
		void OnBeforeLogin();
	}
	
	public interface HSPAfterLoginListener {
		/// <summary>
		/// Raises the after login event.
		/// </summary>
		void OnAfterLogin();
	}
	
	public interface HSPBeforeLogoutListener {
		/// <summary>
		/// Raises the before logout event.
		/// </summary>
		void OnBeforeLogout();
	}
	
	public interface HSPAfterLogoutListener {
		/// <summary>
		/// Raises the after logout event.
		/// </summary>
		void OnAfterLogout();
	}

	public interface HSPBeforeMappingToAccountListener {
		/// <summary>
		/// Raises the before mapping to account event.
		/// idp와 ID맵핑 동작 전에 요청됩니다.
		/// 
		/// @see HSPCore::requestMappingToAccount()
		/// </summary>
		void OnBeforeMappingToAccount();
	}

	public interface HSPAfterMappingToAccountListener {
		/// <summary>
		/// Raises the after mapping to account event.
		/// idp와 ID맵핑 동작 후에 요청됩니다.
		/// 
		/// @see HSPCore::requestMappingToAccount()
		/// </summary>
		void OnAfterMappingToAccount();
	}

	public interface HSPSuspendCB {
		/// <summary>
		/// 유저 정지 상태 확인 결과를 콜백합니다.
		/// </summary>
		/// <param name="result">Result.</param>
		void OnSuspend(HSPResult result);
	}

	public interface HSPWithdrawAccountCB {
		/// <summary>
		/// 계정 탈퇴 결과를 콜백합니다.
		/// </summary>
		/// <param name="result">Result.</param>
		void OnAccountWithdraw(HSPResult result);
	}

	public interface HSPLoginCB {
		/// <summary>
		/// 로그인 결과를 콜백합니다.
		/// </summary>
		/// <param name="result">Result.</param>
		/// <param name="isPlayable">사용 제한 표시할 건지의 여부</param>
		void OnLogin(HSPResult result, bool isPlayable);
	}
	
	public interface HSPLogoutCB {
		/// <summary>
		/// 로그아웃 결과를 콜백합니다.
		/// </summary>
		/// <param name="result">Result.</param>
		void OnLogout(HSPResult result);
	}

	public interface HSPRequestServerUTCCB {
		/// <summary>
		/// 서버 시간을 콜백합니다.
		/// </summary>
		/// <param name="serverTime">Server time.</param>
		/// <param name="result">Result.</param>
		void OnServerUTCReceive( DateTime serverTime, HSPResult result );
	}

	/// <summary>
	/// 계정간 ID 맵핑 시 콜백해줍니다.
	/// </summary>
	public interface HSPRequestMappingToAccountCB {
		/// <summary>
		/// Raises the idp IDM ap event.
		/// </summary>
		/// <param name="result">Result.</param>
		void OnIdpIDMap( HSPResult result );
	}
	public interface HSPReMappingAndMemberNoCB {
		/// <summary>
		/// Raises the idp IDM ap event.
		/// </summary>
		/// <param name="result">Result.</param>
		/// <param name="prevMemberNo">PrevMemberNo</param>
		void OnIdpIDMap( HSPResult result, long prevMemberNo);
	}
	/// <summary>
	/// 게스트 멤버번호 변경 콜백.
	/// </summary>
	public interface HSPRequestChangeGuestMemberNoCB {
		/// <summary>
		/// 게스트 멤버번호 변경 콜백.
		/// </summary>
		/// <param name="result">Result.</param>
		void OnChangeGuestMemberNo( HSPResult result );
	}
    private static HSPCore sInstance;
    
	/// <summary>
	/// 로그인 타입입니다.
	/// </summary>
	public enum HSPLoginType
	{
		/// <summary>
		/// The explicit 0 keeps UNKNOWN as the enum's default value, and the members after it count
		/// up from there.
		/// </summary>
		UNKNOWN = 0,
		GUEST,				// 게스트 로그인
		GSQUARE,			// 정식 회원 로그인
		FACEBOOK,			// 페이스북 로그인
		KAKAO,				// 카카오톡 로그인
		CREATING_ACCOUNT, 	// 계정 준비중
		TOAST,              // TOAST (PAYCO 기반)
        PAYCO,              // PAYCO
        GOOGLE              // GOOGLE
	};

	/// <summary>
	/// 계정간 ID 맵핑 타입입니다.
	/// </summary>
	public enum HSPMappingType {
		HANGAME,
		EMAIL,
		FACEBOOK,			// 페이스북
		TWITTER,			// 트위터
		BAND,				// BAND
		GOOGLE				// GOOGLE
	};

	/// <summary>
	/// OAuth Provider 종류입니다.
	/// </summary>
	public enum HSPOAuthProviderType {
		TWITTER, MIXI, FACEBOOK, YAHOO, GOOGLE, HANGAME, NAVER, LINE, KAKAO, GREE, HANGAME_EX, GSQUARE, POKETROKET, NEID, 
		GUEST, EMAIL, HANGAME_JP, HANGAME_JP_EMAIL, PAYCO, BAND, AUTO, NOSH
	}

	/// <summary>
	/// SDK 상태
	/// </summary>
	public enum HSPState
	{
		HSP_STATE_INIT = 0,		//init 완료 직후 상태
		HSP_STATE_ONLINE,		//온라인 상태
		HSP_STATE_OFFLINE,		//오프라인 상태
		HSP_STATE_UNAVAILABLE,	//통신이 불가능한 상태
		HSP_STATE_LOADED,
		HSP_STATE_REAL
	}

	/// <summary>
	/// Creates the instance.
	/// </summary>
	/// <returns><c>true</c>, if instance was created, <c>false</c> otherwise.</returns>
	/// <param name="gameNo">Game no.</param>
	/// <param name="gameID">Game 서비스명(클라이언트 구분자).</param>
	/// <param name="gameVersion">Game version.</param>
	private static HSPServiceProperties sServiceProperties = new HSPServiceProperties();
	/// <summary>
	/// The shared HSPCore is created only when the native create returns true, so GetInstance stays
	/// null until a call here succeeds. The controller object's name is read once here and handed
	/// to the native side.
	/// </summary>
	public static bool CreateInstance(int gameNo, String gameID, String gameVersion) {
		HSPUnityPlugin.Log("[HSPCore] CreateInstance");
		bool createInstance = HSPUnityPluginController.hsp_core_createInstance(gameNo, gameID, gameVersion, HSPUnityPlugin.instance.controller.name);
		if(createInstance) {
			sInstance = new HSPCore();
		}
		
		return createInstance;
	}
	
	/// <summary>
	/// Gets the instance.
	/// </summary>
	/// <returns>The instance.</returns>
	public static HSPCore GetInstance() {
		// Returns null until CreateInstance has succeeded, so creation must come first.
		return sInstance;
	}
	
	/// <summary>
	/// 설정한 게임 번호의 Service Properties가 존재하는지 확인하고 반환한다. 
	/// 게임 번호는 Dashboard에 명기되어 있다.
	/// </summary>
	/// <returns>The service properties.</returns>
	public HSPServiceProperties GetServiceProperties() {
		HSPUnityPlugin.Log("[HSPCore] GetServiceProperties");
		int servicePropertiesNum = HSPUnityPluginController.hsp_core_getServiceProperties();
		// Any non-negative native result counts as present and returns the one static
		// HSPServiceProperties built with the class, so every call shares the same object. A
		// negative result gives null.
		if(servicePropertiesNum >= 0) {
			return sServiceProperties;
		}
		
		return null;
	}
	
	/// <summary>
	/// Gets the game no.
	/// </summary>
	/// <returns>The game no.</returns>
	public int GetGameNo() {
		HSPUnityPlugin.Log("[HSPCore] GetGameNo");
		return HSPUnityPluginController.hsp_core_getGameNo();
	}
	
	/// <summary>
	/// Gets the game I.
	/// </summary>
	/// <returns>The game I.</returns>
	public String GetGameID() {
		HSPUnityPlugin.Log("[HSPCore] GetGameID");
		return HSPUnityPluginController.hsp_core_getGameID();
	}
	
	/// <summary>
	/// Gets the game version.
	/// </summary>
	/// <returns>The game version.</returns>
	public String GetGameVersion() {
		HSPUnityPlugin.Log("[HSPCore] GetGameVersion");
		return HSPUnityPluginController.hsp_core_getGameVersion();
	}
	
	//비동기 콜백
	/// <summary>
	/// Removes the after login listener.
	/// </summary>
	/// <param name="listener">Listener.</param>
	public void RemoveAfterLoginListener( HSPAfterLoginListener listener ) {
		// Removing a listener that was never added does nothing because of the Contains check.
		if( HSPUnityPluginController.sReceiveAfterLoginListenerSet.Contains( listener ) )
			HSPUnityPluginController.sReceiveAfterLoginListenerSet.Remove( listener );
	}

	/// <summary>
	/// Removes the after logout listener.
	/// </summary>
	/// <param name="listener">Listener.</param>
	public void RemoveAfterLogoutListener( HSPAfterLogoutListener listener ) {
		if( HSPUnityPluginController.sReceiveAfterLogoutListenerSet.Contains( listener ) )
			HSPUnityPluginController.sReceiveAfterLogoutListenerSet.Remove( listener );
	}

	/// <summary>
	/// Adds the after login listener.
	/// </summary>
	/// <param name="listener">Listener.</param>
	public void AddAfterLoginListener( HSPAfterLoginListener listener ) {
		HSPUnityPlugin.Log("[HSPCore] AddAfterLoginListener");
		// The listener sets are static on the controller, so registrations are shared across
		// callers and outlive any single HSPCore instance. Keep the listener reference to remove
		// it later.
		HSPUnityPluginController.sReceiveAfterLoginListenerSet.Add( listener );
	}

	/// <summary>
	/// Adds the after logout listener.
	/// </summary>
	/// <param name="listener">Listener.</param>
	public void AddAfterLogoutListener( HSPAfterLogoutListener listener ) {
		HSPUnityPlugin.Log("[HSPCore] AddAfterLogoutListener");
		HSPUnityPluginController.sReceiveAfterLogoutListenerSet.Add( listener );
	}
	
	/// <summary>
	/// 
	///  @brief idp와 ID 맵핑 작업 후에 호출된다.
	///  
	///  드론 방벽 탈퇴/복귀, 게임내 설정에서 방벽 탈퇴/복귀 등이 있다.
	///  게임 화면/구조에 따라 해당 되는 작업이 다를수 있으므로, AfterMappingToAccountListener는 사용하지 않아도 된다.
	///  updateUserData()를 가능한 시점에서 항상 호출한다는 방침을 지켜주기 바란다.
	///  드론에 서버 방벽과 클라이언트 방벽이 나뉘어져 있어 서버 방벽 해제는 다 된것인데, 클라이언트 방벽이 적용되지 않아, 플레이가 불가능한 상태가 되면 고객센터로 CS가 들어오기 때문이다.
	/// </summary>
	/// <param name="listener">Listener.</param>
	public void AddAfterMappingToAccountListener( HSPAfterMappingToAccountListener listener ) {
		HSPUnityPlugin.Log("[HSPCore] AddAfterMappingToAccountListener");
		HSPUnityPluginController.sReceiveAfterMappingToAccountListenerSet.Add(listener);
	}

	/// <summary>
	/// Adds the before login listener.
	/// </summary>
	/// <param name="listener">Listener.</param>
	public void AddBeforeLoginListener( HSPBeforeLoginListener listener ) {
		HSPUnityPlugin.Log("[HSPCore] AddBeforeLoginListener");
		HSPUnityPluginController.sReceiveBeforeLoginListenerSet.Add( listener );
	}

	/// <summary>
	/// Adds the before logout listener.
	/// </summary>
	/// <param name="listener">Listener.</param>
	public void AddBeforeLogoutListener ( HSPBeforeLogoutListener listener ) {
		HSPUnityPlugin.Log("[HSPCore] AddBeforeLogoutListener");
		HSPUnityPluginController.sReceiveBeforeLogoutListenerSet.Add( listener );
	}

	/// <summary>
	/// 
	///  @brief idp와 ID 맵핑 작업 전에 호출된다.
	///  
	///  드론 잠금/잠금 해제 등이 있다.
	///  게임 화면/구조에 따라 해당 되는 작업이 다를수 있으므로, BeforeMappingToAccountListener는 사용하지 않아도 된다.
	/// </summary>
	/// <param name="listener">Listener.</param>
	public void AddBeforeMappingToAccountListener( HSPBeforeMappingToAccountListener listener ) {
		HSPUnityPlugin.Log("[HSPCore] AddBeforeMappingToAccountListener");
		HSPUnityPluginController.sReceiveBeforeMappingToAccountListenerSet.Add(listener);
	}

	//비동기 함수
	/// <summary>
	/// 로그인합니다.
	///
	/// @param callback 로그인 콜백. ( 성공/실패: HSPLoginCBData, 취소: null )
	/// </summary>
	public void Login(bool manualLogin, HSPLoginCB callback) {
		HSPUnityPlugin.Log("[HSPCore] Login");
		// Each request takes its own handler number and registers the callback under it before the
		// native call, so a result that comes back at once still finds it. With a null callback
		// nothing is registered, and the result has no callback on this side.
		int handlerNum = HSPUnityPluginController.getHandlerNum();
		
		if (callback != null)
			HSPUnityPluginController.sHandlerMap.Add(handlerNum, callback);
		
		HSPUnityPluginController.hsp_core_login(manualLogin, handlerNum);
	}

	public void Login(HSPOAuthProviderType oauthProviderType, HSPLoginCB callback) {
		HSPUnityPlugin.Log("[HSPCore] Login with OAuth provider");
		int handlerNum = HSPUnityPluginController.getHandlerNum();
		
		if (callback != null)
			HSPUnityPluginController.sHandlerMap.Add(handlerNum, callback);
		
		// The provider is sent as its ordinal, TWITTER 0 through NOSH 21, so reordering or
		// inserting members of HSPOAuthProviderType changes which provider the native side
		// receives.
		HSPUnityPluginController.hsp_core_login_oauthprovider((int)oauthProviderType, handlerNum);
	}

	/// <summary>
	/// 로그아웃합니다.
	///
	/// @param callback 로그아웃 콜백 (성공/실패: HSPLogoutCBData, 취소: null)
	/// </summary>
	public void Logout(HSPLogoutCB callback) {
		HSPUnityPlugin.Log("[HSPCore] Logout");
		int handlerNum = HSPUnityPluginController.getHandlerNum();
		
		if (callback != null)
			HSPUnityPluginController.sHandlerMap.Add(handlerNum, callback);

		HSPUnityPluginController.hsp_core_logout(handlerNum);
	}
	
	/// <summary>
	/// 유저 정지 상태 확인합니다.
	/// 
	/// @param callback HSPGetSuspendCBData.
	/// </summary>
	public void Suspend(HSPSuspendCB callback) {
		HSPUnityPlugin.Log("[HSPCore] Suspend");
		int handlerNum = HSPUnityPluginController.getHandlerNum();
		
		if (callback != null)
			HSPUnityPluginController.sHandlerMap.Add(handlerNum, callback);

		HSPUnityPluginController.hsp_core_suspend(handlerNum);
	}

	/// <summary>
	/// 계정 탈퇴 처리합니다.
	///
	/// @param callback 계정탈퇴 콜백 ( 성공/실패: HSPWithdrawAccountCBData, 취소: null )
	/// </summary>
	public void WithdrawAccount(HSPWithdrawAccountCB callback) {
		HSPUnityPlugin.Log("[HSPCore] WithdrawAccount");
		int handlerNum = HSPUnityPluginController.getHandlerNum();
		
		if (callback != null)
			HSPUnityPluginController.sHandlerMap.Add(handlerNum, callback);
		
		HSPUnityPluginController.hsp_core_withdrawAccount(handlerNum);
	}

	/// <summary>
	/// 
	/// @brief 계정간 ID 맵핑 처리.
	/// 
	/// 게임설정 메뉴를 거치지 않고 바로 맵핑을 시킬때 사용한다.
	/// OnBeforeMappingToAccountListener 리스너 호출 -> OnAfterMappingToAccountListener 리스너 호출 < 이미 HSP UI 바깥에서 설정했을 경우 중간단을 건너 뛰고 바로 After 호출 >
	/// 실패시 콜백 : AppScreen - Exception - HSPConstants.HSP_ERROR_CANCEL, HSPConstants.HSP_ERROR_MAPPING_FAIL_ALREADY_MAPPED, HSPConstants.HSP_ERROR_MAPPING_FAIL_UNKNOWN
	/// 
	/// @param callback request mapping to account callback
	/// </summary>
	public void RequestMappingToAccount(HSPRequestMappingToAccountCB callback) {
		HSPUnityPlugin.Log("[HSPCore] RequestMappingToAccount - callback");
		int handlerNum = HSPUnityPluginController.getHandlerNum();
		
		if (callback != null)
			HSPUnityPluginController.sHandlerMap.Add(handlerNum, callback);
		
		HSPUnityPluginController.hsp_core_requestMappingToAccount(handlerNum);
	}

	public void RequestMappingToAccount(HSPMappingType mappingType, HSPRequestMappingToAccountCB callback) {
		HSPUnityPlugin.Log("[HSPCore] RequestMappingToAccount by mapping type - mappingType,callback");
		int handlerNum = HSPUnityPluginController.getHandlerNum();
		
		if (callback != null)
			HSPUnityPluginController.sHandlerMap.Add(handlerNum, callback);
		
		// HSPMappingType also goes over as an int, HANGAME 0 through GOOGLE 5, and its order must
		// stay in step with the native numbering.
		HSPUnityPluginController.hsp_core_requestMappingToAccountByType((int) mappingType, handlerNum);
	}

	/// <summary>
	/// 계정간 ID 맵핑 처리.
	///
	/// 게임설정 메뉴를 거치지 않고 바로 맵핑을 시킬때 사용한다.
	/// OnBeforeMappingToAccountListener 리스너 호출 -> OnAfterMappingToAccountListener 리스너 호출 
	/// < 이미 HSP UI 바깥에서 설정했을 경우 중간단을 건너 뛰고 바로 After 호출 > 실패시 콜백 : AppScreen - Exception, 
	///	HSPConstants.HSP_ERROR_CANCEL, HSPConstants.HSP_ERROR_MAPPING_FAIL_ALREADY_MAPPED, HSPConstants.HSP_ERROR_MAPPING_FAIL_UNKNOWN
	///
	/// @param mappingType 맵핑 타입 ( 참고 : HSPMappingType )
	/// @param overwrite true 이면 이미 맵핑 된 계정을 덮어 씌움 | false : 이미 맵핑되어있다는 코드를 리턴 받음
	/// @param callback request mapping to account callback
	/// 
	/// 주의 : 
	/// 이미 서버에 연동된 다른 계정이 있을 경우 false로 호출하면 HSP_ERROR_ILLEGALL_SN 리턴이되며
	/// 해당 리턴에 대한 결과처리는 하지 않으므로 play에는 이상한 결과가 될 수 있음.
	/// </summary>
	public void RequestMappingToAccount(HSPMappingType mappingType, bool overwrite, HSPReMappingAndMemberNoCB callback) {
		HSPUnityPlugin.Log("[HSPCore] RequestMappingToAccount by mapping type - mappingType,overwrite,callback");
		int handlerNum = HSPUnityPluginController.getHandlerNum();
		
		// This overload registers an HSPReMappingAndMemberNoCB, whose callback also receives the
		// previous member number, in the same handler map as the other requests.
		if (callback != null)
			HSPUnityPluginController.sHandlerMap.Add(handlerNum, callback);
		
		HSPUnityPluginController.hsp_core_requestMappingToAccountByTypeOverwrite((int) mappingType, overwrite, handlerNum);
	}

	/// <summary>
	/// 서버 시간을 요청합니다.
	///
	/// @param callback 서버시간 요청 콜백 ( 성공/실패: HSPRequestServerUTCCBData, 취소: null )
	/// </summary>
	public void RequestServerUTC(HSPRequestServerUTCCB callback) {
		HSPUnityPlugin.Log("[HSPCore] RequestServerUTC");
		int handlerNum = HSPUnityPluginController.getHandlerNum();
		
		if (callback != null)
			HSPUnityPluginController.sHandlerMap.Add(handlerNum, callback);
		
		HSPUnityPluginController.hsp_core_requestServerUTC(handlerNum);
	}

	/// <summary>
	/// 
	/// @brief 게스트 멤버번호 변경 요청을 한다.
	/// 
	/// 멤버번호를 변경할 때 SDK 내부적으로 분할전송을 처리한다.
	/// 게스트 로그인 상태에서만 동작한다.
	/// 
	/// @param callback request change guest member no callback
	/// </summary>
	public void RequestChangeGuestMemberNo(HSPRequestChangeGuestMemberNoCB callback) {
		HSPUnityPlugin.Log("[HSPCore] RequestChangeGuestMemberNo");
		int handlerNum = HSPUnityPluginController.getHandlerNum();
		
		if (callback != null)
			HSPUnityPluginController.sHandlerMap.Add(handlerNum, callback);
		
		HSPUnityPluginController.hsp_core_requestChangeGuestMemberNo(handlerNum);
	}

	//동기 연산식
	/// <summary>
	/// 로그인티켓을 반환합니다.
	///
	/// @return 로그인 티켓 값
	/// </summary>
	public String GetTicket() {
		HSPUnityPlugin.Log("[HSPCore] GetTicket");
		return HSPUnityPluginController.hsp_core_getTicket();
	}

	/// <summary>
	/// 로그인 상태를 반환합니다.
	///
	/// @return 로그인 상태
	/// </summary>
	public HSPState GetState() {
		// The native int is cast with no range check. 1 reads as HSP_STATE_ONLINE, and a value
		// above 5 becomes an unnamed HSPState, so the enum order must match the native values.
		return (HSPState) HSPUnityPluginController.hsp_core_getState();
	}
	
	/// <summary>
	/// 회원번호를 반환합니다. (게스트의 경우 게스트 멤버번호를 반환합니다.)
   	///
	/// @return 회원번호
	/// </summary>
	public long GetMemberNo() {
		return HSPUnityPluginController.hsp_core_getMemberNo();
	}

	/// <summary>
	/// 로그인 타입을 반환합니다.
	///
	/// @return 로그인 타입 ( 참고 : HSPLoginType )
	/// </summary>
	public HSPLoginType GetLoginType() {
		// The same cast rule applies here: GUEST is 1 and GOOGLE is 8. A number outside 0 to 8
		// gives an unnamed HSPLoginType, not UNKNOWN.
		return (HSPLoginType) HSPUnityPluginController.hsp_core_getLoginType();
	}
	
	/// <summary>
    /// OAuthProvider로 로그인한 경우에 access token을 구할 수 있습니다.
	/// </summary>
    public String GetOAuthAccessToken() {
        return HSPUnityPluginController.hsp_core_getOAuthAccessToken();
    }
}
