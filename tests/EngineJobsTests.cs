using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>
/// Jobs run by the frame loop: the state machine, timer and alarm that states and skills
/// tick, the world paused over the messenger, the object pool and the queued path finder.
/// </summary>
public class EngineJobsTests : GameTest
{
	// Ticks a piece of game code from Update, as the states, skills and events that own one do.
	class Ticker : MonoBehaviour
	{
		public Action Tick;
		void Update() { Tick(); }
	}

	static void EachFrame(Action tick) { new GameObject("_ticker").AddComponent<Ticker>().Tick = tick; }

	class Rec : ZBState
	{
		public static List<string> Log = new List<string>();
		public bool Refuse;
		string Name { get { return StateName.Length > 0 ? StateName : "Empty"; } }
		public override bool OnPreEnter(ZBState prev, object p1, object p2) { return !Refuse; }
		public override void OnEnter(ZBState prev, object p1, object p2) { base.OnEnter(prev, p1, p2); Log.Add((Name + ".Enter " + p1).Trim()); }
		public override void OnReEnter(object p1, object p2) { Log.Add(Name + ".ReEnter " + p1); }
		public override void OnExit(ZBState next) { base.OnExit(next); Log.Add(Name + ".Exit"); }
		public override void Update() { Log.Add(Name + ".Update"); }
	}

	static ZBFSM<Rec> NewFsm()
	{
		Rec.Log.Clear();
		var fsm = new ZBFSM<Rec>();
		fsm.RegisterState("Idle", new Rec(), 0);
		fsm.RegisterState("Roam", new Rec(), 0);
		fsm.RegisterState("Stun", new Rec(), 5);
		fsm.RegisterState("Locked", new Rec { Refuse = true }, 0);
		fsm.SetStartState("Idle");
		EachFrame(fsm.Update);
		return fsm;
	}

	[Fact]
	public void FsmChangesStateOnTheNextFrame()
	{
		ZBFSM<Rec> fsm = NewFsm();
		EngineHost.RunFrame();
		fsm.ChangeState("Roam", "p", null, false);
		Assert.Equal("Idle", fsm.CurrentState.StateName);
		EngineHost.RunFrame();
		Assert.Equal(new[] { "Empty.Exit", "Idle.Enter", "Idle.Update", "Idle.Exit", "Roam.Enter p", "Roam.Update" }, Rec.Log);
		Assert.Equal(Time.time, fsm.CurrentState.EnterTime);
	}

	[Theory]
	[InlineData(false, "Stun")]
	[InlineData(true, "Roam")]
	public void FsmKeepsTheHigherPriorityRequestUnlessForced(bool forced, string expected)
	{
		ZBFSM<Rec> fsm = NewFsm();
		fsm.ChangeState("Stun", null, null, false);
		fsm.ChangeState("Roam", null, null, forced);
		EngineHost.RunFrame();
		Assert.Equal(expected, fsm.CurrentState.StateName);
	}

	// The same state again is only re-entered; a state that refuses entry leaves the machine in its
	// empty state, which gets the parameters.
	[Theory]
	[InlineData("Idle", "Idle.ReEnter p")]
	[InlineData("Locked", "Idle.Exit Empty.Enter p")]
	public void FsmReEntersOrFallsToTheEmptyState(string next, string expected)
	{
		ZBFSM<Rec> fsm = NewFsm();
		Rec.Log.Clear();
		fsm.ChangeState(next, "p", null, false);
		EngineHost.RunFrame();
		Assert.Equal(expected, string.Join(" ", Rec.Log.FindAll(s => !s.EndsWith(".Update"))));
	}

	[Fact]
	public void TimerFiresOnceWhenItsTimeIsUp()
	{
		var timer = new ZBTimer();
		var fired = new List<float>();
		EachFrame(timer.Update);
		timer.Set(0.5f, () => fired.Add(Time.time));
		EngineHost.RunFrames(60);
		Assert.Single(fired);
		Assert.InRange(fired[0], 0.5f, 0.5f + EngineHost.FrameStep);
	}

	// As an item skill sets it: blasts chained one after another, and the kill at an absolute time.
	[Fact]
	public void AlarmFiresAbsoluteAndChainedElementsInTime()
	{
		var alarm = new ZBAlarm();
		var hits = new List<string>();
		alarm.OnAlarm = id => hits.Add(id + "@" + Time.frameCount);
		alarm.AddAlarm(new ZBAlarm.Elem(1, 0.4f, true, false));
		alarm.AddAlarm(new ZBAlarm.Elem(2, 0.3f, true, false));
		alarm.AddAlarm(new ZBAlarm.Elem(99, 0.1f));
		EachFrame(alarm.Update);
		EngineHost.RunFrames(60);
		Assert.Equal(new[] { "99@3", "1@12", "2@21" }, hits);
	}

