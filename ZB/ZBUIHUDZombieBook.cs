/*
 * Zombie collection HUD whose enable loads the icon prefab once and starts a coroutine. The
 * coroutine writes the collected-count label, waits a frame, and adds one icon per base zombie
 * entry into one of six star-grade grids. It then pushes lower grade blocks down to make room for
 * overflowing rows and repositions every grid. AddZombieBook picks the grid by grade and counts
 * icons per grade in fields that the coroutine reads for those shifts. Each icon's own component
 * sets its image and lock; disabling tells the UI manager to hide zombie info.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ZBUIHUDZombieBook : ZBUIHUD
{
    /// <summary>
    /// One grid per star grade 1 to 6; AddZombieBook puts each icon into the grid matching the
    /// zombie's grade.
    /// </summary>
    [SerializeField]
    private UIGrid _StarOneGrid;
    [SerializeField]
    private UIGrid _StarTwoGrid;
    [SerializeField]
    private UIGrid _StarThreeGrid;
    [SerializeField]
    private UIGrid _StarFourGrid;
    [SerializeField]
    private UIGrid _StarFiveGrid;
    [SerializeField]
    private UIGrid _StarSixGrid;

    /// <summary>
    /// Icon prefab fetched from the asset server on the first enable and reused afterwards; it
    /// stays null until a load succeeds.
    /// </summary>
    private GameObject _ZombieBookObj = null;

    [SerializeField]
    private UILabel _ZombieCountLabel;

    /// <summary>
    /// Icons added per grade by AddZombieBook; the coroutine uses grades 1 to 5 to decide how far
    /// to push the grids below them.
    /// </summary>
    private int _ZombieOneCnt = 0;
    private int _ZombieTwoCnt = 0;
    private int _ZombieThreeCnt = 0;
    private int _ZombieFourCnt = 0;
    private int _ZombieFiveCnt = 0;
    private int _ZombieSixCnt = 0;

    void OnEnable()
    {
        // If the prefab cannot be loaded, the method returns before starting the coroutine, so
        // nothing is built and the next enable tries the load again.
        if(_ZombieBookObj == null)
        {
            _ZombieBookObj = ZBAssetServer.LoadAsset<GameObject>("ui", "book_zombieIcon");
            if(_ZombieBookObj == null)
            {
                return;
            }
        }
        StartCoroutine(SetupZombieBook());
    }

    void OnDisable()
    {
        // Calls the UI manager only while it still exists, so disabling during teardown skips the
        // call.
        if(ZBSingletonObj<ZBUIManager>.IsValid())
        {
            ZBSingletonObj<ZBUIManager>.Instance.OnZombieInfoHide();
        }
    }

    private IEnumerator SetupZombieBook()
    {
        int zombieCnt = 0;
        // Only entries whose value is above zero count as collected.
        foreach(KeyValuePair<int, int> zombie in ZBSingletonObj<ZBApp>.Instance.UserData.ZombieBookDic)
        {
            if(zombie.Value > 0)
            {
                zombieCnt++;
            }
        }
        // The total subtracts 13, the number of IDs the loop below skips. Example: with 60 table
        // entries and 12 collected, the label reads 12 / 47.
        _ZombieCountLabel.text = string.Format("{0} / {1}", zombieCnt, ZBBaseZombieInfoTable.BaseZombieInfoDic.Count - 13);

        // UIGrid Reposition을 정확히 하기 위해서는 한프레임 쉬고 해주어야 함.
        yield return null;

        // Every table entry except the skipped IDs becomes an icon, in the dictionary's
        // enumeration order.
        foreach(KeyValuePair<int, ZBBaseZombieInfo> info in ZBBaseZombieInfoTable.BaseZombieInfoDic)
        {
            // 스킬 좀비 제외..
            if(info.Key.Equals(ZBID.ZOMBIE_INFECTED_BASE) || 
               info.Key.Equals(ZBID.ZOMBIE_EXP_01) || 
               info.Key.Equals(ZBID.ZOMBIE_EXP_02) || 
               info.Key.Equals(ZBID.ZOMBIE_EXP_03) || 
               info.Key.Equals(ZBID.ZOMBIE_EXP_04) ||
               info.Key.Equals(ZBID.ZOMBIE_EXP_05) || 
               info.Key.Equals(ZBID.ZOMBIE_EXP_06) || 
               info.Key.Equals(ZBID.ZOMBIE_EXP_07) || 
               info.Key.Equals(ZBID.ZOMBIE_EXP_08) ||
               info.Key.Equals(ZBID.ZOMBIE_EXP_09) || 
               info.Key.Equals(ZBID.ZOMBIE_EXP_10) || 
               info.Key.Equals(ZBID.ZOMBIE_MR_KIM) ||
               info.Key.Equals(ZBID.HUMAN_LALA))
            {
                continue;
            }
            AddZombieBook(info.Value);
        }

        // Up to 20 icons need no shift; each started row of 10 beyond that moves every lower
        // grade's block down 90 units. Example: 35 grade-1 icons give (35-20)/10 = 1 with
        // remainder 5, so 2 rows and a 180 shift for grades 2 to 6.
        if(_ZombieOneCnt > 20)
        {
            int line = (_ZombieOneCnt - 20) / 10;
            line = ((_ZombieOneCnt - 20) % 10) > 0 ? (line + 1) : line;

            float SetValue = 90 * line;

            // The grid's parent is moved, not the grid, and only on y; x and z are kept.
            _StarTwoGrid.transform.parent.localPosition = new Vector3(_StarTwoGrid.transform.parent.localPosition.x, _StarTwoGrid.transform.parent.localPosition.y - SetValue, _StarTwoGrid.transform.parent.localPosition.z);
            _StarThreeGrid.transform.parent.localPosition = new Vector3(_StarThreeGrid.transform.parent.localPosition.x, _StarThreeGrid.transform.parent.localPosition.y - SetValue, _StarThreeGrid.transform.parent.localPosition.z);
            _StarFourGrid.transform.parent.localPosition = new Vector3(_StarFourGrid.transform.parent.localPosition.x, _StarFourGrid.transform.parent.localPosition.y - SetValue, _StarFourGrid.transform.parent.localPosition.z);
            _StarFiveGrid.transform.parent.localPosition = new Vector3(_StarFiveGrid.transform.parent.localPosition.x, _StarFiveGrid.transform.parent.localPosition.y - SetValue, _StarFiveGrid.transform.parent.localPosition.z);
            _StarSixGrid.transform.parent.localPosition = new Vector3(_StarSixGrid.transform.parent.localPosition.x, _StarSixGrid.transform.parent.localPosition.y - SetValue, _StarSixGrid.transform.parent.localPosition.z);
        }

        // Shifts add up: a grade 6 block moves for every overflowing grade above it, e.g. 180 from
        // grade 1 plus 90 from grade 2 gives 270.
        if(_ZombieTwoCnt > 20)
        {
            int line = (_ZombieTwoCnt - 20) / 10;
            line = ((_ZombieTwoCnt - 20) % 10) > 0 ? (line + 1) : line;

            float SetValue = 90 * line;

            _StarThreeGrid.transform.parent.localPosition = new Vector3(_StarThreeGrid.transform.parent.localPosition.x, _StarThreeGrid.transform.parent.localPosition.y - SetValue, _StarThreeGrid.transform.parent.localPosition.z);
            _StarFourGrid.transform.parent.localPosition = new Vector3(_StarFourGrid.transform.parent.localPosition.x, _StarFourGrid.transform.parent.localPosition.y - SetValue, _StarFourGrid.transform.parent.localPosition.z);
            _StarFiveGrid.transform.parent.localPosition = new Vector3(_StarFiveGrid.transform.parent.localPosition.x, _StarFiveGrid.transform.parent.localPosition.y - SetValue, _StarFiveGrid.transform.parent.localPosition.z);
            _StarSixGrid.transform.parent.localPosition = new Vector3(_StarSixGrid.transform.parent.localPosition.x, _StarSixGrid.transform.parent.localPosition.y - SetValue, _StarSixGrid.transform.parent.localPosition.z);
        }

        if(_ZombieThreeCnt > 20)
        {
            int line = (_ZombieThreeCnt - 20) / 10;
            line = ((_ZombieThreeCnt - 20) % 10) > 0 ? (line + 1) : line;

            float SetValue = 90 * line;

            _StarFourGrid.transform.parent.localPosition = new Vector3(_StarFourGrid.transform.parent.localPosition.x, _StarFourGrid.transform.parent.localPosition.y - SetValue, _StarFourGrid.transform.parent.localPosition.z);
            _StarFiveGrid.transform.parent.localPosition = new Vector3(_StarFiveGrid.transform.parent.localPosition.x, _StarFiveGrid.transform.parent.localPosition.y - SetValue, _StarFiveGrid.transform.parent.localPosition.z);
            _StarSixGrid.transform.parent.localPosition = new Vector3(_StarSixGrid.transform.parent.localPosition.x, _StarSixGrid.transform.parent.localPosition.y - SetValue, _StarSixGrid.transform.parent.localPosition.z);
        }

        if(_ZombieFourCnt > 20)
        {
            int line = (_ZombieFourCnt - 20) / 10;
            line = ((_ZombieFourCnt - 20) % 10) > 0 ? (line + 1) : line;

            float SetValue = 90 * line;

            _StarFiveGrid.transform.parent.localPosition = new Vector3(_StarFiveGrid.transform.parent.localPosition.x, _StarFiveGrid.transform.parent.localPosition.y - SetValue, _StarFiveGrid.transform.parent.localPosition.z);
            _StarSixGrid.transform.parent.localPosition = new Vector3(_StarSixGrid.transform.parent.localPosition.x, _StarSixGrid.transform.parent.localPosition.y - SetValue, _StarSixGrid.transform.parent.localPosition.z);
        }

        if(_ZombieFiveCnt > 20)
        {
            int line = (_ZombieFiveCnt - 20) / 10;
            line = ((_ZombieFiveCnt - 20) % 10) > 0 ? (line + 1) : line;

            float SetValue = 90 * line;

            _StarSixGrid.transform.parent.localPosition = new Vector3(_StarSixGrid.transform.parent.localPosition.x, _StarSixGrid.transform.parent.localPosition.y - SetValue, _StarSixGrid.transform.parent.localPosition.z);
        }

        // All six grids are repositioned only after every icon is added and all shifts are
        // applied.
        _StarOneGrid.Reposition();
        _StarTwoGrid.Reposition();
        _StarThreeGrid.Reposition();
        _StarFourGrid.Reposition();
        _StarFiveGrid.Reposition();
        _StarSixGrid.Reposition();
    }

    /// <summary>
    /// Grades 1 to 6 go to their grid and raise that grade's count; any other grade adds no icon
    /// and returns before the component setup.
    /// </summary>
    private void AddZombieBook(ZBBaseZombieInfo info)
    {
        GameObject zombieIconObj = null;
        if(info.Grade.Equals(1))
        {
            // NGUITools.AddChild instantiates the prefab as a child of the grid object.
            zombieIconObj = NGUITools.AddChild(_StarOneGrid.gameObject, _ZombieBookObj);
            _ZombieOneCnt++;
        }
        else if(info.Grade.Equals(2))
        {
            zombieIconObj = NGUITools.AddChild(_StarTwoGrid.gameObject, _ZombieBookObj);
            _ZombieTwoCnt++;
        }
        else if(info.Grade.Equals(3))
        {
            zombieIconObj = NGUITools.AddChild(_StarThreeGrid.gameObject, _ZombieBookObj);
            _ZombieThreeCnt++;
        }
        else if(info.Grade.Equals(4))
        {
            zombieIconObj = NGUITools.AddChild(_StarFourGrid.gameObject, _ZombieBookObj);
            _ZombieFourCnt++;
        }
        else if(info.Grade.Equals(5))
        {
            zombieIconObj = NGUITools.AddChild(_StarFiveGrid.gameObject, _ZombieBookObj);
            _ZombieFiveCnt++;
        }
        else if(info.Grade.Equals(6))
        {
            zombieIconObj = NGUITools.AddChild(_StarSixGrid.gameObject, _ZombieBookObj);
            _ZombieSixCnt++;
        }
        if(zombieIconObj == null)
        {
            return;
        }

        // The prefab's ZBUIZombieBook component fills the icon's image and lock from the info.
        ZBUIZombieBook zombieBook = zombieIconObj.GetComponent<ZBUIZombieBook>();
        zombieBook.SetZombieInfo(info);
    }
}
