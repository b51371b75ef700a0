using System;
using System.Net;
using System.Net.Sockets;
using UnityEngine;
using Xunit;
using Xunit.Abstractions;

public class MessengerTests : GameTest
{
	readonly ITestOutputHelper _Out;
	public MessengerTests(ITestOutputHelper o) { _Out = o; }

	[Fact]
	public void ProbeNet()
	{
		var l = new TcpListener(IPAddress.Loopback, 0); l.Start(); int port = ((IPEndPoint)l.LocalEndpoint).Port; l.Stop();
		Environment.SetEnvironmentVariable("ZB_SERVER_ADDRESS", "127.0.0.1:" + port);
		GameServer.Start();
		try {
			PlayerPrefs.SetInt("agree", 1);
			ZBSingletonObj<ZBServerManager>.Instance.ConnectAddress = "http://" + GameServer.Address + "/ZombieServer/";
			bool? seen = null;
			GameObject panel = null;
			ZBMessenger.AddListener(ZBMsgID.NET_PROCESS_DONE, () => { seen = panel.activeSelf; });
			GameObject hud = EngineHost.BuildSceneRoot("_hud", typeof(ZBUIHUDLogin));
			panel = hud.transform.Find("_LoadingPanel").gameObject;
			_Out.WriteLine("after build " + panel.activeSelf);
			for (int i = 0; i < 200 && seen == null; i++) { EngineHost.RunFrame(); System.Threading.Thread.Sleep(5); if (i < 5) _Out.WriteLine(i + " " + panel.activeSelf + " " + ZBSingletonObj<ZBServerManager>.Instance.ConnectAddress); }
			_Out.WriteLine("seen " + seen + " now " + panel.activeSelf);
		}
		finally { GameServer.Stop(); }
	}
}
