/*
 * Zombie character that adds soul bonuses, a lifespan and zombie-specific target searches on top
 * of ZBCharacter. ResetZombieInfo stores the info record and passes it to SetCharInfo, and
 * ResetCharAbility later adds soul bonuses read from that same record. Every Update checks the
 * lifespan after the base update and asks the world to kill the zombie once it has run out. The
 * Find methods scan the world's per-category object lists, and the idle state calls them to pick
 * meat, enemies, attack targets or heal targets. Damage that drops HP to zero goes through
 * BeKilled to the world, and Died then chooses between the thrown death state and the ordinary
 * one.
 */
using UnityEngine;
using System.Collections.Generic;

public class ZBZombie : ZBCharacter
{
    /// <summary>
    /// Soul type IDs matched in ResetCharAbility; a soul with any other type adds nothing.
    /// </summary>
    private const int   SOUL_TYPE_LIFESPAN          = 606011;
    private const int   SOUL_TYPE_INFECTION_POWER   = 606012;
    private const int   SOUL_TYPE_ATTACK_SPEED      = 606013;

    /// <summary>
    /// Squared distances, compared against sqrMagnitude so no square root is needed: 64 is 8 units
    /// for meat pickup and 9 is 3 units for the infection range used by the target searches.
    /// </summary>
    private const float ITEM_PICK_DIST_SQ           = 64f;
    private const float INFECTION_DIST_SQ           = 9f;
    /// <summary>
    /// HP-rate thresholds used only by FindHealTarget for the Heal subtype: 0.9 for the best other
    /// zombie and 0.5 for falling back to self.
    /// </summary>
    private const float HEAL_TARGET_HP_RATE_TH      = 0.9f;
    private const float HEAL_SELF_HP_RATE_TH        = 0.5f;
    /// <summary>
    /// Chance that ShoutForJoy goes on to enter the Shout state.
    /// </summary>
    private const float JOY_SHOUT_PROB              = 0.7f;

    private ZBZombieInfo            _ZombieInfo;

    public ZBZombie()
    {

    }


    public ZBZombieInfo ZombieInfo  { get { return _ZombieInfo; } }

    protected override void Awake()
    {
        base.Awake();
    }

    protected override void Update()
    {
        base.Update();
        
        CheckLifespan();
    }

    protected override void RegisterAllStates()
    {
        base.RegisterAllStates();

        RegisterState("Idle", new ZBZombieStateIdle(this));
        RegisterState("Drag", new ZBZombieStateDrag(this));
        RegisterState("Roam", new ZBZombieStateRoam(this));
        RegisterState("MoveToTarget", new ZBZombieStateMoveToTarget(this));
        RegisterState("MoveToAttractor", new ZBZombieStateMoveToAttractor(this));
        RegisterState("Skill", new ZBZombieStateSkill(this));
        RegisterState("Trace", new ZBZombieStateTrace(this));
        RegisterState("Shout", new ZBZombieStateShout(this));
        // Runaway, RunawayTo, Stun, Dying and BeThrown are the only states registered with an
        // extra number, and the two death states share the highest value, 99.
        RegisterState("Runaway", new ZBZombieStateRunaway(this), 1);
        RegisterState("Spawn", new ZBZombieStateSpawn(this));
        RegisterState("Stun", new ZBZombieStateStun(this), 5);
        RegisterState("Dying", new ZBZombieStateDying(this), 99);
        RegisterState("BeThrown", new ZBZombieStateBeThrown(this), 99);

        RegisterState("Stand", new ZBZombieStateStand(this));
        RegisterState("MoveTo", new ZBZombieStateMoveTo(this));
        RegisterState("RunawayTo", new ZBZombieStateRunawayTo(this), 2);
    }


    protected override void ResetObject()
    {
        base.ResetObject();

        // After a reset or clear, _ZombieInfo stays null until ResetZombieInfo runs again, and
        // ResetCharAbility dereferences it without a check.
        _ZombieInfo = null;
    }

