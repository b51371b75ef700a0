using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using UnityEngine;
using Xunit;
using ZBExample;

// The engine stand-in and the game's singletons are static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Base of the tests: each starts on a fresh engine (no objects, time at zero), with no messenger
/// listeners left from another test and its own PlayerPrefs folder.
/// </summary>
public abstract class GameTest : IDisposable
{
	string _ServerSetting;
	bool _ServerStarted;

	protected GameTest()
	{
		Environment.SetEnvironmentVariable("ZB_DATA_DIR", Path.Combine(Path.GetTempPath(), "zb-tests-" + Environment.ProcessId, GetType().Name));
		EngineHost.Reset();
		var dic = (IDictionary)typeof(ZBMessenger).Assembly.GetType("ZBMessengerInternal").GetField("EventDic").GetValue(null);
		dic.Clear();
		PlayerPrefs.DeleteAll();
	}

	public virtual void Dispose()
	{
		if (_ServerStarted) {
			GameServer.Stop();
			Environment.SetEnvironmentVariable("ZB_SERVER_ADDRESS", _ServerSetting);
		}
		EngineHost.BlankAssetRoots = null;
		EngineHost.Reset();
	}

	/// <summary>
	/// Starts the game-server stand-in on a free loopback port and points the game's server manager,
	/// its request loop running, at it; the test's end stops it and puts the setting back.
	/// </summary>
	protected ZBServerManager StartServer()
	{
		_ServerSetting = Environment.GetEnvironmentVariable("ZB_SERVER_ADDRESS");
		TcpListener free = new TcpListener(IPAddress.Loopback, 0);
		free.Start();
		Environment.SetEnvironmentVariable("ZB_SERVER_ADDRESS", "127.0.0.1:" + ((IPEndPoint)free.LocalEndpoint).Port);
		free.Stop();
		GameServer.Start();
		_ServerStarted = true;
		ZBServerManager srv = ZBSingletonObj<ZBServerManager>.Instance;
		srv.ConnectAddress = "http://" + GameServer.Address + "/ZombieServer/";
		srv.Init();
		return srv;
	}

	/// <summary>
	/// The lobby as the game opens it: the bundles fetched from the game-server stand-in as the asset-load scene
	/// fetches them (the example's list), then ZBUIManager.Init building the top bar and the lobby screen from the
	/// ui bundle's prefabs, whose root classes the example's prefab table names.
	/// </summary>
	protected static ZBUIManager OpenLobby()
	{
		Environment.SetEnvironmentVariable("ZB_ASSET_DIR", Path.Combine(AppContext.BaseDirectory, "Assets"));
		EngineHost.BlankAssetRoots = Scenes.PrefabRoots;
		bool loaded = false;
		ZBAssetBundleLoader loader = new GameObject("_bundles").AddComponent<ZBAssetBundleLoader>();
		loader.OnLoadCompleted = () => loaded = true;
		loader.StartBundleDownload();
		Assert.True(Wait(() => loaded));
		ZBSingletonObj<ZBUIManager>.Instance.Init(new GameObject("_BaseObj"));
		EngineHost.RunFrames(2);
		return ZBSingletonObj<ZBUIManager>.Instance;
	}

	/// <summary>Runs frames in real time until cond holds (WWW is real HTTP).</summary>
	protected static bool Wait(Func<bool> cond)
	{
		return EngineHost.RunUntil(() => { Thread.Sleep(1); return cond(); }, 5000);
	}

	/// <summary>
	/// The battle scene's world (tagged as ZBEffectManager looks it up) and effect manager; the owner
	/// game, on an inactive object, is there only to hear of spawns (its Awake wants the whole scene).
	/// </summary>
	protected static ZBWorld BuildWorld<TGame>(params Type[] more) where TGame : ZBGame
	{
		Type[] types = new Type[more.Length + 1];
		types[0] = typeof(ZBWorld);
		more.CopyTo(types, 1);
		GameObject worldObj = EngineHost.BuildSceneRoot("_world", types);
		worldObj.tag = "World";
		ZBWorld world = worldObj.GetComponent<ZBWorld>();
		GameObject gameObj = new GameObject("_game");
		gameObj.SetActive(false);
		world.OwnerGame = gameObj.AddComponent<TGame>();
		EngineHost.BuildSceneRoot("_effects", typeof(ZBEffectManager));
		return world;
	}

	/// <summary>
	/// A character prefab as the game's scene holds it: the character on the root, its model (avatar,
	/// sprite, animator) under _Model and a shadow sprite under the avatar.
	/// </summary>
	protected static ZBPooledObject CharPrefab<T>(string name) where T : ZBCharacter
	{
		GameObject go = new GameObject(name);
		go.SetActive(false);
		go.AddComponent<ZBPooledObject>();
		EngineHost.FillSceneData(go.AddComponent<T>());
		GameObject model = go.transform.Find("_Model").gameObject;
		model.AddComponent<tk2dSprite>();
		model.AddComponent<tk2dSpriteAnimator>();
		EngineHost.FillSceneData(model.AddComponent<ZBCharacterAvatar>());
		model.transform.Find("_Shadow").gameObject.AddComponent<tk2dSprite>();
		return go.GetComponent<ZBPooledObject>();
	}
}
