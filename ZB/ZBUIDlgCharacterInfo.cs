/*
 * Shows one zombie's details in a dialog and drives what the player can do with it: read its
 * stats, open the skill upgrade or DNA equip sub-panels, dismantle it into DNA, or buy it from the
 * shop. Activate accepts either base data or a full zombie info. Its second argument picks a
 * video-mode, normal or shop view; it then registers messenger listeners and fills every widget
 * through UpdateInfo and UpdateSoulInfo. The _ZombieInfo field is the one source for all labels,
 * and the DNA install, uninstall and dismantle handlers reload or remove it and broadcast list
 * updates. _CurrentState records which of the three panels is visible, so OnHideDlg and the back
 * button step back one level before closing.
 */
using UnityEngine;
using System;

public class ZBUIDlgCharacterInfo : ZBUIDlg 
{
    #region Protected Property ( Can Not Control From Editor )

    protected ZBUIHUD       _HUD;
    /// <summary>
    /// Zombie being shown. It is set in Activate or UpdateInfo(info), reloaded from the inventory
    /// after DNA changes, and cleared in Deactivate, after which UpdateInfo does nothing.
    /// </summary>
    private ZBZombieInfo    _ZombieInfo;
    #endregion

    #region Private Property (Editor control )
    [SerializeField] private UISprite           _ZombieSprite;      // 좀비 스프라이트
    [SerializeField] private UILabel            _LevelLabel;        // 레벨
    [SerializeField] private UISprite           _ExpSprite;         // 경험치 이미지 Type은 Filled (%)
    [SerializeField] private UILabel            _NameLabel;         // 이름
    [SerializeField] private UISprite           _SkillLevelSprite;  // 스킬레벨 스프라이트
    [SerializeField] private UILabel            _SKillLabel;        // 스킬        
    [SerializeField] private UILabel            _SKillNextLabel;    // 다음 스킬        
    /// <summary>
    /// UpdateInfo activates the first Grade entries only, so with Grade 3 indices 0 to 2 are on and
    /// the rest are off.
    /// </summary>
    [SerializeField] private UnityEngine.GameObject[]      _Grades;            // 등급 개수 만큼 눈깔...
    /// <summary>
    /// Indexed in step with the zombie's Soulinfo array in UpdateSoulInfo, so it needs at least as
    /// many entries; each sprite's parent is the slot object that is hidden for sockets the zombie
    /// lacks.
    /// </summary>
    [SerializeField] private UISprite[]         _ZombieDna;         // 유전자 스프라이트 배열
    
    // 스테이터스 뱡향 텍스트들.
    [SerializeField] private UILabel            _MaxLevelLabel;     // Max레벨
    [SerializeField] private UILabel            _HpLabel;           // HP
    [SerializeField] private UILabel            _AttackLabel;       // 공격
    [SerializeField] private UILabel            _MoveSpeedLabel;    // 이동 속도
    [SerializeField] private UILabel            _AttackSpeedLabel;  // 공격 속도
    [SerializeField] private UILabel            _InfectionLabel;    // 감염력
    [SerializeField] private UILabel            _SurviveLabel;      // 생존력
    [SerializeField] private UILabel            _ExplainLabel;      // 설명문

    [SerializeField] private UnityEngine.GameObject        _InfoObj;           // 정보창 오브젝트
    [SerializeField] private ZBUISkillUpgrade   _SkillUpgrade;      // 스킬 업그레이드 창
    [SerializeField] private ZBUIDNAEquip       _DNAEquip;          // DNA정보창

    // DNA 슬롯 하단에 붙어있는 세개의 버튼.
    [SerializeField] private UnityEngine.GameObject[]      _DetailBtnObjs;     // 세개의 detail btn

    // 분해 버튼
    [SerializeField] private UISprite           _DismantleSprite;   // 아이콘
    [SerializeField] private UILabel            _DismantleLabel;    // 분해 스킬 결과치
    
    // 스킬 아우라
    [SerializeField] private UnityEngine.GameObject _AuraSkillLv2S;     // Lv2 소형 좀비
    [SerializeField] private UnityEngine.GameObject _AuraSkillLv2M;     // Lv2 중형 좀비
    [SerializeField] private UnityEngine.GameObject _AuraSkillLv2L;     // Lv2 대형 좀비
    [SerializeField] private UnityEngine.GameObject _AuraSkillLv3S;     // Lv3 소형 좀비
    [SerializeField] private UnityEngine.GameObject _AuraSkillLv3M;     // Lv3 중형 좀비
    [SerializeField] private UnityEngine.GameObject _AuraSkillLv3L;     // Lv3 대형 좀비