    protected override void ClearObject()
    {
        _ZombieInfo = null;

        base.ClearObject();
    }
    #region Char Info

    public void ResetZombieInfo(ZBZombieInfo zi, ESpawnType st, int infectionCount)
    {
        // zi must not be null, because its CharID is read on the next line.
        _ZombieInfo = zi;
        SetCharInfo(zi, zi.CharID, st, infectionCount);
        _Avatar.AttachSkillLvlEffect();
    }

    protected override void ResetCharAbility()
    {
        base.ResetCharAbility();

        // Soul bonuses are added on top of the base ability, so duplicates stack: two lifespan
        // souls of 10 and 5 add 15 to Lifespan. Null entries are skipped.
        for (int i = 0; i < _ZombieInfo.Soulinfo.Length; ++i)
        {
            ZBSoulInfo si = _ZombieInfo.Soulinfo[i];
            if (si == null)
                continue;

            switch (si.SoulType)
            {
            case SOUL_TYPE_LIFESPAN:
                _CharAbility.Lifespan += si.SoulValue;
                break;
            case SOUL_TYPE_INFECTION_POWER:
                _CharAbility.InfectionChance += si.SoulValue;
                break;
            case SOUL_TYPE_ATTACK_SPEED:
                _CharAbility.AttackSpeed += si.SoulValue;
                break;
            }
        }
    }
    #endregion Char Info


    public override void StartGame()
    {
        base.StartGame();

        // The spawn type chooses the first state. Tutorial zombies stand still, summoned ones play
        // the spawn state, and every other type starts roaming.
        switch (_SpawnType)
        {
        case ESpawnType.Tutorial:   
            GotoState("Stand"); 
            break;
        case ESpawnType.Summon:     
            GotoState("Spawn"); 
            break;
        default:
            GotoState("Roam");
            break;
        }
    }

    private void CheckLifespan()
    {
        if (!IsAlive)   
            return;

        // Lifespan is counted in Time.time seconds from _BirthTime: a zombie born at 10 with a
        // Lifespan of 30 is killed on the first frame after 40. The check is skipped once IsAlive
        // is false.
        if (Time.time - _BirthTime > _CharAbility.Lifespan)
        {
            _OwnerWorld.KillObject(this);
        }
    }

    public ZBGameObject FindMeat()
    {
        ZBGameObject retObj = null;
        Vector2 myPos = this.Position;
        float findDistSq = ITEM_PICK_DIST_SQ;
        float nearestDistSq = float.PositiveInfinity;

        // Only ZBItem entries of type Meat are considered; any other object in the item list is
        // skipped.
        List<ZBGameObject> items = _OwnerWorld.Objects[ZBWorld.ITEM];
        for (int i = 0; i < items.Count; ++i)
        {
            ZBItem item = items[i] as ZBItem;
            if (item == null || item.ItemInfo.ItemType != EItemType.Meat)
                continue;

            float distSq = (myPos - item.Position).sqrMagnitude;
            // Items farther than ITEM_PICK_DIST_SQ are skipped here; the nearest remaining meat
            // wins.
            if (distSq > findDistSq)
                continue;

            if (distSq < nearestDistSq)
            {
                nearestDistSq = distSq;
                retObj = item;
            }
        }

        return retObj;
    }

    /// <summary>
    /// Row 0 searches humans and map objects, and row 1 searches humans only. FindEnemy always uses
    /// row 1, while FindAttackTarget picks a row from the skill subtype.
    /// </summary>
    private static int[][] ATK_TARGET_INDICES = new int[][]
    {
        new int[]
        {
            ZBWorld.HUMAN,
            ZBWorld.MAPOBJ,
        },
        new int[]
        {
            ZBWorld.HUMAN,
        },
    };

