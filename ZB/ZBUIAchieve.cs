/*
 * Shows one achievement row: title, description, progress count and bar, reward icon and label,
 * and a strip of trophy sprites. SetAchieve first resolves any unassigned UI references by
 * searching child transforms. It then switches between the normal and clear sub-panels depending
 * on whether the reward was already taken or the goal is cleared. OnRewardClick reports the unlock
 * to the platform, asks the server for the reward, and stores the achievement ID on the owning
 * HUD, which uses it when the reward message arrives.
 */
using UnityEngine;
using System;

public class ZBUIAchieve : MonoBehaviour
{
    [SerializeField]
    private UIAtlas _CommonAtlas;
    [SerializeField]
    private UIAtlas _CommonAtlas3;
    [SerializeField]
    private UILabel _AchieveTitle;
    [SerializeField]
    private UILabel _AchieveDesc;
    [SerializeField]
    private UILabel _AchieveCount;
    [SerializeField]
    private UISprite _AchieveProgress;
    [SerializeField]
    private UILabel _AchieveClearTitle;

    [SerializeField]
    private UISprite _RewardImage;
    [SerializeField]
    private UILabel _RewardLabel;
    [SerializeField]
    private GameObject _RewardObj;
    [SerializeField]
    private GameObject _RewardBtnObj;
    
    /// <summary>
    /// The slot count caps how many trophies can show; SetAchieve hides any slot whose index is not
    /// below the group's achievement count.
    /// </summary>
    [SerializeField]
    private UISprite[] _AchieveTropthys = new UISprite[5];
    
    [SerializeField]
    private GameObject _AchieveObj;
    [SerializeField]
    private GameObject _AchieveClearObj;

    /// <summary>
    /// Kept so OnRewardClick can read the IDs of the last achievement shown.
    /// </summary>
    private ZBAchievementInfo _AchieveInfo;

    /// <summary>
    /// Assigned by ZBUIHUDAchievement after it creates the row. OnRewardClick writes RewardID into
    /// it, so it must be set before the button is clicked.
    /// </summary>
    private ZBUIHUDAchievement _Hud;

    public ZBUIHUDAchievement Hud
    {
        get { return _Hud; }
        set { _Hud = value; }
    }
    
    private void Start()
    {
    }

    private void Update()
    {
    }

    private void OnEnable()
    {
    }

    //리소스 참조 초기화
    private void Init()
    {
        // Child lookups run only for fields left null in the inspector; a missing child name makes
        // the chained FindChild or GetComponent call fail.
        Transform proForm = transform.FindChild("grp_trophy");
        Transform normalForm = transform.FindChild("grp_info");

        if (_AchieveObj == null)
            _AchieveObj = normalForm.FindChild("grp_normal").gameObject;
        if (_AchieveClearObj == null)
            _AchieveClearObj = normalForm.FindChild("grp_clear").gameObject;

        for (int i = 0; i < _AchieveTropthys.Length; ++i)
        {
            if(_AchieveTropthys[i] == null)
                _AchieveTropthys[i] = proForm.FindChild("img_trothyBg" + (i + 1)).GetComponent<UISprite>();
        }

        if (_AchieveTitle == null)
            _AchieveTitle = _AchieveObj.transform.FindChild("txt_title").GetComponent<UILabel>();
        if (_AchieveDesc == null)
            _AchieveDesc = _AchieveObj.transform.FindChild("txt_titleSub").GetComponent<UILabel>();
        if (_AchieveCount == null)
            _AchieveCount = _AchieveObj.transform.FindChild("txt_stateNum").GetComponent<UILabel>();
        if (_AchieveProgress == null)
            _AchieveProgress = _AchieveObj.transform.FindChild("img_bar").GetComponent<UISprite>();
        if (_RewardImage == null)
            _RewardImage = _AchieveObj.transform.FindChild("icon_reward").GetComponent<UISprite>();
        if (_RewardLabel == null)
            _RewardLabel = _AchieveObj.transform.FindChild("txt_reward").GetComponent<UILabel>();
        if (_RewardObj == null)
            _RewardObj = _AchieveObj.transform.FindChild("txt_reward2").gameObject;
        if (_RewardBtnObj == null)
            _RewardBtnObj = _AchieveObj.transform.FindChild("btn_touch").gameObject;

        if (_AchieveClearTitle == null)
            _AchieveClearTitle = _AchieveClearObj.transform.FindChild("txt_title").GetComponent<UILabel>();
    }

