// Stands in for the Toast Analytics SDK (Toast.Analytics.GameAnalytics and its CampaignListener): an analytics and
// promotion service. Nothing is sent anywhere; no promotion is ever available.
using System.Collections.Generic;

namespace Toast.Analytics
{
	public interface CampaignListener
	{
		void OnCampaignVisibilityChanged(string adspaceName, bool show);
		void OnCampaignLoadSuccess(string adspaceName);
		void OnCampaignLoadFail(string adspaceName, int errorCode, string errorMessage);
		void OnMissionComplete(List<string> missionList);
	}

	public static class GameAnalytics
	{
		public const int S_SUCCESS = 0;

		static CampaignListener _CampaignListener;
		static string _UserId;

		public static int initializeSdk(string appId, string companyId, string appVersion, bool useLoggingUserId)
		{
			return S_SUCCESS;
		}

		public static int setCampaignListener(CampaignListener listener)
		{
			_CampaignListener = listener;
			return S_SUCCESS;
		}

		public static int setUserId(string userId, bool useCampaignOrPromotion)
		{
			_UserId = userId;
			return S_SUCCESS;
		}

		public static int traceActivation() { return S_SUCCESS; }
		public static int traceLevelUp(int level) { return S_SUCCESS; }
		public static bool isPromotionAvailable() { return false; }
		public static int launchPromotionPage() { return S_SUCCESS; }
	}
}
