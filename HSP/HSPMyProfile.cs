/*
 * Wraps a profile number handed out by the native plugin and exposes the current user's own
 * profile through it. Getters call straight into HSPUnityPluginController each time, so values
 * come from the native side rather than from C# fields. Each asynchronous method follows one
 * pattern: take a handler number from the controller, store the callback under that number in the
 * shared handler map if one was given, then call the native function with the profile number and
 * the handler number. Change listeners go into a controller-wide set rather than onto an instance,
 * and the nested interfaces define the shapes of those listeners and callbacks.
 */
using UnityEngine;

public class HSPMyProfile : HSPProfile {
	/// <summary>
	/// Identifier of this profile on the native side, set once in the constructor; every instance
	/// method forwards it.
	/// </summary>
	private int mMyProfileNum;

	/// <summary>
	/// The same number goes to the base class and is kept here for the native calls below; no check
	/// is made on its value.
	/// </summary>
	public HSPMyProfile(int myProfileNum) : base(myProfileNum) {
		HSPUnityPlugin.Log("[HSPMyProfile] HSPMyProfile : " + myProfileNum);
		mMyProfileNum = myProfileNum;
	}

	/// <summary>
	/// The text comes from the native side, not from a C# field, so it reflects whatever the plugin
	/// holds for this number at call time.
	/// </summary>
	public override string ToString() {
		HSPUnityPlugin.Log("[HSPMyProfile] ToString");
		return HSPUnityPluginController.hsp_myProfile_toString(mMyProfileNum);
	}

	/// <summary>
	/// Like the other getters, this is a synchronous native call with no caching, so repeated calls
	/// cross into the plugin each time.
	/// </summary>
	public string GetDrametorID() {
		HSPUnityPlugin.Log("[HSPMyProfile] GetDrametorID");
		return HSPUnityPluginController.hsp_myProfile_getDrametorID(mMyProfileNum);
	}

	public bool UseAddressBook() {
		HSPUnityPlugin.Log("[HSPMyProfile] UseAddressBook");
		return HSPUnityPluginController.hsp_myProfile_useAddressBook(mMyProfileNum);
	}

	public string GetPhoneNo() {
		HSPUnityPlugin.Log("[HSPMyProfile] GetPhoneNo");
		return HSPUnityPluginController.hsp_myProfile_getPhoneNo(mMyProfileNum);
	}

	/// <summary>
	/// Static: the listener joins a set held by the controller, not by any HSPMyProfile instance,
	/// so it is shared by all profile objects.
	/// </summary>
	public static void AddMyProfileChangeListener(HSPChangeMyProfileListener listener) {
		HSPUnityPlugin.Log("[HSPMyProfile] AddMyProfileChangeListener");
		HSPUnityPluginController.sChangeMyProfileListenerSet.Add(listener);
	}

	/// <summary>
	/// Static because no profile object is needed yet; the loaded profile arrives later through
	/// HSPLoadMyProfileCB.OnMyProfileLoad together with an HSPResult.
	/// </summary>
	public static void LoadMyProfile(HSPLoadMyProfileCB callback) {
		HSPUnityPlugin.Log("[HSPMyProfile] LoadMyProfile");
		// The handler number is taken even when callback is null, because the native call still
		// needs one.
		int handlerNum = HSPUnityPluginController.getHandlerNum();
		// Registering before the native call means the entry is already in the map when the native
		// side answers; with a null callback nothing is stored but the request still goes out.
		if(callback != null) {
			HSPUnityPluginController.sHandlerMap.Add(handlerNum, callback);
		}
		HSPUnityPluginController.hsp_myProfile_loadMyProfile(handlerNum);
	}

	/// <summary>
	/// Same pattern as LoadMyProfile but scoped to this profile; nickname is forwarded unchanged,
	/// with no null or length check here.
	/// </summary>
	public void ReportNickname(string nickname, HSPReportNicknameCB callback) {
		HSPUnityPlugin.Log("[HSPMyProfile] ReportNickname");
		
		int handlerNum = HSPUnityPluginController.getHandlerNum();
		if(callback != null) {
			HSPUnityPluginController.sHandlerMap.Add(handlerNum, callback);
		}
		HSPUnityPluginController.hsp_myProfile_reportNickname(mMyProfileNum, nickname, handlerNum);
	}