    [SerializeField] private UnityEngine.GameObject _UnLockTipObj;      // 해금 조건 팁
    [SerializeField] private UILabel            _UnLockTipLabel;    // 해금 조건 텍스트
    [SerializeField] private UnityEngine.GameObject _ShopBtnObj;        // 샵 버튼
    [SerializeField] private UnityEngine.GameObject _ShopGoldBtnObj;    // 골드 버튼
    [SerializeField] private UnityEngine.GameObject _ShopGemBtnObj;     // 젬 버튼
    [SerializeField] private UILabel            _ShopGemLabel;     // 젬 가격 표시
    [SerializeField] private UILabel            _ShopGoldLabel;     // 골드 가격 표시

    #endregion

    /// <summary>
    /// Which of the three mutually exclusive panels is showing; only ShowInfo, ShowSkillUpgrade and
    /// ShowDNAEquip change it.
    /// </summary>
    public enum INFOSTATE
    {
        E_CHARACTER = 0,
        E_DNA_EQUIP,
        E_SKILL_UPGRADE
    }

    private INFOSTATE _CurrentState;

    /// <summary>
    /// Setter only; it passes the HUD to the base class and also keeps it in _HUD.
    /// </summary>
    public override ZBUIHUD OwnerHUD
    { 
        set
        {
            base.OwnerHUD = value;
            _HUD          = value;
        }
    }

    public ZBZombieInfo ZombieInfo
    {
        get { return _ZombieInfo; }
    }

    public ZBUIDNAEquip DNAEpuip
    {
        get { return _DNAEquip; }
    }

    protected override void Awake()
    {
        base.Awake();
    }

