/*
 * Drives the lobby screen: it fills in the player's name, portrait and zombie slots, asks the
 * server for events, notices and counts, and reacts to the replies through messenger listeners.
 * OnEnable resets the screen state, registers the listeners and sends the requests. OnDisable
 * removes the listeners, so the two must stay paired. OnEventCheck shows the two event buttons and
 * starts a countdown, whose end asks for the events again. The notice coroutine scrolls one notice
 * at a time across the label and asks the server for a new list after the last one.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ZBUIHUDLobby : ZBUIHUD {
    private const float UPDATE_RANKING_RATIO_INT = 60.0f;

    [SerializeField]
    ZBUIZombieSlot[]    _ZombieSlots;
    [SerializeField]
    UILabel             _NoticeLabel;       //공지
    [SerializeField]
    UILabel             _ZombiePercentLabel;//점령율 인구비율
    [SerializeField]
    UISprite            _UserImage;
    [SerializeField]
    UILabel             _UserNickName;      //유저닉네임
    [SerializeField]
    GameObject          _NewAchievementObj; //신규업적 Obj
    [SerializeField]
    UILabel             _NewAchievementLabel;
    [SerializeField]
    GameObject          _NewCharacterObj;   //새로운 캐릭터
    [SerializeField]
    UILabel             _NewCharacterLabel;
    [SerializeField]
    GameObject          _NewFriendObj;      //새로운 친구
    [SerializeField]
    UILabel             _NewFriendLabel;
    [SerializeField]
    GameObject          _EventBtn1;         //일반 이벤트 공지
    [SerializeField]
    GameObject          _EventBtn2;         //시간 이벤트 공지
    [SerializeField]
    UISprite            _EventBtn2_Sprite;  //시간 이벤트 공지 Sprite
    [SerializeField]
    UILabel             _EventBtn2_Label;   //시간 이벤트 공지 Label
    [SerializeField]
    ZBUILobbyMap        _TutorialMap;
    [SerializeField]
    ZBUILobbyRaid       _TutorialRaid;
    [SerializeField]
    GameObject _PromotionBtn;

    bool                _bEvent1;           //일반 이벤트 여부
    bool                _bEvent2;           //시간 이벤트 여부
    int                 _NoticeIndex;       //공지 인덱스
    UITweener           _Tweener;           //공지 트위너
    ZBUITimeCheck       _EventTimeCheck;    //이벤트 시간 체크

    public ZBUILobbyMap TutorialMap {
        get {
            return _TutorialMap;
        }
    }
    public ZBUILobbyRaid TutorialRaid {
        get {
            return _TutorialRaid;
        }
    }

    protected override void Awake(){
        // The countdown component is created once per object, so the same instance is reused each
        // time the lobby is enabled, and it already exists when OnEventCheck runs.
        _EventTimeCheck = gameObject.AddComponent<ZBUITimeCheck>();

        base.Awake();
    }

    protected override void Start() {
        base.Start();

        // Opens the past-rank reward dialog only when the user data holds a PastRankInfo, and does
        // this before the ENTER_LOBBY tutorial step is reported.
        ConditionalShowPastRankRewardDlg();

        ZBSingletonObj<ZBTutorialManager>.Instance.TutorialTaskDone(ZBTTID.ENTER_LOBBY);
    }

    /************************************************************************/
    /* MonoBehaviour                                                        */
    /************************************************************************/
    void OnEnable() {
        // Registers the after-login listener only once, because the listener is kept on ZBApp and
        // stays there across enables, so later enables find it non-null and skip adding it again.
        if(HSPCore.GetInstance() != null && ZBSingletonObj<ZBApp>.Instance.AfterLogin == null) {
            ZBSingletonObj<ZBApp>.Instance.AfterLogin = new ZBHSPCallBackManager.AfterLoginListener();
            HSPCore.GetInstance().AddAfterLoginListener(ZBSingletonObj<ZBApp>.Instance.AfterLogin);
        }

        // Listeners are added on every enable and removed in OnDisable; without the removal, each
        // re-enable would add another copy of each handler.
        RegisterMessengerListener();

        // The event and promotion buttons start hidden, and only OnEventCheck or PromotionCheck
        // turn them back on.
        _EventBtn1.SetActive(false );
        _EventBtn2.SetActive(false );
        _PromotionBtn.SetActive(false);

        _bEvent1        = false;
        _bEvent2        = false;
        _NoticeIndex    = 0;
        _NoticeLabel.text = string.Empty;

        if( _Tweener == null ) {
            _Tweener = _NoticeLabel.GetComponent<UITweener>();
        }
        // Rewinds the scroll tween so a notice interrupted by a disable does not resume from
        // mid-screen.
        _Tweener.ResetToBeginning();
        
        _UserNickName.text = ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserNickName;
        InitZombieSlot();

        // The portrait comes from zombie slot 0, so this expects the user to always have a zombie
        // in the first slot.
        ZBZombieInfo    ZombieInfo  = ZBSingletonObj<ZBApp>.Instance.UserData.ZombieSlot.GetZombieInfo( 0 );
        _UserImage.atlas = ZBSingletonObj<ZBUIManager>.Instance.GetZombieIconAtlas( ZombieInfo.AtlasIconType );
        _UserImage.spriteName = ZombieInfo.SpriteName;
        
        ZBSingletonObj<ZBUIManager>.Instance.CharacterCount = ZBSingletonObj<ZBApp>.Instance.UserData.ZombieInven.ZombieInvenList.Count;
        ZBSingletonObj<ZBUIManager>.Instance.DNACount       = ZBSingletonObj<ZBApp>.Instance.UserData.SoulInven.SoulInvenList.Count;

        ZBSingletonObj<ZBServerManager>.Instance.SendGetRaidResetTime();
        ZBSingletonObj<ZBServerManager>.Instance.SendGetNewCount();
        ZBSingletonObj<ZBServerManager>.Instance.SendGetNotification();
        // The popup notice is requested only while IsNoticePopup is false, so it is not fetched
        // again on later enables once that flag is set.
        if( !ZBSingletonObj<ZBApp>.Instance.UserData.IsNoticePopup) {
            ZBSingletonObj<ZBServerManager>.Instance.SendGetPopupNotice();
        }
        ZBSingletonObj<ZBServerManager>.Instance.SendGetEvent();
        PromotionCheck();
    }
    void OnDisable() {
        // Stops the "EventTimeCheck" coroutine by name, but only when _bEvent2 is true.
        if( _bEvent2 ) {
            StopCoroutine( "EventTimeCheck" );
        }

        if( ZBSingletonObj<ZBUIManager>.IsValid() ) {
            ZBSingletonObj<ZBUIManager>.Instance.IsRaidOpenEffect = false;
        }

        UnregisterMessengerListener();
    }
    /************************************************************************/
    /* IZBMessengerUser                                                     */
    /************************************************************************/
    void RegisterMessengerListener() {
        ZBMessenger.AddListener(ZBMsgID.NEWCHECK,   OnNewCheck);
        ZBMessenger.AddListener(ZBMsgID.EVENT_LOBBY ,     OnEventCheck);
        ZBMessenger.AddListener(ZBMsgID.NOTIFICATION,  OnNotificationStart);
    }
    void UnregisterMessengerListener() {
        ZBMessenger.RemoveListener(ZBMsgID.NEWCHECK,    OnNewCheck );
        ZBMessenger.RemoveListener(ZBMsgID.EVENT_LOBBY,       OnEventCheck);
        ZBMessenger.RemoveListener(ZBMsgID.NOTIFICATION,   OnNotificationStart);
    }

    /************************************************************************/
    /* NEW CHECK PROCESS                                                    */
    /************************************************************************/
    void OnNotificationStart() {
        // Restarts the notice loop from the first entry each time a fresh notification list
        // arrives.
        _NoticeIndex = 0;       //공지 인덱스
        StartCoroutine( StartNotice() );
    }

    public void OnNewCheck() {
        // PlayerPrefs.GetInt returns 0 for a missing key, so the new-friend marker stays visible
        // the first time as long as FriendCount is above zero. It is hidden once the count saved
        // by OnGoFriend is at least the current count.
        int LastFriendCnt = PlayerPrefs.GetInt("Friend");
        if( LastFriendCnt < ZBSingletonObj<ZBUIManager>.Instance.FriendCount ) {
        }else {
            _NewFriendObj.SetActive(false);
        }

        if( ZBSingletonObj<ZBUIManager>.Instance.AchieveCount > 0 ) {
        }else {
            _NewAchievementObj.SetActive(false);
        }

        // Uses the same rule for characters: OnGotoCharacterSelect saves the current count, so
        // after a visit the saved value equals CharacterCount and the marker is hidden.
        int LastCharacterCnt = PlayerPrefs.GetInt("Character");
        if( LastCharacterCnt < ZBSingletonObj<ZBUIManager>.Instance.CharacterCount ) {
        }else {
            _NewCharacterObj.SetActive(false);
        }
    }

    /************************************************************************/
    /* CLICK EVENT                                                          */
    /************************************************************************/

    //좀비 슬롯 초기화
    void InitZombieSlot() {
        // Each UI slot i shows the user's zombie in data slot i, or is hidden when that slot is
        // empty, so extra UI slots beyond the owned zombies stay inactive.
        for(int i=0; i<_ZombieSlots.Length; i++) {
            if( ZBSingletonObj<ZBApp>.Instance.UserData.ZombieSlot.GetZombieInfo(i) != null ) {
                _ZombieSlots[i].SetActive( true );
                _ZombieSlots[i].SetZombie( ZBSingletonObj<ZBApp>.Instance.UserData.ZombieSlot.GetZombieInfo(i), this );
            }else {
                _ZombieSlots[i].SetActive( false );
            }
        }

        // Divides KillCnt by a fixed constant, prints the result with two decimals and appends a
        // percent sign.
        _ZombiePercentLabel.text    = string.Format( "{0:0.00 }", ( ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.KillCnt / 6973738433.0 ) ) + "%"; //점령율 표현 생존자/인류
    }
    
    //내 캐릭터
    public void OnGotoCharacterSelect() {
        // Saves the current character count as seen before leaving, which OnNewCheck later
        // compares against.
        PlayerPrefs.SetInt("Character", ZBSingletonObj<ZBUIManager>.Instance.CharacterCount );
        ZBSingletonObj<ZBServerManager>.Instance.SendGetZombieDNAList();
    }
    //DNA보관함
    public void OnGotoSoul() {
    }
    //업적
    public void OnGoAchieve() {
        ZBSingletonObj<ZBServerManager>.Instance.SendGetAchieve();
    }
    //친구
    public void OnGoFriend() {
        PlayerPrefs.SetInt("Friend", ZBSingletonObj<ZBUIManager>.Instance.FriendCount );

        ZBSingletonObj<ZBUIManager>.Instance.GotoFreind();
    }
    //상점
    public void OnGoShop() {
        // The shop tab is set before the request goes out, so the state is already in place when
        // the reply is handled.
        ZBSingletonObj<ZBUIManager>.Instance.CurrentShopState = UISHOPSTATE.E_ZOMBIE;
        ZBSingletonObj<ZBServerManager>.Instance.SendGetShopInfo();
    }
    //랭킹
    public void OnGoRank() {
        ZBSingletonObj<ZBUIManager>.Instance.GotoRank( false );
    }
    //공지
    IEnumerator StartNotice() {
        // Expects NotificationArray to hold an entry at _NoticeIndex.
        _NoticeLabel.text = (string)ZBSingletonObj<ZBApp>.Instance.GameData.NotificationArray[_NoticeIndex];
        // The target x is the label's width plus a 50-unit margin past the left side. For a label
        // 300 wide, to.x is -350.
        _NoticeLabel.GetComponent<TweenPosition>().to.x = -( _NoticeLabel.drawingDimensions.z + 50.0f );
        // Duration is the distance travelled divided by 100, a scroll speed of 100 units per
        // second. With from.x 400 and width 300, that is (400 + 300 + 50) / 100 = 7.5 seconds.
        _Tweener.duration = ( _NoticeLabel.GetComponent<TweenPosition>().from.x + _NoticeLabel.drawingDimensions.z + 50.0f )/(100.0f);
        _Tweener.PlayForward();

        yield return new WaitForSeconds( _Tweener.duration );
        _Tweener.ResetToBeginning();

        _NoticeIndex++;
        // After the last notice the list is requested again, and scrolling resumes only when a
        // NOTIFICATION message calls OnNotificationStart. Otherwise the next notice is started as
        // a new coroutine.
        if( ZBSingletonObj<ZBApp>.Instance.GameData.NotificationArray.Count <= _NoticeIndex ) {
            ZBSingletonObj<ZBServerManager>.Instance.SendGetNotification();
        }else {
            StartCoroutine( StartNotice() );
        }
    }

    public override bool OnABB() {
        // The base HUD handles the back button first. Only when it does not, the game quit flow is
        // started, and the press is always reported as handled.
        if(base.OnABB()) return true;

        ZBSingletonObj<ZBUIManager>.Instance.OnQuitGame();
        return true;
    }

    public void OnEventClick1() {
        ZBSingletonObj<ZBUIManager>.Instance.ShowEventNormal();
    }

    public void OnEventClick2() {
        ZBSingletonObj<ZBUIManager>.Instance.ShowEventTime();
    }

    //이벤트 유무 확인
    public void OnEventCheck() {
        bool bAdmin = false;
        bool bTime  = false;
        long TimeEndTime    = 0L;   //시간체크 이벤트 종료시간

        for( int i=0; i < ZBSingletonObj<ZBApp>.Instance.UserData.EventList.Count; i++ ) {
            // Events of the notice-popup type light the normal event button, and every other event
            // counts as a timed event.
            if( ZBSingletonObj<ZBApp>.Instance.UserData.EventList[i].Type.Equals((int)EUIType.UI_NOTICE_POPUP) ) {         //공지
                bAdmin = true;
            }else {
                bTime = true;
                // A value of 0 means no end time has been picked yet. Among timed events left 300,
                // 120 and 600, the button counts down from the smallest, 120.
                if( TimeEndTime == 0L ) {
                    TimeEndTime = ZBSingletonObj<ZBApp>.Instance.UserData.EventList[i].RemainingTime;
                } else {
                    if( ZBSingletonObj<ZBApp>.Instance.UserData.EventList[i].RemainingTime < TimeEndTime ) {
                        TimeEndTime = ZBSingletonObj<ZBApp>.Instance.UserData.EventList[i].RemainingTime;
                    }
                }

                //시간 Check에 따른 스프라이트설정
                if( ZBSingletonObj<ZBApp>.Instance.UserData.EventList[i].EventCheckType == (int)ZBEventCheckType.Time ) {
                    _EventBtn2_Sprite.spriteName = "601001";
                } else {
                    _EventBtn2_Sprite.spriteName = "602001";
                }

            }
        }

        if( bAdmin ) {
            _EventBtn1.SetActive(true );
        } else {
            _EventBtn1.SetActive(false );
        }

        if( bTime ) {
            _EventBtn2.SetActive(true );
            _EventTimeCheck.SetTimeCheck( _EventBtn2_Label, TimeEndTime, string.Empty );
            // OnTimeEnd is assigned only once, so repeated event checks do not replace the
            // callback on the reused countdown.
            if( _EventTimeCheck.OnTimeEnd == null ) {
                _EventTimeCheck.OnTimeEnd = OnTimeEnd;
            }
        }else {
            _EventBtn2.SetActive(false );
        }
    }

    void OnTimeEnd() {
        // When the countdown ends, the event list is fetched again, and the reply runs
        // OnEventCheck to rebuild the buttons.
        ZBSingletonObj<ZBServerManager>.Instance.SendGetEvent();
    }

    void ConditionalShowPastRankRewardDlg() {
        if( ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.PastRankInfo != null ) {
            ZBSingletonObj<ZBUIManager>.Instance.TopInfo.ShowDlg( ZBRes.EDlgID.RankReward );
        }
    }
    public void OnOpenKamcordWatchView() {
        Kamcord.ShowWatchView();
    }

    //초이스 광고
    public void OnChooseClick() {
        ZBSingletonObj<ZBUIManager>.Instance.GotoChoose();
    }
    void PromotionCheck(){
        // Only shows the promotion button. It was hidden in OnEnable, so its state is decided
        // again on every enable.
        if(Toast.Analytics.GameAnalytics.isPromotionAvailable()){
            _PromotionBtn.SetActive(true);
        }
    }
    public void OnPromotionClick(){
        Toast.Analytics.GameAnalytics.launchPromotionPage();
    }
}
