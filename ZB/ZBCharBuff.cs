/*
 * Implements character buffs: a base that keeps the owning character and a booster world object
 * filled by SetBooster, and an adrenaline buff that raises six abilities by a fraction and shows
 * effects. Activation first gives back any earlier gains, then adds _BuffVal times each current
 * ability, recording each amount in _AddAbility. Removal subtracts exactly those recorded amounts
 * and stops the effects. Effects start only when not already running, so repeated activations do
 * not stack visuals.
 */
using UnityEngine;

// 캐릭터 buff-debuff 를 구현하는 클라스들
public class ZBCharBuff : ZBBuff
{
    protected ZBCharacter _OwnerChar = null;
    protected ZBWorldObj _Booster = new ZBWorldObj();

    public ZBCharBuff(int buffID, ZBCharacter ownerChar)
        : base(buffID)
    {
        _OwnerChar = ownerChar;
    }

    // 부스터블럭의 아이디를 지정한다.
    public void SetBooster(ZBWorldObj booster)
    {
        _Booster.Copy(booster);
    }
}

// 캐릭터 아드레날린 버프
public class ZBCharBuffAdrenalin : ZBCharBuff
{
    ZBEffect _BuffEffect = null;
    ZBEffectBuffState _BuffStateEffect = null;
    ZBCharacterAbility _AddAbility = new ZBCharacterAbility();

    public ZBCharBuffAdrenalin(int buffID, ZBCharacter ownerChar)
        : base(buffID, ownerChar)
    {
    }

    public override void Activated(float param1, float param2)
    {
        base.Activated(param1, param2);
        // Gives back any earlier activation's gains and zeroes the tally, so Removed subtracts only what this activation added.
        RestoreDefCharAbility();
        IncDefCharAbility(_BuffVal); // buffval -> 비율, 만약 부스트개수가 5 개인 경우 _BuffVal는 0.5가 된다.
        PlayBuffEffect();
    }

    public override void Removed()
    {
        RestoreDefCharAbility();
        StopBuffEffect();
        base.Removed();
    }

    // 부스트블럭의 개수에 따라 높아지는 능력치: 무브스피드, 어타크 스피드, 어타크파워,
    void IncDefCharAbility(float rate)
    {
        // Gains come from the abilities after the restore, e.g. Attack 10 with rate 0.5 adds 5 for
        // 15; a later activation at 0.3 gives 13, not a compounded value.
        ZBCharacterAbility capCharAbility = _OwnerChar.CharAbility;
        float incAttack = capCharAbility.Attack * rate;
        float incMoveSpeed = capCharAbility.MoveSpeed * rate;
        float incAtkSpeed = capCharAbility.AttackSpeed * rate;
        float incLifespan = capCharAbility.Lifespan * rate;
        float incInfChance = capCharAbility.InfectionChance * rate;
        float incAtkChkDist = capCharAbility.AttackCheckDist * rate;

        _AddAbility.Attack += incAttack;
        _AddAbility.MoveSpeed += incMoveSpeed;
        _AddAbility.AttackSpeed += incAtkSpeed;
        _AddAbility.Lifespan += incLifespan;
        _AddAbility.InfectionChance += incInfChance;
        _AddAbility.AttackCheckDist += incAtkChkDist;

        capCharAbility.Attack += incAttack;
        capCharAbility.MoveSpeed += incMoveSpeed;
        capCharAbility.AttackSpeed += incAtkSpeed;
        capCharAbility.Lifespan += incLifespan;
        capCharAbility.InfectionChance += incInfChance;
        capCharAbility.AttackCheckDist += incAtkChkDist;
        // The world object's current infection chance is set to the new value after each change,
        // here and in the restore.
        _OwnerChar.WorldObj.Ability.CurInfectionChance = capCharAbility.InfectionChance;

        // Called after each change to MoveSpeed, both when raising and when restoring.
        _OwnerChar.ResetMoveSpeed();
    }

    // 원래 능력치를 회복시키는 함수
    void RestoreDefCharAbility()
    {
        ZBCharacterAbility capCharAbility = _OwnerChar.CharAbility;
        capCharAbility.Attack -= _AddAbility.Attack;
        capCharAbility.MoveSpeed -= _AddAbility.MoveSpeed;
        capCharAbility.AttackSpeed -= _AddAbility.AttackSpeed;
        capCharAbility.Lifespan -= _AddAbility.Lifespan;
        capCharAbility.InfectionChance -= _AddAbility.InfectionChance;
        capCharAbility.AttackCheckDist -= _AddAbility.AttackCheckDist;
        _OwnerChar.WorldObj.Ability.CurInfectionChance = capCharAbility.InfectionChance;

        _OwnerChar.ResetMoveSpeed();
        _AddAbility.Init();
    }

    void PlayBuffEffect()
    {
        // Created only when no effect is held, so re-activating reuses the running one.
        if (null == _BuffEffect)
        {
            _BuffEffect = ZBEffectManager.Instance.PlayEffect("buff_UP", true, _OwnerChar.gameObject);
        }

        if (null == _BuffStateEffect)
        {
            _BuffStateEffect = ZBEffectManager.Instance.GetEffect("State") as ZBEffectBuffState;
            // If no effect named State of this type is found, the state effect is skipped and the
            // next activation tries again.
            if (null != _BuffStateEffect)
            {
                _BuffStateEffect.SpriteName = "state_UP";
                _BuffStateEffect.AnimName = "STATE_up";
                // The state effect is placed 0.3 units above the character.
                Vector3 offset = new Vector3(0.0f, 0.3f, 0.0f);
                ZBEffectManager.Instance.PlayEffect(_BuffStateEffect, true, _OwnerChar.gameObject, offset, Quaternion.identity, false, 0.0f, 0.0f);
            }
        }
    }

    void StopBuffEffect()
    {
        if (null != _BuffEffect)
        {
            _BuffEffect.Stop();
            // References are cleared so the next PlayBuffEffect starts fresh effects.
            _BuffEffect = null;
        }

        if (null != _BuffStateEffect)
        {
            _BuffStateEffect.Stop();
            _BuffStateEffect = null;
        }
    }
}
