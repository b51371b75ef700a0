using System;

/// <summary>
/// One entry of the list handed to HSPCoinJp's OnQueryUseCoinHistory, wrapping the native record by
/// its number.
/// </summary>
public class HSPUseCoinHistory : IDisposable {
	private int mUseCoinHistoryNum;

	public HSPUseCoinHistory(int useCoinHistoryNum) {
		HSPUnityPlugin.Log("[HSPUseCoinHistory] HSPUseCoinHistory : " + useCoinHistoryNum);
		mUseCoinHistoryNum = useCoinHistoryNum;
	}

	public void Dispose() {
		HSPUnityPluginController.hsp_global_releaseObject(mUseCoinHistoryNum);
	}
}