    /// <summary>
    /// 정보창에 보여줄 대상을 선택한다
    /// </summary>
    /// <param name="param1">좀비 Info 데이터, ZBBaseZombieInfo 또는 ZBZombieInfo</param>
    /// <param name="param2">video모드를 체크하는 int값(0보다 크면 video모드, SHOPINFO를 넘길 시 상점 정보보여줌)</param>   
    public override void Activate(object param1, object param2)
    {
        // 기본 좀비 정보를 넘겨받았을 때, 좀비 인포를 새로 만든다.
        // 좀비 인포를 바로 넘겨받았을 때, 그대로 사용한다.
       
        if (param1 is ZBBaseZombieInfo)
        {
            // Base data is wrapped in a new ZBZombieInfo; a full ZBZombieInfo is used as is, and
            // null or any other type leaves _ZombieInfo null.
            _ZombieInfo = new ZBZombieInfo((ZBBaseZombieInfo)param1);
        }
        else
        {
            _ZombieInfo = param1 as ZBZombieInfo;
        }

        // Without a zombie the dialog closes through OnHideDlg and skips listener registration,
        // widget filling and base.Activate.
        if (_ZombieInfo == null)
        {
            OnHideDlg();
            return;
        }

        animation.Play("zombie_apart_end1");

		// videoModeck starts true, so a SHOPINFO argument also counts as video mode and hides the
		// detail buttons. Any other param2 must be a boxed int: a value above 0 means video mode,
		// and 0 or less shows the buttons.
		bool videoModeck = true;
        bool shopZombie = false;
		if (param2 is SHOPINFO) {
			shopZombie = true;
		} else {
			videoModeck = (int)param2 > 0 ? true : false;
		}

        // 현재 해당 좀비의 EXP교환권 건네 보기는 비디오 모드 처리하지 않는다
        for (int i = 0; i < _DetailBtnObjs.Length; ++i)
        {
            if (_ZombieInfo.bExpCard || videoModeck)
            {
                _DetailBtnObjs[i].SetActive(false);
            }
            else
            {
                _DetailBtnObjs[i].SetActive(true);
            }
        }

        // Both shop widgets start hidden so a non-shop view never keeps a tip or buy button from
        // an earlier activation.
        _UnLockTipObj.SetActive(false);
        _ShopBtnObj.SetActive(false);

        // 상점 좀비일 때 정보 새로 표시.
        if(shopZombie)
        {
            if (_ZombieInfo.ShopInfo == SHOPINFO.E_DEFAULT)
            {
                _UnLockTipObj.SetActive(false);
                _ShopBtnObj.SetActive(true);

                // Prices use thousands separators, e.g. 12500 shows as 12,500; a price of 0 hides
                // that currency's buy button.
                _ShopGoldLabel.text = string.Format("{0:#,##0}", _ZombieInfo.ShopGold);
                _ShopGemLabel.text = string.Format("{0:#,##0}", _ZombieInfo.ShopGem);
                if (_ZombieInfo.ShopGold.Equals(0))
                {
                    _ShopGoldBtnObj.SetActive(false);
                }
                else
                {
                    _ShopGoldBtnObj.SetActive(true);
                }

                if(_ZombieInfo.ShopGem.Equals(0))
                {
                    _ShopGemBtnObj.SetActive(false);
                }
                else
                {
                    _ShopGemBtnObj.SetActive(true);
                }
            }
            else if (_ZombieInfo.ShopInfo == SHOPINFO.E_MAP)
            {
                // A map-bound zombie is buyable only once its city is unlocked and the cleared
                // difficulty reaches ShopMapDefault; clearing difficulty 2 allows zombies that
                // need 1 or 2.
                ZBMapInfo stageInfo = ZBMapInfoTable.GetMapInfo(_ZombieInfo.ShopMap);
                if (!stageInfo.IsCityLock && stageInfo.DiffiultClear >= _ZombieInfo.ShopMapDefault)
                {
                    _UnLockTipObj.SetActive(false);
                    _ShopBtnObj.SetActive(true);

                    _ShopGoldLabel.text = string.Format("{0:#,##0}", _ZombieInfo.ShopGold);
                    _ShopGemLabel.text = string.Format("{0:#,##0}", _ZombieInfo.ShopGem);
                    if (_ZombieInfo.ShopGold.Equals(0))
                    {
                        _ShopGoldBtnObj.SetActive(false);
                    }
                    else
                    {
                        _ShopGoldBtnObj.SetActive(true);
                    }

                    if(_ZombieInfo.ShopGem.Equals(0))
                    {
                        _ShopGemBtnObj.SetActive(false);
                    }
                    else
                    {
                        _ShopGemBtnObj.SetActive(true);
                    }
                }
                else
                {
                    _UnLockTipObj.SetActive(true);
                    _ShopBtnObj.SetActive(false);
                    string difficultyName = string.Empty;
                    // Difficulty values 1 to 3 pick a localized name; any other value leaves the
                    // name in the tip empty.
                    switch (_ZombieInfo.ShopMapDefault)
                    {
                        case 1:
                            {
                                difficultyName = ZBStringTable.Get("MAP_EASY");
                            }
                            break;
                        case 2:
                            {
                                difficultyName = ZBStringTable.Get("MAP_NORMAL");
                            }
                            break;
                        case 3:
                            {
                                difficultyName = ZBStringTable.Get("MAP_HARD");
                            }
                            break;
                    }

                    _UnLockTipLabel.text = string.Format("{0} : {1}({2})", ZBStringTable.Get("OPEN_CONDITION"), stageInfo.CityName, difficultyName);
                }
            }
            else if (_ZombieInfo.ShopInfo == SHOPINFO.E_HIDDEN)
            {                
                // Hidden zombies cannot be bought here, so only the tip is shown.
                _UnLockTipObj.SetActive(true);
                _ShopBtnObj.SetActive(false);
                _UnLockTipLabel.text = ZBStringTable.Get("NEW_DRAW_ZOMBIE");
            }
        }

        // Listeners are added on every Activate and removed in OnDisable.
        RegisterMessengerListener();

        // The sub-panels get a back reference and the current zombie before the info panel is
        // shown, and ShowInfo resets _CurrentState to the character view.
        _DNAEquip.CharacterInfoHUD = this;
        _SkillUpgrade.CharacterInfoHUD = this;
        _SkillUpgrade.ZombieInfo = _ZombieInfo;
        ShowInfo();

        // 정보창 준비.
        UpdateInfo();

        ZBSingletonObj<ZBTutorialManager>.Instance.TutorialTaskDone(ZBTTID.ENTER_ZOMBIE_INFO);
        
        // The base activation runs last, after every widget is filled.
        base.Activate(param1, param2);
    }

    public void OnDisable()
    {
        UnregisterMessengerListener();
    }

    public override void Deactivate()
    {
        // Clearing the zombie makes later UpdateInfo calls return early until the next Activate.
        _ZombieInfo = null;
        base.Deactivate();
    }

    private void RegisterMessengerListener()
    {
        // DNA장착완료.
        ZBMessenger.AddListener(ZBMsgID.INSTALL_DNA, OnSoulEquipEnd); 
        ZBMessenger.AddListener(ZBMsgID.UNINSTALL_DNA, OnDNAUnInstallEnd);   
        ZBMessenger<ZBSoulInfo>.AddListener(ZBMsgID.ZOMBIE_DISMANTLE, OnDismantleEnd);    
    }

