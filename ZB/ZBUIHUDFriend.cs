/*
 * Friend screen with three tabs: game friends, friend requests and recommendations. Enabling it
 * registers the FRIEND_LIST and FRIEND_REQUEST_LIST listeners, resolves the tab buttons and
 * panels, hides everything, requests the friend list and calls SendGetNewCount. The first two tabs
 * switch only when the server reply arrives: a click sends the request, and the matching listener,
 * GameFriend or GameFriendRequset, shows its panel. The recommendation tab switches locally with
 * no request. Each tab switch shows that tab's select image and panel and turns the other tabs'
 * normal images on.
 */
using UnityEngine;

public class ZBUIHUDFriend : ZBUIHUD
{
    #region Sprite / Label / Infomation
    //------------------------------------------------------------------------------
    // Sprite / Label / Infomation
    //------------------------------------------------------------------------------
    private GameObject _GameFriendNormal;
    private GameObject _GameFriendSelect;
    private ZBUIGameFriend _GameFriend;

    private GameObject _GameInviteNormal;
    private GameObject _GameInviteSelect;
    private ZBUIGameFriendInvite _GameInvite;

    private GameObject _GameRecommendNormal;
    private GameObject _GameRecommendSelect;
    private ZBUIGameFriendRecommend _GameRecommend;
    #endregion
    #region Method
    //------------------------------------------------------------------------------
    // Method
    //------------------------------------------------------------------------------
    private void OnEnable()
    {
        // The listeners are added before any request below is sent, so each reply finds its
        // handler attached.
        RegisterMessengerListener();

        // The child transforms are looked up on every enable; only the widgets stored in fields
        // are cached, each on the first enable where it is still null.
        Transform FriendRoot = transform.FindChild("Panel_friend");

        Transform MenuGrpRoot = FriendRoot.FindChild("grp_menu");

        Transform Btn_GameFriend = MenuGrpRoot.FindChild("menu1");
        Transform Btn_GameFriendInvite = MenuGrpRoot.FindChild("menu2");
        Transform Btn_GameFriendRecommend = MenuGrpRoot.FindChild("menu3");

        if (_GameFriendNormal == null)
        {
            _GameFriendNormal = Btn_GameFriend.FindChild("normal").gameObject;
        }
        if (_GameFriendSelect == null)
        {
            _GameFriendSelect = Btn_GameFriend.FindChild("select").gameObject;
        }
        if (_GameFriend == null)
        {
            _GameFriend = FriendRoot.FindChild("grp_1_gameFriend").GetComponent<ZBUIGameFriend>();
        }

        if (_GameInviteNormal == null)
        {
            _GameInviteNormal = Btn_GameFriendInvite.FindChild("normal").gameObject;
        }
        if (_GameInviteSelect == null)
        {
            _GameInviteSelect = Btn_GameFriendInvite.FindChild("select").gameObject;
        }
        if (_GameInvite == null)
        {
            _GameInvite = FriendRoot.FindChild("grp_2_search").GetComponent<ZBUIGameFriendInvite>();
        }

        if (_GameRecommendNormal == null)
        {
            _GameRecommendNormal = Btn_GameFriendRecommend.FindChild("normal").gameObject;
        }
        if(_GameRecommendSelect == null)
        {
            _GameRecommendSelect = Btn_GameFriendRecommend.FindChild("select").gameObject;
        }
        if (_GameRecommend == null)
        {
            _GameRecommend = FriendRoot.FindChild("grp_3_recommend").GetComponent<ZBUIGameFriendRecommend>();
        }
        // All tabs start hidden, then the friend-list request is sent; nothing shows until its
        // FRIEND_LIST reply calls GameFriend.
        InitFriend();
        OnGameFriendClick();
        ZBSingletonObj<ZBServerManager>.Instance.SendGetNewCount();
    }
    private void OnDisable()
    {
        // With the listeners removed, replies that arrive while the screen is hidden change
        // nothing here.
        UnregisterMessengerListener();
    }
    private void RegisterMessengerListener()
    {
        ZBMessenger.AddListener(ZBMsgID.FRIEND_LIST, GameFriend);
        ZBMessenger.AddListener(ZBMsgID.FRIEND_REQUEST_LIST, GameFriendRequset);
    }
    private void UnregisterMessengerListener()
    {
        ZBMessenger.RemoveListener(ZBMsgID.FRIEND_LIST, GameFriend);
        ZBMessenger.RemoveListener(ZBMsgID.FRIEND_REQUEST_LIST, GameFriendRequset);
    }
    /// <summary>
    /// Turns off both images and the panel for every tab, leaving no tab highlighted.
    /// </summary>
    public void InitFriend()
    {
        _GameFriendNormal.SetActive(false);
        _GameFriendSelect.SetActive(false);
        _GameFriend.gameObject.SetActive(false);

        _GameInviteNormal.SetActive(false);
        _GameInviteSelect.SetActive(false);
        _GameInvite.gameObject.SetActive(false);

        _GameRecommendNormal.SetActive(false);
        _GameRecommendSelect.SetActive(false);
        _GameRecommend.gameObject.SetActive(false);
    }
    //---------------------------------
    // Click Game Friend
    //---------------------------------
    public void OnGameFriendClick()
    {
        // Only sends the request; the tab changes when the FRIEND_LIST reply calls GameFriend.
        ZBSingletonObj<ZBServerManager>.Instance.SendGetGameFriendList(1);
    }
    //---------------------------------
    // Game Friend OK
    //---------------------------------
    public void GameFriend()
    {
        // Friend tab selected: its normal image is off and its select image and panel are on,
        // while the other two tabs go back to normal with their panels hidden.
        _GameFriendNormal.SetActive(false);
        _GameFriendSelect.SetActive(true);
        _GameFriend.gameObject.SetActive(true);

        _GameInviteNormal.SetActive(true);
        _GameInviteSelect.SetActive(false);
        _GameInvite.gameObject.SetActive(false);

        _GameRecommendNormal.SetActive(true);
        _GameRecommendSelect.SetActive(false);
        _GameRecommend.gameObject.SetActive(false);
    }
    //---------------------------------
    // Game Request OK
    //---------------------------------
    public void GameFriendRequset()
    {
        // The invite tab's panel is grp_2_search, and it is shown here when the
        // FRIEND_REQUEST_LIST reply arrives.
        _GameFriendNormal.SetActive(true);
        _GameFriendSelect.SetActive(false);
        _GameFriend.gameObject.SetActive(false);

        _GameInviteNormal.SetActive(false);
        _GameInviteSelect.SetActive(true);
        _GameInvite.gameObject.SetActive(true);

        _GameRecommendNormal.SetActive(true);
        _GameRecommendSelect.SetActive(false);
        _GameRecommend.gameObject.SetActive(false);
    }
    //---------------------------------
    // Click Game Invite
    //---------------------------------
    public void OnGameInviteClick()
    {
        // The tab changes only when the FRIEND_REQUEST_LIST reply calls GameFriendRequset.
        ZBSingletonObj<ZBServerManager>.Instance.SendGetGameFriendRequests();
    }
    //---------------------------------
    // Friend Recommend
    //---------------------------------
    public void OnGameRecommendClick()
    {
        // Unlike the other tabs, this one switches at once with no server request.
        _GameFriendNormal.SetActive(true);
        _GameFriendSelect.SetActive(false);
        _GameFriend.gameObject.SetActive(false);

        _GameInviteNormal.SetActive(true);
        _GameInviteSelect.SetActive(false);
        _GameInvite.gameObject.SetActive(false);

        _GameRecommendNormal.SetActive(false);
        _GameRecommendSelect.SetActive(true);
        _GameRecommend.gameObject.SetActive(true);
    }
    #endregion
}
