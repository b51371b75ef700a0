using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>
/// Issue 10's jobs: the map-select rules after a clear (ZBMapInfoTable fed by the game server's
/// replies), a zombie's level from its experience (ZBExpTable read by the upgrade dialog) and a
/// grenade's arc (ZBQuadEqa in ZBGrenade's flight).
/// </summary>
public class MapAndGrowthTests : GameTest
{
	ZBApp App { get { return ZBSingletonObj<ZBApp>.Instance; } }

	// Runs frames (the replies come from the server's thread) until done.
	static bool Await(Func<bool> done)
	{
		return EngineHost.RunUntil(() => { System.Threading.Thread.Sleep(2); return done(); }, 1000);
	}

	[Fact]
	public void ClearingAMapOpensTheNextAndItsRaidWhoseClearsOpenTheShipInOrder()
	{
		TcpListener free = new TcpListener(IPAddress.Loopback, 0);
		free.Start();
		Environment.SetEnvironmentVariable("ZB_SERVER_ADDRESS", "127.0.0.1:" + ((IPEndPoint)free.LocalEndpoint).Port);
		free.Stop();
		GameServer.Start();
		try {
			ZBServerManager sm = ZBSingletonObj<ZBServerManager>.Instance;
			sm.ConnectAddress = "http://" + GameServer.Address + "/ZombieServer/";
			sm.Init();
			int replies = 0;
			ZBMessenger<int>.AddListener(ZBMsgID.NEW_ACCOUNT, i => replies++);
			ZBMessenger.AddListener(ZBMsgID.LOGINSUCESS, () => replies++);
			ZBMessenger.AddListener(ZBMsgID.END_GAME, () => replies++);
			sm.SendLogin("map tester");
			Assert.True(Await(() => replies == 1));
			sm.SendSignIn("mapper");
			Assert.True(Await(() => replies == 2));
			Assert.Equal(31003018, ZBMapInfoTable.LastMapID);

			// The easy mode of Japan's first city won: its 40 humans killed.
			App.GameData.CurGameInfo.MapID = 31002010;
			App.GameData.GameResult.KillHumanInfos.Add(new ZBKillHumanInfo(210001, 40));
			sm.SendEndGame();
			Assert.True(Await(() => replies == 3));
			Assert.Equal(1, ZBMapInfoTable.GetMapInfo(31002010).DiffiultClear);
			Assert.False(ZBMapInfoTable.GetMapInfo(31002011).IsCityLock);
			Assert.True(ZBMapInfoTable.GetMapInfo(31002012).IsCityLock);
			Assert.Equal(31002011, ZBMapInfoTable.LastMapID);
			Assert.False(ZBMapInfoTable.IsMapRaidLock(1));
			Assert.True(ZBMapInfoTable.IsMapRaidLock(2));
			Assert.True(ZBMapInfoTable.GetMapRaidInfo(90102002).IsMapRaidLock);

			// The first raid of that ship beaten: its area is clear and the next raid opens, the ship is not yet clear.
			ZBMapRaidInfo raid = ZBMapInfoTable.GetMapRaidInfo(90101001);
			App.GameData.CurGameInfo.MapID = raid.MapRaidID;
			App.GameData.GameResult.StartBossHP.val = raid.BossMaxHP;
			App.GameData.GameResult.EndBossHP.val = 0f;
			sm.SendEndRaid();
			Assert.True(Await(() => replies == 4));
			Assert.True(ZBMapInfoTable.IsMapRaidAreaClear(90101));
			Assert.False(ZBMapInfoTable.IsMapRaidAreaClear(90102));
			Assert.False(ZBMapInfoTable.GetMapRaidInfo(90102002).IsMapRaidLock);
			Assert.False(ZBMapInfoTable.IsMapRaidClear(1));
		}
		finally { GameServer.Stop(); }
	}

