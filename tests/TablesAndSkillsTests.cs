using UnityEngine;
using Xunit;

/// <summary>
/// The data tables a battle reads, and the rules by which a skill's target kind and option pick the
/// characters it hits, through characters spawned in a ZBWorld.
/// </summary>
public class TablesAndSkillsTests : GameTest
{
	[Fact]
	public void SetupFillsTheLookupsABattleMakes()
	{
		ZBStringTable.Setup();
		ZBDataTables.Setup();

		// Every zombie card's skill at each skill level, and the humans' skills, build into a skill
		// whose bullet, grenade, summon or item exists.
		int built = 0;
		foreach (ZBBaseZombieInfo bzi in ZBBaseZombieInfoTable.BaseZombieInfoDic.Values) {
			ZBZombieInfo zi = new ZBZombieInfo(bzi);
			if (zi.DefSkillID == 0)
				continue;	// experience cards
			for (int level = 1; level <= 3; level++, built++)
				AssertSkillBuilds(zi.GetSkillID(level));
		}
		foreach (int humanID in new[] { 230001, 240001, 250001, 200040, 200045 })
			AssertSkillBuilds(ZBBaseHumanInfoTable.GetBaseHumanInfo(humanID).SkillID);
		Assert.True(built > 300);
	}

	static void AssertSkillBuilds(int skillID)
	{
		ZBCharSkillInfo info = ZBCharSkillInfoTable.GetCharSkillInfo(skillID);
		Assert.True(info != null, "no skill " + skillID);
		Assert.True(ZBCharSkillFactory.NewCharSkill(info.SkillKind) != null, "no skill class for " + skillID);
		int id = info.Param3.IntVal;
		switch (info.SkillKind) {
		case ECharSkillKind.Shoot: Assert.True(ZBBulletInfoTable.GetBulletInfo(id) != null, "no bullet for " + skillID); break;
		case ECharSkillKind.ThrowGrenade: Assert.True(ZBGrenadeInfoTable.GetGrenadeInfo(id) != null, "no grenade for " + skillID); break;
		case ECharSkillKind.SummonZombie: Assert.True(ZBBaseZombieInfoTable.GetBaseZombieInfo(id) != null, "no summon for " + skillID); break;
		case ECharSkillKind.GenerateItem: Assert.True(ZBItemInfoTable.GetItemInfo(id) != null, "no item for " + skillID); break;
		}
	}

	// A zombie at the origin casts its skill at the human at (2,0). Target skills hit that one only,
	// Range ones every enemy within reach, Area ones the enemies in the cone towards the target; an
	// ally zombie in reach and a human out of reach are never hit.
	[Theory]
	[InlineData(110001, false, false)]	// Target, reach 2
	[InlineData(140006, true, true)]	// Range, reach 4.7
	[InlineData(140001, true, false)]	// Area, reach 4, 50 degrees
	public void SkillTargetDecidesWhomAnAttackHits(int zombieID, bool hitsBeside, bool hitsBehind)
	{
		ZBWorld world = NewWorld();
		ZBZombie attacker = SpawnZombie(world, zombieID, Vector2.zero);
		ZBZombie ally = SpawnZombie(world, 110001, new Vector2(1.5f, 0f));
		ZBHuman target = SpawnHuman(world, 210001, new Vector2(2f, 0f));
		ZBHuman beside = SpawnHuman(world, 210001, new Vector2(3f, 0.5f));
		ZBHuman behind = SpawnHuman(world, 210001, new Vector2(-2f, 0f));
		ZBHuman far = SpawnHuman(world, 210001, new Vector2(8f, 0f));
		float allyHP = ally.CharAbility.HP;
		ArmAttack(attacker);

		attacker.GotoState("Skill", target);
		Assert.True(EngineHost.RunUntil(() => target.CharAbility.HP < 100f, 30));

		Assert.Equal(100f - attacker.CharAbility.Attack, target.CharAbility.HP);
		Assert.Equal(hitsBeside, beside.CharAbility.HP < 100f);
		Assert.Equal(hitsBehind, behind.CharAbility.HP < 100f);
		Assert.Equal(100f, far.CharAbility.HP);
		Assert.Equal(allyHP, ally.CharAbility.HP);
	}

