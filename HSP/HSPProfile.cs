/*
 * Wraps a native profile handle and also offers static lookups for groups of members. Instance
 * getters log and forward mProfileNum to the controller. The asynchronous methods take a handler
 * number, store any non-null callback under it in the shared handler map, and pass that number to
 * the native request so the reply can find its callback. The static list methods first copy the
 * member numbers into a long array for the native call. Dispose releases the handle.
 */
using UnityEngine; 
using System.Collections.Generic;

public class HSPProfile : System.IDisposable {
	/*
	   ======================================================================================================
	   인터페이스
	   ======================================================================================================
	 */
	public interface HSPLoadDetailedProfileCB{
		void OnDetailedProfileLoad(HSPDetailedProfile detailedProfile, HSPResult result);
	}

	public interface HSPLoadProfilesCB{
		void OnProfilesLoad(List<HSPProfile> profiles, HSPResult result);
	}

	public interface HSPQueryCurrentGameNosCB{
		void OnCurrentGameNosReceive(Dictionary<long,int> gameNoMap, HSPResult result);
	}

	public interface HSPRequestProileImageUrlsCB{
		void OnProfileImageUrlsReceive(List<string> imageUrls, HSPResult result);
	}

	/// <summary>
	/// Protected, so subclasses reuse this handle for their own native calls.
	/// </summary>
	protected int mProfileNum;
	
	public HSPProfile(int profileNum){
		HSPUnityPlugin.Log("[HSPProfile] HSPProfile : "+profileNum);
		mProfileNum = profileNum;
	}

	public void Dispose(){
		HSPUnityPluginController.hsp_global_releaseObject (mProfileNum);
	}

	public override string ToString(){
		HSPUnityPlugin.Log ("[HSPProfile] ToString");
		return HSPUnityPluginController.hsp_profile_toString (mProfileNum);
	}

	public long GetMemberNo(){
		HSPUnityPlugin.Log ("[HSPProfile] GetMemberNo");
		
		return HSPUnityPluginController.hsp_profile_getMemberNo (mProfileNum);
	}
	
	public string GetNickname(){
		HSPUnityPlugin.Log ("[HSPProfile] GetNickname");
		
		return HSPUnityPluginController.hsp_profile_getNickname (mProfileNum);
	}

	public bool IsValid(){
		HSPUnityPlugin.Log ("[HSPProfile] IsValid");
		
		return HSPUnityPluginController.hsp_profile_isValid(mProfileNum);
	}

	public bool IsOnlineExposed(){
		HSPUnityPlugin.Log ("[HSPProfile] IsOnlineExposed");
		
		return HSPUnityPluginController.hsp_profile_isOnlineExposed (mProfileNum);
	}

	/// <summary>
	/// Expects a 14-digit string with year, month, day, hour, minute and second packed together.
	/// ParseExact throws FormatException for any other shape and ArgumentNullException if the
	/// plugin returns null. The null provider means the current culture is used.
	/// </summary>
	public System.DateTime GetLastLoginDate(){
		HSPUnityPlugin.Log ("[HSPProfile] GetLastLoginDate");
		string lastLoginDate = HSPUnityPluginController.hsp_profile_getLastLoginDate(mProfileNum);
		return System.DateTime.ParseExact(lastLoginDate,"yyyyMMddHHmmss", null);
	}

	public int GetRecentPlayedGameNo(){
		HSPUnityPlugin.Log ("[HSPProfile] GetRecentPlayedGameNo");
		
		return HSPUnityPluginController.hsp_profile_getRecentPlayedGameNo (mProfileNum);
	}

	public HSPDetailedProfile GetDetailedProfile(){
		HSPUnityPlugin.Log ("[HSPProfile] GetDetailedProfile");
		
		// A negative handle is treated as absent and returned as null rather than wrapped. Zero
		// and above become a new HSPDetailedProfile.
		int detailedProfileHandle = HSPUnityPluginController.hsp_profile_getDetailedProfile(mProfileNum);
		if (detailedProfileHandle < 0) {
			return null;
		}
		return new HSPDetailedProfile (detailedProfileHandle);
	}
	
