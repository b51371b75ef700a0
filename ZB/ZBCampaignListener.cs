using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Listens to the analytics SDK's campaign (ad space) and promotion events; the game only logs them.
/// </summary>
public class ZBCampaignListener : Toast.Analytics.CampaignListener
{
	public void OnCampaignVisibilityChanged(string adspaceName, bool show)
	{
		Debug.Log("[Campaign] " + adspaceName + " visible: " + show);
	}

	public void OnCampaignLoadSuccess(string adspaceName)
	{
		Debug.Log("[Campaign] " + adspaceName + " loaded");
	}

	public void OnCampaignLoadFail(string adspaceName, int errorCode, string errorMessage)
	{
		Debug.Log("[Campaign] " + adspaceName + " failed: " + errorCode + " " + errorMessage);
	}

	public void OnMissionComplete(List<string> missionList)
	{
		Debug.Log("[Campaign] missions complete: " + string.Join(",", missionList.ToArray()));
	}
}
