using System;
using UnityEngine;
using Xunit;

/// <summary>
/// The HSP jobs as the game runs them: sign-in at start-up and purchases, and the wrapper's rules under them.
/// </summary>
public class HspTests : GameTest
{
	class PurchaseRecorder : HSPPayment.HSPPurchaseCB
	{
		public int Calls;
		public bool Success;
		public string Code, Detail;
		public void OnPurchase(HSPResult result) { Calls++; Success = result.IsSuccess(); Code = result.GetCode(); Detail = result.GetDetail(); }
	}

	static string Setting(string name, string fallback)
	{
		string value = Environment.GetEnvironmentVariable(name);
		return string.IsNullOrEmpty(value) ? fallback : value;
	}

	// The first scene: the plugin's object, and the asset-load HUD whose Start creates HSP and loads the service properties.
	static ZBUIHUDAssetLoad StartHsp()
	{
		EngineHost.BuildSceneRoot("HSPUnityPlugin", typeof(HSPUnityPluginController));
		ZBUIHUDAssetLoad hud = EngineHost.BuildSceneRoot("_hud", typeof(ZBUIHUDAssetLoad)).GetComponent<ZBUIHUDAssetLoad>();
		EngineHost.RunFrames(2);
		return hud;
	}

	static bool WatchRequests()
	{
		ZBSingletonObj<ZBServerManager>.Instance.Init();
		bool[] sent = { false };
		ZBMessenger.AddListener(ZBMsgID.NET_PROCESSING, () => sent[0] = true);
		return sent;
	}

	public override void Dispose()
	{
		HSPNative.Pump();
		HSPNative.PurchasesPaid = false;
		EngineHost.SceneBuilder = null;
		base.Dispose();
	}

	[Fact]
	public void StartUpSignsInWithTheSettingsMemberNo()
	{
		EngineHost.SceneBuilder = name => { if (name == "ZBLogin") EngineHost.BuildSceneRoot("_login", typeof(ZBUIHUDLogin)); };
		StartHsp().OnBundleLoadCompleted();
		ZBUserInfo user = ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo;
		Assert.True(EngineHost.RunUntil(() => user.HSPMemberID != 0, 10));
		Assert.Equal(long.Parse(Setting("ZB_HSP_MEMBER_NO", "100000001")), user.HSPMemberID);
		Assert.Equal(1, PlayerPrefs.GetInt("agree"));
		Assert.Equal("http://" + Setting("ZB_SERVER_ADDRESS", "127.0.0.1:18080") + "/ZombieServer/", ZBSingletonObj<ZBServerManager>.Instance.ConnectAddress);
	}
}
