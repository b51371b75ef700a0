using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>
/// Issue 3's jobs: a character's attack skill hitting when its tk2d clip reaches the frame that
/// carries the attack event, and a dialog driven by NGUI tweens that the game waits on.
/// </summary>
public class BattleTests : GameTest
{
	ZBWorld _World;
	public static StringWriter Log = new StringWriter();

	// The battle scene's world, effect manager and character pools; the owner game is there only to
	// hear of spawns (its Awake wants the whole battle scene: camera, HUD, map).
	void BuildBattle()
	{
		Console.SetOut(Log);
		GameObject worldObj = EngineHost.BuildSceneRoot("_world", typeof(ZBWorld));
		worldObj.tag = "World";
		_World = worldObj.GetComponent<ZBWorld>();
		GameObject gameObj = new GameObject("_game");
		gameObj.SetActive(false);
		_World.OwnerGame = gameObj.AddComponent<ZBGame>();
		EngineHost.BuildSceneRoot("_effects", typeof(ZBEffectManager));
		GameObject pools = new GameObject("_pools");
		ZBObjectPool.NewPool(pools, "Zombie", CharPrefab<ZBZombie>(), 1, 1, 4, ZBObjectPool.EPoolExceededMode.Ignore, false, 1f);
		ZBObjectPool.NewPool(pools, "Human", CharPrefab<ZBHuman>(), 1, 1, 4, ZBObjectPool.EPoolExceededMode.Ignore, false, 1f);
	}

	// A character prefab as the game's has it: the character on the root, its model (avatar, sprite,
	// animator) under _Model and a shadow sprite under the avatar.
	static ZBPooledObject CharPrefab<T>() where T : ZBCharacter
	{
		GameObject go = new GameObject(typeof(T).Name);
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

	ZBZombie SpawnZombie(Vector2 pos)
	{
		return _World.SpawnZombie(new ZBZombieInfo(ZBBaseZombieInfoTable.GetBaseZombieInfo(110001)), pos, ZBCharacter.ESpawnType.Tutorial);
	}

	ZBHuman SpawnHuman(Vector2 pos, ZBHumanInfo hi)
	{
		return _World.SpawnHuman(hi, hi.CharID, pos, ZBCharacter.ESpawnType.Tutorial);
	}

	// No art ships, so the attack clips are blank: mark frame 3 of each facing's clip with the event.
	static void MarkAttackFrame(ZBCharacter c, string eventInfo, int frames = 8)
	{
		foreach (string name in new[] { "attk_135", "attk_045" }) {
			tk2dSpriteAnimationClip clip = c.Avatar.Animator.Library.GetClipByName(name);
			while (clip.frames.Length < frames) clip.frames = new List<tk2dSpriteAnimationFrame>(clip.frames) { new tk2dSpriteAnimationFrame() }.ToArray();
			clip.frames[3].triggerEvent = true;
			clip.frames[3].eventInfo = eventInfo;
		}
	}

	[Fact]
	public void Probe()
	{
		BuildBattle();
		ZBZombie zombie = SpawnZombie(Vector2.zero);
		ZBHuman human = SpawnHuman(new Vector2(1f, 0.5f), new ZBHumanInfo { CharID = 210001 });
		MarkAttackFrame(zombie, "attk");
		EngineHost.RunFrame();
		zombie.GotoState("Skill", human);
		for (int i = 0; i < 12; i++) {
			EngineHost.RunFrame();
			Log.WriteLine(i + " hp " + human.CharAbility.HP + " frame " + zombie.Avatar.Animator.CurrentFrame);
		}
		Assert.Fail(Log.ToString());
	}
}
