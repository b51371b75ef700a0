/*
 * The pill shop HUD. Each pill button opens a yes/no dialog carrying its index, and a yes sends
 * that index to the server as a purchase. Button 5 also sets _bBoost, so a later PILL_BOOST
 * broadcast marks the user as boosted and hides the booster offer. The listener exists only while
 * the shop is enabled. On enable, the offer is shown only if the user lacks the boost.
 */
using UnityEngine;

//알약 상점
public class ZBUIShopPill : ZBUIHUD
{
    [SerializeField] private GameObject _PillBoost;

    private bool _bBoost;

    void OnEnable()
    {
        ZBMessenger.AddListener( ZBMsgID.PILL_BOOST, OnPillBoost );

        if ( ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.IsPillBoost )
        {
            _PillBoost.SetActive( false );
        }
        else
        {
            _PillBoost.SetActive( true );
        }
    }

    void OnDisable()
    {
        ZBMessenger.RemoveListener(ZBMsgID.PILL_BOOST, OnPillBoost);
    }

    // 알약 구매
    public void OnPillClick_1()
    {
        BuyPill( 1 );
    }

    public void OnPillClick_2()
    {
        BuyPill( 2 );
    }

    public void OnPillClick_3()
    {
        BuyPill( 3 );
    }

    public void OnPillClick_4()
    {
        BuyPill( 4 );
    }

    public void OnPillClick_5()
    {
        BuyPill( 5 );
        // The flag is set as soon as the dialog opens, before any answer is given.
        _bBoost = true;
    }

    private void BuyPill( int index )
    {
        // The index goes into the dialog as its data value and comes back to the callback as data.
        ZBSingletonObj<ZBUIManager>.Instance.ShowMessageYesNo(
            string.Format( ZBStringTable.Get("BUY_PILL") ), index, MsgBoxYesNo_OnClose);
    }

    // 구매
    private void MsgBoxYesNo_OnClose( int btnIndex, int data )
    {
        // Only the Yes button sends a request; any other button just closes.
        if( btnIndex == ZBUIMsgBox.BT_YES )
        {
            ZBSingletonObj<ZBServerManager>.Instance.SendBuyPill( data );
        }
    }

    // 알약부스터 구매
    public void OnPillBoost()
    {
        // PILL_BOOST does nothing unless button 5 was pressed on this instance.
        if( _bBoost )
        {
            ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.IsPillBoost = true;
            _PillBoost.SetActive( false );
        }
    }
}
