using UnityEngine;
/// <summary>
/// SDK에서 필요한 설정 정보들을 구하거나 설정합니다.
/// 
/// HSPConfiguration.java 대응
/// </summary>
public class HSPConfiguration {
	//Debug Level
	public const string HSP_DEBUG_NONE = "NONE";
	public const string HSP_DEBUG_LOW = "LOW";
	public const string HSP_DEBUG_MIDDLE = "MIDDLE";
	public const string HSP_DEBUG_HIGH = "HIGH";
	
	//Locale
	public const string HSP_LOCALE_JP = "JP";
	public const string HSP_LOCALE_KR = "KR";

	//Market Code
	public const string HSP_MARKET_KG = "KG";
	public const string HSP_MARKET_JG = "JG";
	public const string HSP_MARKET_KS = "KS";
	public const string HSP_MARKET_KT = "KT";
	public const string HSP_MARKET_KL = "KL";
	
	/// <summary>
	/// Created lazily on the first GetInstance call and shared by every caller after that. The
	/// object holds no fields, so every setting lives on the native side.
	/// </summary>
	private static HSPConfiguration sInstance = null;
	/// <summary>
	/// SDK에서 사용되고 있는 Configuration 정보를 구합니다.
	/// </summary>
	public static HSPConfiguration GetInstance() {
		if( sInstance == null )
			sInstance = new HSPConfiguration();
		return sInstance;
	}

	/// <summary>
	/// 디바이스 로그인 기동 여부를 확인합니다.
	/// 서비스에 따라 기동시킬수도 아닐 수도 있습니다.
	/// 
	/// @return 디바이스 로그인 기동시킬지의 여부
	/// </summary>
	/// <returns><c>true</c>, if enforced device login was ised, <c>false</c> otherwise.</returns>
	public bool IsEnforcedDeviceLogin() {
		HSPUnityPlugin.Log("[HSPConfiguration] IsEnforcedDeviceLogin");
		// Nothing is cached in C#, so every getter here reads the current native value, including
		// changes made natively after startup.
		return HSPUnityPluginController.hsp_configuration_isEnforcedDeviceLogin();
	}

	/// <summary>
	/// 히오스에서 게임을 따로 만들지의 여부입니다.
	///
	/// @return 히오스 게임 여부
	/// </summary>
	/// <returns><c>true</c>, if real launching zone was ised, <c>false</c> otherwise.</returns>
	public bool IsRealLaunchingZone() {
		HSPUnityPlugin.Log("[HSPConfiguration] IsRealLaunchingZone");
		return HSPUnityPluginController.hsp_configuration_isRealLaunchingZone();
	}

	/// <summary>
	/// HSPConfiguration 중 string 값을 반환합니다.
	///
	/// @param key Configuration 이름
	/// @return 해당 Key에 해당하는 값. (Error : HSP_CONFIGURATION_NO_VALUE)
	/// </summary>
	/// <param name="key">Key.</param>
	public string GetConfigurationItem( string key ) {
		HSPUnityPlugin.Log("[HSPConfiguration] GetConfigurationItem");
		return HSPUnityPluginController.hsp_configuration_getConfigurationItem( key );
	}

	/// <summary>
	/// LNC 하트비트 주기를 구합니다.
	///
	/// @return LNC Heartbeat 주기 (초 단위)
	/// </summary>
	public long GetHeartBeatTimeInterval() {
		HSPUnityPlugin.Log("[HSPConfiguration] GetHeartBeatTimeInterval");
		return HSPUnityPluginController.hsp_configuration_getHeartBeatTimeInterval();
	}

	/// <summary>
	/// 런칭지 접속 주소를 반환합니다.
	///
	/// @return 런칭지 접속 주소
	/// </summary>
	public string GetAddressLaunching() {
		HSPUnityPlugin.Log("[HSPConfiguration] GetAddressLaunching");
		return HSPUnityPluginController.hsp_configuration_getAddressLaunching();
	}

	/// <summary>
	/// 런칭지 이름을 구합니다.
	///
	/// @return 런칭지 이름
	/// </summary>
	public string GetLaunchingZone() {
		HSPUnityPlugin.Log("[HSPConfiguration] GetLaunchingZone");
		return HSPUnityPluginController.hsp_configuration_getLaunchingZone();
	}

