/*
 * Status effects applied to a character, and the factory that creates them by buff ID.
 * ZBCharBuffManager.AddBuff builds the matching subclass, records the source object with
 * SetBooster and hands the buff to the base manager. Each buff changes its owner in Activated, may
 * act each frame in Update, and undoes its change in Removed. The stat buffs scale a CharAbility
 * value by _BuffVal and keep the exact amount they changed. They give that amount back before
 * reapplying, so a second activation replaces the first rather than stacking. Most also attach an
 * effect and a "State" icon effect to the owner and stop them on removal.
 */
using UnityEngine;

/// <summary>
/// Raises the owner's move speed by the fraction _BuffVal of its current value while active.
/// </summary>
public class ZBCharBuffCheerleader : ZBCharBuff
{
    /// <summary>
    /// Move speed this buff has added and not yet taken back; zero when nothing is applied.
    /// </summary>
    private float _AddVal;
    private ZBEffect _BuffEffect;
    private ZBEffectBuffState _BuffStateEffect;

    public ZBCharBuffCheerleader(int buffID, ZBCharacter ownerChar)
        : base(buffID, ownerChar)
    {
    }

    public override void Activated(float param1, float param2)
    {
        base.Activated(param1, param2);

        // Restore runs before the increase, so a repeat activation first removes its earlier
        // bonus. With MoveSpeed 2 and _BuffVal 0.5, the first call makes it 3; a second call goes
        // back to 2 and then to 3 again, not 4.5.
        RestoreOwnerMoveSpeed();
        IncOwnerMoveSpeed(_BuffVal);

        PlayBuffEffect();
    }

    public override void Removed()
    {
        // Takes back exactly the recorded amount, so move speed changes made by others while the
        // buff ran are kept.
        RestoreOwnerMoveSpeed();

        StopBuffEffect();

        base.Removed();
    }

    /// <summary>
    /// The bonus is computed from the current speed, so it builds on any other changes already
    /// applied. ResetMoveSpeed follows the change, as it does after every move speed change in this
    /// file.
    /// </summary>
    private void IncOwnerMoveSpeed(float rate)
    {
        float addVal = _OwnerChar.CharAbility.MoveSpeed * rate;
        _AddVal += addVal;
        _OwnerChar.CharAbility.MoveSpeed += addVal;
        _OwnerChar.ResetMoveSpeed();
    }

    private void RestoreOwnerMoveSpeed()
    {
        _OwnerChar.CharAbility.MoveSpeed -= _AddVal;
        _AddVal = 0.0f;
        _OwnerChar.ResetMoveSpeed();
    }

    /// <summary>
    /// The null checks keep a repeat activation from starting a second copy of either effect while
    /// the first is still held.
    /// </summary>
    private void PlayBuffEffect()
    {
        if (_BuffEffect == null) {
            _BuffEffect = ZBEffectManager.Instance.PlayEffect("buff_UP",
                                                              true,
                                                              _OwnerChar.gameObject);
        }

        if (_BuffStateEffect == null) {
            // If the "State" effect is missing or is not a ZBEffectBuffState, the field stays null
            // and no icon is shown; the next activation tries again.
            _BuffStateEffect = ZBEffectManager.Instance.GetEffect("State") as ZBEffectBuffState;
            if (_BuffStateEffect != null) {
                _BuffStateEffect.SpriteName = "MoveSpeedUP";
                _BuffStateEffect.AnimName = "STATE_up";

                // Places the icon 0.3 units above the owner's origin.
                Vector3 posOffset = new Vector3(0f, 0.3f, 0f);

                ZBEffectManager.Instance.PlayEffect(_BuffStateEffect,
                                                    true,
                                                    _OwnerChar.gameObject,
                                                    posOffset,
                                                    Quaternion.identity,
                                                    false,
                                                    0f,
                                                    0f);
            }
        }
    }

