using System;
using System.Collections.Generic;

/// <summary>
/// Wraps a native ranking object by its number. LoadRankings hands a list of them to the callback;
/// the caller disposes each.
/// </summary>
public class HSPRanking : IDisposable {
	/// <summary>
	/// Sent to the native side as its ordinal.
	/// </summary>
	public enum HSPRankingPeriod {
		DAILY
	}

	public interface HSPLoadRankingsCB {
		void OnRankingsLoad(List<HSPRanking> rankings, int repFactor, HSPRankingPeriod repPeriod, HSPResult result);
	}

	private int mRankingNum;

	public HSPRanking(int rankingNum) {
		HSPUnityPlugin.Log("[HSPRanking] HSPRanking : " + rankingNum);
		mRankingNum = rankingNum;
	}

	public void Dispose() {
		HSPUnityPluginController.hsp_global_releaseObject(mRankingNum);
	}

	public override string ToString() {
		return HSPUnityPluginController.hsp_ranking_toString(mRankingNum);
	}

	/// <summary>
	/// The native string is yyyyMMddHHmmss, local time, as in HSPProfile.GetLastLoginDate.
	/// </summary>
	public DateTime GetResetDate(HSPRankingPeriod period) {
		HSPUnityPlugin.Log("[HSPRanking] GetResetDate");
		string resetDate = HSPUnityPluginController.hsp_ranking_getResetDate(mRankingNum, (int)period);
		return DateTime.ParseExact(resetDate, "yyyyMMddHHmmss", null);
	}

	public static void LoadRankings(int gameNo, HSPLoadRankingsCB callback) {
		HSPUnityPlugin.Log("[HSPRanking] LoadRankings");
		int handlerNum = HSPUnityPluginController.getHandlerNum();
		if (callback != null) {
			HSPUnityPluginController.sHandlerMap.Add(handlerNum, callback);
		}
		HSPUnityPluginController.hsp_ranking_loadRankings(gameNo, handlerNum);
	}
}