	/// <summary>
	/// LNC Refresh 주기를 구합니다.
	///
	/// @return LNC Refresh 주기 (초)
	/// </summary>
	public long GetLncRefreshTimeInterval() {
		HSPUnityPlugin.Log("[HSPConfiguration] GetLncRefreshTimeInterval");
		return HSPUnityPluginController.hsp_configuration_getLncRefreshTimeInterval();
	}

	/// <summary>
	/// 디버그 레벨을 구합니다.
	///
	/// @return debugLevel 디버그 레벨 명칭
	/// </summary>
	public string GetDebugLevel() {
		return HSPUnityPluginController.hsp_configuration_getDebugLevel();
	}

	/// <summary>
	/// 로케일 정보를 반환합니다.
	///
	/// @return locale 국가 코드
	/// </summary>
	public string GetLocale() {
		HSPUnityPlugin.Log("[HSPConfiguration] GetLocale");
		return HSPUnityPluginController.hsp_configuration_getLocale();
	}

	/// <summary>
	/// 계약 코드를 반환합니다.
	///
	/// @return 계약 코드
	/// </summary>
	public string GetMarketCode() {
		HSPUnityPlugin.Log("[HSPConfiguration] GetMarketCode");
		return HSPUnityPluginController.hsp_configuration_getMarketCode();
	}

	/// <summary>
	/// TCP Timeout 시간을 반환합니다.
	///
	/// @return TCP Timeout 시간
	/// </summary>
	public long GetTimeoutTCP() {
		HSPUnityPlugin.Log("[HSPConfiguration] GetTimeoutTCP");
		return HSPUnityPluginController.hsp_configuration_getTimeoutTCP();
	}

	/// <summary>
	/// HTTP Timeout 시간을 반환합니다.
	///
	/// @return HTTP Timeout 시간
	/// </summary>
	public long GetTimeoutHTTP() {
		HSPUnityPlugin.Log("[HSPConfiguration] GetTimeoutHTTP");
		return HSPUnityPluginController.hsp_configuration_getTimeoutHTTP();
	}

	/// <summary>
	/// Resend UDP 사용하는지의 여부를 구합니다..
	///
	/// @return UDP Resend 사용 여부
	/// </summary>
	public bool IsResendFailedData() {
		HSPUnityPlugin.Log("[HSPConfiguration] IsResendFailedData");
		return HSPUnityPluginController.hsp_configuration_isResendFailedData();
	}

	/// <summary>
	/// 버전체크 보여줄 건지의 여부를 구합니다..
	///
	/// @return 버전체크 보여줄 여부
	/// </summary>
	public bool IsShowUiVersionCheck() {
		HSPUnityPlugin.Log("[HSPConfiguration] IsShowUiVersionCheck");
		return HSPUnityPluginController.hsp_configuration_isShowUiVersionCheck();
	}

	/// <summary>
	/// 점검 보여줄 건지의 여부를 구합니다..
	///
	/// @return 점검 보여줄 여부
	/// </summary>
	public bool IsShowUiMaintenance() {
		HSPUnityPlugin.Log("[HSPConfiguration] IsShowUiMaintenance");
		return HSPUnityPluginController.hsp_configuration_isShowUiMaintenance();
	}

	/// <summary>
	/// 인사메세지 보여줄 건지의 여부를 구합니다.
	///
	/// @return 인사메세지 표시 여부
	/// </summary>
	public bool IsShowUiWelcomeMessage() {
		HSPUnityPlugin.Log("[HSPConfiguration] IsShowUiWelcomeMessage");
		return HSPUnityPluginController.hsp_configuration_isShowUiWelcomeMessage();
	}

	/// <summary>
	/// 푸시서버와 연동하는지의 여부를 구합니다.
	///
	/// @return 푸시서버 연동 여부
	/// </summary>
	public bool IsUsePush() {
		HSPUnityPlugin.Log("[HSPConfiguration] IsUsePush");
		return HSPUnityPluginController.hsp_configuration_isUsePush();
	}

