using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>
/// A character's attack skill hitting when its tk2d clip reaches the frame that
/// carries the attack event, and a dialog driven by NGUI tweens that the game waits on.
/// </summary>
public class BattleTests : GameTest
{
	ZBWorld _World;

	// The battle scene's world, effect manager and character pools; the owner game is there only to
	// hear of spawns (its Awake wants the whole battle scene: camera, HUD, map).
	void BuildBattle()
	{
		_World = BuildWorld<ZBGame>();
		GameObject pools = new GameObject("_pools");
		ZBObjectPool.NewPool(pools, "Zombie", CharPrefab<ZBZombie>("ZBZombie"), 1, 1, 4, ZBObjectPool.EPoolExceededMode.Ignore, false, 1f);
		ZBObjectPool.NewPool(pools, "Human", CharPrefab<ZBHuman>("ZBHuman"), 1, 1, 4, ZBObjectPool.EPoolExceededMode.Ignore, false, 1f);
	}

	// Spawned as in a tutorial they stand still (roaming wants the map), until a test sends them to a state.
	ZBZombie SpawnZombie(Vector2 pos)
	{
		return _World.SpawnZombie(new ZBZombieInfo(ZBBaseZombieInfoTable.GetBaseZombieInfo(110001)), pos, ZBCharacter.ESpawnType.Tutorial);
	}

	ZBHuman SpawnHuman(Vector2 pos, ZBHumanInfo hi)
	{
		return _World.SpawnHuman(hi, hi.CharID, pos, ZBCharacter.ESpawnType.Tutorial);
	}

	// No art ships, so the attack clips are blank: give each facing's clip its frames and mark frame 3
	// with the event.
	static void MarkAttackFrame(ZBCharacter c, string eventInfo, int frames = 8)
	{
		foreach (string name in new[] { "attk_135", "attk_045" }) {
			tk2dSpriteAnimationClip clip = c.Avatar.Animator.Library.GetClipByName(name);
			clip.frames = new tk2dSpriteAnimationFrame[frames];
			for (int i = 0; i < frames; i++) clip.frames[i] = new tk2dSpriteAnimationFrame();
			clip.frames[3].triggerEvent = true;
			clip.frames[3].eventInfo = eventInfo;
		}
	}

	[Fact]
	public void ZombieAttackHitsOnTheEventFrameAndAgainOnEachRecast()
	{
		BuildBattle();
		ZBZombie zombie = SpawnZombie(Vector2.zero);
		ZBHuman human = SpawnHuman(new Vector2(1f, 0.5f), new ZBHumanInfo { CharID = 210001 });
		MarkAttackFrame(zombie, "attk");
		zombie.GotoState("Skill", human);

		// Zombie 110001 hits for 14; the human has 100 HP.
		Assert.True(EngineHost.RunUntil(() => human.CharAbility.HP < 100f, 30));
		Assert.Equal(3, zombie.Avatar.Animator.CurrentFrame);
		Assert.Equal(86f, human.CharAbility.HP);
		Assert.True(EngineHost.RunUntil(() => human.CharAbility.HP < 86f, 30));
		Assert.Equal(3, zombie.Avatar.Animator.CurrentFrame);
		Assert.Equal(72f, human.CharAbility.HP);
	}

	[Theory]
	[InlineData("attk2", 1, false)]
	[InlineData("attk2", 2, true)]
	[InlineData("attk3", 2, false)]
	public void ExtraHitFramesCountFromTheirSkillLevel(string eventInfo, int skillLevel, bool hits)
	{
		BuildBattle();
		ZBZombie zombie = SpawnZombie(Vector2.zero);
		ZBHuman human = SpawnHuman(new Vector2(1f, 0.5f), new ZBHumanInfo { CharID = 210001 });
		zombie.CharInfo.SkillLevel = skillLevel;
		MarkAttackFrame(zombie, eventInfo);
		zombie.GotoState("Skill", human);
		EngineHost.RunUntil(() => zombie.Avatar.Animator.CurrentFrame >= 5, 10);
		Assert.Equal(hits ? 86f : 100f, human.CharAbility.HP);
	}

	[Fact]
	public void TargetOutOfReachAtTheHitFrameTakesNoHit()
	{
		BuildBattle();
		ZBZombie zombie = SpawnZombie(Vector2.zero);
		ZBHuman human = SpawnHuman(new Vector2(1f, 0.5f), new ZBHumanInfo { CharID = 210001 });
		MarkAttackFrame(zombie, "attk");
		zombie.GotoState("Skill", human);
		EngineHost.RunFrame();
		human.MoveTo(new Vector2(4f, 0f));	// past the skill's reach of 2 before frame 3
		EngineHost.RunUntil(() => zombie.Avatar.Animator.CurrentFrame >= 5, 10);
		Assert.Equal(100f, human.CharAbility.HP);
	}

