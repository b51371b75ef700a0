using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>
/// The map-select rules after a clear (ZBMapInfoTable fed by the game server's
/// replies), a zombie's level from its experience (ZBExpTable read by the upgrade dialog) and a
/// grenade's arc (ZBQuadEqa in ZBGrenade's flight).
/// </summary>
public class MapAndGrowthTests : GameTest
{
	ZBApp App { get { return ZBSingletonObj<ZBApp>.Instance; } }
	ZBServerManager _Srv;
	int _Replies;

	// A new player logged in to the game-server stand-in on a free port; every game ends in a win.
	void SignIn()
	{
		_Srv = StartServer();
		ZBMessenger.AddListener(ZBMsgID.NET_PROCESS_DONE, () => _Replies++);
		Reply(() => _Srv.SendLogin("map tester"));
		Reply(() => _Srv.SendSignIn("mapper"), 2);	// the sign-in, then the login it sends
		App.GameData.GameResult.KillHumanInfos.Add(new ZBKillHumanInfo(210001, 999));
	}

	// Sends a request and runs frames (the server answers from its own thread) until its replies are handled.
	void Reply(Action send, int replies = 1)
	{
		int n = _Replies + replies;
		send();
		Assert.True(EngineHost.RunUntil(() => { System.Threading.Thread.Sleep(2); return _Replies >= n; }, 1000));
	}

	void EndGame(int mapID)
	{
		App.GameData.CurGameInfo.MapID = mapID;
		Reply(_Srv.SendEndGame);
	}

	// The raid's boss beaten in one game, or left with bossHP.
	void EndRaid(int mapRaidID, float bossHP = 0f)
	{
		App.GameData.CurGameInfo.MapID = mapRaidID;
		App.GameData.GameResult.StartBossHP.val = ZBMapInfoTable.GetMapRaidInfo(mapRaidID).BossMaxHP;
		App.GameData.GameResult.EndBossHP.val = bossHP;
		Reply(_Srv.SendEndRaid);
	}

	[Fact]
	public void ClearingAMapOpensTheNextAndItsRaidWhoseClearOpensTheShipsNextRaid()
	{
		SignIn();
		Assert.Equal(31003018, ZBMapInfoTable.LastMapID);

		EndGame(31002010);
		Assert.Equal(1, ZBMapInfoTable.GetMapInfo(31002010).DiffiultClear);
		Assert.False(ZBMapInfoTable.GetMapInfo(31002011).IsCityLock);
		Assert.True(ZBMapInfoTable.GetMapInfo(31002012).IsCityLock);
		Assert.Equal(31002011, ZBMapInfoTable.LastMapID);
		Assert.False(ZBMapInfoTable.IsMapRaidLock(1));
		Assert.True(ZBMapInfoTable.IsMapRaidLock(2));
		Assert.True(ZBMapInfoTable.GetMapRaidInfo(90102002).IsMapRaidLock);

		// A boss left with a tenth of a hit point still stands.
		EndRaid(90101001, 0.1f);
		Assert.False(ZBMapInfoTable.IsMapRaidAreaClear(90101));
		EndRaid(90101001);
		Assert.True(ZBMapInfoTable.IsMapRaidAreaClear(90101));
		Assert.False(ZBMapInfoTable.IsMapRaidAreaClear(90102));
		Assert.False(ZBMapInfoTable.GetMapRaidInfo(90102002).IsMapRaidLock);
		Assert.False(ZBMapInfoTable.IsMapRaidClear(1));
	}

	[Fact]
	public void AnOpenedCityOpensNoRaidAndTheLastCityOfAContinentOpensTheNext()
	{
		SignIn();
		// 31001009 comes right before the raid city 31002010, which it opens uncleared.
		EndGame(31001009);
		Assert.False(ZBMapInfoTable.GetMapInfo(31002010).IsCityLock);
		Assert.True(ZBMapInfoTable.IsMapRaidLock(1));

		Assert.True(ZBMapInfoTable.IsLockContinent(312));
		EndGame(31004024);
		Assert.False(ZBMapInfoTable.GetMapInfo(31007031).IsCityLock);
		Assert.False(ZBMapInfoTable.IsLockContinent(312));
		Assert.True(ZBMapInfoTable.IsLockContinent(313));
	}

	[Fact]
	public void AShipIsClearWithAllItsRaidsAndARaidListKeepsTheRaidsThatCitiesOpened()
	{
		SignIn();
		EndGame(31002010);
		for (int n = 1; n <= 6; n++) {
			Assert.False(ZBMapInfoTable.IsMapRaidClear(1));
			EndRaid(90100000 + n * 1000 + n);
		}
		Assert.True(ZBMapInfoTable.IsMapRaidClear(1));
		Assert.True(ZBMapInfoTable.IsMapRaidLock(2));

		// The lobby's raid list locks every raid, opens again those of cleared cities and replays the damage done.
		Reply(_Srv.SendGetRaidList);
		Assert.True(ZBMapInfoTable.IsMapRaidClear(1));
		Assert.True(ZBMapInfoTable.IsMapRaidLock(2));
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

		// The upgraded zombie as the server's reply gives it: the dialog counts the levels up from the old one
		// and ends only on the level the experience reaches, its bar at 150 of level 4's 300.
		ZBZombieInfo upgraded = new ZBZombieInfo(baseInfo) { Index = 1, Level = 3, Expoint = exp };
		GameObject dlgObj = new GameObject("dlg_zombie pow");
		dlgObj.SetActive(false);
		ZBUIDlgZombiePowInfo dlg = dlgObj.AddComponent<ZBUIDlgZombiePowInfo>();
		EngineHost.FillSceneData(dlg);
		dlg.Activate(upgraded, old);
		Behaviour endTween = dlg.transform.Find("_EndTween").GetComponent<TweenPosition>();
		Assert.True(EngineHost.RunUntil(() => endTween.enabled, 600));
		Assert.Equal(0.5f, dlg.transform.Find("_ZombieExp").GetComponent<UISprite>().fillAmount, 3);
	}

	[Fact]
	public void AGrenadeRisesOnAnArcOverItsThrowAndLandsOnTheTarget()
	{
		ZBSingletonObj<ZBApp>.ExplicitInit();
		ZBWorld world = BuildWorld<ZBGame>(typeof(ZBPathManager));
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
		float peak = 0f;
		foreach (Vector2 p in path) {
			Assert.Equal(-0.1f * p.x * (p.x - 20f), p.y, 3);
			peak = Mathf.Max(peak, p.y);
		}
		Assert.Equal(10f, peak, 1);
		// It lands within the reach of 0.5 that its ground track is tested against.
		Assert.InRange(path[path.Count - 1].x, 19.5f, 20.5f);
		Assert.False(grenade.IsAlive);
		Assert.Equal(1, world.DeadCount[ZBWorld.GRENADE].val);

		// Thrown 20 units up the screen, the arc stands above the target from halfway on (up to 22.5 at 15);
		// the grenade flies on over it and lands on it.
		grenade = world.SpawnGrenade(1, thrower, 10f, from, from + new Vector2(0f, 20f), 10f);
		float top = 0f, landed = 0f;
		for (int frames = 0; grenade.IsAlive && frames < 200; frames++) {
			EngineHost.RunFrame();
			top = Mathf.Max(top, grenade.Position.y - from.y);
			landed = grenade.Position.y - from.y;
		}
		Assert.InRange(top, 22f, 22.6f);
		Assert.InRange(landed, 19.5f, 21f);
	}
}