	/// <summary>
	/// 디바이스 로그인 기동 여부를 설정합니다.
	///
	/// @param enforcedDeviceLogin 디바이스 로그인 기동 여부
	/// </summary>
	public void SetEnforcedDeviceLogin(bool enforcedDeviceLogin) {
		HSPUnityPlugin.Log("[HSPConfiguration] SetEnforcedDeviceLogin");
		HSPUnityPluginController.hsp_configuration_setEnforcedDeviceLogin(enforcedDeviceLogin);
	}

	/// <summary>
	/// LNC 하트비트 주기를 설정합니다.
	///
	/// @param time LNC 하트비트 주기 (초 단위)
	/// </summary>
	public void SetHeartBeatTimeInterval(long time) {
		HSPUnityPlugin.Log("[HSPConfiguration] SetHeartBeatTimeInterval");
		// The interval is in seconds, matching GetHeartBeatTimeInterval. It is handed over with no
		// range check, so zero or negative values are not rejected here.
		HSPUnityPluginController.hsp_configuration_setHeartBeatTimeInterval(time);
	}

	/// <summary>
	/// 설정값을 수정합니다.
	///
	/// @param key Configuration key.
	/// @param val Configuration value.
	/// </summary>
	public void SetConfigurationItem( string key, string val ) {
		HSPUnityPlugin.Log("[HSPConfiguration] SetConfigurationItem");
		// Key and value reach the native side as given, with no validation or copy kept here.
		// GetConfigurationItem with the same key reads back whatever the native store now holds.
		HSPUnityPluginController.hsp_configuration_setConfigurationItem( key, val );
	}

	/// <summary>
	/// 출시 지역을 설정합니다.
	///
	/// @param launchingZone 출시 지역
	/// </summary>
	public void SetLaunchingZone(string launchingZone) {
		HSPUnityPlugin.Log("[HSPConfiguration] SetLaunchingZone");
		HSPUnityPluginController.hsp_configuration_setLaunchingZone(launchingZone);
	}

	/// <summary>
	/// 런칭지 접속 주소를 설정한다.
	///
	/// @param addressLaunching 런칭지 접속 주소
	/// </summary>
	public void SetAddressLaunching(string addressLaunching) {
		HSPUnityPlugin.Log("[HSPConfiguration] SetAddressLaunching");
		HSPUnityPluginController.hsp_configuration_setAddressLaunching(addressLaunching);
	}

	/// <summary>
	/// LNC refreshTime 간격을 설정합니다.
	///
	/// @param lncRefreshTimeInterval Refresh 주기 (초)
	/// </summary>
	public void SetLncRefreshTimeInterval(long lncRefreshTimeInterval) {
		HSPUnityPlugin.Log("[HSPConfiguration] SetLncRefreshTimeInterval");
		// The interval is in seconds, matching GetLncRefreshTimeInterval, and zero or negative
		// values are not rejected here.
		HSPUnityPluginController.hsp_configuration_setLncRefreshTimeInterval(lncRefreshTimeInterval);
	}

	/// <summary>
	/// 로그 레벨을 설정한다.
	///
	/// @param debugLevel 로그 레벨
	/// </summary>
	public void SetDebugLevel(string debugLevel) {
		HSPUnityPlugin.Log("[HSPConfiguration] SetDebugLevel");
		// The string is passed through without checking it against the HSP_DEBUG_ constants above,
		// so any other text reaches the native side unchanged.
		HSPUnityPluginController.hsp_configuration_setDebugLevel(debugLevel);
	}

	/// <summary>
	/// 로케일을 설정한다.
	///
	/// @param locale 국가코드
	/// </summary>
	public void SetLocale(string locale) {
		HSPUnityPlugin.Log("[HSPConfiguration] SetLocale");
		// The locale is passed through unchecked, and the HSP_LOCALE_ constants above are the
		// values defined in this class.
		HSPUnityPluginController.hsp_configuration_setLocale(locale);
	}

	/// <summary>
	/// 계약 코드를 설정한다.
	///
	/// @param marketCode 계약 코드
	/// </summary>
	public void SetMarketCode(string marketCode) {
		HSPUnityPlugin.Log("[HSPConfiguration] SetMarketCode");
		// The market code is passed through unchecked, and the HSP_MARKET_ constants above are the
		// codes defined in this class.
		HSPUnityPluginController.hsp_configuration_setMarketCode(marketCode);
	}

