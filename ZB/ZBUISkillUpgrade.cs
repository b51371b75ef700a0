/*
 * Skill upgrade panel for one zombie that shows the current and next skill level, the gold cost
 * and how many same-character copies are owned. Each upgrade button opens a Yes/No box whose data
 * value routes the answer in MsgBoxYesNo_OnClose. That handler sends either a gold request or a
 * request that consumes a same-character zombie. The SKILL_UPGRADE message plays the result
 * animation and marks a result as pending. OnSkillUpgradeEndOk rewinds the animation, removes the
 * consumed zombie, re-reads the zombie from the inventory and refreshes or closes the view. OnABB
 * finishes a pending result whose animation has stopped.
 */
using UnityEngine;

public class ZBUISkillUpgrade : MonoBehaviour
{
    [SerializeField]
    private UISprite _OldSkillSprite;
    [SerializeField]
    private UILabel _OldSkillLabel;
    [SerializeField]
    private UISprite _NewSkillSprite;
    [SerializeField]
    private UILabel _NewSKillLabel;
    [SerializeField]
    private UILabel _SkillUpGoldLabel;
    [SerializeField]
    private UILabel _SkillUpCharLabel;

    /// <summary>
    /// Gold cost for the next level, set in OnSkillUpGrade, shown in the gold confirmation box and
    /// compared with the user's gold.
    /// </summary>
    private int _UpgradeGold;
    /// <summary>
    /// Same-character zombie used as material; held from the request until OnSkillUpgradeEndOk
    /// removes it from the inventory.
    /// </summary>
    private ZBZombieInfo _UpgradeMaterialZombie;

    public ZBUIDlgCharacterInfo CharacterInfoHUD;

    public ZBZombieInfo ZombieInfo;

    /// <summary>
    /// True from the start of the result animation until OnSkillUpgradeEndOk or OnEnable clears it.
    /// </summary>
    private bool _bAnimPlay;

    void Start()
    {
    }

    void Update()
    {
    }

    void OnEnable()
    {
        // A result left pending while the panel was disabled is rewound here: playing from the end
        // at speed -100 runs the clip backward quickly.
        if(_bAnimPlay)
        {
            CharacterInfoHUD.animation["skill_upgrade_result"].normalizedTime = 1;
            CharacterInfoHUD.animation["skill_upgrade_result"].speed = -100;
            CharacterInfoHUD.animation.Play("skill_upgrade_result");

            _bAnimPlay = false;
        }

        RegisterMessengerListener();
        // ZombieInfo must be set before the panel is enabled, since the refresh reads it right
        // away.
        OnSkillUpGrade();
    }

    void OnDisable()
    {
        UnregisterMessengerListener();
    }

    private void RegisterMessengerListener()
    {
        ZBMessenger.AddListener(ZBMsgID.SKILL_UPGRADE, OnSkillUpgradeEnd);
    }

    private void UnregisterMessengerListener()
    {
        ZBMessenger.RemoveListener(ZBMsgID.SKILL_UPGRADE, OnSkillUpgradeEnd);
    }

