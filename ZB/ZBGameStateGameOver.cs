/*
 * End-of-game state. On entry it blocks HUD touches, fills the shared game result from world and
 * challenge data, triggers the victory shout, sends the mode-specific end request to the server,
 * and removes the challenges. Two timed alarms follow: one at 0 seconds shows the result panel,
 * and one at 3 seconds marks processing done and stops recording. Leaving for the clean-up scene
 * goes through GotoGameClean, which checks two status flags. OnEndGame sets END_RES_RECEIVED and
 * calls it, and the 3-second alarm sets PROCESS_DONE but calls it only in limitless mode.
 */
using UnityEngine;
using System.Collections.Generic;

public class ZBGameStateGameOver : ZBGameState {
    /// <summary>
    /// Used both as alarm IDs and as bit flags in _Status, so the values must stay distinct powers
    /// of two.
    /// </summary>
    private const int END_RES_RECEIVED  = 1;
    private const int PROCESS_DONE      = 2;
    
    private ZBAlarm _Alarm              = null;
    
    private ZBBitFlags _Status          = null;
    
    public ZBGameStateGameOver(ZBGame ownerGame) : base(ownerGame) {
        _Status = new ZBBitFlags();
        _Alarm = new ZBAlarm();
        _Alarm.OnAlarm = OnAlarm;
    }
        
    public override void OnEnter(ZBState prevState, object param1, object param2) {
        base.OnEnter(prevState, param1, param2);

        _OwnerGame.HUD.BlockTouch();

        // Flags are cleared on every entry, so flags from a previous game cannot affect
        // GotoGameClean.
        _Status.Clear();
        
        SetAlarm();
        // Runs before ShoutForJoy, which reads the bMissionClear this step writes.
        UpdateGameResult();
        ShoutForJoy(_OwnerGame.Winner);
        SendEndGame();
        ClearGame();
    }
    
    public override void Update() {
        base.Update();
        
        // Alarms advance only here, so their delays count from entry for as long as this state is
        // updated.
        _Alarm.Update();
    }
    
    private void SetAlarm() {
        _Alarm.Clear();
        _Alarm.AddAlarm(new ZBAlarm.Elem(END_RES_RECEIVED,      0.0f, false, false));
        _Alarm.AddAlarm(new ZBAlarm.Elem(PROCESS_DONE,          3.0f, true, false));
    }
        
    private void UpdateGameResult() {
        ZBGameData data = ZBSingletonObj<ZBApp>.Instance.GameData;
        ZBGameResult result = data.GameResult;
        // A zero start time gives 0; otherwise, for example, a start of 10.0 and a current time of
        // 70.5 give 60.5 seconds.
        result.BattleTime.val = (_OwnerGame.BattleStartTime > 0.0f) ? (Time.time - _OwnerGame.BattleStartTime) : 0.0f;
        result.TotNumHumans.val = _OwnerGame.World.Map.CurMode.TotKillCount;
        result.TotNumSpawnedHumans.val = _OwnerGame.World.SpawnCount[(int)ZBWorld.EType.Human].val;
        result.TotNumDeadHumans.val = _OwnerGame.World.DeadCount[(int)ZBWorld.EType.Human].val;
        result.TotNumInfectedHumans.val = _OwnerGame.World.InfectedCount;
        result.TotNumDeadHumansByItem.val = _OwnerGame.World.DeadHumanCountByItem;
        
        // Rebuilt from scratch so entries from a previous game do not remain.
        result.KillHumanInfos.Clear();
        foreach(KeyValuePair<int, int> curPair in _OwnerGame.World.DeadCountByHumanChar) {
            result.KillHumanInfos.Add(new ZBKillHumanInfo(curPair.Key, curPair.Value));
        }

        EZBGAMEMODE curMode = data.CurGameInfo.GameMode;
        if(curMode == EZBGAMEMODE.E_NORMAL) {
            result.bMissionClear = _OwnerGame.ChallengeManager.Mission.IsSucceeded;
            
            List<ZBChallenge> challengeList = _OwnerGame.ChallengeManager.ChallengeList;
            foreach(ZBChallenge curChallenge in challengeList) {
                int curChallengeIndex = curChallenge.ChallengeIndex;
                // Challenges whose index falls outside ChallengeResults are skipped.
                if(curChallengeIndex < 0 || curChallengeIndex >= result.ChallengeResults.Length)
                    continue;
                result.ChallengeResults[curChallengeIndex].ChallengeID = curChallenge.ChallengeInfo.ChallengeID;
                result.ChallengeResults[curChallengeIndex].bSuccess = curChallenge.IsSucceeded;
            }
            
            int mapID = ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.MapID;
            if(result.bMissionClear) {
                data.ContSameMapFailedCount = 0;
            } else {
                // Counts consecutive failures on the same map. If the previous map was 5 with a
                // count of 2, failing map 5 again gives 3, while failing map 7 instead gives 1; a
                // clear resets the count to 0.
                data.ContSameMapFailedCount = (mapID == data.PrevMapID) ? (data.ContSameMapFailedCount+1) : 1;
            }

            data.PrevMapID = mapID;
        } else if(curMode == EZBGAMEMODE.E_RAID) {
            // Relies on EndBossHP, which the raid game sets when the boss dies or at game over; a
            // boss at 0 HP or less counts as cleared.
            result.bMissionClear = (result.EndBossHP.val <= 0.0f);
        } else if(curMode == EZBGAMEMODE.E_LIMITLESS) {
        }
    }
    
