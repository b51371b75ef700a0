/*
 * Wraps a profile object that lives on the native side and is known here only by an integer
 * handle. Every getter passes that handle to a matching HSPUnityPluginController call and converts
 * the reply: enums from ints, a date from a digit string and a list from a packed string. Dispose
 * hands the handle back through hsp_global_releaseObject, so the getters are meant to be called
 * before it.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class HSPDetailedProfile : IDisposable {
	/// <summary>
	/// These enums are passed to or cast from native ints by ordinal, so member order must match
	/// the native values. An out-of-range int still casts, to an unnamed member.
	/// </summary>
	public enum HSPRelationType {
		HSP_RELATIONTYPE_NONE,
		HSP_RELATIONTYPE_FOLLOW,
		HSP_RELATIONTYPE_BLOCK
	}
	
	public enum HSPIDPCode {
		HSP_IDP_ME2DAY,
		HSP_IDP_TWITTER,
		HSP_IDP_FACEBOOK
	}
	
	public enum HSPGender {
		HSP_GENDER_UNKNOWN,
		HSP_GENDER_MALE,
		HSP_GENDER_FEMALE
	}
	
	public enum HSPPunishmentType {
		HSP_PUNISHTYPE_TODAYWORDS,
		HSP_PUNISHTYPE_PROFILEIMAGE
	}
	
	/// <summary>
	/// Handle of the native profile. It is set once by the constructor and passed to every call
	/// below.
	/// </summary>
	private int mDetailedProfileNum;
	
	public HSPDetailedProfile(int detailedProfileNum) {
		HSPUnityPlugin.Log("[HSPDetailedProfile] HSPDetailedProfile : " + detailedProfileNum);
		mDetailedProfileNum = detailedProfileNum;
	}
	
	/// <summary>
	/// Releases the native object for this handle. The field is not cleared, so any later call
	/// still sends the released number.
	/// </summary>
	public void Dispose() {
		HSPUnityPluginController.hsp_global_releaseObject(mDetailedProfileNum);
	}
	
	public override string ToString() {
		HSPUnityPlugin.Log("[HSPDetailedProfile] ToString");
		return HSPUnityPluginController.hsp_detailedProfile_toString(mDetailedProfileNum);
	}
	
	public bool IsAdmin() {
		HSPUnityPlugin.Log("[HSPDetailedProfile] IsAdmin");
		return HSPUnityPluginController.hsp_detailedProfile_isAdmin(mDetailedProfileNum);
	}
	
	public HSPRelationType GetRelationTypeFromMe() {
		HSPUnityPlugin.Log("[HSPDetailedProfile] GetRelationTypeFromMe");
		return (HSPRelationType) HSPUnityPluginController.hsp_detailedProfile_getRelationTypeFromMe(mDetailedProfileNum);
	}
	
	public HSPRelationType GetRelationTypeToMe() {
		HSPUnityPlugin.Log("[HSPDetailedProfile] GetRelationTypeToMe");
		return (HSPRelationType) HSPUnityPluginController.hsp_detailedProfile_getRelationTypeToMe(mDetailedProfileNum);
	}
	
	public bool IsNicknameChanged() {
		HSPUnityPlugin.Log("[HSPDetailedProfile] IsNicknameChanged");
		return HSPUnityPluginController.hsp_detailedProfile_isNicknameChanged(mDetailedProfileNum);
	}
	
	public int GetAge() {
		HSPUnityPlugin.Log("[HSPDetailedProfile] GetAge");
		return HSPUnityPluginController.hsp_detailedProfile_getAge(mDetailedProfileNum);
	}
	
	public HSPGender GetGender() {
		HSPUnityPlugin.Log("[HSPDetailedProfile] GetGender");
		return (HSPGender) HSPUnityPluginController.hsp_detailedProfile_getGender(mDetailedProfileNum);
	}
	
	public string GetTodayWords() {
		HSPUnityPlugin.Log("[HSPDetailedProfile] GetTodayWords");
		return HSPUnityPluginController.hsp_detailedProfile_getTodayWords(mDetailedProfileNum);
	}
	
	public bool IsAgeExposed() {
		HSPUnityPlugin.Log("[HSPDetailedProfile] IsAgeExposed");
		return HSPUnityPluginController.hsp_detailedProfile_isAgeExposed(mDetailedProfileNum);
	}
	
	public bool IsGenderExposed() {
		HSPUnityPlugin.Log("[HSPDetailedProfile] IsGenderExposed");
		return HSPUnityPluginController.hsp_detailedProfile_isGenderExposed(mDetailedProfileNum);
	}
	
	/// <summary>
	/// The type is sent as its ordinal: 0 for today words and 1 for profile image.
	/// </summary>
	public int GetPunishmentCount(HSPPunishmentType type) {
		HSPUnityPlugin.Log("[HSPDetailedProfile] GetPunishmentCount");
		return HSPUnityPluginController.hsp_detailedProfile_getPunishmentCount(mDetailedProfileNum, (int) type);
	}
	
	public DateTime GetPunishmentEndDate(HSPPunishmentType type) {
		HSPUnityPlugin.Log("[HSPDetailedProfile] GetPunishmentEndDate");
        // The native reply must be exactly fourteen digits, in the order year, month, day, hour,
        // minute, second, or ParseExact throws. The null provider means the current culture's
        // format info is used, and the result's Kind is Unspecified.
        string dateStr = HSPUnityPluginController.hsp_detailedProfile_getPunishmentEndDate(mDetailedProfileNum, (int) type);
        return DateTime.ParseExact(dateStr, "yyyyMMddHHmmss", null);
	}
	
	public bool IsIdpIDExposed(HSPIDPCode code) {
		HSPUnityPlugin.Log("[HSPDetailedProfile] IsIdpIDExposed");
		return HSPUnityPluginController.hsp_detailedProfile_isIdpIDExposed(mDetailedProfileNum, (int) code);
	}
	
	public string GetIdpID(HSPIDPCode code) {
		HSPUnityPlugin.Log("[HSPDetailedProfile] GetIdpID");
		return HSPUnityPluginController.hsp_detailedProfile_getIdpID(mDetailedProfileNum, (int) code);
	}
	
	public List<int> GetPlayedGameNoList() {
		HSPUnityPlugin.Log("[HSPDetailedProfile] GetPlayedGameNoList");
		List<int> playedGameNoList = new List<int>();
		
		// The reply is a packed string in which the first integer read is the count and that many
		// game numbers follow. The same string is passed by ref to every GetIntValue call, so the
		// loop relies on each call moving past what it read. A count of zero or less yields an
		// empty list.
		string playedGameNoListData = HSPUnityPluginController.hsp_detailedProfile_getPlayedGameNoList(mDetailedProfileNum);
		int size = 0;
		HSPUnityPlugin.GetIntValue(ref playedGameNoListData, ref size);
		for (int i = 0; i < size; ++i) {
			int playedGameNo = 0;
			HSPUnityPlugin.GetIntValue(ref playedGameNoListData, ref playedGameNo);
			playedGameNoList.Add(playedGameNo);
		}
		
		return playedGameNoList;
	}
	
	public string GetGameUserData() {
		HSPUnityPlugin.Log("[HSPDetailedProfile] GetGameUserData");
		return HSPUnityPluginController.hsp_detailedProfile_getGameUserData(mDetailedProfileNum);
	}
}