    private void UnregisterMessengerListener()
    {               
        ZBMessenger.RemoveListener(ZBMsgID.INSTALL_DNA, OnSoulEquipEnd);
        ZBMessenger.RemoveListener(ZBMsgID.UNINSTALL_DNA, OnDNAUnInstallEnd);
        ZBMessenger<ZBSoulInfo>.RemoveListener(ZBMsgID.ZOMBIE_DISMANTLE, OnDismantleEnd);
    }


    #region Charcter View Function (Private Function)

    /// <summary>
    /// Each Show method sets _CurrentState and makes exactly one of the info, skill upgrade and DNA
    /// equip panels active.
    /// </summary>
    public void ShowInfo()
    {
        _CurrentState = INFOSTATE.E_CHARACTER;
        NGUITools.SetActive(_InfoObj, true);
        NGUITools.SetActive(_SkillUpgrade.gameObject, false);
        NGUITools.SetActive(_DNAEquip.gameObject, false);
    }

    public void ShowSkillUpgrade()
    {
        _CurrentState = INFOSTATE.E_SKILL_UPGRADE;
        NGUITools.SetActive(_InfoObj, false);
        NGUITools.SetActive(_SkillUpgrade.gameObject, true);
        NGUITools.SetActive(_DNAEquip.gameObject, false);
    }

    public void ShowDNAEquip()
    {
        _CurrentState = INFOSTATE.E_DNA_EQUIP;
        NGUITools.SetActive(_InfoObj, false);
        NGUITools.SetActive(_SkillUpgrade.gameObject, false);
        NGUITools.SetActive(_DNAEquip.gameObject, true);
    }

    /// <summary>
    /// Null is ignored and keeps the current zombie; otherwise the given info replaces it and all
    /// widgets are refreshed.
    /// </summary>
    public void UpdateInfo(ZBZombieInfo info)
    {
        if (info == null)
        {
            return;
        }

        _ZombieInfo = info;
        UpdateInfo();
    }

    public void UpdateInfo()
    {
        if (_ZombieInfo == null)
        {
            return;
        }

        // The portrait comes from the atlas chosen by AtlasImgType, then the sprite name within
        // that atlas.
        _ZombieSprite.atlas = ZBSingletonObj<ZBUIManager>.Instance.GetZombieImgAtlas(_ZombieInfo.AtlasImgType);
        _ZombieSprite.spriteName = _ZombieInfo.SpriteName;   

        _AttackLabel.text = _ZombieInfo.Attack.ToString();   
        _AttackSpeedLabel.text = _ZombieInfo.AttackSpeed.ToString();

        // The bar shows progress inside the current level: experience beyond the total needed to
        // reach the current level, divided by what the next level requires.
        ZBExpTable.ExpInfo expInfo = ZBExpTable.GetExpInfo(_ZombieInfo.Grade, _ZombieInfo.Level + 1);
        _ExpSprite.fillAmount = (_ZombieInfo.Expoint - ZBExpTable.GetTotalExp(_ZombieInfo.Grade, _ZombieInfo.Level)) / expInfo.Exp;

        // The description is looked up by the key CharID followed by _Desc.
        _ExplainLabel.text = ZBStringTable.Get(_ZombieInfo.CharID.ToString() + "_Desc");

        for (int i = 0; i < _Grades.Length; ++i)
        {
            // EXP cards show no grade indicators, whatever their grade.
            if (i < _ZombieInfo.Grade && !_ZombieInfo.bExpCard)
            {
                NGUITools.SetActive(_Grades[i], true);
            }
            else
            {
                NGUITools.SetActive(_Grades[i], false);
            }
        }

        _HpLabel.text = _ZombieInfo.HP.ToString();       
        _InfectionLabel.text = _ZombieInfo.InfectionChance.ToString();
        // Level is padded to two digits, so 5 shows as 05; move speed keeps up to three decimals,
        // so 1.25 stays 1.25 and 2.0 shows as 2.
        _LevelLabel.text = string.Format("{0:D2}", _ZombieInfo.Level);
        _MaxLevelLabel.text = "MAX Lv." + _ZombieInfo.MaxLevel.ToString();
        _MoveSpeedLabel.text = _ZombieInfo.MoveSpeed.ToString("0.###");
        _NameLabel.text = _ZombieInfo.Name;

        // The skill level picks the sprite by name, e.g. level 2 uses ico_skillLv2.
        _SkillLevelSprite.spriteName = string.Format("ico_skillLv{0}", _ZombieInfo.SkillLevel);

        // Both grade branches build the same key, DefSkillID followed by _SkillAbility and the
        // skill level, and both clear the next-skill label.
        if (_ZombieInfo.Grade > 3)
        {
            _SKillLabel.text = ZBStringTable.Get(string.Format(_ZombieInfo.DefSkillID.ToString() + "_SkillAbility{0}", _ZombieInfo.SkillLevel));
            _SKillNextLabel.text = string.Empty;
        }
        else
        {
            _SKillLabel.text = ZBStringTable.Get(string.Format(_ZombieInfo.DefSkillID.ToString() + "_SkillAbility{0}", _ZombieInfo.SkillLevel));
            _SKillNextLabel.text = string.Empty;
        }

        // UpdateSoulInfo, called next, overwrites this label together with infection and attack
        // speed, adding DNA bonuses.
        _SurviveLabel.text = _ZombieInfo.Lifespan.ToString();

        UpdateSoulInfo();

        // Children named img_light and Label must exist under the first detail button, or these
        // lookups fail.
        GameObject upStar = _DetailBtnObjs[0].transform.FindChild("img_light").gameObject;
        UILabel upLabel = _DetailBtnObjs[0].transform.FindChild("Label").GetComponent<UILabel>();
        // Enabled only for grade above 3 with skill level below 3: grade 4 at skill 2 is enabled,
        // while grade 4 at skill 3 or grade 3 at any level is greyed.
        if (_ZombieInfo.Grade > 3 && _ZombieInfo.SkillLevel < 3)
        {
            _DetailBtnObjs[0].GetComponent<UIButton>().isEnabled = true;
            upStar.SetActive(true);
            upLabel.color = Color.white;
        }
        else
        {
            _DetailBtnObjs[0].GetComponent<UIButton>().isEnabled = false;
            upStar.SetActive(false);
            upLabel.color = Color.gray;
        }

        // Auras are refreshed last so they match the skill level just displayed.
        UpgradeEffectOn();
    }