    private void ShoutForJoy(ZBGame.EWinner winner) {
        // A human win shouts only when the mission was not cleared; any other winner always
        // shouts.
        if(winner == ZBGame.EWinner.Human) {
            if(!ZBSingletonObj<ZBApp>.Instance.GameData.GameResult.bMissionClear)
                _OwnerGame.ShoutForJoy(winner);
        }
        else {
            _OwnerGame.ShoutForJoy(winner);
        }
    }
    
    private void SendEndGame() {
        EZBGAMEMODE mode = ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.GameMode;
        if(mode == EZBGAMEMODE.E_NORMAL) {
            ZBSingletonObj<ZBServerManager>.Instance.SendEndGame();
        }
        else if(mode == EZBGAMEMODE.E_RAID) {
            // A positive MailIndex sends the help variant of the raid end request instead of the
            // plain one.
            if(ZBSingletonObj<ZBUIManager>.Instance.MailIndex > 0) {
                ZBSingletonObj<ZBServerManager>.Instance.SendEndRaidHelp();
            }
            else {
                ZBSingletonObj<ZBServerManager>.Instance.SendEndRaid();
            }
        }
        else if(mode == EZBGAMEMODE.E_LIMITLESS) {
            ZBSingletonObj<ZBServerManager>.Instance.SendEndLimitless();
        }
    }
    
    private void ClearGame() {
        _OwnerGame.ChallengeManager.RemoveAllChallenges();
    }
    
    private void OnAlarm(int alarmID) {
        switch(alarmID) {
        case END_RES_RECEIVED:
            ShowMissionResult();
            break;

        case PROCESS_DONE:
            ProcessDone();
            break;
        }
    }
    
    private void ShowMissionResult() {
        EZBGAMEMODE curGameMode = ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.GameMode;
        if(curGameMode == EZBGAMEMODE.E_LIMITLESS) {//무한모드
            _OwnerGame.HUD.KillCountPanel.ShowFinalCount(ZBSingletonObj<ZBApp>.Instance.GameData.GameResult.TotNumDeadHumans.val);
        }
        else { //나머지 모드
            _OwnerGame.HUD.GameEndPanel.ShowMissionResult(ZBSingletonObj<ZBApp>.Instance.GameData.GameResult.bMissionClear);
        }
    }
    
    private void ProcessDone() {
        ZBGameInfo curData = ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo;
        
        // Set before GotoGameClean is called below, so its flag check sees this flag.
        _Status.Set(PROCESS_DONE);
        
        if(ZBAppOption.RecordGame)
            StopGameRecording();
            
        // Only limitless mode attempts the transition from here; other modes rely on the call in
        // OnEndGame.
        if(curData.GameMode == EZBGAMEMODE.E_LIMITLESS)
            GotoGameClean();
    }
    
    private void StopGameRecording() {
        ZBGameInfo gameInfo = ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo;
        ZBGameResult result = ZBSingletonObj<ZBApp>.Instance.GameData.GameResult;
        // The place name depends on the mode: the city name for normal maps, the raid map name for
        // raids, and a fixed name for limitless. It stays empty when the table has no entry.
        string placeName = string.Empty;
        if(gameInfo.GameMode == EZBGAMEMODE.E_NORMAL) {
            ZBMapInfo mapInfo = ZBMapInfoTable.GetMapInfo(gameInfo.MapID);
            if(mapInfo != null) {
                placeName = mapInfo.CityName;
            }
        } else if(gameInfo.GameMode == EZBGAMEMODE.E_RAID) {
            ZBMapRaidInfo mapInfo = ZBMapInfoTable.GetMapRaidInfo(gameInfo.MapID);
            if(mapInfo != null) {
                placeName = mapInfo.MapRaidName;
            }
        } else if(gameInfo.GameMode == EZBGAMEMODE.E_LIMITLESS) {
            placeName = "Laboratory";
        }
        _OwnerGame.StopRecording(
            gameInfo.MapID,
            gameInfo.MapMode,
            placeName,
            result.BattleTime.val,
            result.TotNumDeadHumans.val,
            result.bMissionClear);
    }
    
    public override void OnEndGame() {
        base.OnEndGame();

        // Sets its flag, then attempts the transition that GotoGameClean gates on the combined
        // flag mask.
        _Status.Set(END_RES_RECEIVED);

        GotoGameClean();
    }

    void GotoGameClean() {
        // Checks the mask of both flags (1 | 2 = 3); while the check fails, the call returns
        // without loading the scene.
        if (!_Status.IsSet(END_RES_RECEIVED | PROCESS_DONE))
            return;

        ZBApp.LoadLevel("ZBGameClean", ZBUIHUDGameClean.GOTO_RESULT);
    }

    public override void OnNetProcessing() {
        _OwnerGame.HUD.ShowLoadingPanel(true);
    }
    
    public override void OnNetProcessDone() {
        _OwnerGame.HUD.ShowLoadingPanel(false);
    }
}