    /// <summary>
    /// Stops both effects and clears the fields, so a later activation starts new ones.
    /// </summary>
    private void StopBuffEffect()
    {
        if (_BuffEffect != null) {
            _BuffEffect.Stop();
            _BuffEffect = null;
        }

        if (_BuffStateEffect != null) {
            _BuffStateEffect.Stop();
            _BuffStateEffect = null;
        }
    }
}

/// <summary>
/// Deals _DamageVal to the owner once on activation and again every _DotInterval seconds until
/// removed.
/// </summary>
public class ZBCharBuffDotDamage : ZBCharBuff
{
    private float _DotInterval;
    private float _DamageVal;
    private ZBEffect _BuffEffect;
    /// <summary>
    /// Time of the last tick, kept on the interval grid rather than on the frame that happened to
    /// fire it.
    /// </summary>
    private float _LastDamageTime;

    public ZBCharBuffDotDamage(int buffID, ZBCharacter ownerChar)
        : base(buffID, ownerChar)
    {
    }
	
	public override void Activated(float param1, float param2)
    {
        base.Activated(param1, param2);

        // param1 is the tick interval in seconds and param2 the damage per tick.
        _DotInterval = param1;
        _DamageVal = param2;

        // The first tick lands immediately, before the timer starts.
        GiveDamage();

        _LastDamageTime = Time.time;

        PlayBuffEffect();
    }

    public override void Update()
    {
        base.Update();

        // At most one tick fires per frame, and only once the elapsed time is strictly greater
        // than the interval. With interval 1.0 and 2.5 seconds elapsed, one damage is dealt and
        // _LastDamageTime becomes now minus 0.5, so the next tick comes 0.5 seconds later.
        float elapsedTime = Time.time - _LastDamageTime;
        if (elapsedTime > _DotInterval) {
            _LastDamageTime = Time.time - (elapsedTime % _DotInterval);
            GiveDamage();
        }
    }

    public override void Removed() 
    {
        StopBuffEffect();

        base.Removed();
    }

    /// <summary>
    /// Ticks on a dead owner are skipped, but the timer in Update keeps running; _Booster is passed
    /// as the damage source.
    /// </summary>
    private void GiveDamage()
    {
        if (_OwnerChar.IsAlive) {
            _OwnerChar.TakeDamage(_Booster, 0, _DamageVal);
        }
    }

    /// <summary>
    /// Only one effect is used, and the null check keeps a repeat activation from starting another.
    /// </summary>
    private void PlayBuffEffect()
    {
        if (_BuffEffect == null) {
            _BuffEffect = ZBEffectManager.Instance.PlayEffect("Toxic_3sec",
                                                              true,
                                                              _OwnerChar.gameObject);
        }
    }

    private void StopBuffEffect()
    {
        if (_BuffEffect != null) {
            _BuffEffect.Stop();
            _BuffEffect = null;
        }
    }
}

/// <summary>
/// Weakens the owner while active by taking the fraction _BuffVal from six ability values at once.
/// </summary>
public class ZBCharBuffH1N1 : ZBCharBuff
{
    private ZBEffect _BuffEffect;
    private ZBEffectBuffState _BuffStateEffect;

    /// <summary>
    /// Used only as a record of the amounts taken from each stat, which RestoreDefCharAbility adds
    /// back.
    /// </summary>
    private ZBCharacterAbility _AddAbility = new ZBCharacterAbility();

    public ZBCharBuffH1N1(int buffID, ZBCharacter ownerChar)
        : base(buffID, ownerChar)
    {
    }

    public override void Activated(float param1, float param2)
    {
        base.Activated(param1, param2);

        // Give back any earlier activation's share and zero the record before taking amounts, so
        // removal gives back only this activation's share.
        RestoreDefCharAbility();

        DecDefCharAbility(_BuffVal);

        PlayBuffEffect();
    }

    public override void Removed()
    {
        RestoreDefCharAbility();

        StopBuffEffect();

        base.Removed();
    }