    /// <summary>
    /// 유전자 정보를 업데이트한다
    /// </summary>
    public void UpdateSoulInfo()
    {
        // Bonuses are summed per DNA type across the shown sockets, so two life DNA of 0.5 each
        // add 1.0.
        float lifeSpan = 0.0f;
        float infectionChance = 0.0f;
        float attackSpeed = 0.0f;
        for (int i = 0; i < _ZombieInfo.Soulinfo.Length; ++i)
        {
            // Slots beyond SoketCount, and every slot of an EXP card, are hidden entirely; an open
            // slot only hides its icon when empty.
            if (i < _ZombieInfo.SoketCount && !_ZombieInfo.bExpCard)
            {
                _ZombieDna[i].gameObject.transform.parent.gameObject.SetActive(true);
                if (_ZombieInfo.Soulinfo[i] != null)
                {
                    _ZombieDna[i].gameObject.SetActive(true);
                    // DNA icons use the soul's sprite name with a B suffix.
                    _ZombieDna[i].spriteName = _ZombieInfo.Soulinfo[i].SoulSprite + "B";
                    switch (_ZombieInfo.Soulinfo[i].SoulType)
                    {
                        case ZBID.SOUL_LIFE:
                            {
                                lifeSpan = lifeSpan + _ZombieInfo.Soulinfo[i].SoulValue;
                            }
                            break;
                        case ZBID.SOUL_INFECTION:
                            {
                                infectionChance = infectionChance + _ZombieInfo.Soulinfo[i].SoulValue;
                            }
                            break;
                        case ZBID.SOUL_ATTACKSPEED:
                            {
                                attackSpeed = attackSpeed + _ZombieInfo.Soulinfo[i].SoulValue;
                            }
                            break;
                    }
                }
                else
                {
                    _ZombieDna[i].spriteName = string.Empty;
                    _ZombieDna[i].gameObject.SetActive(false);
                }
            }
            else
            {
                _ZombieDna[i].gameObject.transform.parent.gameObject.SetActive(false);
            }
        }

        // Lifespan and attack speed are displayed times ten, but infection is not scaled. A
        // positive bonus is appended inside an NGUI color tag, so lifespan 3 with bonus 0.5 reads
        // 30 followed by a colored +5.
        if (lifeSpan > 0)
        {
            _SurviveLabel.text = (_ZombieInfo.Lifespan * 10).ToString() + "[ec753b] +" + (lifeSpan * 10).ToString() + "[-]";
        }
        else
        {
            _SurviveLabel.text = (_ZombieInfo.Lifespan * 10).ToString();
        }

        if (infectionChance > 0)
        {
            _InfectionLabel.text = _ZombieInfo.InfectionChance.ToString() + "[ec753b] +" + infectionChance.ToString() + "[-]";
        }
        else
        {
            _InfectionLabel.text = _ZombieInfo.InfectionChance.ToString();
        }

        if (attackSpeed > 0)
        {
            _AttackSpeedLabel.text = (_ZombieInfo.AttackSpeed * 10).ToString() + "[ec753b] +" + (attackSpeed * 10).ToString() + "[-]";
        }
        else
        {
            _AttackSpeedLabel.text = (_ZombieInfo.AttackSpeed * 10).ToString();
        }
    }