    /// <summary>
    /// Returns the nearest valid human within range, or null. A range of 0 matches only a target at
    /// exactly the same position.
    /// </summary>
    public ZBGameObject FindEnemy(float range)
    {
        ZBGameObject retObj = null;
        Vector2 myPos = this.Position;
        float checkDistSq = range * range;
        float nearestDistSq = float.PositiveInfinity;

        int[] targetIndices = ATK_TARGET_INDICES[1];

        for (int i = 0; i < targetIndices.Length; ++i)
        {
            List<ZBGameObject> targets = _OwnerWorld.Objects[targetIndices[i]];

            for (int j = 0; j < targets.Count; ++j)
            {
                ZBGameObject target = targets[j];

                if (!ZBWorld.IsValidGameObj(target))
                    continue;

                float distSq = (myPos - target.Position).sqrMagnitude;
                if (distSq > checkDistSq)
                    continue;

                // The infection check sits inside the nearer-than-best test, so the first target
                // that is both nearer than the best so far and within 3 units is returned at once.
                // This need not be the nearest overall: with targets at 2.5 and then 1 unit, the
                // one at 2.5 wins.
                if (distSq < nearestDistSq)
                {
                    // 감염가능거리 내에 있는 대상이 있으면 우선 선택하도록 한다.
                    if (distSq < INFECTION_DIST_SQ)
                        return target;

                    nearestDistSq = distSq;
                    retObj = target;
                }
            }
        }

        return retObj;
    }

    public ZBGameObject FindAttackTarget(float range)
    {
        ZBGameObject retObj = null;
        Vector2 myPos = this.Position;
        float checkDistSq = range * range;
        float nearestDistSq = float.PositiveInfinity;


        int[] targetIndices;
        // Buff skills aim only at humans; every other subtype also considers map objects.
        if (_Skill.SkillInfo.SkillSubType == ECharSkillSubType.Buff)
        {
            targetIndices = ATK_TARGET_INDICES[1];
        }
        else
        {
            targetIndices = ATK_TARGET_INDICES[0];
        }

        for (int i = 0; i < targetIndices.Length; ++i)
        {
            List<ZBGameObject> targets = _OwnerWorld.Objects[targetIndices[i]];

            for (int j = 0; j < targets.Count; ++j)
            {
                ZBGameObject target = targets[j];

                if (!ZBWorld.IsValidGameObj(target))
                    continue;

                float distSq = (myPos - target.Position).sqrMagnitude;
                if (distSq > checkDistSq)
                    continue;

                // This is the same early return as in FindEnemy, so a target within 3 units can
                // end the scan before nearer ones are seen.
                if (distSq < nearestDistSq)
                {
                    // 감염가능거리 내에 있는 대상이 있으면 우선 선택하도록 한다.
                    if (distSq < INFECTION_DIST_SQ)
                        return target;

                    nearestDistSq = distSq;
                    retObj = target;
                }
            }
        }

        return retObj;
    }

    /// <summary>
    /// Picks the zombie other than this one with the lowest HPRate within range. Any rate below the
    /// starting value of 999 replaces it.
    /// </summary>
    public ZBGameObject FindHealTarget(float range, ECharSkillSubType healType, bool bExceptSelf)
    {
        ZBGameObject retObj = null;
        Vector2 myPos = this.Position;
        float checkDistSq = range * range;
        float lowestHPRate = 999f;
        List<ZBGameObject> targets = _OwnerWorld.Objects[ZBWorld.ZOMBIE];

        for (int j = 0; j < targets.Count; ++j)
        {
            ZBGameObject target = targets[j];

            // The (ZBZombie) casts below assume that every valid entry in the zombie list is a
            // ZBZombie.
            if (!ZBWorld.IsValidGameObj(target) || target == this)
                continue;

            float distSq = (myPos - target.Position).sqrMagnitude;
            if (distSq > checkDistSq)
                continue;

            if (((ZBZombie)target).CharAbility.HPRate < lowestHPRate)
            {
                lowestHPRate = ((ZBZombie)target).CharAbility.HPRate;
                retObj = target;
            }
        }

        // With no other zombie in range the result is null, even when this zombie is hurt, because
        // self is only considered in the Heal branch below.
        if (retObj == null)
            return null;

        // For the Heal subtype, a best target above 90% HP is dropped, and self replaces it only
        // when not excluded and below 50% HP. Example: best other at 0.95 and self at 0.4 gives
        // self, while self at 0.6 gives null. Other subtypes return the lowest-rate zombie
        // whatever its HP.
        if (healType == ECharSkillSubType.Heal &&
            ((ZBZombie)retObj).CharAbility.HPRate > HEAL_TARGET_HP_RATE_TH)
        {
            retObj = null;
            if (!bExceptSelf &&
                _CharAbility.HPRate < HEAL_SELF_HP_RATE_TH)
            {
                retObj = this;
            }
        }

        return retObj;
    }
      
