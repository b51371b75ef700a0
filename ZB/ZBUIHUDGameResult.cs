/*
 * Runs the post-game result screen as a small state machine over a lala panel, a reward panel and
 * an info panel, advanced by NextState. Start reads the game result and the mode. Normal and raid
 * games leave the lala panel at once and set the map title. Limitless games keep the lala panel
 * and show a text chosen by the number of dead humans. Button handlers and OnABB route onward to
 * rank, lobby, replay or quit through the UI manager.
 */
using UnityEngine;

public class ZBUIHUDGameResult : ZBUIHUD
{
	/// <summary>
	/// These are ascending upper bounds for the limitless text index. Start picks the first index
	/// whose bound is at least the dead-human count. The loop stops before the last entry, so any
	/// count above 1900 gives index 19.
	/// </summary>
	private static int[] _LM_LalaTextSt = new int[]{100, 200, 300, 400,500, 
											600, 700, 800, 900, 1000,
											1100, 1200, 1300, 1400, 1500,
											1600, 1700, 1800, 1900, 2000};

	enum ESTATE{
		LALA,
		REWARD,
		INFO
	}
	/// <summary>
	/// This holds the current panel. It stays LALA in limitless games, because NextState there
	/// moves to rank without changing it.
	/// </summary>
	ESTATE _State;

	[SerializeField] private ZBUIResultTitle _ResulTitle;
	[SerializeField] private ZBUIResultLala _ResultLala;
	[SerializeField] private ZBUIResultReward _ResultReward;
	[SerializeField] private ZBUIResultInfo _ResultInfo;

	[SerializeField] private GameObject _ResulTitleLM;

	
	[SerializeField] private GameObject _KamcordBtn;
	ZBGameResult _GameResult;
	
	protected override void Awake()
	{
		base.Awake();
		_ResultLala.gameObject.SetActive(true);
		_ResultReward.gameObject.SetActive(false);
		_ResultInfo.gameObject.SetActive(false);

		// The button is shown only when Kamcord reports it is enabled and the recording option is
		// on.
		_KamcordBtn.SetActive(Kamcord.IsEnabled() && ZBAppOption.RecordGame);
	}

	protected override void Start()
	{
		base.Start();
		_GameResult = ZBSingletonObj<ZBApp>.Instance.GameData.GameResult;
		_State = ESTATE.LALA;
		if (ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.GameMode == EZBGAMEMODE.E_NORMAL)
		{
			// This is called while _State is still LALA, so it hides the lala panel and moves
			// straight on to the reward or info panel.
			NextState();
			
			_ResulTitle.gameObject.SetActive(true);
			_ResulTitleLM.SetActive(false);


			ZBMapInfo _mapInfo =  ZBMapInfoTable.GetMapInfo(ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.MapID);
			if(_mapInfo != null)
			_ResulTitle.SetTitle(ZBSingletonObj<ZBUIManager>.Instance.CurrentDifficult, _mapInfo.CityName);
		}else if (ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.GameMode == EZBGAMEMODE.E_RAID)
		{
			NextState();

			_ResulTitle.gameObject.SetActive(true);
			_ResulTitleLM.SetActive(false);

			ZBMapRaidInfo _mapInfo =  ZBMapInfoTable.GetMapRaidInfo(ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.MapID);
			if(_mapInfo != null)
			_ResulTitle.SetTitle(ZBSingletonObj<ZBUIManager>.Instance.CurrentDifficult, _mapInfo.MapRaidName);
		}else if (ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.GameMode == EZBGAMEMODE.E_LIMITLESS)
		{
			_ResulTitle.gameObject.SetActive(false);
			_ResulTitleLM.SetActive(true);

			// For example, 250 dead humans fails the bounds 100 and 200 and stops at 300, so
			// boundIndex is 2 and the key becomes 80000001_2. A count of 0 gives index 0.
			int lalaTextIdx = _GameResult.TotNumDeadHumans.val;
			int boundIndex = 0;
			for(boundIndex = 0; boundIndex < _LM_LalaTextSt.Length-1; boundIndex++){
				if(lalaTextIdx <= _LM_LalaTextSt[boundIndex]){
					break;
				}
			}


			string key = 80000001.ToString() +"_" + boundIndex.ToString();

			_ResultLala.SetLaLa(ZBStringTable.Get(key), false, this);
		}
		
	}

