/*
 * Shows the ranking HUD: the player's own rank, the list of top rankers, the reward lists and a
 * countdown to the next rank reset. When it is enabled it hooks two messenger events, sets up its
 * child widgets, asks for the reset time and starts a coroutine that requests ranking info from
 * the server every 120 seconds. Received ranking info refreshes the child widgets. The countdown
 * widget and the reward tab report back to this object by SendMessage, through OnPassRankInitTime
 * and OnRewardTabClick.
 */
using UnityEngine;
using System.Collections;

public class ZBUIHUDRank : ZBUIHUD
{
    /// <summary>
    /// Seconds between two ranking-info requests while the HUD stays enabled.
    /// </summary>
    private const float REQ_RANKINFO_INT = 120f;

    #region INSPECTOR FIELDS

    [SerializeField]	private ZBUIRankInitTime		_RankInitTime;
    [SerializeField]	private ZBUIMyRank				_MyRank;
    [SerializeField]	private ZBUIRankerList			_RankerList;
    [SerializeField]	private ZBUIList[]				_RewardList;
    [SerializeField]	private ZBUIRankRewardTab		_RewardTab;

    #endregion


    #region MONOBEHAVIOUR

    private void OnEnable()
    {
        RegisterMessengerListener();
        Init();
        RequestRankInitTime();
        // Started by its string name so that OnDisable can stop the same coroutine by name.
        StartCoroutine("UpdateRankingInfo");
    }
    private void OnDisable()
    {
        UnregisterMessengerListener();
        StopCoroutine("UpdateRankingInfo");
    }

    #endregion


    #region PRIVATE METHODS

    private void RegisterMessengerListener()
    {
        ZBMessenger.AddListener(ZBMsgID.RANKING_INFO_RECV, OnRankingInfoReceived);
        // The reset time arrives on the DateTime-typed messenger channel, which is separate from
        // the plain RANKING_INFO_RECV channel.
        ZBMessenger<System.DateTime>.AddListener(ZBMsgID.RANKING_RESETTIME, OnRankingResetTime);
    }
    private void UnregisterMessengerListener()
    {
        ZBMessenger.RemoveListener(ZBMsgID.RANKING_INFO_RECV, OnRankingInfoReceived);
        ZBMessenger<System.DateTime>.RemoveListener(ZBMsgID.RANKING_RESETTIME, OnRankingResetTime);
    }
    
    private void Init()
    {
        // This object is the message target, so the countdown can call OnPassRankInitTime here
        // once the reset time passes.
        _RankInitTime.Init(this.gameObject);

        _MyRank.Init();

        _RankerList.Init();

        for (int i = 0; i < _RewardList.Length; ++i)
        {
            _RewardList[i].Init();
        }
        _RewardTab.Init(this.gameObject);
        // Selects the BAGET tab at start; the tab sends OnRewardTabClick back to this object,
        // which leaves only the matching reward list visible.
        _RewardTab.OnButtonClick((int)ZBUIDefine.RankRwdTab.BAGET);
    }

    /// <summary>
    /// The first request goes out at once on enable, then one every REQ_RANKINFO_INT seconds until
    /// OnDisable stops the loop.
    /// </summary>
    IEnumerator UpdateRankingInfo()
    {
        while (true)
        {
            RequestRankingInfo();
            yield return new WaitForSeconds(REQ_RANKINFO_INT);
        }
    }
    private void RequestRankingInfo()
    {
        ZBSingletonObj<ZBServerManager>.Instance.SendGetRankingInfo();
    }
    private void OnRankingInfoReceived()
    {
        _MyRank.UpdateInfo();
        _RankerList.ResetListItems();
        
        for (int i = 0; i < _RewardList.Length; ++i)
        {
            _RewardList[i].ResetListItems();
        }
    }

    private void RequestRankInitTime()
    {
        HSPRanking.LoadRankings(HSPCore.GetInstance().GetGameNo(), new ZBHSPCallBackManager.LoadRankingsCB());
    }
    private void OnRankingResetTime(System.DateTime time)
    {
        _RankInitTime.ResetRankInitTime(time);
        _RankInitTime.UpdateInfo();
    }
    /// <summary>
    /// Reached by SendMessage from the countdown when the reset moment passes, so both the next
    /// reset time and the new rankings are fetched again.
    /// </summary>
    private void OnPassRankInitTime() 
    {
        RequestRankInitTime();
        RequestRankingInfo();
    }

    /// <summary>
    /// Activates only the list whose position equals index; an index outside the array hides every
    /// list.
    /// </summary>
    private void ShowRewardList(int index)
    {
        for (int i = 0; i < _RewardList.Length; ++i)
        {
            _RewardList[i].gameObject.SetActive(i == index);
        }
    }
    private void OnRewardTabClick(int tabIndex)
    {
        ShowRewardList(tabIndex);
    }

	/// <summary>
	/// Sets the current game to limitless mode on the fixed limitless map before switching to the
	/// ready screen.
	/// </summary>
	public void OnNextBtnClick()
	{
		ZBGameInfo GameInfo	= ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo;
		
		GameInfo.GameMode	= EZBGAMEMODE.E_LIMITLESS;
		GameInfo.MapID		= ZBID.MAP_LIMITLESS;
		GameInfo.MapMode	= (int)EZBSELECTMODE.E_BABEL;
		
		ZBSingletonObj<ZBUIManager>.Instance.GotoReady();
	}
    #endregion
}