    public void OnSkillUpGrade()
    {
        // Returns without touching the labels only when the grade is 3 or lower and the skill is
        // at max; grades above 3 are refreshed at any level.
        if(ZombieInfo.Grade <= 3 && ZombieInfo.SkillLevel >= ZBGameDef.MAX_SKILL_LEVEL)
        {
            return;
        }

        // The old side uses the current level and the new side level + 1; e.g. at level 2 the
        // sprites are ico_skillLv2 and ico_skillLv3 and the text keys end in _SkillAbility2 and
        // _SkillAbility3.
        _OldSkillSprite.spriteName = string.Format("ico_skillLv{0}", ZombieInfo.SkillLevel);

        _OldSkillLabel.text = ZBStringTable.Get(string.Format(ZombieInfo.DefSkillID.ToString() + "_SkillAbility{0}", ZombieInfo.SkillLevel));

        _NewSkillSprite.spriteName = string.Format("ico_skillLv{0}", ZombieInfo.SkillLevel + 1);

        _NewSKillLabel.text = ZBStringTable.Get(string.Format(ZombieInfo.DefSkillID.ToString() + "_SkillAbility{0}", ZombieInfo.SkillLevel + 1));

        // 스킬 업그레이드 골드
        if(ZombieInfo.Grade.Equals(4))
        {
            if(ZombieInfo.SkillLevel.Equals(1))
            {
                _UpgradeGold = ZBGameDef.SKILL_UPGRADE_4_1;
            }
            else if(ZombieInfo.SkillLevel.Equals(2))
            {
                _UpgradeGold = ZBGameDef.SKILL_UPGRADE_4_2;
            }
        }
        else if(ZombieInfo.Grade.Equals(5))
        {
            if(ZombieInfo.SkillLevel.Equals(1))
            {
                _UpgradeGold = ZBGameDef.SKILL_UPGRADE_5_1;
            }
            else if(ZombieInfo.SkillLevel.Equals(2))
            {
                _UpgradeGold = ZBGameDef.SKILL_UPGRADE_5_2;
            }
        }
        else if(ZombieInfo.Grade.Equals(6))
        {
            if(ZombieInfo.SkillLevel.Equals(1))
            {
                _UpgradeGold = ZBGameDef.SKILL_UPGRADE_6_1;
            }
            else if(ZombieInfo.SkillLevel.Equals(2))
            {
                _UpgradeGold = ZBGameDef.SKILL_UPGRADE_6_2;
            }
        }

        // A cost is picked only for grades 4 to 6 at skill level 1 or 2; in other cases
        // _UpgradeGold keeps its previous value. The format adds thousands separators, e.g. 15000
        // becomes 15,000.
        _SkillUpGoldLabel.text = string.Format("{0:#,##0}", _UpgradeGold);

        // 스킬 업그레이드 캐릭터
        _SkillUpCharLabel.text = string.Format(ZBStringTable.Get("SAME_CHARACTER"), 
                                               ZBSingletonObj<ZBApp>.Instance.UserData.ZombieInven.GetZombieCountID(ZombieInfo.CharID) - 1);
    }

    // 스킬 업그레이드 버튼 (골드)
    public void OnSkillUpGrade_Gold()
    {
        // Data 2 routes a Yes answer to the gold check in MsgBoxYesNo_OnClose.
        ZBSingletonObj<ZBUIManager>.Instance.ShowMessageYesNo(string.Format(ZBStringTable.Get("SKILL_UPGRADE_GOLD"), _UpgradeGold),
                                                              2, 
                                                              MsgBoxYesNo_OnClose);
    }

    // 스킬 업그레이드 버튼 (캐릭터) 
    public void OnSkillUpGrade_Char()
    {
        // Data 1 routes a Yes answer to the same-character path.
        ZBSingletonObj<ZBUIManager>.Instance.ShowMessageYesNo(ZBStringTable.Get("SKILL_UPGRADE_CHAR"),
                                                              ZBStringTable.Get("SKILL_UPGRADE_CHAR_WARRING"),
                                                              1,
                                                              MsgBoxYesNo_OnClose);
    }

    public void OnSkillUpgradeEnd()
    {
        // Handles the SKILL_UPGRADE message by playing the result clip forward from its start.
        CharacterInfoHUD.animation["skill_upgrade_result"].normalizedTime = 0;
        CharacterInfoHUD.animation["skill_upgrade_result"].speed = 1;
        CharacterInfoHUD.animation.Play("skill_upgrade_result");

        _bAnimPlay = true;
    }

