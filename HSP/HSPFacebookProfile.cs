/*
 * Wraps a native Facebook profile held by an integer handle. Each getter forwards the handle to
 * HSPUnityPluginController and logs the value it got back, and Dispose releases the native object.
 */
using UnityEngine;
using System;

public class HSPFacebookProfile : IDisposable {
	
	/// <summary>
	/// Handle of the native object, set only in the constructor. After Dispose it still holds the
	/// released number.
	/// </summary>
	private int mfacebookProfileNum;
	
	public HSPFacebookProfile(int facebookProfileNum) {
		HSPUnityPlugin.Log("[HSPFacebookProfile] HSPFacebookProfile : " + facebookProfileNum);
		mfacebookProfileNum = facebookProfileNum;
	}
	
	public void Dispose() {
		HSPUnityPluginController.hsp_global_releaseObject(mfacebookProfileNum);
	}

	public override string ToString () {
		string res = HSPUnityPluginController.hsp_facebookProfile_toString(mfacebookProfileNum);
		HSPUnityPlugin.Log("[HSPFacebookProfile] ToString : " + res);
		return res;
	}

	public string GetFacebookId () {
		string res = HSPUnityPluginController.hsp_facebookProfile_getFacebookId (mfacebookProfileNum);
		HSPUnityPlugin.Log("[HSPFacebookProfile] GetFacebookId : " + res);
		return res;
	}

	public long GetMemberNo () {
		long res = HSPUnityPluginController.hsp_facebookProfile_getMemberNo (mfacebookProfileNum);
		HSPUnityPlugin.Log("[HSPFacebookProfile] GetMemberNo : " + res);
		return res;
	}

	public bool IsMyFriend () {
		bool res = HSPUnityPluginController.hsp_facebookProfile_isMyFriend (mfacebookProfileNum);
		HSPUnityPlugin.Log("[HSPFacebookProfile] IsMyFriend : " + res);
		return res;
	}
}