    #endregion

    #region Zombie Info Skill And DNA

    /// <summary>
    /// 스킬 슬롯의 강화버튼을 누르면 호출된다.
    /// </summary>
    public void OnSkillUpGrade()
    {
        ShowSkillUpgrade();
    }

    /// <summary>
    /// DNA 슬롯의 장착 버튼을 누르면 ZBUIDNAEquip 에서 호출한다
    /// </summary>
    public void OnSoulEquip()
    {
        ShowDNAEquip();
    }

    /// <summary>
    /// DNA판에서 유전자를 선택해서 건네온다면 호출된다.
    /// </summary>
    public void OnSoulEquipEnd()
    {
        // Returns to the info panel and reloads the zombie from the user's inventory by Index, so
        // the labels reflect the copy that now holds the new DNA; other views learn of the change
        // through the two broadcasts.
        ShowInfo();
        
        _ZombieInfo = ZBSingletonObj<ZBApp>.Instance.UserData.ZombieInven.GetZombieInfoIndex(_ZombieInfo.Index);        
        UpdateSoulInfo();
        ZBMessenger<ZBZombieInfo>.Broadcast(ZBMsgID.ZOMBIEINFO_SET, _ZombieInfo);
        ZBMessenger.Broadcast(ZBMsgID.ZOMBIE_LIST_UPDATE);//좀비 리스트를 갱신한다.

        ZBSingletonObj<ZBTutorialManager>.Instance.TutorialTaskDone(ZBTTID.SOUL_EQUIP_SUCCESS);
    }

    public void OnDNAUnInstallEnd()
    {
       
        // Same refresh as OnSoulEquipEnd, but without ShowInfo, so the DNA equip panel stays in
        // front.
        _ZombieInfo = ZBSingletonObj<ZBApp>.Instance.UserData.ZombieInven.GetZombieInfoIndex(_ZombieInfo.Index);
        UpdateSoulInfo();
        ZBMessenger<ZBZombieInfo>.Broadcast(ZBMsgID.ZOMBIEINFO_SET, _ZombieInfo);
        ZBMessenger.Broadcast(ZBMsgID.ZOMBIE_LIST_UPDATE);//좀비 리스트를 갱신한다.

        //강제로 발동.
        _DNAEquip.OnSoulEquip();
    }
    
    /// <summary>
    /// DNA로 분해한다. 정보창에서 버튼을 누르면 호출된다.
    /// </summary>
    public void OnZombieToDNA()
    {
        // Dismantling is refused when bSlot is set or the DNA inventory already holds MAX_SOUL
        // entries; otherwise a confirmation with the name and dismantle price opens with data code
        // 0.
        if(_ZombieInfo.bSlot)
        {
            ZBSingletonObj<ZBUIManager>.Instance.ShowMessageOk(ZBStringTable.Get("ZOMBIE_DISMANTLE_ERROR"));
            return;
        }
        else if(ZBSingletonObj<ZBApp>.Instance.UserData.SoulInven.SoulInvenList.Count >= ZBGameDef.MAX_SOUL)
        {
            ZBSingletonObj<ZBUIManager>.Instance.ShowMessageOk(ZBStringTable.Get("ZOMBIE_DISMANTLE_DNA_ERROR"));
            return;
        }

        ZBSingletonObj<ZBUIManager>.Instance.ShowMessageYesNo(string.Format(ZBStringTable.Get("ZOMBIE_DISMANTLE_DESC"), _ZombieInfo.Name, _ZombieInfo.DismantlePrice()), 0, MsgBoxYesNo_OnClose);
    }

