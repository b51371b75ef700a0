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

	// Runs the server manager's queue; the result tells whether it has sent a request.
	static Func<bool> WatchRequests()
	{
		ZBSingletonObj<ZBServerManager>.Instance.Init();
		bool sent = false;
		ZBMessenger.AddListener(ZBMsgID.NET_PROCESSING, () => sent = true);
		return () => sent;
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

	// An event pack bought from its dialog: only a paid purchase goes on to the item delivery and the server's BuyProduct.
	[Theory, InlineData(false), InlineData(true)]
	public void EventPackPurchaseBuysTheProductOnlyWhenPaid(bool paid)
	{
		StartHsp();
		Func<bool> requested = WatchRequests();
		HSPNative.PurchasesPaid = paid;
		ZBUIEventType3 pack = EngineHost.BuildSceneRoot("_pack", typeof(ZBUIEventType3)).GetComponent<ZBUIEventType3>();
		pack.SetupInfo(new ZBEventInfo { EvenShopID = 3, NewProductID = "gem_55", NewPrice = "$4.99", CurrencyCode = "USD", RemainingTime = 3600000, CurrentTime = DateTime.Now });
		pack.OnBuy();
		Assert.Equal("$4.99", ZBSingletonObj<ZBUIManager>.Instance.ItemPrice);
		EngineHost.RunFrames(6);
		Assert.Equal(string.Empty, ZBSingletonObj<ZBUIManager>.Instance.ItemPrice);
		Assert.Equal(paid, requested());
	}

	// A product paid while the game was away (its answer had no callback) is delivered when the lobby's after-login listener hears of the next login.
	[Fact]
	public void LoginTellsTheAfterLoginListenerWhichDeliversWhatWasPaid()
	{
		StartHsp();
		Func<bool> requested = WatchRequests();
		ZBSingletonObj<ZBUIManager>.Instance.IsGemBuy = true;
		HSPCore.GetInstance().Login(HSPCore.HSPOAuthProviderType.AUTO, null);
		HSPNative.PurchasesPaid = true;
		HSPPayment.Purchase("gem_10", null);
		HSPNative.Pump();
		ZBHSPCallBackManager.AfterLoginListener listener = new ZBHSPCallBackManager.AfterLoginListener();
		HSPCore.GetInstance().AddAfterLoginListener(listener);
		try {
			Assert.False(requested());
			HSPCore.GetInstance().Login(HSPCore.HSPOAuthProviderType.AUTO, null);
			Assert.True(EngineHost.RunUntil(requested, 6));
		}
		finally { HSPCore.GetInstance().RemoveAfterLoginListener(listener); }
	}

	// Each answer reaches the callback filed under its handler number once, with the native side's error, and the number is dropped.
	[Fact]
	public void AnswerReachesItsCallbackOnceWithTheError()
	{
		StartHsp();
		PurchaseRecorder first = new PurchaseRecorder(), second = new PurchaseRecorder();
		HSPPayment.Purchase("gem_10", first);
		HSPPayment.Purchase("gem_55", second);
		HSPNative.Pump();
		Assert.Equal(1, first.Calls);
		Assert.Equal(1, second.Calls);
		Assert.False(second.Success);
		Assert.Equal("UNPAID", second.Code);
		Assert.NotEmpty(second.Detail);
		Assert.DoesNotContain(first, HSPUnityPluginController.sHandlerMap.Values);
		Assert.DoesNotContain(second, HSPUnityPluginController.sHandlerMap.Values);
	}
}