	void OnEnable()
	{
		// Each time the screen is enabled it sends a new-count request. OnDisable pairs this with
		// an event request.
		ZBSingletonObj<ZBServerManager>.Instance.SendGetNewCount();
	}

	void OnDisable()
	{
		// The event request is skipped once the UI manager singleton is no longer valid.
		if ( ZBSingletonObj<ZBUIManager>.IsValid() == false )
			return;
		
		ZBSingletonObj<ZBServerManager>.Instance.SendGetEvent();
	}

	/// <summary>
	/// Only LALA and REWARD advance. LALA goes to rank in limitless mode, to REWARD when a normal
	/// game's mission was cleared, and to INFO otherwise. REWARD always goes to INFO, and calls
	/// made in INFO do nothing.
	/// </summary>
	public void NextState()
	{
		if (_State == ESTATE.LALA)
		{
			_ResultLala.gameObject.SetActive(false);

			if (ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.GameMode == EZBGAMEMODE.E_LIMITLESS){
				ZBSingletonObj<ZBUIManager>.Instance.GotoRank(true);			
			}
			else{
				bool bGetReward = (ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.GameMode == EZBGAMEMODE.E_NORMAL &&
				                   _GameResult.bMissionClear);
				
				if (bGetReward)
				{
					_State = ESTATE.REWARD;
					_ResultReward.gameObject.SetActive(true);
					_ResultReward.SetReward(this);
					
				}
				else
				{
					_State = ESTATE.INFO;
					_ResultInfo.gameObject.SetActive(true);
					_ResultInfo.SetResultInfo();
				}
			}
			
			
		}
		else if (_State == ESTATE.REWARD)
		{
			_State = ESTATE.INFO;
			_ResultReward.gameObject.SetActive(false);
			_ResultInfo.gameObject.SetActive(true);
			_ResultInfo.SetResultInfo();
		}
		
	}

	/// <summary>
	/// While IsLobbyEffect is set, both this and OnGotoLobby lead to the lobby instead of their own
	/// targets.
	/// </summary>
	public void OnReGame()
	{
		if (ZBSingletonObj<ZBUIManager>.Instance.IsLobbyEffect)
		{
			ZBSingletonObj<ZBUIManager>.Instance.GotoLobby();
		}
		else
		{
			ZBSingletonObj<ZBUIManager>.Instance.GotoReGame();
		}
	}
	
	public void OnGotoLobby()
	{
		if (ZBSingletonObj<ZBUIManager>.Instance.IsLobbyEffect)
		{
			ZBSingletonObj<ZBUIManager>.Instance.GotoLobby();
		}
		else
		{
			ZBSingletonObj<ZBUIManager>.Instance.GotoResultMap();	
		}
	}
	
	public void OnOpenKamcordView()
	{
		if (!Kamcord.IsEnabled())
			return;
		
		Kamcord.ShowView();
	}
	
	void MsgBoxYesNo_OnClose(int btnIndex, int data) // 마켓 이동
	{
		if( ZBUIMsgBox.BT_YES == btnIndex)
		{
			Application.OpenURL("market://details?id=com.evlerel.SKZOMVA");
		}
	}
	
	/// <summary>
	/// Handling runs in order: the base HUD first, then the info panel if it is showing, and
	/// otherwise the UI manager's quit flow. Every press is reported as handled.
	/// </summary>
	public override bool OnABB()
	{
		if (base.OnABB())
			return true;

		if (_ResultInfo.gameObject.activeSelf)
		{
			if (_ResultInfo.OnABB())
				return true;
		}
		
		ZBSingletonObj<ZBUIManager>.Instance.OnQuitGame();

		return true;
	}

}