    private void MsgBoxYesNo_OnClose(int btnIndex, int data)
    {
        // Only a Yes press acts. The data code tells which prompt was answered: 0 confirms
        // dismantling, 5 and 6 buy the zombie with gold or gem, and 1, 10 and 11 open the shop.
        if (btnIndex == ZBUIMsgBox.BT_YES)
        {
            if (data.Equals(0))
            {
                // Gold is checked again here; if it falls short, a second prompt with code 1
                // reuses this handler to offer the gold shop.
                if (_ZombieInfo.DismantlePrice() > ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.Gold)
                {
                    ZBSingletonObj<ZBUIManager>.Instance.ShowMessageYesNo(ZBStringTable.Get("MSG_ERROR_ITEMBUY_GOLD"), 1, MsgBoxYesNo_OnClose);
                }
                else
                {
                    // The zombie is removed locally only in OnDismantleEnd, when the
                    // ZOMBIE_DISMANTLE message is received.
                    ZBSingletonObj<ZBServerManager>.Instance.SendDismantleZombie(_ZombieInfo.Index);
                }
            }
            else if (data.Equals(1))
            {
                ZBSingletonObj<ZBUIManager>.Instance.CurrentShopState = UISHOPSTATE.E_GOLD;
                // The shop tab is set before the shop data request so the shop opens on that
                // currency.
                ZBSingletonObj<ZBServerManager>.Instance.SendGetShopInfo();
            }
            else if (data.Equals(5))
            {
                // 골드
                ZBSingletonObj<ZBServerManager>.Instance.SendBuyZombie(_ZombieInfo.CharID,1);
            }
            else if (data.Equals(6))
            {
                // 젬
                ZBSingletonObj<ZBServerManager>.Instance.SendBuyZombie(_ZombieInfo.CharID,2);
            }
            else if (data.Equals(10))
            {
                ZBSingletonObj<ZBUIManager>.Instance.CurrentShopState = UISHOPSTATE.E_GOLD;
                ZBSingletonObj<ZBServerManager>.Instance.SendGetShopInfo();
            }
            else if (data.Equals(11))
            {
                ZBSingletonObj<ZBUIManager>.Instance.CurrentShopState = UISHOPSTATE.E_GEM;
                ZBSingletonObj<ZBServerManager>.Instance.SendGetShopInfo();
            }
        }
    }

    /// <summary>
    /// DNA로 분해가 완료되면 호출된다.
    /// DNA로 분해한 좀비 정보는 제거한다.
    /// </summary>
    /// <param name="sInfo">Soul information.</param>
    public void OnDismantleEnd(ZBSoulInfo sInfo)
    {
        // Shows the resulting DNA, removes the dismantled zombie from the inventory and plays the
        // result clip; _ZombieInfo still refers to the removed zombie until Deactivate.
        _DismantleSprite.spriteName = sInfo.SoulSprite + "B";
        _DismantleLabel.text = string.Format("[fff568]" + ZBSoulInfo.GetGradeStr(sInfo) + ZBStringTable.Get(sInfo.SoulType.ToString()) + ZBStringTable.Get("ZOMBIE_DISMANTLE_SUCCESS"));
        ZBSingletonObj<ZBApp>.Instance.UserData.ZombieInven.RemoveZombieInfo(_ZombieInfo);
        ZBMessenger.Broadcast(ZBMsgID.ZOMBIE_LIST_UPDATE);
        animation.Play("zombie_apart_result1");
    }

    public void UpgradeEffectOff()
    {
        _AuraSkillLv2S.SetActive(false);
        _AuraSkillLv2M.SetActive(false);
        _AuraSkillLv2L.SetActive(false);
        _AuraSkillLv3S.SetActive(false);
        _AuraSkillLv3M.SetActive(false);
        _AuraSkillLv3L.SetActive(false);
    }

