/*
 * Implements the human character. It registers the human states, picks the first state when play
 * starts, and turns incoming damage, heals, buffs and pulls into HP changes and state changes.
 * ResetHumanInfo has to run before the object is used, because the Take and BePulled overrides
 * read _HumanInfo. FindEnemy and FindHealTarget scan the world's object lists for the states'
 * think routines. A lethal hit goes through BeKilled, which sets the death type (normal, infected
 * or thrown); Died later reads that type to choose between the Dying and BeThrown states.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class ZBHuman : ZBCharacter
{
    /// <summary>
    /// Static data looked up from the table by the CharID of _HumanInfo; BeKilled reads its
    /// bNotInfected flag.
    /// </summary>
    ZBBaseHumanInfo _BaseHumanInfo;
    /// <summary>
    /// Per-instance data set by ResetHumanInfo; its HumanType decides whether effects that come
    /// from item objects are ignored.
    /// </summary>
    ZBHumanInfo _HumanInfo;

    public ZBHuman()
    {
    }
    public ZBBaseHumanInfo BaseHumanInfo { get { return _BaseHumanInfo; } }
    public ZBHumanInfo HumanInfo { get { return _HumanInfo; } }

    protected override void RegisterAllStates()
    {
        // Base states are registered first; the names given here are the strings passed to
        // GotoState in this file and in the state classes.
        base.RegisterAllStates();
        RegisterState("Idle", new ZBHumanStateIdle(this));           // 생존상태: 이동하지 않음. 적들이 다가오면 전투, 지나가면 이동
        RegisterState("Roam", new ZBHumanStateRoam(this));          // 생존상태: 이동한다. 적들이 다가오면 전투
        RegisterState("Skill", new ZBHumanStateSkill(this));         // 생존상태: 적을 공격한다.
        RegisterState("Trace", new ZBHumanStateTrace(this));         // 생존상태: 적을 추적한다.
        RegisterState("Shout", new ZBHumanStateShout(this));         // 생존상태: 함성 지른다.
        RegisterState("Runaway", new ZBHumanStateRunaway(this), 1);  // 생존상태: 도망간다.
        RegisterState("BePulling", new ZBHumanStateBePulling(this), 2);  // 생존상태: 끌려간다.
        RegisterState("Stun", new ZBHumanStateStun(this), 5);      // 생존상태: 경직된다.
        RegisterState("Dying", new ZBHumanStateDying(this), 99);     // 사망상태: 
        RegisterState("BeThrown", new ZBHumanStateBeThrown(this), 99);     // 사망상태: 
        RegisterState("_MoveTo", new ZBHumanState_MoveTo(this), 10);
        RegisterState("_Roar", new ZBHumanState_Roar(this), 10);
        RegisterState("Stand", new ZBHumanStateStand(this));         // 생존상태: 이동할 수 없는 경우
        RegisterState("MoveTo", new ZBHumanStateMoveTo(this));       // 생존상태: 일반 이동
    }

    /// <summary>
    /// Both info references are dropped so that a reused object keeps nothing from its previous
    /// human until ResetHumanInfo runs again.
    /// </summary>
    protected override void ResetObject()
    {
        base.ResetObject();

        _BaseHumanInfo = null;
        _HumanInfo = null;
    }

    protected override void ClearObject()
    {
        _BaseHumanInfo = null;
        _HumanInfo = null;

        base.ClearObject();
    }
    public void ResetHumanInfo(ZBHumanInfo hi, int modelID, ESpawnType st)
    {
        // _HumanInfo is assigned first because the table lookup is keyed on its CharID.
        _HumanInfo = hi;
        _BaseHumanInfo = ZBBaseHumanInfoTable.GetBaseHumanInfo(_HumanInfo.CharID);

        SetCharInfo(_HumanInfo, modelID, st);
    }
    
    public override void StartGame()
    {
        base.StartGame();

        // Tutorial spawns start in Stand, and every other spawn type starts roaming.
        switch (_SpawnType)
        {
            case ESpawnType.Tutorial:
                GotoState("Stand");
                break;
            
            default:
                GotoState("Roam");
                break;
        }
    }

    /// <summary>
    /// Scans every object list that ZBWorld marks as an enemy of the human team and returns the
    /// nearest valid object within range, or null. Distances are compared squared to avoid square
    /// roots. A candidate closer than 3 units (squared 9) that also beats the current best is
    /// returned at once, so the result is not always the nearest one. With range 10, an enemy at
    /// 2.5 that is found first wins even if a later one is at 1.
    /// </summary>
    public ZBGameObject FindEnemy(float range)
    {
        ZBGameObject foundEnemy = null;

        Vector2 curPos = Position;
        float rangeSq = range * range;
        float minDistSq = float.PositiveInfinity;
        int[] enemyIndices = ZBWorld.ENEMY_INDICES[ZBWorld.TEAM_HUMAN];
        foreach (int objType in enemyIndices)
        {
            List<ZBGameObject> gobjects = _OwnerWorld.Objects[objType];

            for (int i = 0; i < gobjects.Count; i++)
            {
                ZBGameObject gobj = gobjects[i];
                if (!ZBWorld.IsValidGameObj(gobj))
                    continue;
                float distSq = (curPos - gobj.Position).sqrMagnitude;
                if (distSq > rangeSq)
                    continue;

                if (distSq < minDistSq)
                {
                    if (distSq < 9f)
                        return gobj;

                    minDistSq = distSq;
                    foundEnemy = gobj;
                }
            }
        }

        return foundEnemy;
    }

    /// <summary>
    /// Picks the valid human in range with the lowest HPRate, skipping the caller itself during the
    /// scan. For the Normal subtype, a pick above 90% HP is dropped, and the caller then targets
    /// itself only if self-targeting is allowed and its own HPRate is under 0.5. Example: the best
    /// ally is at 0.95 and the caller is at 0.4. With bExceptSelf false the caller is returned;
    /// with it true, null is returned. Other subtypes return the lowest ally even at full health.
    /// </summary>
    public ZBGameObject FindHealTarget(float range, ECharSkillSubType healType, bool bExceptSelf)
    {
        ZBGameObject target = null;

        Vector2 curPos = Position;
        float rangeSq = range * range;
        // Starts high so the first human found in range is taken as the first pick.
        float minHPRate = 999f;
        List<ZBGameObject> gobjects = _OwnerWorld.Objects[(int)ZBWorld.EType.Human];
        for (int i = 0; i < gobjects.Count; i++)
        {
            ZBGameObject gobj = gobjects[i];
            if (!ZBWorld.IsValidGameObj(gobj) || gobj == this)
                continue;
            float distSq = (curPos - gobj.Position).sqrMagnitude;
            if (distSq > rangeSq)
                continue;

            // The cast assumes every entry in the Human list is a ZBHuman.
            if (((ZBHuman)gobj).CharAbility.HPRate < minHPRate)
            {
                minHPRate = ((ZBHuman)gobj).CharAbility.HPRate;
                target = gobj;
            }
        }

        if (target == null)
            return null;

        if (healType == ECharSkillSubType.Normal && ((ZBHuman)target).CharAbility.HPRate > 0.9f)
        {
            target = null;
            if (!bExceptSelf && _CharAbility.HPRate < 0.5f)
                target = this;
        }

        return target;
    }
    public override void TakeBuff(ZBWorldObj booster, int buffID, float buffVal, float duration, float param1 = 0f, float param2 = 0f)
    {
        if (!IsAlive)
            return;

        // IgnoreItemEffect humans drop buffs whose source is a valid item object; the same test
        // guards heals, damage and pulls below.
        if (_HumanInfo.HumanType == EHumanType.IgnoreItemEffect && ZBWorld.IsValidWorldObj(booster) && booster.ObjType == (int)ZBWorld.EType.Item)
            return;

        _BuffManager.AddBuff(booster, buffID, buffVal, duration, param1, param2);
    }
    public override void TakeHeal(ZBWorldObj healer, float val)
    {
        if (!IsAlive)
            return;

        // Full-HP targets return before any effect, sound or HP change.
        if (_CharAbility.HP >= _CharAbility.MaxHP)
            return;

        if (_HumanInfo.HumanType == EHumanType.IgnoreItemEffect && ZBWorld.IsValidWorldObj(healer) && healer.ObjType == (int)ZBWorld.EType.Item)
            return;

        base.TakeHeal(healer, val);

        ZBEffectManager.Instance.PlayEffect("healing_H", false, gameObject);
        SetHP(_CharAbility.HP + val);
    }

    public override void TakeDamage(ZBWorldObj attacker, int attackType, float damage)
    {
        if (!IsAlive || _CharStatus.IsSet(ZBCharacter.CS_INVINCIBLE))
            return;

        if (_HumanInfo.HumanType == EHumanType.IgnoreItemEffect && ZBWorld.IsValidWorldObj(attacker) && attacker.ObjType == (int)ZBWorld.EType.Item)
            return;

        base.TakeDamage(attacker, attackType, damage);

        // After the base call, the current state reacts to the hit (Roam, for one, pauses its
        // walk) before HP is lowered.
        _FSM.CurrentState.GetDamaged();

        StartCoroutine(_Avatar.PlayDamageEffect());

        PlayDamageSound();

        SetHP(_CharAbility.HP - damage);

        // Death is checked only after HP is lowered, so BeKilled runs once HP reaches zero or
        // less.
        if (_CharAbility.HP <= 0f)
            BeKilled(attacker, attackType);
    }
    public override void TakeRateDamage(ZBWorldObj attacker, int attackType, float damageRate)
    {
        // Converts a share of MaxHP into flat damage: MaxHP 200 and rate 0.1 give 20. All of
        // TakeDamage's guards then still apply.
        float damage = _CharAbility.MaxHP * damageRate;
        TakeDamage(attacker, attackType, damage);
    }

    public override void BePulled(ZBWorldObj puller, Vector2 pullPos, float pullForce)
    {
        if (_HumanInfo.HumanType == EHumanType.IgnoreItemEffect && ZBWorld.IsValidWorldObj(puller) && puller.ObjType == (int)ZBWorld.EType.Item)
            return;

        base.BePulled(puller, pullPos, pullForce);
    }
    /// <summary>
    /// Only a zombie killing with a non-throw attack can infect, and only when the base info allows
    /// infection. The roll passes when a value in 0..100 falls below CurInfectionChance, so a
    /// chance of 30 gives about 30%. On infection, the human takes the killer's infection count and
    /// combat stats.
    /// </summary>
    private void BeKilled(ZBWorldObj killer, int attackType)
    {
        _DeadType = EDeadType.Normal;
		
		// killerID stays 0 when the killer is not a valid world object.
		int killerID = 0;
		if(ZBWorld.IsValidWorldObj(killer))
		{
			killerID = killer.ObjID;
			
            if(killer.ObjType == (int)ZBWorld.EType.Zombie && attackType != ZBType.ATK_THROW)
            {
                ZBWorldObjAbility zombieAbility = killer.Ability;
                bool bInfected = !_BaseHumanInfo.bNotInfected && UnityEngine.Random.value * 100f < zombieAbility.CurInfectionChance;

                if (bInfected)
                {
                    _DeadType = EDeadType.BeInfected;
					_WorldObj.InfectionCount = killer.InfectionCount;
					
					_CharAbility.MaxHP = zombieAbility.MaxHP;
					_CharAbility.Attack = zombieAbility.Attack;
					_CharAbility.MoveSpeed = zombieAbility.MoveSpeed;
					_CharAbility.AttackSpeed = zombieAbility.AttackSpeed;
					_CharAbility.Lifespan = zombieAbility.Lifespan;
					_CharAbility.InfectionChance = zombieAbility.InfectionChance;
					_CharAbility.AttackCheckDist = zombieAbility.AttackCheckDist;
                }
            }
		}

        // A throw always ends as BeThrown, which Died turns into the BeThrown state.
        if (attackType == ZBType.ATK_THROW)
            _DeadType = EDeadType.BeThrown;

        ZBTaskManager.TaskDone(ZBTaskType.KILL_HUMAN, new ZBParam(killerID), new ZBParam(_CharInfo.CharID));

        _OwnerWorld.KillHuman(this, killer);
    }
    public override void Died()
    {
		// Reads the type set by BeKilled: thrown humans fly off through BeThrown, and every other
		// death plays Dying.
		if(_DeadType == EDeadType.BeThrown)
		{
            GotoState("BeThrown");
        }
		else
		{
			GotoState("Dying");
		}

        _LifeStatus = ELife.Dying;
    }

    private void PlayDamageSound()
    {
        string soundName = "dorothy_damage";
        ZBSingletonObj<ZBSoundManager>.Instance.PlayGameSound(soundName);
    }

    public override void ShoutForJoy()
    {
        // Shouts only when the clip exists and the roll is at most 0.7, which is about 70% of
        // calls.
        if (!_Avatar.HasAnimClip("jubilation_045") || UnityEngine.Random.value > 0.7f)
            return;

        GotoState("Shout");
    }
}