    public void OnSkillUpgradeEndOk()
    {
        _bAnimPlay = false;
        // Plays the result clip backward from its end at speed -50.
        CharacterInfoHUD.animation["skill_upgrade_result"].normalizedTime = 1;
        CharacterInfoHUD.animation["skill_upgrade_result"].speed = -50;
        CharacterInfoHUD.animation.Play("skill_upgrade_result");

        // 스킬 업그레이드 재료 캐릭터를 목록에서 삭제
        if(_UpgradeMaterialZombie != null)
        {
            ZBSingletonObj<ZBApp>.Instance.UserData.ZombieInven.RemoveZombieInfo(_UpgradeMaterialZombie);
            _UpgradeMaterialZombie = null;
        }

        // The inventory update is broadcast after the material is removed; ZombieInfo is then
        // re-read by Index so the HUD shows the upgraded entry.
        ZBMessenger.Broadcast(ZBMsgID.INVENTORY_UPDATE);

        ZombieInfo = ZBSingletonObj<ZBApp>.Instance.UserData.ZombieInven.GetZombieInfoIndex(ZombieInfo.Index);

        CharacterInfoHUD.UpdateInfo(ZombieInfo);
        // Below max level the panel refreshes for the next upgrade; at max the character info view
        // is shown instead.
        if(ZombieInfo.SkillLevel < ZBGameDef.MAX_SKILL_LEVEL)
        {
            OnSkillUpGrade();
        }
        else
        {
            CharacterInfoHUD.ShowInfo();
        }
    }

    private void MsgBoxYesNo_OnClose(int btnIndex, int data)
    {
        // Only the Yes button acts, and data selects the path set by whichever box was opened.
        if(btnIndex == ZBUIMsgBox.BT_YES) // MB_BTN_LEFT
        {
            if(data.Equals(0)) // 골드를 구매하러
            {
                // Data 0 comes from the not-enough-gold box; it sets the gold shop state and asks
                // the server for shop info.
                ZBSingletonObj<ZBUIManager>.Instance.CurrentShopState = UISHOPSTATE.E_GOLD;

                ZBSingletonObj<ZBServerManager>.Instance.SendGetShopInfo();
            }
            else if(data.Equals(1)) // 캐릭터 삭제
            {
                // The shown zombie counts itself, so at least 2 with the same CharID are needed
                // before one can be spent as material.
                if(ZBSingletonObj<ZBApp>.Instance.UserData.ZombieInven.GetZombieCountID(ZombieInfo.CharID) < 2)
                {
                    ZBSingletonObj<ZBUIManager>.Instance.ShowMessageOk(ZBStringTable.Get("SAME_CHARACTER_ERROR"));
                    return;
                }
                _UpgradeMaterialZombie = ZBSingletonObj<ZBApp>.Instance.UserData.ZombieInven.GetSameZombieInfo(ZombieInfo);
                if(_UpgradeMaterialZombie != null)
                {
                    // A material that sits in a deck slot is refused and the held reference is
                    // cleared.
                    if(_UpgradeMaterialZombie.bSlot == true)
                    {
                        ZBSingletonObj<ZBUIManager>.Instance.ShowMessageOk(ZBStringTable.Get("SKILL_UPGRADE_DECK_ERROR"));

                        _UpgradeMaterialZombie = null;
                        return;
                    }

                    // Type 1 sends the target and material indexes; the gold path below sends type
                    // 0 with material 0.
                    ZBSingletonObj<ZBServerManager>.Instance.SendUpgradeZombieSkill(1, ZombieInfo.Index, _UpgradeMaterialZombie.Index);
                }
                else
                {
                    ZBSingletonObj<ZBUIManager>.Instance.ShowMessageOk(ZBStringTable.Get("SKILL_UPGRADE_LEVEL_ERROR"));
                }
            }
            else if(data.Equals(2))
            {
                // Not enough gold opens a Yes/No box with data 0, whose answer returns to this
                // handler and opens the gold shop.
                if(_UpgradeGold > ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.Gold)
                {
                    ZBSingletonObj<ZBUIManager>.Instance.ShowMessageYesNo(ZBStringTable.Get("MSG_ERROR_ITEMBUY_GOLD"), 
                                                                          0, 
                                                                          MsgBoxYesNo_OnClose);
                    return;
                }
                ZBSingletonObj<ZBServerManager>.Instance.SendUpgradeZombieSkill(0, ZombieInfo.Index, 0);
            }
        }
    }

    // HUD 창이 켜질 때 스킬 애니메이션이 끝나지 않으면 End 처리가 안되니 강제로 처리
    public bool OnABB()
    {
        // Returns true while a result is pending; if the clip has already stopped, that result is
        // finished here first.
        if(_bAnimPlay)
        {
            if(!CharacterInfoHUD.animation.isPlaying)
            {
                OnSkillUpgradeEndOk();
            }
            return true;
        }
        return false;
    }
}