    #region Event Interfaces

    public override void TakeBuff(ZBWorldObj booster, int buffID, float buffVal, float duration, float param1 = 0f, float param2 = 0f)
    {
        if (!IsAlive)
            return;

        _BuffManager.AddBuff(booster, buffID, buffVal, duration, param1, param2);
    }

    public override void TakeHeal(ZBWorldObj healer, float val)
    {
        if (!IsAlive)
            return;

        // A zombie at or above MaxHP gets no heal and no healing effect.
        if (_CharAbility.HP >= _CharAbility.MaxHP)
            return;


        base.TakeHeal(healer, val);

        ZBEffectManager.Instance.PlayEffect("healing_Z", false, this.gameObject);

        SetHP(_CharAbility.HP + val);
    }

    public override void TakeDamage(ZBWorldObj attacker, int attackType, float damage)
    {
        if (!IsAlive)
            return;

        // A zombie with the Avoid status flag ignores the hit completely, with no effect, sound or
        // HP loss.
        if (_CharStatus.IsSet((int)ECharStatus.Avoid))
            return;

        base.TakeDamage(attacker, attackType, damage);
        
        StartCoroutine(_Avatar.PlayDamageEffect());
        PlayDamageSound();

        SetHP(_CharAbility.HP - damage);

        // HP at or below zero hands the kill to BeKilled, which passes it to the world; Died later
        // picks the death state.
        if (_CharAbility.HP <= 0)
        {
            BeKilled(attacker, attackType);
        }
    }

    public override void TakeRateDamage(ZBWorldObj attacker, int attackType, float damageRate)
    {
        // Rate damage scales with MaxHP: MaxHP 200 and a rate of 0.25 give 50. That amount then
        // passes the same alive and Avoid checks in TakeDamage.
        float damage = _CharAbility.MaxHP * damageRate;
        TakeDamage(attacker, attackType, damage);
    }

    private void BeKilled(ZBWorldObj attacker, int attackType)
    {
        // Only throw attacks set the dead type, and Died reads it to choose BeThrown instead of
        // Dying.
        if (attackType == ZBType.ATK_THROW)
        {
            _DeadType = EDeadType.BeThrown;
        }

        _OwnerWorld.KillObject(this);
    }

    public override void Died()
    {
        if (_DeadType == EDeadType.BeThrown)
        {
            GotoState("BeThrown");
        }
        else
        {
            GotoState("Dying");
        }

        // Set after GotoState. Both death states move LifeStatus on to Dead when they finish.
        _LifeStatus = ELife.Dying;
    }
    #endregion Event Interfaces


    private void PlayDamageSound()
    {


    }

    public override void ShoutForJoy()
    {
        // A zombie whose avatar lacks the jubilation clip never shouts.
        if (!_Avatar.HasAnimClip("jubilation_045"))
            return;

        // Random.value above 0.7 cancels the shout, so roughly 70% of calls enter the Shout state.
        if (Random.value > JOY_SHOUT_PROB)
            return;

        GotoState("Shout");
    }
}
