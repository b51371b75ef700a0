/*
 * Calls the static Setup of fifteen table classes one after another, in the listed order. Nothing
 * guards against a second call, so calling Setup again runs all fifteen again.
 */
using UnityEngine;

public static class ZBDataTables {

    public static void Setup() {

        ZBExpTable.Setup();

        ZBCameraInfoTable.Setup();

        ZBCharSkillInfoTable.Setup();
        ZBBulletInfoTable.Setup();
        ZBGrenadeInfoTable.Setup();
        ZBItemInfoTable.Setup();
        ZBBaseHumanInfoTable.Setup();
        ZBBaseZombieInfoTable.Setup();
        ZBBaseSoulInfoTable.Setup();
        ZBMapInfoTable.Setup();
        ZBCivilianGroupInfoTable.Setup();
        ZBChallengeInfoTable.Setup();
        ZBLobbyEffectInfoTable.Setup();
        ZBAchievementInfoTable.Setup();
        ZBShopInfoTable.Setup();
    }
}