	/// <summary>
	/// todayWords is passed through as given; the outcome arrives in
	/// HSPReportTodayWordsCB.OnReport.
	/// </summary>
	public void ReportTodayWords(string todayWords, HSPReportTodayWordsCB callback) {
		HSPUnityPlugin.Log("[HSPMyProfile] ReportTodayWords");

		int handlerNum = HSPUnityPluginController.getHandlerNum();
		if(callback != null) {
			HSPUnityPluginController.sHandlerMap.Add(handlerNum, callback);
		}
		HSPUnityPluginController.hsp_myProfile_reportTodayWords(mMyProfileNum, todayWords, handlerNum);
	}

	/// <summary>
	/// Takes no image argument; only the profile and handler numbers cross to the native side, so
	/// which image is uploaded is decided there.
	/// </summary>
	public void UploadProfileImage(HSPUploadProfileImageCB callback) {
		HSPUnityPlugin.Log("[HSPMyProfile] UploadProfileImage");
		int handlerNum = HSPUnityPluginController.getHandlerNum();
		if(callback != null) {
			HSPUnityPluginController.sHandlerMap.Add(handlerNum, callback);
		}
		HSPUnityPluginController.hsp_myProfile_uploadProfileImage(mMyProfileNum, handlerNum);
	}

	/// <summary>
	/// Result comes back through HSPDeleteProfileImageCB.OnDelete rather than an OnReport method.
	/// </summary>
	public void DeleteProfileImage(HSPDeleteProfileImageCB callback) {
		HSPUnityPlugin.Log("[HSPMyProfile] DeleteProfileImage");
		int handlerNum = HSPUnityPluginController.getHandlerNum();
		if(callback != null) {
			HSPUnityPluginController.sHandlerMap.Add(handlerNum, callback);
		}
		HSPUnityPluginController.hsp_myProfile_deleteProfileImage(mMyProfileNum, handlerNum);
	}

	/// <summary>
	/// This overload sends only a phone number and maps to hsp_myProfile_requestCertificationNo;
	/// the overload below adds an email and uses a different native entry point.
	/// </summary>
	public void RequestCertificationNo(string phoneNo, HSPRequestCertificationNoCB callback) {
		HSPUnityPlugin.Log("[HSPMyProfile] RequestCertificationNo");

		int handlerNum = HSPUnityPluginController.getHandlerNum();
		if(callback != null) {
			HSPUnityPluginController.sHandlerMap.Add(handlerNum, callback);
		}
		HSPUnityPluginController.hsp_myProfile_requestCertificationNo(mMyProfileNum, phoneNo, handlerNum);
	}

	/// <summary>
	/// Same flow, but phone number and email both go to hsp_myProfile_requestCertificationNo2; the
	/// callback type is shared with the single-argument overload.
	/// </summary>
	public void RequestCertificationNo(string phoneNo, string email, HSPRequestCertificationNoCB callback) {
		HSPUnityPlugin.Log("[HSPMyProfile] RequestCertificationNo");
		
		int handlerNum = HSPUnityPluginController.getHandlerNum();
		if(callback != null) {
			HSPUnityPluginController.sHandlerMap.Add(handlerNum, callback);
		}
		HSPUnityPluginController.hsp_myProfile_requestCertificationNo2(mMyProfileNum, phoneNo, email, handlerNum);
	}

	/// <summary>
	/// The certification number is sent as an int, exactly as received; no range check is done in
	/// C#.
	/// </summary>
	public void ReportPhoneNo(int certificationNo, HSPReportPhoneNoCB callback) {
		HSPUnityPlugin.Log("[HSPMyProfile] ReportPhoneNo");
		int handlerNum = HSPUnityPluginController.getHandlerNum();
		if(callback != null) {
			HSPUnityPluginController.sHandlerMap.Add(handlerNum, callback);
		}
		HSPUnityPluginController.hsp_myProfile_reportPhoneNo(mMyProfileNum, certificationNo, handlerNum);
	}

