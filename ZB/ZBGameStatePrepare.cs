/*
 * On entry, builds a round in a fixed order: balloon setup for the map, challenge and mission
 * setup, map loading, civilian group data, camera setup, fitting the map rect to the camera's lock
 * rect, HUD init, starting human spawns, and music. Challenge setup and starting spawns are
 * virtual, so subclasses can override them.
 */
using UnityEngine;
using System.Collections.Generic;

public class ZBGameStatePrepare : ZBGameState {
    public ZBGameStatePrepare(ZBGame ownerGame) : base(ownerGame) {
    }

    public override void OnEnter(ZBState prevState, object param1, object param2) {
        base.OnEnter(prevState, param1, param2);

        ZBBalloonManager.Instance.Setup(ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.MapID);

        SetupChallenges();
        // The map must be loaded before the civilian groups, camera, map rect and start points
        // read World.Map.
        LoadMap();
        SetCivilianGroupInfo();
        InitCamera();

        // Runs after InitCamera, because ResetLockRect there produces the LockRect passed here.
        AdjustMapRect();

        _OwnerGame.HUD.InitHUD();

        SpawnStartHumans();
        _OwnerGame.PlayBGM();
    }

    protected virtual void SetupChallenges() {
        ZBChallengeManager manager = _OwnerGame.ChallengeManager;
        // Cleared first so challenges from a previous round do not remain; raid and limitless
        // modes end up with none.
        manager.RemoveAllChallenges();

        ZBGameInfo gameInfo = ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo;

        switch(gameInfo.GameMode) {
        case EZBGAMEMODE.E_NORMAL: {
            ZBMapInfo mapInfo = ZBMapInfoTable.GetMapInfo(gameInfo.MapID);
            if(mapInfo == null)
                return;

            // CHALLENGE_LIST maps each MapMode to slot indices into the map's Challenges array.
            // Slots whose ID is 0 or less, IDs with no table entry, and challenges already cleared
            // are skipped. The slot index is passed along, and game over stores challenge results
            // by it.
            if(gameInfo.MapMode >= 0 && gameInfo.MapMode < ZBGameDef.CHALLENGE_LIST.Length) {
                for(int i = 0; i < ZBGameDef.CHALLENGE_LIST[gameInfo.MapMode].Length; ++i) {
                    int challengeIndex = ZBGameDef.CHALLENGE_LIST[gameInfo.MapMode][i];
                    int challengeID = mapInfo.Challenges[challengeIndex];
                    if(challengeID <= 0)
                        continue;
                    ZBChallengeInfo challengeInfo = ZBChallengeInfoTable.GetChallengeInfo(challengeID);
                    if(challengeInfo != null) {
                        if(!challengeInfo.bClear) {
                            manager.AddChallenge(challengeIndex, challengeInfo);
                        }
                    }
                }
            }

            // mission.
            if(gameInfo.MapMode >= 0 && gameInfo.MapMode < mapInfo.Missions.Length) {
                // Reached only when the map has a mission entry for the current MapMode.
                manager.Mission.Init(mapInfo.Missions[gameInfo.MapMode]);
            }
            break;
        }
        case EZBGAMEMODE.E_RAID:
            break;

        case EZBGAMEMODE.E_LIMITLESS:
            break;
        }
    }

    void LoadMap() {
        _OwnerGame.World.LoadMap();
    }

    void SetCivilianGroupInfo() {
        ZBGameInfo gameInfo = ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo;

        // Raid maps get no civilian group data. Each group ID is looked up and set by its position
        // in the array, even when the lookup returns null.
        if(gameInfo.GameMode != EZBGAMEMODE.E_RAID) {
            ZBMapInfo mapInfo = ZBMapInfoTable.GetMapInfo(gameInfo.MapID);
            if(mapInfo == null)
                return;

            for(int i = 0 ; i < mapInfo.CivilianGroupID.Length; i++) {
                ZBCivilianGroupInfo curInfo = ZBCivilianGroupInfoTable.GetCivilianGroupInfo(mapInfo.CivilianGroupID[i]);
                _OwnerGame.World.Map.SetCivilianGroupInfo(i, curInfo);
            }
        }
    }

    void InitCamera() {
        int mapSize = (int)_OwnerGame.World.Map.MapSizeType;
        ZBCameraInfo camInfo = ZBCameraInfoTable.GetCameraInfo(mapSize);
        // With no camera entry for the map size, nothing on the camera is changed and
        // CameraModified is not called.
        if(camInfo == null)
            return;

        _OwnerGame.GameCamera.OrthographicPixelsPerMeter = camInfo.PixelsPerMeter;
        _OwnerGame.GameCamera.Position = camInfo.Pos;
        _OwnerGame.GameCamera.ResetLockRect();
        _OwnerGame.CameraModified();
    }

    void AdjustMapRect() {
        _OwnerGame.World.Map.AdjustMapRect(_OwnerGame.GameCamera.LockRect);
    }

    protected virtual void SpawnStartHumans() {
        ZBMapModeInfo curMode = _OwnerGame.World.Map.CurMode;
        List<ZBStartPoint> startPoints = _OwnerGame.World.Map.StartPoints;

        // Each start point gets at most one human. The loop ends completely when the game allows
        // no more humans or the start list yields CharID 0. It skips a point when the human info
        // is missing or its quota is used up, for example TotSpawnCount 3 with CurSpawnCount 3.
        foreach(ZBStartPoint curPt in startPoints) {
            if(!_OwnerGame.CanSpawnMoreHumans())
                return;

            ZBStartHumanInfo curInfo = curMode.PopRandomStartHumanInfo();
            if(curInfo.CharID == 0)
                return;

            ZBHumanInfo humanInfo = curMode.GetHumanInfo(curInfo.CharID, curInfo.CharInfoIndex);
            if(humanInfo == null) {
                continue;
            }
            if(humanInfo.CurSpawnCount >= humanInfo.TotSpawnCount)
                continue;
                
            // The count rises only on a successful spawn, so a failed spawn does not use up the
            // quota.
            if(_OwnerGame.SpawnHuman(humanInfo, curPt.Position, ZBCharacter.ESpawnType.Normal))
                ++humanInfo.CurSpawnCount;
        }
    }
}