    /// <summary>
    /// All six auras are cleared first, then at most one is turned on, for skill level 2 or 3
    /// matching the size rating; level 1 or any other size leaves none.
    /// </summary>
    public void UpgradeEffectOn()
    {
        _AuraSkillLv2S.SetActive(false);
        _AuraSkillLv2M.SetActive(false);
        _AuraSkillLv2L.SetActive(false);
        _AuraSkillLv3S.SetActive(false);
        _AuraSkillLv3M.SetActive(false);
        _AuraSkillLv3L.SetActive(false);

        if (_ZombieInfo.SkillLevel.Equals(2))
        {
            if (_ZombieInfo.SizeRating == ECharSizeRating.Small)
            {
                _AuraSkillLv2S.SetActive(true);
            }
            else if (_ZombieInfo.SizeRating == ECharSizeRating.Normal)
            {
                _AuraSkillLv2M.SetActive(true);
            }
            else if (_ZombieInfo.SizeRating == ECharSizeRating.Big)
            {
                _AuraSkillLv2L.SetActive(true);
            }
        }
        else if (_ZombieInfo.SkillLevel.Equals(3))
        {
            if (_ZombieInfo.SizeRating == ECharSizeRating.Small)
            {
                _AuraSkillLv3S.SetActive(true);
            }
            else if (_ZombieInfo.SizeRating == ECharSizeRating.Normal)
            {
                _AuraSkillLv3M.SetActive(true);
            }
            else if (_ZombieInfo.SizeRating == ECharSizeRating.Big)
            {
                _AuraSkillLv3L.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Closing clip of the dismantle result; the back button also reaches this while the result
    /// panel's OK button is visible.
    /// </summary>
    public void OnDismantleBye()
    {
        animation.Play("zombie_apart_close1");
    }
    #endregion 장착 해제 관련 함수들

    /// <summary>
    /// 이 창을 보이지 않게한다.
    /// </summary>
    public void OnHideDlg()
    {
        // From a sub-panel, back returns to the info panel. From the info panel the dialog hides
        // itself, first broadcasting a list refresh unless the UI manager is in the character
        // upgrade state.
        switch (_CurrentState)
        {
            case INFOSTATE.E_CHARACTER:
                {
                    if (!ZBSingletonObj<ZBUIManager>.Instance.CurrentState.Equals(UISTATE.E_CHARACTER_UPGRADE))
                    {
                        ZBMessenger.Broadcast(ZBMsgID.ZOMBIE_LIST_UPDATE);
                    }
                    HideSelf();
                }
                break;
            case INFOSTATE.E_DNA_EQUIP:
                {
                    ShowInfo();
                }
                break;
            case INFOSTATE.E_SKILL_UPGRADE:
                {
                    ShowInfo();
                }
                break;
        }
    }
    
    #region Shop Btn EventHandler

    public void OnZombieBuyGold()
    {
        // Enough currency gives a purchase prompt with code 5 (gold) or 6 (gem); too little gives
        // an error prompt with code 10 or 11 that offers the matching shop.
        if(ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.Gold >= _ZombieInfo.ShopGold)
        {
            ZBSingletonObj<ZBUIManager>.Instance.ShowMessageYesNo(ZBStringTable.Get("BUY_GOLD_ZOMBIE"), 5, MsgBoxYesNo_OnClose);
        }
        else
        {            
            ZBSingletonObj<ZBUIManager>.Instance.ShowMessageYesNo(ZBStringTable.Get("MSG_ERROR_ITEMBUY_GOLD"), 10, MsgBoxYesNo_OnClose);
            
        }
    }

    public void OnZombieBuyGem()
    {
        if(ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.Gem >= _ZombieInfo.ShopGem)
        {
            ZBSingletonObj<ZBUIManager>.Instance.ShowMessageYesNo(ZBStringTable.Get("BUY_GEM_ZOMBIE"), 6, MsgBoxYesNo_OnClose);
        }
        else
        {            
            ZBSingletonObj<ZBUIManager>.Instance.ShowMessageYesNo(ZBStringTable.Get("MSG_ERROR_ITEMBUY_GEM"), 11, MsgBoxYesNo_OnClose);            
        }
    }
    #endregion

    /// <summary>
    /// 뒤로가기 버튼을 처리한다.
    /// </summary>
    public override void OnABB()
    {
        // Order matters: an open skill upgrade panel may consume the press first, and presses are
        // ignored while the dismantle result clip plays.
        if (_SkillUpgrade != null && _SkillUpgrade.gameObject.activeSelf && _SkillUpgrade.OnABB())
        {
            return;
        }
        if(animation.IsPlaying("zombie_apart_result1"))
        {
            return;
        }

        // While the dismantle result panel and its OK button are showing, back acts like OK; the
        // paths must match the hierarchy under this dialog.
        Transform panelBtn = transform.Find("ani/contents_apart_result");
        if(panelBtn != null && panelBtn.gameObject.activeSelf)
        {
            Transform okBtn = panelBtn.Find("Panel_btn_ok");
            if(okBtn != null && okBtn.gameObject.activeSelf)
            {
                OnDismantleBye();
                return;
            }
        }

        OnHideDlg();
    }
}