	public string GetProfileImageURL(bool isThumbnail){
		HSPUnityPlugin.Log ("[HSPProfile] GetProfileImageURL");
		
		return HSPUnityPluginController.hsp_profile_getProfileImageURL (mProfileNum, isThumbnail);
	}

	/// <summary>
	/// Static counterpart that needs no profile handle. It looks the URL up by member number
	/// through the second native variant.
	/// </summary>
	public static string GetProfileImageURL(long memberNo, bool isThumbnail){
		HSPUnityPlugin.Log ("[HSPProfile] GetProfileImageURL");
		
		return HSPUnityPluginController.hsp_profile_getProfileImageURL2 (memberNo, isThumbnail);
	}
	
	public static void RequestProfileImageUrls(List<long> memberNos, bool isThumbnail, HSPRequestProileImageUrlsCB callback){
		HSPUnityPlugin.Log ("[HSPProfile] RequestProfileImageUrls");

		int handlerNum = HSPUnityPluginController.getHandlerNum ();
		if (callback != null) {
			HSPUnityPluginController.sHandlerMap.Add (handlerNum, callback);
		}

		// Copies memberNos into an array in list order because the native call takes long[]. A
		// null list throws at Count before anything is sent, though the callback is already
		// registered by then.
		long[] memberNosArray = new long[memberNos.Count];
		int index = 0;
		foreach (long memberNo in memberNos) {
			memberNosArray[index] = memberNo;
			index++;
		}

		HSPUnityPluginController.hsp_profile_requestProfileImageUrls(memberNosArray, isThumbnail, handlerNum);
	}

	public static void LoadProfiles(List<long> memberNos, HSPLoadProfilesCB callback){
		HSPUnityPlugin.Log ("[HSPProfile] LoadProfiles");
		
		int handlerNum = HSPUnityPluginController.getHandlerNum ();
		if (callback != null) {
			HSPUnityPluginController.sHandlerMap.Add (handlerNum, callback);
		}
		
		// Same copy as in RequestProfileImageUrls. An empty list sends an empty array.
		long[] memberNosArray = new long[memberNos.Count];
		int index = 0;
		foreach (long memberNo in memberNos) {
			memberNosArray[index] = memberNo;
			index++;
		}
		
		HSPUnityPluginController.hsp_profile_loadProfiles(memberNosArray, handlerNum);
	}
	
	public static void QueryCurrentGameNos(List<long> memberNos, HSPQueryCurrentGameNosCB callback){
		HSPUnityPlugin.Log ("[HSPProfile] QueryCurrentGameNos");
		
		int handlerNum = HSPUnityPluginController.getHandlerNum ();
		if (callback != null) {
			HSPUnityPluginController.sHandlerMap.Add (handlerNum, callback);
		}
		
		long[] memberNosArray = new long[memberNos.Count];
		int index = 0;
		foreach (long memberNo in memberNos) {
			memberNosArray[index] = memberNo;
			index++;
		}
		
		HSPUnityPluginController.hsp_profile_queryCurrentGameNos(memberNosArray, handlerNum);
	}
	
	/// <summary>
	/// Instance version: the request is keyed by this profile's own handle, and the result arrives
	/// through the registered callback, not a return value.
	/// </summary>
	public void LoadDetailedProfile(HSPLoadDetailedProfileCB callback){
		HSPUnityPlugin.Log ("[HSPProfile] LoadDetailedProfile");
		
		int handlerNum = HSPUnityPluginController.getHandlerNum ();
		if (callback != null) {
			HSPUnityPluginController.sHandlerMap.Add (handlerNum, callback);
		}
		
		HSPUnityPluginController.hsp_profile_loadDetailedProfile(mProfileNum, handlerNum);
	}
}