	/// <summary>
	/// Year, month and day are separate ints forwarded without validation, so an impossible
	/// combination such as month 13 reaches the native side unchanged.
	/// </summary>
	public void ReportBirthDate(int year, int month, int day, HSPReportBirthDateCB callback) {
		HSPUnityPlugin.Log("[HSPMyProfile] ReportBirthDate");
		int handlerNum = HSPUnityPluginController.getHandlerNum();
		if(callback != null) {
			HSPUnityPluginController.sHandlerMap.Add(handlerNum, callback);
		}
		HSPUnityPluginController.hsp_myProfile_reportBirthDate(mMyProfileNum, year, month, day, handlerNum);
	}
	
	/// <summary>
	/// The enum crosses the boundary as its underlying int, so the native side has to share the
	/// numbering of HSPDetailedProfile.HSPGender.
	/// </summary>
	public void ReportGender(HSPDetailedProfile.HSPGender gender, HSPReportGenderCB callback) {
		HSPUnityPlugin.Log("[HSPMyProfile] ReportGender");
		int handlerNum = HSPUnityPluginController.getHandlerNum();
		if(callback != null) {
			HSPUnityPluginController.sHandlerMap.Add(handlerNum, callback);
		}
		HSPUnityPluginController.hsp_myProfile_reportGender(mMyProfileNum, (int)gender, handlerNum);
	}
	
	/// <summary>
	/// idpCode is sent as its int value alongside the id string for that provider.
	/// </summary>
	public void ReportIdpID(HSPDetailedProfile.HSPIDPCode idpCode, string id, HSPReportIdpIDCB callback) {
		HSPUnityPlugin.Log("[HSPMyProfile] ReportIdpID");
		int handlerNum = HSPUnityPluginController.getHandlerNum();
		if(callback != null) {
			HSPUnityPluginController.sHandlerMap.Add(handlerNum, callback);
		}
		HSPUnityPluginController.hsp_myProfile_reportIdpID(mMyProfileNum, (int)idpCode, id, handlerNum);
	}
	
	/// <summary>
	/// gameUserData is an opaque string to this code and is forwarded as is.
	/// </summary>
	public void ReportGameUserData(string gameUserData, HSPReportGameUserDataCB callback) {
		HSPUnityPlugin.Log("[HSPMyProfile] ReportGameUserData");
		int handlerNum = HSPUnityPluginController.getHandlerNum();
		if(callback != null) {
			HSPUnityPluginController.sHandlerMap.Add(handlerNum, callback);
		}
		HSPUnityPluginController.hsp_myProfile_reportGameUserData(mMyProfileNum, gameUserData, handlerNum);
	}

	/// <summary>
	/// Each ConfirmTo method sends one bool flag for this profile; the result arrives through
	/// OnConfirm of the matching callback interface.
	/// </summary>
	public void ConfirmToExposeOnline(bool confirm, HSPConfirmToExposeOnlineCB callback) {
		HSPUnityPlugin.Log("[HSPMyProfile] ConfirmToExposeOnline");
		int handlerNum = HSPUnityPluginController.getHandlerNum();
		if(callback != null) {
			HSPUnityPluginController.sHandlerMap.Add(handlerNum, callback);
		}
		HSPUnityPluginController.hsp_myProfile_confirmToExposeOnline(mMyProfileNum, confirm, handlerNum);
	}

	public void ConfirmToExposeAge(bool confirm, HSPConfirmToExposeAgeCB callback) {
		HSPUnityPlugin.Log("[HSPMyProfile] ConfirmToExposeAge");
		int handlerNum = HSPUnityPluginController.getHandlerNum();
		if(callback != null) {
			HSPUnityPluginController.sHandlerMap.Add(handlerNum, callback);
		}
		HSPUnityPluginController.hsp_myProfile_confirmToExposeAge(mMyProfileNum, confirm, handlerNum);
	}

	public void ConfirmToExposeGender(bool confirm, HSPConfirmToExposeGenderCB callback) {
		HSPUnityPlugin.Log("[HSPMyProfile] ConfirmToExposeGender");
		int handlerNum = HSPUnityPluginController.getHandlerNum();
		if(callback != null) {
			HSPUnityPluginController.sHandlerMap.Add(handlerNum, callback);
		}
		HSPUnityPluginController.hsp_myProfile_confirmToExposeGender(mMyProfileNum, confirm, handlerNum);
	}