	// A tutorial step pauses the world with a message: game time stops, so game-time timers wait,
	// and the world tells once that it paused.
	[Fact]
	public void WorldPausedOverTheMessengerHoldsGameTime()
	{
		ZBTimeController.Init();
		ZBWorld world = EngineHost.BuildSceneRoot("_world", typeof(ZBWorld)).GetComponent<ZBWorld>();
		int paused = 0;
		ZBMessenger<ZBGameObject>.AddListener(ZBMsgID.WORLD_PAUSED, o => paused++);
		var timer = new ZBTimer();
		bool fired = false;
		EachFrame(timer.Update);
		timer.Set(0.2f, () => fired = true);

		ZBMessenger<ZBGameObject>.Broadcast(ZBMsgID.PAUSE_WORLD, null);
		ZBMessenger<ZBGameObject>.Broadcast(ZBMsgID.PAUSE_WORLD, null);
		EngineHost.RunFrames(30);
		Assert.True(world.IsPaused);
		Assert.Equal(1, paused);
		Assert.False(fired);
		ZBMessenger<ZBGameObject>.Broadcast(ZBMsgID.RESUME_WORLD, null);
		EngineHost.RunFrames(10);
		Assert.False(world.IsPaused);
		Assert.True(fired);
	}

	static ZBPooledObject Prefab()
	{
		GameObject go = new GameObject("coin");
		go.SetActive(false);
		return go.AddComponent<ZBPooledObject>();
	}

	[Fact]
	public void PoolHandsOutTheObjectItGotBack()
	{
		ZBObjectPool.NewPool(new GameObject("_pools"), "Coin", Prefab(), 1, 1, 2, ZBObjectPool.EPoolExceededMode.Ignore, false, 1f);
		ZBPooledObject coin = ZBObjectPool.SpawnObject("Coin");
		Assert.True(coin.gameObject.activeSelf && coin.IsSpawned);
		ZBObjectPool.DespawnObject(coin);
		Assert.False(coin.gameObject.activeSelf || coin.IsSpawned);
		Assert.Same(coin, ZBObjectPool.SpawnObject("Coin"));
	}

	// At its maximum a pool grows anyway, gives nothing, or takes back the oldest object out.
	[Theory]
	[InlineData(ZBObjectPool.EPoolExceededMode.Ignore, "new")]
	[InlineData(ZBObjectPool.EPoolExceededMode.StopSpawning, "none")]
	[InlineData(ZBObjectPool.EPoolExceededMode.ReUse, "oldest")]
	public void PoolAtItsMaximum(ZBObjectPool.EPoolExceededMode mode, string expected)
	{
		ZBObjectPool.NewPool(new GameObject("_pools"), "Coin", Prefab(), 1, 1, 1, mode, false, 1f);
		ZBPooledObject first = ZBObjectPool.SpawnObject("Coin");
		ZBPooledObject second = ZBObjectPool.SpawnObject("Coin");
		Assert.Equal(expected, second == null ? "none" : second == first ? "oldest" : "new");
		Assert.True(first.IsSpawned);
	}

	// Stock above the maximum is destroyed a block at a time, once per culling period.
	[Fact]
	public void PoolCullsItsStockDownToTheMaximumOverTime()
	{
		GameObject owner = new GameObject("_pools");
		ZBObjectPool.NewPool(owner, "Coin", Prefab(), 2, 1, 1, ZBObjectPool.EPoolExceededMode.Ignore, true, 0.5f);
		for (int i = 0; i < 5; i++) ZBObjectPool.SpawnObject("Coin");
		ZBObjectPool.DespawnAllObjects("Coin");
		Func<int> stock = () => owner.GetComponentsInChildren<ZBPooledObject>(true).Length;
		Assert.Equal(5, stock());
		EngineHost.RunFrames(20);
		Assert.Equal(3, stock());
		EngineHost.RunFrames(40);
		Assert.Equal(1, stock());
	}

	// A 5 x 9 tile map, as ZBMap hands it to the path manager; rows 3 and 4 are walls but for the
	// tiles listed.
	static void PathMap(params int[] gapColumns)
	{
		EngineHost.BuildSceneRoot("_path manager", typeof(ZBPathManager));
		tk2dTileMap map = new GameObject("tile_path").AddComponent<tk2dTileMap>();
		map.width = 5;
		map.height = 9;
		map.data.tileInfo = new[] { new tk2dRuntime.TileMap.TileInfo { intVal = 1 }, new tk2dRuntime.TileMap.TileInfo() };
		for (int y = 0; y < map.height; y++)
			for (int x = 0; x < map.width; x++)
				map.SetTile(x, y, 0, (y == 3 || y == 4) && Array.IndexOf(gapColumns, x) < 0 ? 1 : 0);
		ZBPathFinderTk2D finder = new GameObject("_path finder").AddComponent<ZBPathFinderTk2D>();
		finder.GenerateMapData(map);
		ZBPathManager.Instance.SetPathFinder(finder);
	}

	static List<Vector2> FindPath(Vector2 from, Vector2 to)
	{
		List<Vector2> path = null;
		ZBPathManager.Instance.FindPath(from, to, true, p => path = new List<Vector2>(p));
		Assert.Null(path);
		EngineHost.RunFrame();
		return path;
	}

	[Fact]
	public void PathFinderGoesRoundTheWallOnTheNextFrame()
	{
		PathMap(0);
		List<Vector2> path = FindPath(new Vector2(2f, 2f), new Vector2(2f, 6f));
		Assert.Equal(new Vector2(2f, 6f), path[path.Count - 1]);
		Assert.Contains(path, p => p.x < 1f);
	}

	[Fact]
	public void PathFinderGivesAnEmptyPathWhenTheGoalIsWalledOff()
	{
		PathMap();
		Assert.Empty(FindPath(new Vector2(2f, 2f), new Vector2(2f, 6f)));
	}
}
