/*
 * Gold and point version of the draw screen. IsGold chooses which currency, title, icons, price
 * and decoy list are used, and the parent menu sets it before enabling the panel. Because _IsEnd
 * stays false, its picking animation has no idle follow-up, so the base never blocks closing for
 * the animation. It also reports tutorial steps from animation events.
 */
using UnityEngine;

public class ZBUIChooseGold : ZBUIChooseBase
{
    [SerializeField]
    private UILabel _ChooseTitleLabel;
    [SerializeField]
    private GameObject[] _ChooseGoldObjs;
    [SerializeField]
    private GameObject[] _ChooseFPointObjs;
    [SerializeField]
    private UILabel _ChooseDescLabel;

    /// <summary>
    /// Read in SetChooseAnimName and OnChoose; in the mail-choose state only the decoy list depends
    /// on it.
    /// </summary>
    public bool IsGold = true;

    protected override void SetChooseAnimName()
    {
        base.SetChooseAnimName();

        // Clears _IsEnd explicitly, so the base Update never swaps in an idle clip for this panel.
        _IsEnd = false;
        _ChoosePlayAnimName = "2_draw_normal_picking";
        _ChooseStopAnimName = "2_draw_normal_stop";
        _ChooseBtnAnimName = "2_draw_normal_btn";

        if (ZBSingletonObj<ZBUIManager>.Instance.CurrentState == UISTATE.E_MAILCHOOSE)
        {
            _ChooseTitleLabel.text = ZBStringTable.Get("ZOMBIE_CHOOSE_GOLD");
            _ChooseDescLabel.text = ZBStringTable.Get("ZOMBIE_CHOOSE_GOLD_DESC");

            // Mail draws show the string-table text for ChooseID instead of a price.
            _ZombiePriceLabel.text = ZBStringTable.Get(ZBSingletonObj<ZBUIManager>.Instance.ChooseID.ToString());
        }
        else if (IsGold)
        {
            _ChooseTitleLabel.text = ZBStringTable.Get("ZOMBIE_CHOOSE_GOLD");
            for (int i = 0; i < _ChooseGoldObjs.Length; i++)
                _ChooseGoldObjs[i].SetActive(true);

            for (int i = 0; i < _ChooseFPointObjs.Length; i++)
                _ChooseFPointObjs[i].SetActive(false);

            // One price icon object serves both modes, so its sprite is switched between gold and
            // points here.
            _PriceIcoObj.GetComponent<UISprite>().spriteName = "ico_gold";
            _ZombiePriceLabel.text = ZBGameDef.GOLD_CHOOSE_PRICE.ToString();

            _ChooseDescLabel.text = ZBStringTable.Get("ZOMBIE_CHOOSE_GOLD_DESC");
        }
        else
        {
            _ChooseTitleLabel.text = ZBStringTable.Get("ZOMBIE_CHOOSE_RP");
            for (int i = 0; i < _ChooseGoldObjs.Length; i++)
                _ChooseGoldObjs[i].SetActive(false);

            for (int i = 0; i < _ChooseFPointObjs.Length; i++)
                _ChooseFPointObjs[i].SetActive(true);

            _PriceIcoObj.GetComponent<UISprite>().spriteName = "ico_fpoint";
            _ZombiePriceLabel.text = ZBGameDef.RP_CHOOSE_PRICE.ToString();

            _ChooseDescLabel.text = ZBStringTable.Get("ZOMBIE_CHOOSE_RP_DESC");
        }        

        // The decoy list follows IsGold even in the mail-choose state.
        if (IsGold)
            SetZombieChoose(ZBBaseZombieInfoTable.ZombieGoldChooses);
        else
            SetZombieChoose(ZBBaseZombieInfoTable.ZombieFPointChooses);
    }

    public override void OnChoose()
    {
        base.OnChoose();

        if (!_bSend)
        {
            // The inventory check comes first, so no flag is set and the player can retry.
            if (ZBSingletonObj<ZBApp>.Instance.UserData.ZombieInven.IsFull())
            {
                ZBSingletonObj<ZBUIManager>.Instance.ShowMessageOk(ZBStringTable.Get("ZOMBIE_INVEN_FULL"));
                return;
            }

            if (ZBSingletonObj<ZBUIManager>.Instance.CurrentState == UISTATE.E_MAILCHOOSE)
            {
                _bSend = true;
                _bSeverCheck = true;
                ZBSingletonObj<ZBServerManager>.Instance.SendOpenMessage(ZBSingletonObj<ZBUIManager>.Instance.MailIndex, 0);
            }
            else if (IsGold)
            {
                // Sends request type 1 for gold and 3 for points. Both paths set the flags first,
                // to block repeat sends and closing until the result message arrives.
                if (ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.Gold >= ZBGameDef.GOLD_CHOOSE_PRICE)
                {
                    _bSend = true;
                    _bSeverCheck = true;
                    ZBSingletonObj<ZBServerManager>.Instance.SendGachaZombie(1);
                }
                else
                {
                    // Lack of gold offers the gold shop through a yes/no box, while lack of points
                    // only shows a notice.
                    ZBSingletonObj<ZBUIManager>.Instance.ShowMessageYesNo(ZBStringTable.Get("MSG_ERROR_ITEMBUY_GOLD"), 0, MsgBoxYesNo_OnClose);
                }
            }
            else
            {
                if (ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.RP >= ZBGameDef.RP_CHOOSE_PRICE)
                {
                    _bSend = true;
                    _bSeverCheck = true;
                    ZBSingletonObj<ZBServerManager>.Instance.SendGachaZombie(3);
                }
                else
                {
                    ZBSingletonObj<ZBUIManager>.Instance.ShowMessageOk(ZBStringTable.Get("MSG_ERROR_ITEMBUY_RP"));
                }
            }            
        }
    }   

    public void EventSoundStartOpen()
    {
        ZBSingletonObj<ZBSoundManager>.Instance.PlaySound("gacha_start open", "wav");
    }
    public void EventSoundSuccess()
    {
        ZBSingletonObj<ZBSoundManager>.Instance.PlaySound("gacha_success_nor", "wav");
    }

    /// <summary>
    /// Animation-event hooks: these mark the ready and done tutorial steps when the picking clip
    /// reaches them.
    /// </summary>
    public void OnDrawNormalPickingReady()
    {
        ZBSingletonObj<ZBTutorialManager>.Instance.TutorialTaskDone(ZBTTID.CHOOSE_READY);
    }
    public void OnDrawNormalPickingEnd()
    {
        ZBSingletonObj<ZBTutorialManager>.Instance.TutorialTaskDone(ZBTTID.CHOOSE_DONE);
    }

    /// <summary>
    /// On yes, selects the gold tab and requests shop data.
    /// </summary>
    void MsgBoxYesNo_OnClose(int btnIndex, int data)
    {
        if (btnIndex == ZBUIMsgBox.BT_YES)
        {
            ZBSingletonObj<ZBUIManager>.Instance.CurrentShopState = UISHOPSTATE.E_GOLD;
            ZBSingletonObj<ZBServerManager>.Instance.SendGetShopInfo();
        }
    }
}
