/*
 * Gem version of the draw screen: it sets the gem animation names, shows the price and discount
 * badges, and seeds the decoys from the gem list. On choose it either opens the mail item or
 * spends gems through a gacha request. Because it sets _IsEnd, its picking animation is followed
 * by an idle animation.
 */
using UnityEngine;

public class ZBUIChooseGem : ZBUIChooseBase
{
    [SerializeField]
    private GameObject _DisCountObj;
    [SerializeField]
    private GameObject _FirstChooseObj;
    [SerializeField]
    private GameObject _OnMoreObj;
    [SerializeField]
    private UILabel _ChooseDescLabel;

    protected override void SetChooseAnimName()
    {
        base.SetChooseAnimName();

        _DisCountObj.SetActive(false);
        _FirstChooseObj.SetActive(false);
        _OnMoreObj.SetActive(false);

        _IsEnd = true;
        _ChoosePlayAnimName = "3_draw_gem_picking";
        _ChooseStopAnimName = "3_draw_gem_stop";
        _ChooseStopIdleAnimName = "3_draw_gem_pickAfterIdle";
        _ChooseBtnAnimName = "3_draw_gem_btn";

        if (ZBSingletonObj<ZBUIManager>.Instance.CurrentState == UISTATE.E_MAILCHOOSE)
        {            
            // In the mail-choose state the price label shows the string-table text for ChooseID
            // rather than a number.
            _ZombiePriceLabel.text = ZBStringTable.Get( ZBSingletonObj<ZBUIManager>.Instance.ChooseID.ToString() );
            _ChooseDescLabel.text = ZBStringTable.Get("ZOMBIE_CHOOSE_GOLD_DESC");
        }
        else
        {
            int price = 0;
            // With no earlier gem draws the first-draw price applies, even on a re-draw. After
            // that, a re-draw costs 27 and a plain draw costs GEM_CHOOSE_PRICE. OnChoose repeats
            // this choice, so both places must change together.
            if (ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.ChooseGemCnt > 0)
            {
                if (_bReChoose)
                {
                    _DisCountObj.SetActive(true);
                    _FirstChooseObj.SetActive(false);
                    _OnMoreObj.SetActive(true);

                    price = 27;
                }
                else
                    price = ZBGameDef.GEM_CHOOSE_PRICE;
            }
            else
            {
                _DisCountObj.SetActive(true);
                _FirstChooseObj.SetActive(true);
                _OnMoreObj.SetActive(false);

                price = ZBGameDef.GEM_FIRST_CHOOSE_PRICE;
            }

            _ZombiePriceLabel.text = price.ToString();
            _ChooseDescLabel.text = ZBStringTable.Get("ZOMBIE_CHOOSE_GOLD_DESC");
        }
        SetZombieChoose(ZBBaseZombieInfoTable.ZombieGemChooses);
    }
    public override void OnChoose()
    {
        base.OnChoose();

        if (!_bSend)
        {
            // A full inventory stops the request before any flag is set, so the player can retry
            // after freeing space.
            if (ZBSingletonObj<ZBApp>.Instance.UserData.ZombieInven.IsFull())
            {
                ZBSingletonObj<ZBUIManager>.Instance.ShowMessageOk(ZBStringTable.Get("ZOMBIE_INVEN_FULL"));
                return;
            }

            if (ZBSingletonObj<ZBUIManager>.Instance.CurrentState == UISTATE.E_MAILCHOOSE)
            {
                _bSend = true;
                _bSeverCheck = true;
                // Mail draws skip the price check and open the mail at MailIndex.
                ZBSingletonObj<ZBServerManager>.Instance.SendOpenMessage( ZBSingletonObj<ZBUIManager>.Instance.MailIndex, 0);
            }
            else
            {
                int price = 0;
                if (ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.ChooseGemCnt > 0)
                {
                    if (_bReChoose)
                        price = 27;
                    else
                        price = ZBGameDef.GEM_CHOOSE_PRICE;
                }
                else
                    price = ZBGameDef.GEM_FIRST_CHOOSE_PRICE;

                // Both flags are set before sending, which blocks a second request and blocks
                // closing until the result arrives.
                if (ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.Gem >= price)
                {
                    _bSend = true;
                    _bSeverCheck = true;
                    int state = 0;
                    if (_bReChoose)
                        state = 4;  //다시뽑기
                    else
                        state = 2;  //보석 뽑기
                    ZBSingletonObj<ZBServerManager>.Instance.SendGachaZombie(state);
                }
                else
                {
                    // When there are too few gems, a yes/no box offers the gem shop.
                    ZBSingletonObj<ZBUIManager>.Instance.ShowMessageYesNo(ZBStringTable.Get("MSG_ERROR_ITEMBUY_GEM"), 0, MsgBoxYesNo_OnClose);
                }
            }
        }
    }
    public void EventSoundMetal()
    {
        ZBSingletonObj<ZBSoundManager>.Instance.PlaySound("gacha_metal_00", "wav");
    }
    public void EventSoundSpecialBong()
    {
        ZBSingletonObj<ZBSoundManager>.Instance.PlaySound("gacha_special_bong", "wav");
    }
    public void EventSoundSuccess()
    {
        ZBSingletonObj<ZBSoundManager>.Instance.PlaySound("gacha_success02", "wav");
    }

    /// <summary>
    /// On yes, selects the gem tab and requests shop data from the server; no does nothing.
    /// </summary>
    void MsgBoxYesNo_OnClose(int btnIndex, int data)
    {
        if (btnIndex == ZBUIMsgBox.BT_YES)
        {
            ZBSingletonObj<ZBUIManager>.Instance.CurrentShopState = UISHOPSTATE.E_GEM;
            ZBSingletonObj<ZBServerManager>.Instance.SendGetShopInfo();
        }
    }
}