    /// <summary>
    /// With Attack 10 and rate 0.2, 2 is recorded and Attack becomes 8; the other five stats follow
    /// the same rule. The world object's CurInfectionChance is a separate field, so it is copied
    /// from the new value.
    /// </summary>
    private void DecDefCharAbility(float rate)
    {
        ZBCharacterAbility ownerAbility = _OwnerChar.CharAbility;

        float attack = ownerAbility.Attack * rate;
        float moveSpeed = ownerAbility.MoveSpeed * rate;
        float attackSpeed = ownerAbility.AttackSpeed * rate;
        float lifespan = ownerAbility.Lifespan * rate;
        float infectionChance = ownerAbility.InfectionChance * rate;
        float attackCheckDist = ownerAbility.AttackCheckDist * rate;

        _AddAbility.Attack += attack;
        _AddAbility.MoveSpeed += moveSpeed;
        _AddAbility.AttackSpeed += attackSpeed;
        _AddAbility.Lifespan += lifespan;
        _AddAbility.InfectionChance += infectionChance;
        _AddAbility.AttackCheckDist += attackCheckDist;

        ownerAbility.Attack -= attack;
        ownerAbility.MoveSpeed -= moveSpeed;
        ownerAbility.AttackSpeed -= attackSpeed;
        ownerAbility.Lifespan -= lifespan;
        ownerAbility.InfectionChance -= infectionChance;
        ownerAbility.AttackCheckDist -= attackCheckDist;

        _OwnerChar.WorldObj.Ability.CurInfectionChance = ownerAbility.InfectionChance;
        _OwnerChar.ResetMoveSpeed();
    }

    /// <summary>
    /// Adds back every recorded amount and updates the same two dependents as the decrease. It then
    /// resets the record with Init.
    /// </summary>
    private void RestoreDefCharAbility()
    {
        ZBCharacterAbility ownerAbility = _OwnerChar.CharAbility;

        ownerAbility.Attack += _AddAbility.Attack;
        ownerAbility.MoveSpeed += _AddAbility.MoveSpeed;
        ownerAbility.AttackSpeed += _AddAbility.AttackSpeed;
        ownerAbility.Lifespan += _AddAbility.Lifespan;
        ownerAbility.InfectionChance += _AddAbility.InfectionChance;
        ownerAbility.AttackCheckDist += _AddAbility.AttackCheckDist;

        _OwnerChar.WorldObj.Ability.CurInfectionChance = ownerAbility.InfectionChance;
        _OwnerChar.ResetMoveSpeed();

        _AddAbility.Init();
    }

    private void PlayBuffEffect()
    {
        if (_BuffEffect == null) {   
            _BuffEffect = ZBEffectManager.Instance.PlayEffect("debuff_down", 
                                                               false, 
                                                               _OwnerChar.gameObject);
        }

        if (_BuffStateEffect == null) {
            _BuffStateEffect = ZBEffectManager.Instance.GetEffect("State") as ZBEffectBuffState;
            if (_BuffStateEffect != null) {
                _BuffStateEffect.SpriteName = "state_DOWN";
                _BuffStateEffect.AnimName = "STATE_down";

                // The down icon sits 1 unit above the owner, higher than the 0.3 used by the
                // speed-up buffs.
                Vector3 posOffset = new Vector3(0f, 1f, 0f);

                ZBEffectManager.Instance.PlayEffect(_BuffStateEffect,
                                                    true,
                                                    _OwnerChar.gameObject,
                                                    posOffset,
                                                    Quaternion.identity,
                                                    false,
                                                    0f,
                                                    0f);
            }
        }
    }

    private void StopBuffEffect()
    {
        if (_BuffEffect != null) {
            _BuffEffect.Stop();
            _BuffEffect = null;
        }

        if (_BuffStateEffect != null) {
            _BuffStateEffect.Stop();
            _BuffStateEffect = null;
        }
    }
}

/// <summary>
/// Buff manager for one character; it holds the character reference that each created buff is bound
/// to.
/// </summary>
public class ZBCharBuffManager : ZBBuffManager<ZBCharBuff>
{
    private ZBCharacter _OwnerChar;