	/// <summary>
	/// TCP Timeout 시간 설정.
	///
	/// @param timeoutTCP TCP Timeout 시간
	/// </summary>
	public void SetTimeoutTCP(long timeoutTCP) {
		HSPUnityPlugin.Log("[HSPConfiguration] SetTimeoutTCP");
		// This class does not state the unit, so pass the same unit that GetTimeoutTCP returns.
		HSPUnityPluginController.hsp_configuration_setTimeoutTCP(timeoutTCP);
	}

	/// <summary>
	/// HTTP Timeout 시간 설정.
	///
	/// @param timeoutHTTP HTTP Timeout 시간
	/// </summary>
	public void SetTimeoutHTTP(long timeoutHTTP) {
		HSPUnityPlugin.Log("[HSPConfiguration] SetTimeoutHTTP");
		// This class does not state the unit, so pass the same unit that GetTimeoutHTTP returns.
		HSPUnityPluginController.hsp_configuration_setTimeoutHTTP(timeoutHTTP);
	}

	/// <summary>
	/// 인사메시지를 보여줄지를 설정함
	///
	/// @param isShowUiWelcomeMessage 인사메시지 보여줄건지의 여부
	/// </summary>
	public void SetUiWelcomeMessage(bool isShowUiWelcomeMessage) {
		HSPUnityPlugin.Log("[HSPConfiguration] SetUiWelcomeMessage");
		HSPUnityPluginController.hsp_configuration_setUiWelcomeMessage(isShowUiWelcomeMessage);
	}

	/// <summary>
	/// 버전체크를 보여줄지를 설정함
	///
	/// @param isShowUiVersionCheck 버전체크 보여줄건지의 여부
	/// </summary>
	public void SetShowUiVersionCheck(bool isShowUiVersionCheck) {
		HSPUnityPlugin.Log("[HSPConfiguration] SetShowUiVersionCheck");
		HSPUnityPluginController.hsp_configuration_setShowUiVersionCheck(isShowUiVersionCheck);
	}

	/// <summary>
	/// 점검창 보여줄지를 설정함
	///
	/// @param isShowUiMaintenance 점검창 보여줄건지의 여부
	/// </summary>
	public void SetShowUiMaintenance(bool isShowUiMaintenance) {
		HSPUnityPlugin.Log("[HSPConfiguration] SetShowUiMaintenance");
		HSPUnityPluginController.hsp_configuration_setShowUiMaintenance(isShowUiMaintenance);
	}

	/// <summary>
	/// 푸시서버와 연동할지의 여부를 설정합니다.
	///
	/// @param isUsePush 푸시서버 연동할건지의 여부
	/// </summary>
	public void SetUsePush(bool isUsePush) {
		HSPUnityPlugin.Log("[HSPConfiguration] SetUsePush");
		HSPUnityPluginController.hsp_configuration_setUsePush(isUsePush);
	}

	/// <summary>
	/// Resend UDP 사용할지에 대해 설정함
	///
	/// @param isResendFailedData Resend UDP 사용할지의 여부
	/// </summary>
	public void SetResendFailedData(bool isResendFailedData) {
		HSPUnityPlugin.Log("[HSPConfiguration] SetResendFailedData");
		HSPUnityPluginController.hsp_configuration_setResendFailedData(isResendFailedData);
	}
    
    public bool isWebviewHardwareAccelerate()
    {
        HSPUnityPlugin.Log("[HSPConfiguration] isWebviewHardwareAccelerate");
        return HSPUnityPluginController.hsp_configuration_isWebviewHardwareAccelerate();
    }
    
  public void setWebviewHardwareAccelerate(bool webviewHardwareAccelerate)
    {
        // The log line includes the new value, while the other setters log only the method name.
        HSPUnityPlugin.Log("[HSPConfiguration] setWebviewHardwareAccelerate(" + webviewHardwareAccelerate + ")");
        HSPUnityPluginController.hsp_configuration_setWebviewHardwareAccelerate(webviewHardwareAccelerate);
    }
}
