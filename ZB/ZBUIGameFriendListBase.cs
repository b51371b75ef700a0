/*
 * Fills one friend entry with the friend's zombie icon and nickname and, when asked, an
 * elapsed-time label that keeps counting up. SetFriendBase stores the ZBFriendInfo, finds each
 * child widget on first use and takes a snapshot of the current clock. Update then adds the time
 * passed since that snapshot to the friend's LastGameTime and reformats the label every frame.
 * OnEnable and OnDisable gate the ticking, so a hidden entry stops updating and shows the correct
 * total again once it is re-enabled.
 */
using System;
using UnityEngine;

public class ZBUIGameFriendListBase : MonoBehaviour
{
    #region Sprite / Label / Infomation
    //------------------------------------------------------------------------------
    // Sprite / Label / Infomation
    //------------------------------------------------------------------------------
    protected UISprite _FriendSprite;
    protected UILabel _FriendNick;
    protected UILabel _FriendTime;
    protected ZBFriendInfo _FriendInfo;

    private bool _IsTime = false;
    private bool _IsTimeCheck = false;

    /// <summary>
    /// _NowTime marks when the label was last set from data, so the live value is LastGameTime plus
    /// the time passed since then; both _IsTime and _IsTimeCheck must be true for Update to tick.
    /// </summary>
    private TimeSpan _UserTime;
    private DateTime _NowTime = DateTime.Now;
    #endregion
    #region Method
    //------------------------------------------------------------------------------
    // Method
    //------------------------------------------------------------------------------
    private void OnEnable()
    {
        _IsTimeCheck = true;
    }
    private void OnDisable()
    {
        _IsTimeCheck = false;
    }
	public virtual void SetFriendBase(ZBFriendInfo info, bool IsTime)
    {
        _FriendInfo = info;
        if (_FriendSprite == null)
        {
            _FriendSprite = this.transform.FindChild("img_photo").GetComponent<UISprite>();
        }
        if (_FriendNick == null)
        {
            _FriendNick = this.transform.FindChild("txt_name").GetComponent<UILabel>();
        }
        
        _FriendSprite.atlas     = ZBSingletonObj<ZBUIManager>.Instance.GetZombieIconAtlas(_FriendInfo.ZombieInfo.AtlasIconType);
        _FriendSprite.spriteName = _FriendInfo.ZombieInfo.SpriteName;
        _FriendNick.text = _FriendInfo.NickName;

        _IsTime = IsTime;

        if (_IsTime)
        {
            if (_FriendTime == null)
            {
                _FriendTime = this.transform.FindChild("txt_time").GetComponent<UILabel>();
            }
            // The snapshot is reset before the first draw so the running total starts from the
            // newly supplied LastGameTime.
            _NowTime = DateTime.Now;
            SetTimeLabel(_FriendTime, _FriendInfo.LastGameTime);
            _IsTimeCheck = true;
        }
    }
    private void Update()
    {
        if (_IsTimeCheck == true && _IsTime == true)
        {
            _UserTime = _FriendInfo.LastGameTime + (DateTime.Now - _NowTime);
            SetTimeLabel(_FriendTime, _UserTime);
        }
    }
    /// <summary>
    /// Shows at most two units and drops the smaller one when it is zero: 1 day 3 hours 20 minutes
    /// shows days and hours, 1 day 0 hours shows only the day, 2 hours 0 minutes shows only hours,
    /// and 45 seconds gives the NoMinute text. Negative spans also fall through to NoMinute.
    /// </summary>
    public void SetTimeLabel(UILabel label, TimeSpan timespan)
    {
        if (timespan.Days > 0)
        {
            if (timespan.Hours > 0)
            {
                label.text = timespan.Days + ZBStringTable.Get("Day") + " " + timespan.Hours + ZBStringTable.Get("Hour");
            }
            else
            {
                label.text = timespan.Days + ZBStringTable.Get("Day");
            }
        }
        else if (timespan.Hours > 0)
        {
            if (timespan.Minutes > 0)
            {
                label.text = timespan.Hours + ZBStringTable.Get("Hour") + " " + timespan.Minutes + ZBStringTable.Get("Minute");
            }
            else
            {
                label.text = timespan.Hours + ZBStringTable.Get("Hour");
            }
        }
        else if (timespan.Minutes > 0)
        {
            label.text = timespan.Minutes + ZBStringTable.Get("Minute");
        }
        else
        {
            label.text = ZBStringTable.Get("NoMinute");
        }
    }
    #endregion
}