	[Fact]
	public void AZombieFedMaterialsClimbsToTheLevelItsExperienceReaches()
	{
		ZBSingletonObj<ZBApp>.ExplicitInit();
		ZBZombieInventory inven = App.UserData.ZombieInven;
		ZBBaseZombieInfo baseInfo = ZBBaseZombieInfoTable.GetBaseZombieInfo(110001);
		ZBZombieInfo old = new ZBZombieInfo(baseInfo) { Index = 1, Level = 1 };
		ZBZombieInfo fresh = new ZBZombieInfo(baseInfo) { Index = 2, Level = 1 };
		ZBZombieInfo grown = new ZBZombieInfo(baseInfo) { Index = 3, Level = 3 };
		ZBZombieInfo card = new ZBZombieInfo(baseInfo) { Index = 4, bExpCard = true, ExpCardPoint = 150 };
		foreach (ZBZombieInfo z in new[] { old, fresh, grown, card }) inven.AddZombieInfo(z);
		// A level 1 material gives 50, a level 3 one 200 + 50, the card its 150: 450 in all, past the
		// 300 that level 3 takes and short of the 600 of level 4.
		float exp = inven.GetExp(2) + inven.GetExp(3) + inven.GetExp(4);
		Assert.Equal(450f, exp);
		Assert.Equal(0f, inven.GetExp(99));

		// The upgraded zombie as the server's reply gives it; the dialog counts the levels up from the old one.
		ZBZombieInfo upgraded = new ZBZombieInfo(baseInfo) { Index = 1, Level = 4, Expoint = exp };
		GameObject dlgObj = new GameObject("dlg_zombie pow");
		dlgObj.SetActive(false);
		ZBUIDlgZombiePowInfo dlg = dlgObj.AddComponent<ZBUIDlgZombiePowInfo>();
		EngineHost.FillSceneData(dlg);
		dlg.Activate(upgraded, old);
		Behaviour endTween = dlg.transform.Find("_EndTween").GetComponent<TweenPosition>();
		Assert.True(EngineHost.RunUntil(() => endTween.enabled, 600));
		Assert.Equal("Lv.03", dlg.transform.Find("_ZombieLevel").GetComponent<UILabel>().text);
		Assert.Equal(0.5f, dlg.transform.Find("_ZombieExp").GetComponent<UISprite>().fillAmount, 3);
	}

	[Fact]
	public void AGrenadeRisesOnAnArcOverItsThrowAndLandsOnTheTarget()
	{
		ZBSingletonObj<ZBApp>.ExplicitInit();
		GameObject worldObj = EngineHost.BuildSceneRoot("_world", typeof(ZBWorld), typeof(ZBPathManager));
		worldObj.tag = "World";
		ZBWorld world = worldObj.GetComponent<ZBWorld>();
		GameObject gameObj = new GameObject("_game");
		gameObj.SetActive(false);
		world.OwnerGame = gameObj.AddComponent<ZBGame>();
		EngineHost.BuildSceneRoot("_effects", typeof(ZBEffectManager));
		// A 128 x 128 tile map of unit tiles, given to the world as LoadMap would.
		GameObject mapObj = new GameObject("_map");
		mapObj.SetActive(false);
		GameObject tiles = new GameObject("tile_path");
		tiles.transform.SetParent(new GameObject("tile data").transform, false);
		tiles.transform.parent.SetParent(mapObj.transform, false);
		tiles.AddComponent<tk2dTileMap>().renderData = new GameObject("render data");
		new GameObject("_path finder").AddComponent<ZBPathFinderTk2D>().transform.SetParent(mapObj.transform, false);
		new GameObject("modes").transform.SetParent(mapObj.transform, false);
		ZBMap map = mapObj.AddComponent<ZBMap>();
		mapObj.SetActive(true);
		map.ResetMapInfo();
		typeof(ZBWorld).GetField("_Map", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(world, map);

		GameObject prefab = new GameObject("GrenadeAnim");
		prefab.SetActive(false);
		prefab.AddComponent<ZBPooledObject>();
		EngineHost.FillSceneData(prefab.AddComponent<ZBGrenadeAnim>());
		prefab.transform.Find("_Model").gameObject.AddComponent<tk2dSpriteAnimator>();
		ZBObjectPool.NewPool(new GameObject("_pools"), "GrenadeAnim", prefab.GetComponent<ZBPooledObject>(), 1, 1, 2, ZBObjectPool.EPoolExceededMode.Ignore, false, 1f);
		ZBGameObject thrower = new GameObject("_thrower").AddComponent<ZBGameObject>();
		thrower.WorldObj.TeamIndex = ZBWorld.TEAM_HUMAN;

		// Grenade 1 (factor -0.1) thrown 20 units to the right at 10 units a second.
		Vector2 from = new Vector2(10f, 20f), to = new Vector2(30f, 20f);
		ZBGrenade grenade = world.SpawnGrenade(1, thrower, 10f, from, to, 10f);
		List<Vector2> path = new List<Vector2>();
		while (grenade.IsAlive && path.Count < 200) {
			EngineHost.RunFrame();
			path.Add(grenade.Position - from);
		}
		Console.WriteLine(path.Count + " " + string.Join(" ", path.ConvertAll(v => v.ToString())));
		float peak = 0f;
		foreach (Vector2 p in path) {
			Assert.Equal(-0.1f * p.x * (p.x - 20f), p.y, 3);
			peak = Mathf.Max(peak, p.y);
		}
		Assert.Equal(10f, peak, 1);
		Assert.InRange(path[path.Count - 1].x, 20f, 20.5f);
		Assert.False(grenade.IsAlive);
		Assert.Equal(1, world.DeadCount[ZBWorld.GRENADE].val);
	}
}
