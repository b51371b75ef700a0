/*
 * Raid variant of the game that tracks a single boss human. A BOSS_SPAWNED message hands it the
 * boss, whose HP is set from the map's raid table and recorded as the starting boss HP. The boss's
 * death records its end HP and finishes the battle, and GameOver records the end HP too if the
 * boss is still held. Each frame it keeps the FGO timer and battle-over count running and spawns
 * humans at a fixed interval until the battle is over.
 */
using UnityEngine;

public class ZBGameRaid : ZBGame {
    private ZBHuman _Boss = null;

    #region UnityFunc

    public ZBGameRaid() {
    }
    #endregion

    /// <summary>
    /// Listens on BOSS_SPAWNED for the boss spawn. The listener is removed in the unregister step
    /// so it does not outlive the game.
    /// </summary>
    protected override void RegisterMessengerListener() {
        base.RegisterMessengerListener();
        ZBMessenger<ZBHuman>.AddListener(ZBMsgID.BOSS_SPAWNED, OnBossSpawned);
    }

    protected override void UnregisterMessengerListener() {
        ZBMessenger<ZBHuman>.RemoveListener(ZBMsgID.BOSS_SPAWNED, OnBossSpawned);
        base.UnregisterMessengerListener();
    }

    protected override void InitGame() {
        base.InitGame();
        // Cleared on every init so that a boss from an earlier round is not carried over.
        _Boss = null;
    }

    public override void ProcessGame() {
        if(_bGameOver)
            return;

        if(_World.IsPaused)
            return;

        if(_bFGOStarted) {
            if(IsScreenBeingTouched()) {
                ResetFGOTimer();
            } else {
                UpdateFGOTimer();
            }
        }

        if(_bBattleOverCountStarted) {
            UpdateBattleOverCount();
        }

        // The checks above keep running after the battle is over; only human spawning stops here.
        if(_bBattleOver)
            return;

        // Spawns at most once per HUMAN_SPAWN_CHECK_INT seconds of game time.
        if(Time.time - _LastHsCheckTime > ZBGameDef.HUMAN_SPAWN_CHECK_INT) {
            _LastHsCheckTime = Time.time;
            SpawnHumansFromSpawnInfos();
        }
    }

    public override void OnWorldObjectDie(ZBGameObject obj) {
        base.OnWorldObjectDie(obj);

        if(_bGameOver)
            return;

        // Validity is checked before the comparison so a destroyed boss reference is not used, and
        // the end HP is read before the reference is dropped.
        if(ZBWorld.IsValidGameObj(_Boss) && obj == _Boss) {
            ZBSingletonObj<ZBApp>.Instance.GameData.GameResult.EndBossHP.val = _Boss.CharAbility.HP;
            _Boss = null;
            
            FinishBattle(EWinner.Zombie, true);
        }
    }
    #region MsgCallBackFunc

    void OnBossSpawned(ZBHuman boss) {
        _Boss = boss;

        int mapID = ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.MapID;
        ZBMapRaidInfo mapRaidInfo = ZBMapInfoTable.GetMapRaidInfo(mapID);

        // Without a raid table entry, the boss keeps its own HP, which is still recorded as the
        // start value.
        if(mapRaidInfo != null) {
            _Boss.CharAbility.MaxHP = mapRaidInfo.BossMaxHP;
            _Boss.SetHP(mapRaidInfo.BossHP);
        }
        ZBSingletonObj<ZBApp>.Instance.GameData.GameResult.StartBossHP.val = _Boss.CharAbility.HP;
    }
    #endregion

    protected override void GameOver() {
        // Covers a game that ends with the boss alive, so EndBossHP is set on both paths; raid
        // mission success is later judged from it.
        if(_Boss != null) {
            ZBSingletonObj<ZBApp>.Instance.GameData.GameResult.EndBossHP.val = _Boss.CharAbility.HP;
            _Boss = null;
        }

        base.GameOver();
    }

    protected override AudioClip PlayNationSound() {
        return null;
    }
    
    protected override void PlayBattleSound() {
        ZBSingletonObj<ZBSoundManager>.Instance.PlayBGM("BGM_ingame_raid01", "mp3");
    }
}