    public ZBCharBuffManager(ZBCharacter ownerChar)
    {
        _OwnerChar = ownerChar;
    }

    /// <summary>
    /// Buffs sent to a dead character are dropped, as are IDs that NewBuff does not know.
    /// SetBooster runs first, so the source is already recorded when the base manager takes the
    /// buff.
    /// </summary>
    public void AddBuff(ZBWorldObj booster, int buffID, float buffVal, float duration, float param1, float param2)
    {
        if (!_OwnerChar.IsAlive) {
            return;
        }

        ZBCharBuff charBuff = NewBuff(buffID);
        if (charBuff != null) {
            charBuff.SetBooster(booster);
            AddBuff(charBuff, buffVal, duration, param1, param2);
        }
    }

    /// <summary>
    /// Maps a buff ID to a new buff instance bound to the owner; any other ID returns null.
    /// </summary>
    private ZBCharBuff NewBuff(int buffID)
    {
        switch (buffID) {
        case ZBID.BUFF_STUN: // Stun
            return new ZBCharBuffStun(buffID, _OwnerChar);
        case ZBID.BUFF_ADRENALIN: // Adrenalin
            return new ZBCharBuffAdrenalin(buffID, _OwnerChar);
        case ZBID.BUFF_H1N1: // H1N1
            return new ZBCharBuffH1N1(buffID, _OwnerChar);
        case ZBID.BUFF_DOT_DAMAGE: // DotDamage
            return new ZBCharBuffDotDamage(buffID, _OwnerChar);
        case ZBID.BUFF_CHEERLEADER: // Cheerleader
            return new ZBCharBuffCheerleader(buffID, _OwnerChar);
        case ZBID.BUFF_NUN: // Nun
            return new ZBCharBuffNun(buffID, _OwnerChar);
        case ZBID.BUFF_PRIEST: // Priest
            return new ZBCharBuffPriest(buffID, _OwnerChar);                        
        }

        return null;
    }
}

/// <summary>
/// Raises the owner's attack speed by the fraction _BuffVal of its current value, with the same
/// restore-then-increase order as the move speed buff.
/// </summary>
public class ZBCharBuffNun : ZBCharBuff
{
    private float _AddVal;
    private ZBEffect _BuffEffect;
    private ZBEffectBuffState _BuffStateEffect;

    public ZBCharBuffNun(int buffID, ZBCharacter ownerChar)
        : base(buffID, ownerChar)
    {
    }

    public override void Activated(float param1, float param2)
    {
        base.Activated(param1, param2);

        RestoreOwnerAttackSpeed();
        IncOwnerAttackSpeed(_BuffVal);

        PlayBuffEffect();
    }

    public override void Removed()
    {
        RestoreOwnerAttackSpeed();

        StopBuffEffect();

        base.Removed();
    }

    /// <summary>
    /// Unlike the move speed buff, no refresh call follows the change. The new value takes effect
    /// wherever AttackSpeed is read, such as when a skill sets its animation speed.
    /// </summary>
    private void IncOwnerAttackSpeed(float rate)
    {
        float addVal = _OwnerChar.CharAbility.AttackSpeed * rate;
        _AddVal += addVal;
        _OwnerChar.CharAbility.AttackSpeed += addVal;
    }

    private void RestoreOwnerAttackSpeed()
    {
        _OwnerChar.CharAbility.AttackSpeed -= _AddVal;
        _AddVal = 0.0f;
    }

    private void PlayBuffEffect()
    {
        if (_BuffEffect == null) {
            _BuffEffect = ZBEffectManager.Instance.PlayEffect("buff_UP",
                                                              true,
                                                              _OwnerChar.gameObject);
        }

        if (_BuffStateEffect == null) {
            _BuffStateEffect = ZBEffectManager.Instance.GetEffect("State") as ZBEffectBuffState;
            if (_BuffStateEffect != null) {
                _BuffStateEffect.SpriteName = "AttkSpeedUP";
                _BuffStateEffect.AnimName = "STATE_up";

                Vector3 posOffset = new Vector3(0f, 0.3f, 0f);

                ZBEffectManager.Instance.PlayEffect(_BuffStateEffect,
                                                    true,
                                                    _OwnerChar.gameObject,
                                                    posOffset,
                                                    Quaternion.identity,
                                                    false,
                                                    0f,
                                                    0f);
            }
        }
    }

