/*
 * Lists the current achievements in a scrolling grid of ZBUIAchieve rows. On enable it rebuilds
 * the info list from ZBAchievementInfoTable, destroys the old rows and instantiates one prefab per
 * entry. It listens for the reward message only while enabled. A row's reward click stores its ID
 * in RewardID; when ACHIEVEREWARD arrives, OnAchieveReward marks it in the table, reloads the info
 * and refreshes the existing rows in place.
 */
using UnityEngine;
using System.Collections.Generic;

public class ZBUIHUDAchievement : ZBUIHUD
{
    [SerializeField]
    private UIGrid _AchieveGrid;
    [SerializeField]
    private UILabel _AchieveCountLabel;

    private List<ZBAchievementInfo> _AchieveInfoList = new List<ZBAchievementInfo>();
    private List<ZBUIAchieve> _AchieveList = new List<ZBUIAchieve>();

    private GameObject _AchievePrefab;
    public int RewardID = 0;

    [SerializeField]
    private GameObject _GoogleBtn;

    protected override void Awake()
    {
        // If the row prefab cannot be loaded, base.Awake is skipped entirely.
        if (_AchievePrefab == null)
        {
            _AchievePrefab = ZBAssetServer.LoadAsset<GameObject>("ui", "Achievement_list");
            if (_AchievePrefab == null)
            {
                return;
            }
        }

        base.Awake();
    }

    private void OnEnable()
    {
        // Turning the button off and on again makes its own disable and enable handlers run each
        // time the HUD opens.
        _GoogleBtn.SetActive(false);
        _GoogleBtn.SetActive(true);

        CreateAchieveInfo();
        CreateAchieveGrid();

        _AchieveCountLabel.text = ZBAchievementInfoTable.GetAchieveCountInfo();
        
        // Registered on enable and removed on disable, so rewards are handled only while the HUD
        // is showing.
        RegisterMessengerListener();
    }

    private void OnDisable()
    {
        UnregisterMessengerListener();
    }

#region ZBMessenger
    private void RegisterMessengerListener()
    {
        ZBMessenger.AddListener(ZBMsgID.ACHIEVEREWARD, OnAchieveReward);
    }

    private void UnregisterMessengerListener()
    {
        ZBMessenger.RemoveListener(ZBMsgID.ACHIEVEREWARD, OnAchieveReward);
    }

    public void OnAchieveReward()
    {
        // A RewardID of 0 means no row has requested a reward, so the message is ignored; the ID
        // is cleared after one use.
        if (!RewardID.Equals(0))
        {
            ZBAchievementInfoTable.SetAchieveReward(RewardID);
            RewardID = 0;
            _AchieveCountLabel.text = ZBAchievementInfoTable.GetAchieveCountInfo();
            CreateAchieveInfo();
            AchieveSetup();
        }
    }
#endregion

    /// <summary>
    /// 업적 정보 생성
    /// </summary>
    private void CreateAchieveInfo()
    {
        ZBAchievementInfo newAchieveInfo = null;
        _AchieveInfoList.Clear();


        int achieveCount = ZBAchievementInfoTable.GetAchieveCount();

        for(int i = 0; i < achieveCount; ++i)
        {
            newAchieveInfo = ZBAchievementInfoTable.GetCurrentAchieveInfo(i + 1);

            if (newAchieveInfo == null)
            {
                // A missing slot raises the loop bound, so scanning continues past it. For
                // example, with 3 achievements and slot 2 empty, it reads slots 1, 3 and 4.
                ++achieveCount;
                continue;
            }

            _AchieveInfoList.Add(newAchieveInfo);
        }
    }

    /// <summary>
    /// 업적 그리드 생성
    /// </summary>
    private void CreateAchieveGrid()
    {
        _AchieveList.Clear();

        ClearAchieve();

        for (int i = 0; i < _AchieveInfoList.Count; ++i)
        {
            GameObject go = NGUITools.AddChild(_AchieveGrid.gameObject, _AchievePrefab);
            go.name += string.Format("_{0:D2}", i);

            ZBUIAchieve ua = go.GetComponent<ZBUIAchieve>();
            
            ua.SetAchieve(_AchieveInfoList[i]);

            if (ua.Hud == null)
            {
                ua.Hud = this;
            }

            _AchieveList.Add(ua);
        }

        _AchieveGrid.Reposition();
        _AchieveGrid.transform.parent.GetComponent<UIScrollView>().ResetPosition();
        _AchieveGrid.transform.parent.GetComponent<UIPanel>().Refresh();

    }

    private void ClearAchieve()
    {
        int count = _AchieveGrid.transform.childCount;
        if (count > 0)
        {
            for (int i = count - 1; i >= 0; --i)
            {
                Transform t = _AchieveGrid.transform.GetChild(i);
                if (t == null)
                    continue;

                GameObject go = t.gameObject;
                if (go == null)
                    continue;

                // Detaching before DestroyImmediate takes the child out of the grid at once, so
                // the following Reposition does not count it.
                go.transform.parent = null;
                NGUITools.DestroyImmediate(go);
            }
        }
    }

    private void AchieveSetup()
    {
        ZBUIAchieve ua = null;
        int index = 0;

        foreach (ZBAchievementInfo info in _AchieveInfoList)
        {
            // Rows are reused by index, so _AchieveList must hold at least as many rows as
            // _AchieveInfoList has entries, as it does after CreateAchieveGrid.
            _AchieveList[index].gameObject.SetActive(true);
            ua = _AchieveList[index].GetComponent<ZBUIAchieve>();
            ua.SetAchieve(info);

            if (ua.Hud == null)
            {
                ua.Hud = this;
            }
            ++index;
        }

        _AchieveGrid.Reposition();
        _AchieveGrid.transform.parent.GetComponent<UIPanel>().Refresh();
    }

    public void OnGoogleAchieve()
    {
        ZBSingletonObj<ZBPlatformManager>.Instance.AchievementsShow();
    }
}