	// A healer (240001: heals one target) at 40% HP, idle beside a hurt ally and a badly hurt zombie,
	// picks on its own whom to heal: an ally above 90% is passed over for itself, unless the option
	// excepts itself; an enemy is never healed.
	[Theory]
	[InlineData(ECharSkillOption.None, 95f, true, false)]
	[InlineData(ECharSkillOption.ExceptSelf, 95f, false, false)]
	[InlineData(ECharSkillOption.ExceptSelf, 60f, false, true)]
	public void SkillOptionDecidesWhetherAHealerHealsItself(ECharSkillOption option, float allyHP, bool healsSelf, bool healsAlly)
	{
		ZBWorld world = NewWorld();
		ZBHuman healer = SpawnHuman(world, 240001, Vector2.zero);
		ZBHuman ally = SpawnHuman(world, 210001, new Vector2(2f, 0f));
		ZBZombie zombie = SpawnZombie(world, 110001, new Vector2(0f, 2f));
		healer.SetHP(40f);
		ally.SetHP(allyHP);
		zombie.SetHP(1f);
		ArmAttack(healer);
		ZBCharSkillInfo info = healer.Skill.SkillInfo;
		info.SkillOption = option;
		try {
			healer.GotoState("Idle");
			// One think comes after 0.3 s; the idle ends no sooner than 0.5 s.
			EngineHost.RunUntil(() => healer.CharAbility.HP > 40f || ally.CharAbility.HP > allyHP, 15);
		}
		finally { info.SkillOption = ECharSkillOption.None; }

		Assert.Equal(healsSelf, healer.CharAbility.HP > 40f);
		Assert.Equal(healsAlly, ally.CharAbility.HP > allyHP);
		Assert.Equal(1f, zombie.CharAbility.HP);
	}

	static ZBWorld NewWorld()
	{
		ZBStringTable.Setup();
		ZBDataTables.Setup();
		ZBWorld world = BuildWorld<ZBGame>();
		GameObject pools = new GameObject("_pools");
		ZBObjectPool.NewPool(pools, "Zombie", CharPrefab<ZBZombie>("zombie"), 1, 1, 8, ZBObjectPool.EPoolExceededMode.Ignore, false, 1f);
		ZBObjectPool.NewPool(pools, "Human", CharPrefab<ZBHuman>("human"), 1, 1, 8, ZBObjectPool.EPoolExceededMode.Ignore, false, 1f);
		return world;
	}

	// Spawned as the tutorial does, so each stands still until told otherwise.
	static ZBZombie SpawnZombie(ZBWorld world, int charID, Vector2 pos)
	{
		return world.SpawnZombie(new ZBZombieInfo(ZBBaseZombieInfoTable.GetBaseZombieInfo(charID)), pos, ZBCharacter.ESpawnType.Tutorial);
	}

	// Human info as a map carries it: the skill comes from the base human info.
	static ZBHuman SpawnHuman(ZBWorld world, int charID, Vector2 pos)
	{
		ZBHumanInfo hi = new ZBHumanInfo { CharID = charID, DefSkillID = ZBBaseHumanInfoTable.GetBaseHumanInfo(charID).SkillID };
		return world.SpawnHuman(hi, charID, pos, ZBCharacter.ESpawnType.Tutorial);
	}

	// No art ships, so the attack clips carry no events: give them the "attk" event their art has.
	static void ArmAttack(ZBCharacter c)
	{
		foreach (string clip in new[] { "attk_135", "attk_045" }) {
			tk2dSpriteAnimationFrame f = c.Avatar.Animator.Library.GetClipByName(clip).frames[1];
			f.triggerEvent = true;
			f.eventInfo = "attk";
		}
	}
}
