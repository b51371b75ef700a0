using System;
using UnityEngine;
using Xunit;
using Xunit.Abstractions;

public class BattleTests : GameTest
{
	readonly ITestOutputHelper _Out;
	public BattleTests(ITestOutputHelper o) { _Out = o; }

	static ZBPooledObject CharPrefab<T>(string name) where T : ZBCharacter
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

	[Fact]
	public void Probe()
	{
		GameObject worldObj = EngineHost.BuildSceneRoot("_world", typeof(ZBWorld));
		worldObj.tag = "World";
		ZBWorld world = worldObj.GetComponent<ZBWorld>();
		GameObject gameObj = new GameObject("_game");
		gameObj.SetActive(false);
		world.OwnerGame = gameObj.AddComponent<ZBGame>();
		EngineHost.BuildSceneRoot("_effects", typeof(ZBEffectManager));
		GameObject pools = new GameObject("_pools");
		ZBObjectPool.NewPool(pools, "Zombie", CharPrefab<ZBZombie>("zombie"), 1, 1, 4, ZBObjectPool.EPoolExceededMode.Ignore, false, 1f);
		ZBObjectPool.NewPool(pools, "Human", CharPrefab<ZBHuman>("human"), 1, 1, 4, ZBObjectPool.EPoolExceededMode.Ignore, false, 1f);

		ZBZombie zombie = world.SpawnZombie(new ZBZombieInfo(ZBBaseZombieInfoTable.GetBaseZombieInfo(110001)), Vector2.zero, ZBCharacter.ESpawnType.Tutorial);
		ZBHuman human = world.SpawnHuman(new ZBHumanInfo { CharID = 210001, HP = 100f }, 210001, new Vector2(1f, 0.5f), ZBCharacter.ESpawnType.Tutorial);
		_Out.WriteLine("z " + zombie + " h " + human);
		EngineHost.RunFrames(2);
		foreach (string n in new[] { "attk_135", "attk_045" }) {
			tk2dSpriteAnimationClip clip = zombie.Avatar.Animator.Library.GetClipByName(n);
			clip.frames[3].triggerEvent = true;
			clip.frames[3].eventInfo = "attk";
		}
		zombie.GotoState("Skill", human);
		for (int i = 0; i < 10; i++) {
			EngineHost.RunFrame();
			_Out.WriteLine(i + " hp " + human.CharAbility.HP + " frame " + zombie.Avatar.Animator.CurrentFrame + " clip " + zombie.Avatar.Animator.CurrentClip?.name);
		}
	}
}