	[Fact]
	public void KilledZombieIsCountedAndGoesBackToItsPoolAfterItsDeathClip()
	{
		BuildBattle();
		ZBZombie zombie = SpawnZombie(Vector2.zero);
		ZBHuman human = SpawnHuman(new Vector2(1f, 0.5f), new ZBHumanInfo { CharID = 260001, DefSkillID = 260001, Attack = 50f });
		// Human skill 260001 is a single-target attack like the zombie's; a long swing, so the hunter is
		// still in it when the body is gone.
		MarkAttackFrame(human, "attk", 30);
		human.GotoState("Skill", zombie);

		Assert.True(EngineHost.RunUntil(() => !zombie.IsAlive, 10));
		Assert.Equal(1, _World.DeadCount[ZBWorld.ZOMBIE].val);
		Assert.Contains(zombie, _World.Objects[ZBWorld.ZOMBIE]);
		Assert.True(EngineHost.RunUntil(() => !zombie.gameObject.activeSelf, 20));
		Assert.Empty(_World.Objects[ZBWorld.ZOMBIE]);
		Assert.Same(zombie, SpawnZombie(Vector2.zero));
	}

	// Meat (the lucky cat, item 609011) within a zombie's pick distance of 8 is what it goes for; meat
	// farther off is passed over.
	[Fact]
	public void ZombieFindsTheMeatWithinItsPickDistance()
	{
		BuildBattle();
		GameObject meat = new GameObject("Item");
		meat.SetActive(false);
		meat.AddComponent<ZBPooledObject>();
		meat.AddComponent<Animation>();
		EngineHost.FillSceneData(meat.AddComponent<ZBItem>());
		Transform model = meat.transform.Find("_Model");
		model.gameObject.AddComponent<tk2dSpriteAnimator>();
		new GameObject("shadow").AddComponent<tk2dSprite>().transform.SetParent(model, false);
		ZBObjectPool.NewPool(new GameObject("_items"), "Item", meat.GetComponent<ZBPooledObject>(), 2, 1, 4, ZBObjectPool.EPoolExceededMode.Ignore, false, 1f);
		ZBZombie zombie = SpawnZombie(Vector2.zero);
		ZBItemInfo cat = ZBItemInfoTable.GetItemInfo(609011);

		_World.SpawnItem(cat, null, new Vector2(12f, 0f));
		Assert.Null(zombie.FindMeat());
		ZBItem near = _World.SpawnItem(cat, null, new Vector2(3f, 0f));
		Assert.Same(near, zombie.FindMeat());
	}

	// The map's name slides in when the battle opens; the dialog waits 3 s, plays its tweens back and
	// hides 1 s later, once they are back where they started.
	[Fact]
	public void MapNameDialogHidesOnceItsCloseTweenHasRun()
	{
		ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.MapID = 31003018;
		GameObject hudObj = new GameObject("_hud");
		hudObj.SetActive(false);
		ZBUIHUD hud = hudObj.AddComponent<ZBUIHUD>();
		GameObject dlgObj = new GameObject("dlg_map name");
		dlgObj.transform.SetParent(hudObj.transform, false);
		dlgObj.SetActive(false);
		ZBUIGmDlgMapName dlg = dlgObj.AddComponent<ZBUIGmDlgMapName>();
		EngineHost.FillSceneData(hud);
		EngineHost.FillSceneData(dlg);
		typeof(ZBUIDlg).GetField("_DlgID", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(dlg, ZBRes.EDlgID.GM_MapName);
		typeof(ZBUIHUD).GetField("_DlgList", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(hud, new ZBUIDlg[] { dlg });
		TweenPosition tween = dlg.transform.Find("_Tween").GetComponent<TweenPosition>();
		tween.from = new Vector3(0f, 100f, 0f);
		tween.duration = 0.5f;
		hudObj.SetActive(true);

		hud.ShowDlg(ZBRes.EDlgID.GM_MapName);
		Assert.True(dlgObj.activeSelf && hud.IsDlgOpened(ZBRes.EDlgID.GM_MapName));
		EngineHost.RunFrames(30);
		Assert.Equal(tween.to, tween.transform.localPosition);
		Assert.True(EngineHost.RunUntil(() => !dlgObj.activeSelf, 150));
		Assert.InRange(Time.time, 4f, 4.1f);
		Assert.Equal(tween.from, tween.transform.localPosition);
		Assert.False(hud.IsDlgOpened(ZBRes.EDlgID.GM_MapName));
	}
}