	/// <summary>
	/// Unlike the other confirm calls, this one also names which identity provider the flag applies
	/// to, sent as the enum's int value.
	/// </summary>
	public void ConfirmToExposeIdpID(HSPDetailedProfile.HSPIDPCode idpCode, bool confirm, HSPConfirmToExposeIdpIDCB callback) {
		HSPUnityPlugin.Log("[HSPMyProfile] ConfirmToExposeIdpID");
		int handlerNum = HSPUnityPluginController.getHandlerNum();
		if(callback != null) {
			HSPUnityPluginController.sHandlerMap.Add(handlerNum, callback);
		}
		HSPUnityPluginController.hsp_myProfile_confirmToExposeIdpID(mMyProfileNum, (int)idpCode, confirm, handlerNum);
	}
	
	/// <summary>
	/// Last of the confirm calls; it follows the same register-then-call order as the others.
	/// </summary>
	public void ConfirmToUseAddressbook(bool confirm, HSPConfirmToUseAddressbookCB callback) {
		HSPUnityPlugin.Log("[HSPMyProfile] ConfirmToUseAddressbook");
		int handlerNum = HSPUnityPluginController.getHandlerNum();
		if(callback != null) {
			HSPUnityPluginController.sHandlerMap.Add(handlerNum, callback);
		}
		HSPUnityPluginController.hsp_myProfile_confirmToUseAddressbook(mMyProfileNum, confirm, handlerNum);
	}

	/// <summary>
	/// Implemented by code that wants to hear about changes to the user's own profile; instances
	/// are collected through AddMyProfileChangeListener. OnMyProfileBirthDateChange hands over an
	/// int named age, not the year, month and day fields that ReportBirthDate sends.
	/// </summary>
	public interface HSPChangeMyProfileListener {
		void OnMyProfileAllPropertiesChange();
		void OnMyProfileNicknameChange(string nickname);
		void OnMyProfileTodayWordsChange(string todayWords);
		void OnMyProfileImageChange();
		void OnMyProfilePhoneNoChange(string phoneNo);
		void OnMyProfileBirthDateChange(int age);
		void OnMyProfileGenderChange(HSPDetailedProfile.HSPGender gender);
		void OnMyProfileIdpIDChange();
		void OnMyProfileGameUserDataChange(string gameUserData);
		void OnMyProfileExposeOnlineChange(bool expose);
		void OnMyProfileExposeAgeChange(bool expose);
		void OnMyProfileExposeGenderChange(bool expose);
		void OnMyProfileExposeIdpIDChange();
		void OnMyProfileUseAddressBookChange(bool use);
	}

	/// <summary>
	/// Result callback for LoadMyProfile; it receives the profile object together with the status.
	/// </summary>
	public interface HSPLoadMyProfileCB {
		void OnMyProfileLoad(HSPMyProfile myProfile, HSPResult result);
	}

	/// <summary>
	/// The remaining interfaces each carry one method taking only an HSPResult, one interface per
	/// operation, so a class can implement several and be passed for each request separately.
	/// </summary>
	public interface HSPReportNicknameCB {
		void OnReport(HSPResult result);
	}

	public interface HSPReportTodayWordsCB {
		void OnReport(HSPResult result);
	}

	public interface HSPUploadProfileImageCB {
		void OnUpload(HSPResult result);
	}
	
	public interface HSPDeleteProfileImageCB {
		void OnDelete(HSPResult result);
	}
	
	public interface HSPRequestCertificationNoCB {
		void OnReport(HSPResult result);
	}

	public interface HSPReportPhoneNoCB {
		void OnReport(HSPResult result);
	}

	public interface HSPReportBirthDateCB {
		void OnReport(HSPResult result);
	}
	
	public interface HSPReportGenderCB {
		void OnReport(HSPResult result);
	}
	
	public interface HSPReportIdpIDCB {
		void OnReport(HSPResult result);
	}
	
	public interface HSPReportGameUserDataCB {
		void OnReport(HSPResult result);
	}

	public interface HSPConfirmToExposeOnlineCB {
		void OnConfirm(HSPResult result);
	}

	public interface HSPConfirmToExposeAgeCB {
		void OnConfirm(HSPResult result);
	}

	public interface HSPConfirmToExposeGenderCB {
		void OnConfirm(HSPResult result);
	}

	public interface HSPConfirmToExposeIdpIDCB {
		void OnConfirm(HSPResult result);
	}

	public interface HSPConfirmToUseAddressbookCB {
		void OnConfirm(HSPResult result);
	}
}