    /// <summary>
    /// Achieve 정보 Setup
    /// </summary>
    public void SetAchieve(ZBAchievementInfo info)
    {
        if (info == null)
        {
            return;
        }

        // Init runs on every SetAchieve but re-resolves only null fields, so after the first call
        // the lookups are skipped.
        Init();
        
        _AchieveInfo = info;

        //ReWard
        _RewardImage.gameObject.SetActive(true);
        // Every toggle is reset to the normal-state layout first, so a reused row does not keep
        // visibility from its previous achievement.
        _RewardBtnObj.SetActive(false);
        _RewardObj.SetActive(false);
        _AchieveObj.SetActive(true);
        _AchieveClearObj.SetActive(false);

        //달성도
        if (_AchieveInfo.IsGetReward)
        {
            // Reward already collected: every trophy in the group is shown filled, and only the
            // clear panel with ClearTitle stays visible.
            int grpCount = ZBAchievementInfoTable.GetGrpAchieveCount(_AchieveInfo.ID);

            for (int i = 0; i < _AchieveTropthys.Length; ++i)
            {
                if (grpCount > i)
                {
                    _AchieveTropthys[i].gameObject.SetActive(true);
                    _AchieveTropthys[i].spriteName = "img_trophy";
                }
                else
                {
                    _AchieveTropthys[i].gameObject.SetActive(false);
                }
            }

            _AchieveObj.SetActive(false);
            _AchieveClearObj.SetActive(true);

            _AchieveClearTitle.text = _AchieveInfo.ClearTitle;
        }
        else
        {
            // Cleared but not yet collected: the reward button and its label replace the reward
            // icon.
            if (_AchieveInfo.IsClear)
            {
                _RewardBtnObj.SetActive(true);
                _RewardObj.SetActive(true);
                _RewardImage.gameObject.SetActive(false);
            }

            int grpCount = ZBAchievementInfoTable.GetGrpAchieveCount(_AchieveInfo.ID);

            for (int i = 0; i < _AchieveTropthys.Length; ++i)
            {
                if (grpCount > i)
                {
                    _AchieveTropthys[i].gameObject.SetActive(true);
                    // Trophies before the current order are filled. For example, Order 3 with a
                    // group count of 5 fills slots 0 and 1 and shows slots 2 to 4 as empty
                    // backgrounds.
                    if (_AchieveInfo.Order > (i + 1))
                    {
                        _AchieveTropthys[i].spriteName = "img_trophy";
                    }
                    else
                    {
                        _AchieveTropthys[i].spriteName = "img_trophyBg";
                    }
                }
                else
                {
                    _AchieveTropthys[i].gameObject.SetActive(false);
                }
            }

            _AchieveTitle.text = _AchieveInfo.Title;
            _AchieveDesc.text = _AchieveInfo.Desc;
            _AchieveCount.text = _AchieveInfo.CurrentCount + " / " + _AchieveInfo.MaxCount;
            // The bar clamps to full when the count overshoots, e.g. 3 of 10 gives 0.3 and 12 of
            // 10 gives 1.
            _AchieveProgress.fillAmount = _AchieveInfo.CurrentCount > _AchieveInfo.MaxCount ? 1.0f : ((float)_AchieveInfo.CurrentCount / (float)_AchieveInfo.MaxCount);

            // Integer division by 100000 takes the reward category from the leading digit of a
            // six-digit reward ID, e.g. 100123 / 100000 = 1 (zombie). IDs in any other range leave
            // the icon and label as they were.
            switch (_AchieveInfo.RewardID / 100000)
            {
                case 1: // zombie
                    {
                        ZBBaseZombieInfo zombieInfo = ZBBaseZombieInfoTable.GetBaseZombieInfo(_AchieveInfo.RewardID);
                        _RewardImage.atlas = ZBSingletonObj<ZBUIManager>.Instance.GetZombieImgAtlas(zombieInfo.AtlasImgType);
                        _RewardImage.spriteName = zombieInfo.SpriteName;
                        _RewardLabel.text = zombieInfo.Name;
                    }
                    break;
                case 6: // common
                    // Within category 6, the first three digits choose the kind; 601 (gold) and
                    // 602 (gem) use the ID itself as the sprite name, and unlisted 6xxxxx prefixes
                    // set nothing.
                    if (_AchieveInfo.RewardID.ToString().Substring(0, 3).Equals("601"))
                    {
                        _RewardImage.atlas = _CommonAtlas;
                        _RewardImage.spriteName = _AchieveInfo.RewardID.ToString();
                        _RewardLabel.text = info.RewardCount + " " + ZBStringTable.Get("GOLD");
                    }
                    else if (_AchieveInfo.RewardID.ToString().Substring(0, 3).Equals("602"))
                    {
                        _RewardImage.atlas = _CommonAtlas;
                        _RewardImage.spriteName = _AchieveInfo.RewardID.ToString();
                        _RewardLabel.text = _AchieveInfo.RewardCount + " " + ZBStringTable.Get("GEM");
                    }
                    else if (_AchieveInfo.RewardID.ToString().Substring(0, 3).Equals("606"))
                    {
                        ZBPowSoulInfo powSoulInfo;
                        ZBBaseSoulInfoTable.GetPowSoulInfo(_AchieveInfo.RewardID, _AchieveInfo.RewardValue, out powSoulInfo);
                        _RewardImage.atlas = _CommonAtlas;
                        // The sprite name is built from the soul grade, e.g. grade 2 gives
                        // "606200".
                        _RewardImage.spriteName = String.Format("606{0}00", powSoulInfo.Grade);
                        _RewardLabel.text = ZBSoulInfo.GetGradeStr(powSoulInfo) + " " +
                                            ZBStringTable.Get(_AchieveInfo.RewardID.ToString()) + 
                                            " " + _AchieveInfo.RewardCount.ToString()+ ZBStringTable.Get("UNIT");
                    }else if (_AchieveInfo.RewardID.ToString().Substring(0, 3).Equals("607"))
                    {
                        _RewardImage.atlas = _CommonAtlas3;
                        _RewardImage.spriteName = _AchieveInfo.RewardID.ToString();
                        _RewardLabel.text = ZBStringTable.Get(_AchieveInfo.RewardID.ToString());
                    }
                    break;
            }
        }
        
    }

    /// <summary>
    /// 업적 보상 버튼 이벤트
    /// </summary>
    public void OnRewardClick()
    {
        ZBSingletonObj<ZBPlatformManager>.Instance.AchievementsUnLock(_AchieveInfo.GoogleID);
        // The server receives the three digits at positions 3 to 5 of the achievement ID's decimal
        // form, e.g. an ID written "1010050" sends 5.
        ZBSingletonObj<ZBServerManager>.Instance.SendGetAchieveReward(int.Parse(_AchieveInfo.ID.ToString().Substring(3, 3)));

        // Stored so ZBUIHUDAchievement.OnAchieveReward knows which achievement to mark once the
        // reward message comes back.
        _Hud.RewardID = _AchieveInfo.ID;
	}
}
