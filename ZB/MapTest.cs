/*
 * Prepares a map scene for testing by filling the current game info and the player's slots before
 * gameplay code runs. Awake sets up the app singleton, loads the UI atlas and then runs Setup.
 * Setup writes the map ID, map mode and game mode, then fills the zombie, item and friend slots
 * according to the mode. If the inspector leaves the map ID at 0, it is read from the name of the
 * ZBMap in the scene. Start can then hand over to the ZBGameLoad scene when _bLoadGame is on.
 */
using UnityEngine;

public class MapTest : MonoBehaviour
{
    [SerializeField]
    int _MapID;

    [SerializeField]
    int _MapMode;

    [SerializeField]
    EZBGAMEMODE _GameMode;

    [SerializeField]
    bool _bLoadGame;

    //////////////////////////////////////////////////////////////////////////////////////////
    void Awake()
    {
        // Runs before Setup, which reads GameData and UserData through this same singleton.
        ZBSingletonObj<ZBApp>.ExplicitInit();
        ZBSingletonObj<ZBUIManager>.Instance.LoadAtlas();
        Setup();
    }

    void Start()
    {
        if (_bLoadGame)
        {
            // A map ID still 0 here means neither the inspector nor FindMap supplied one, so the
            // load scene is skipped.
            if (_MapID == 0)
            {
                return;
            }

            ZBApp.LoadLevel("ZBGameLoad");
        }
    }

    //////////////////////////////////////////////////////////////////////////////////////////
    int FindMap()
    {
        // Uses the first ZBMap that Unity finds and returns 0 when the scene has none.
        ZBMap retMap = FindObjectOfType(typeof(ZBMap)) as ZBMap;

        if (retMap == null)
        {
            return 0;
        }

        string mapObjName = retMap.gameObject.name;     //ex) map_101700
        // Drops the four-character prefix, so map_101700 becomes 101700. If the rest isn't a
        // number, TryParse leaves mapNum at 0.
        string mapIDStr = mapObjName.Substring(4);

        int mapNum;
        int.TryParse(mapIDStr, out mapNum);

        return mapNum;
    }

    void Setup()
    {
        // Game info must be written first, because SetupSlots picks its branch from the GameMode
        // stored here.
        SetupGameInfo();
        SetupSlots();
    }

    void SetupGameInfo()
    {
        if (_MapID == 0)
        {
            _MapID = FindMap();
        }

        ZBGameInfo gameInfo = ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo;

        gameInfo.MapID = _MapID;
        gameInfo.MapMode = _MapMode;
        gameInfo.GameMode = _GameMode;

        // 튜토리얼 모드는 모두 끔, 다른 모드에서는 튜토리얼별로 시작할 때 켜줌
        if (gameInfo.GameMode == EZBGAMEMODE.E_TUTORIAL)
        {
            ZBSingletonObj<ZBTutorialManager>.Instance.SetupTutorials(
                "0000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000");
        }
        else
        {
            ZBSingletonObj<ZBTutorialManager>.Instance.SetupTutorials(
                "1111111111111111111111111111111111111111111111111111111111111111111111111111111111111111111111111111111");
        }
    }

    void SetupSlots()
    {
        // Tutorial mode takes its slots from UserData's tutorial setups, and every other mode uses
        // the test values below.
        if (ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.GameMode == EZBGAMEMODE.E_TUTORIAL)
        {
            ZBUserData userData = ZBSingletonObj<ZBApp>.Instance.UserData;
            userData.SetupTutorialZombies();
            userData.SetupTutorialItems();
            userData.SetupTutorialFriendZombie();
        }
        else
        {
            SetupTestZombies();
            SetupTestItems();
            SetupTestFriendZombie();
        }
    }

    void SetupTestZombies()
    {
        // Clearing first means only the two slots set below hold zombies.
        ZBSingletonObj<ZBApp>.Instance.UserData.ZombieSlot.Clear();

        ZBZombieInfo newInfo = new ZBZombieInfo(ZBBaseZombieInfoTable.GetBaseZombieInfo(ZBID.ZOMBIE_LADYGOGO));
        newInfo.Index = 0;
        // GetNum follows the slot index, so slot 0 gets 0 and slot 1 gets 1.
        newInfo.GetNum = newInfo.Index;
        newInfo.HP = 10000.0f;
        newInfo.Attack = 20.0f;
        newInfo.MoveSpeed = 4.5f;
        newInfo.Lifespan = 10005.0f;
        newInfo.Level = 1;
        newInfo.SkillLevel = 2;

        ZBSingletonObj<ZBApp>.Instance.UserData.ZombieSlot.SetZombie(0, newInfo);


        // 표독 테스트
        newInfo = new ZBZombieInfo(ZBBaseZombieInfoTable.GetBaseZombieInfo(ZBID.ZOMBIE_WITCH_A));
        newInfo.Index = 1;
        newInfo.GetNum = newInfo.Index;
        newInfo.HP = 10000.0f;
        newInfo.Attack = 20.0f;
        newInfo.MoveSpeed = 4.5f;
        newInfo.Lifespan = 10005.0f;
        newInfo.Level = 1;
        newInfo.SkillLevel = 1;

        ZBSingletonObj<ZBApp>.Instance.UserData.ZombieSlot.SetZombie(1, newInfo);
    }

    void SetItemToSlot(int slotIndex, int itemID)
    {
        ZBItemInfo itemInfo = ZBItemInfoTable.GetItemInfo(itemID);

        if (itemInfo == null)
        {
            return;
        }

        // Each test item gets a count of 10. An ID missing from the table leaves its slot empty
        // after the Clear in SetupTestItems.
        itemInfo.Count = 10;
        ZBSingletonObj<ZBApp>.Instance.UserData.ItemSlot.SetItem(slotIndex, itemInfo);
    }

    void SetupTestItems()
    {
        ZBSingletonObj<ZBApp>.Instance.UserData.ItemSlot.Clear();
        SetItemToSlot(0, 609001);
        SetItemToSlot(1, 609002);
        SetItemToSlot(2, 609003);
    }

    void SetupTestFriendZombie()
    {
        ZBBaseZombieInfo baseZombieInfo = ZBBaseZombieInfoTable.GetBaseZombieInfo(ZBID.ZOMBIE_MAN);
        ZBZombieInfo friendZombieInfo = new ZBZombieInfo(baseZombieInfo);
        // The friend zombie keeps its base table stats and only has its level set.
        friendZombieInfo.Level = 1;
        ZBSingletonObj<ZBApp>.Instance.UserData.ZombieInven.SetFriendZombie(friendZombieInfo);
    }
}
