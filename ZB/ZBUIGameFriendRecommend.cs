/*
 * Friend recommendation tab: it shows how many recommendations the user has, sends a
 * recommendation for the nickname typed in the search input, and can send a Facebook app request
 * to the ids in Ids. OnEnable looks up the input and the count label once and refreshes the count
 * text every time the tab is shown. LateUpdate watches the on-screen keyboard and calls the
 * platform manager's HideButton once each time the keyboard closes.
 */
using UnityEngine;
using System.Collections.Generic;

public class ZBUIGameFriendRecommend : ZBUIHUD
{
    #region Sprite / Label / Infomation
    //------------------------------------------------------------------------------
    // Sprite / Label / Infomation
    //------------------------------------------------------------------------------
    private UIInput _FriendNick;
    private UILabel _FriendRecommendLabel;

    /// <summary>
    /// Set while the touch keyboard is visible, so that its closing can be detected as a change
    /// from visible to hidden.
    /// </summary>
    private bool _IsKey = false;

    public List<string> Ids = new List<string>();
    #endregion
    #region Method
    //------------------------------------------------------------------------------
    // Method
    //------------------------------------------------------------------------------
    private void OnEnable()
    {
        if (_FriendNick == null)
        {
            _FriendNick = this.transform.FindChild("grp_btn").FindChild("grp_search").FindChild("Input").GetComponent<UIInput>();
        }

        if (_FriendRecommendLabel == null)
        {
            _FriendRecommendLabel = this.transform.FindChild("grp_reward").FindChild("txt_num").GetComponent<UILabel>();
        }
        
        _FriendRecommendLabel.text = string.Format(ZBStringTable.Get("FRIEND_RECOMMEND_COUNT"), ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.FriendRecommendCnt);
        _IsKey = false;
    }
    private void OnDisable()
    {

    }
    protected override void LateUpdate()
    {
        if (TouchScreenKeyboard.visible)
        {
            _IsKey = true;
        }

        // This fires once per close: the flag is cleared first, so later frames with the keyboard
        // hidden do nothing.
        if (TouchScreenKeyboard.visible == false && _IsKey == true)
        {
            _IsKey = false;
            ZBSingletonObj<ZBPlatformManager>.Instance.HideButton();
        }
    }
    //---------------------------------
    // Kakao Friend Invite
    //---------------------------------
    public void OnKakaoFriendInvite()
    {
    }
    //---------------------------------
    // FaceBook Friend Invite
    //---------------------------------       
    public void OnFaceBookFriendInvite()
    {
        HSPFacebook.SendAppRequest(Ids, ZBStringTable.Get("FACEBOOK_INVITE_MSG"), null);
    }
    //---------------------------------
    // Game Friend Search
    //---------------------------------
    public void OnFriendRecommend()
    {
        // Empty input sends nothing; the text is not trimmed, so a value made only of spaces is
        // still sent.
        if (_FriendNick.value.Length > 0)
        {
            ZBSingletonObj<ZBServerManager>.Instance.SendRecommandUser(_FriendNick.value);
        }
    }
    #endregion
}