    private void StopBuffEffect()
    {
        if (_BuffEffect != null) {
            _BuffEffect.Stop();
            _BuffEffect = null;
        }

        if (_BuffStateEffect != null) {
            _BuffStateEffect.Stop();
            _BuffStateEffect = null;
        }
    }
}

/// <summary>
/// Extends the owner's Lifespan by the fraction _BuffVal of its current value; on removal only the
/// recorded amount is subtracted.
/// </summary>
public class ZBCharBuffPriest : ZBCharBuff
{
    private float _AddVal;
    private ZBEffect _BuffEffect;
    private ZBEffectBuffState _BuffStateEffect;

    public ZBCharBuffPriest(int buffID, ZBCharacter ownerChar)
        : base(buffID, ownerChar)
    {
    }

    public override void Activated(float param1, float param2)
    {
        base.Activated(param1, param2);

        RestoreOwnerLifespan();
        IncOwnerLifespan(_BuffVal);

        PlayBuffEffect();
    }

    public override void Removed()
    {
        RestoreOwnerLifespan();

        StopBuffEffect();

        base.Removed();
    }

    private void IncOwnerLifespan(float rate)
    {
        // With Lifespan 20 and rate 0.25, 5 is added and recorded in _AddVal.
        float addVal = _OwnerChar.CharAbility.Lifespan * rate;
        _AddVal += addVal;
        _OwnerChar.CharAbility.Lifespan += addVal;
    }

    private void RestoreOwnerLifespan()
    {
        _OwnerChar.CharAbility.Lifespan -= _AddVal;
        _AddVal = 0.0f;
    }

    private void PlayBuffEffect()
    {
        if (_BuffEffect == null) {
            _BuffEffect = ZBEffectManager.Instance.PlayEffect("buff_UP",
                                                              true,
                                                              _OwnerChar.gameObject);
        }

        if (_BuffStateEffect == null) {
            _BuffStateEffect = ZBEffectManager.Instance.GetEffect("State") as ZBEffectBuffState;
            if (_BuffStateEffect != null) {
                _BuffStateEffect.SpriteName = "AttkSpeedUP";
                _BuffStateEffect.AnimName = "STATE_up";

                Vector3 posOffset = new Vector3(0f, 0.3f, 0f);

                ZBEffectManager.Instance.PlayEffect(_BuffStateEffect,
                                                    true,
                                                    _OwnerChar.gameObject,
                                                    posOffset,
                                                    Quaternion.identity,
                                                    false,
                                                    0f,
                                                    0f);
            }
        }
    }

    private void StopBuffEffect()
    {
        if (_BuffEffect != null) {
            _BuffEffect.Stop();
            _BuffEffect = null;
        }

        if (_BuffStateEffect != null) {
            _BuffStateEffect.Stop();
            _BuffStateEffect = null;
        }
    }
}

/// <summary>
/// Puts the owner in the "Stun" state while the buff is active.
/// </summary>
public class ZBCharBuffStun : ZBCharBuff
{
    public ZBCharBuffStun(int buffID, ZBCharacter ownerChar)
        : base(buffID, ownerChar)
    {
    }
	
	public override void Activated(float param1, float param2)
    {
        base.Activated(param1, param2);
		
		// param1 is truncated to an int before it is passed with the state change, so 1.9 becomes
		// 1.
		_OwnerChar.GotoState("Stun", (int)param1);
    }
	
	public override void Removed()
    {
        // Removal always sends the owner to "Roam", whatever state it was in before the stun.
        _OwnerChar.GotoState("Roam");
		
        base.Removed();
    }
}
