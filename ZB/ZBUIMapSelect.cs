/*
 * Runs the map selection screen. Each time it is enabled it destroys the old grid of nation
 * buttons and rebuilds it from the map info table, as nations in normal mode or as raid areas in
 * raid mode. It then loads the map prefab for the current nation into the nation panel and
 * highlights the matching button. Start launches a notice label that scrolls without end, each
 * pass showing a random message for an already opened map. On enable, for one fixed city whose
 * difficulty clear value is 0, a notice event is queued once per device, with PlayerPrefs
 * remembering that it was done.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using LitJson;

public class ZBUIMapSelect : ZBUIHUD
{	
	#region INSPECTOR FIELDS
	
	[SerializeField]	private UIGrid				_NationGrid;
	[SerializeField]	private GameObject			_NationPanel;
	[SerializeField]	private UILabel				_NoticeLabel;
	
	#endregion
	
	
	#region PRIVATE VARIABLES
	
	/// <summary>
	/// Grid pages keyed by NationID in normal mode or by AreaID in raid mode; when two entries
	/// share an ID, the first page is kept and later ones are created in the grid but not tracked.
	/// </summary>
	private Dictionary<int, ZBUIMapNation>	_NationDic 		= new Dictionary<int, ZBUIMapNation>();	

	/// <summary>
	/// Tweener on the notice label, cached in Start and reused by every pass of StartNotice.
	/// </summary>
	private UITweener						_Tweener;
	
	/// <summary>
	/// The nation map currently instantiated under _NationPanel; ChoiceNation destroys it before
	/// creating the next one.
	/// </summary>
	private GameObject						_NationObj 		= null;
		
	#endregion
	
	
    #region PROPERTIES
	
	public GameObject NationObj				{ get { return _NationObj; 				} }

	#endregion
	
	
	#region INHERITED FROM MONOBEHAVIOUR
	
	protected override void Start ()
	{
		base.Start();
   
		// The tweener must be cached before StartNotice runs, because that coroutine sets its
		// duration and plays it.
		_Tweener		= _NoticeLabel.GetComponent<UITweener>();
		
		StartCoroutine(StartNotice());
		
		ZBSingletonObj<ZBTutorialManager>.Instance.TutorialTaskDone(ZBTTID.ENTER_MAP_SELECT);

	}
	
	
	void OnEnable()
	{
		ZBSingletonObj<ZBUIManager>.Instance.IsLobbyEffect	= false;
		
		// Clearing comes before setup so that repeated enables don't stack duplicate pages, and
		// ChoiceNation comes after setup so that the selection pass can find the new pages in
		// _NationDic.
		ClearNation();
		NationGridSetup();
		
		ChoiceNation(ZBSingletonObj<ZBUIManager>.Instance.CurrentNationID);
		
		ZBSingletonObj<ZBUIManager>.Instance.MailIndex		= 0;

		
		// 일본, 초급, 수신하지 않은 이벤트가 없는경우 일본 마을이벤트 생성 함
		if (ZBSingletonObj<ZBUIManager>.Instance.CurrentCityID.Equals(31002010) == true && ZBMapInfoTable.GetMapInfo(31002010).DiffiultClear.Equals(0))
		{
			// GetInt returns 0 when the key is missing, so the block runs until the value 1 is
			// stored below.
			if (PlayerPrefs.GetInt(31002010.ToString()) != 1)
			{
				// Clearing the list first makes this notice the only queued event.
				ZBSingletonObj<ZBApp>.Instance.UserData.EventList.Clear();
					
				ZBEventInfo	info	= new ZBEventInfo();
				info.Type			= (int)EUIType.UI_NOTICE_POPUP;
				info.Title			= ZBStringTable.Get(31002016.ToString() + "_EVENT_TITLE");
				info.Desc			= ZBStringTable.Get(31002016.ToString() + "_EVENT_DESC");
				info.ImgUrl			= ZBSingletonObj<ZBApp>.Instance.AssetURL + "Event_Japan.png";
						
				ZBSingletonObj<ZBApp>.Instance.UserData.EventList.Add(info);
				ZBSingletonObj<ZBApp>.Instance.UserData.IsEvent	= false;

				PlayerPrefs.SetInt(31002010.ToString(), 1);
				
				// Listeners of EVENT_SHOW display the queued event list.
				ZBMessenger.Broadcast(ZBMsgID.EVENT_SHOW);
			}
		}
		
		
	}
	
	
	void OnDisable()
	{
	}
	
	#endregion
	
    #region PUBLIC METHODS
	
	/// <summary>
	/// Walks the children from last to first because each one is detached as it goes, which shrinks
	/// the child list; a forward walk would skip children.
	/// </summary>
	void ClearNation()
	{
		int count = _NationGrid.transform.childCount;

        if (count < 0)
        {
            return;
        }

        for (int i = count - 1; i >= 0; i--)
        {
            Transform child = _NationGrid.transform.GetChild(i);
            if (child == null)
            {
                continue;
            }

            GameObject childObj = child.gameObject;
            if (childObj == null)
            {
                continue;
            }
            // Detaching before the immediate destroy takes the child out of the grid, so the
            // Reposition below lays out only what is left.
            childObj.transform.parent = null;
            NGUITools.DestroyImmediate(childObj);
        }
		
		_NationGrid.Reposition(); 	
		
		// Resets the scroll view and refreshes the panel after the layout change so that neither
		// keeps the old content's offset.
		_NationGrid.transform.parent.GetComponent<UIScrollView>().ResetPosition(); 	
		_NationGrid.transform.parent.GetComponent<UIPanel>().Refresh(); 	
	}
	
	void NationGridSetup()
	{
		// When the prefab can't be loaded the method returns before touching _NationDic, and the
		// grid stays empty.
		GameObject nationPrefab = ZBAssetServer.LoadAsset<GameObject>("ui", "map_Nation");
		
 		if( nationPrefab == null ) 
		{					
			return;
		}
		_NationDic.Clear();
		// Only E_NORMAL and E_RAID fill the grid; any other mode leaves it empty.
		if (ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.GameMode.Equals(EZBGAMEMODE.E_NORMAL))
		{
			foreach (KeyValuePair<int, ZBMapNationInfo> data in ZBMapInfoTable.GetCurrentNationDic())
			{
				GameObject pageObj = NGUITools.AddChild(_NationGrid.gameObject, nationPrefab);
				
				// The three-digit zero padding makes name order match number order, e.g. 7 becomes
				// "_007" and sorts before 12, which becomes "_012".
				pageObj.name		+= "_" + string.Format("{0:D3}", data.Value.NationNum);
				
				ZBUIMapNation page	= pageObj.GetComponent<ZBUIMapNation>();
				
				page.SetNationInfo(this, data.Value);
				
				// The page is already in the grid at this point; only its lookup entry is skipped.
				if( _NationDic.ContainsKey( data.Value.NationID ) ) continue;
				
				_NationDic.Add( data.Value.NationID, page );
			}
		}
		else if (ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.GameMode.Equals(EZBGAMEMODE.E_RAID))
		{
			foreach (KeyValuePair<int, ZBMapRaidAreaInfo> data in ZBMapInfoTable.GetCurrentRaidAreaDic())
			{
				GameObject pageObj = NGUITools.AddChild(_NationGrid.gameObject, nationPrefab);
				
				pageObj.name		+= "_" + string.Format("{0:D3}", data.Value.AreaNum);
				
				ZBUIMapNation page	= pageObj.GetComponent<ZBUIMapNation>();
				
				page.SetRaidAreaInfo(this, data.Value);
				
				if( _NationDic.ContainsKey( data.Value.AreaID ) ) continue;
				
				_NationDic.Add( data.Value.AreaID, page );
			}
		}
		
		// Lays the grid out once, after every page has been added.
		_NationGrid.Reposition(); 	

		_NationGrid.transform.parent.GetComponent<UIScrollView>().ResetPosition(); 	
		_NationGrid.transform.parent.GetComponent<UIPanel>().Refresh(); 	
	}
	
	/// <summary>
	/// Returns null for an ID that no page was registered under.
	/// </summary>
	public ZBUIMapNation FindNation( int NationID )
	{
		ZBUIMapNation page;

		if (_NationDic.TryGetValue(NationID, out page))
		{
			return page;
		}

		return null;
	}
	
	/// <summary>
	/// Replaces the shown map: it destroys the old map object, picks a prefab by comparing NationID
	/// with the fixed nation IDs, falls back to the raid number, instantiates the prefab, runs the
	/// mode's Init, and updates the button highlights.
	/// </summary>
	public void ChoiceNation(int NationID)
	{			
		if (_NationObj != null)
        {
            _NationObj.transform.parent = null;
            NGUITools.DestroyImmediate(_NationObj);
            _NationObj = null;
        }
	
        GameObject mapPrefab = null;

        if (NationID.Equals(ZBID.MAP_ASIA_KOREA))
        {
            mapPrefab = ZBAssetServer.LoadAsset<GameObject>("ui", "map_01_skorea");
        }
		else if (NationID.Equals(ZBID.MAP_ASIA_NKOREA))
        {
            mapPrefab = ZBAssetServer.LoadAsset<GameObject>("ui", "map_03_nkorea");
        }
		else if (NationID.Equals(ZBID.MAP_ASIA_JAPAN))
        {
            mapPrefab = ZBAssetServer.LoadAsset<GameObject>("ui", "map_02_japan");
        }
		else if (NationID.Equals(ZBID.MAP_ASIA_CHINA))
        {
            mapPrefab = ZBAssetServer.LoadAsset<GameObject>("ui", "map_04_china");
        }
		else if (NationID.Equals(ZBID.MAP_ASIA_MONGOLIA))
        {
            mapPrefab = ZBAssetServer.LoadAsset<GameObject>("ui", "map_05_mongolia");
        }
		else if (NationID.Equals(ZBID.MAP_ASIA_VIETNAM))
        {
            mapPrefab = ZBAssetServer.LoadAsset<GameObject>("ui", "map_06_vietnam");
        }
		else if (NationID.Equals(ZBID.MAP_ASIA_PHILIPPINE))
        {
            mapPrefab = ZBAssetServer.LoadAsset<GameObject>("ui", "map_07_philippine");
		}
		else if (NationID.Equals(ZBID.MAP_ASIA_CAMBODIA))
        {
            mapPrefab = ZBAssetServer.LoadAsset<GameObject>("ui", "map_08_cambodia");
        }
		else if (NationID.Equals(ZBID.MAP_ASIA_INDONESIA))
        {
            mapPrefab = ZBAssetServer.LoadAsset<GameObject>("ui", "map_09_indonesia");
        }
		else if (NationID.Equals(ZBID.MAP_ASIA_MALAYSIA))
        {
            mapPrefab = ZBAssetServer.LoadAsset<GameObject>("ui", "map_10_malaysia");
        }
		else if (NationID.Equals(ZBID.MAP_ASIA_SINGAPORE))
        {
            mapPrefab = ZBAssetServer.LoadAsset<GameObject>("ui", "map_11_singapore");
        }
		else if (NationID.Equals(ZBID.MAP_ASIA_THAILAND))
        {
            mapPrefab = ZBAssetServer.LoadAsset<GameObject>("ui", "map_12_thailand");
        }
		else if (NationID.Equals(ZBID.MAP_ASIA_BANGLADESH))
        {
            mapPrefab = ZBAssetServer.LoadAsset<GameObject>("ui", "map_13_bangladesh");
        }
		else if (NationID.Equals(ZBID.MAP_ASIA_NEPAL))
        {
            mapPrefab = ZBAssetServer.LoadAsset<GameObject>("ui", "map_14_nepal");
        }
		else if (NationID.Equals(ZBID.MAP_ASIA_INDIA))
        {
            mapPrefab = ZBAssetServer.LoadAsset<GameObject>("ui", "map_15_india");
        }
        else if (NationID.Equals(ZBID.MAP_ASIA_PAKISTAN))
        {
            mapPrefab = ZBAssetServer.LoadAsset<GameObject>("ui", "map_16_pakistan");
        }
		else if (NationID.Equals(ZBID.MAP_ASIA_TURKMENISTAN))
        {
            mapPrefab = ZBAssetServer.LoadAsset<GameObject>("ui", "map_17_turkmenistan");
        }
		else if (NationID.Equals(ZBID.MAP_ASIA_UZBEKISTAN))
        {
            mapPrefab = ZBAssetServer.LoadAsset<GameObject>("ui", "map_18_uzbekistan");
        }
		else if (NationID.Equals(ZBID.MAP_ASIA_KAZAKHSTAN))
        {
            mapPrefab = ZBAssetServer.LoadAsset<GameObject>("ui", "map_19_kazakhstan");
        }
		else if (NationID.Equals(ZBID.MAP_ASIA_AFGHANISTAN))
        {
            mapPrefab = ZBAssetServer.LoadAsset<GameObject>("ui", "map_20_afghanistan");
        }
		else if (NationID.Equals(ZBID.MAP_ASIA_IRAN))
        {
            mapPrefab = ZBAssetServer.LoadAsset<GameObject>("ui", "map_21_iran");
        }
		else if (NationID.Equals(ZBID.MAP_ASIA_UAE))
        {
            mapPrefab = ZBAssetServer.LoadAsset<GameObject>("ui", "map_22_uae");
        }
		else if (NationID.Equals(ZBID.MAP_ASIA_IRAQ))
        {
            mapPrefab = ZBAssetServer.LoadAsset<GameObject>("ui", "map_23_iraq");
        }
		else if (NationID.Equals(ZBID.MAP_ASIA_SAUDIARABIA))
        {
            mapPrefab = ZBAssetServer.LoadAsset<GameObject>("ui", "map_24_saudiArabia");
        }
		else if (NationID.Equals(ZBID.MAP_ASIA_SYRIA))
        {
            mapPrefab = ZBAssetServer.LoadAsset<GameObject>("ui", "map_25_syria");
        }
		else if (NationID.Equals(ZBID.MAP_ASIA_LEBANON))
        {
            mapPrefab = ZBAssetServer.LoadAsset<GameObject>("ui", "map_26_lebanon");
        }
		else if (NationID.Equals(ZBID.MAP_ASIA_ISRAEL))
        {
            mapPrefab = ZBAssetServer.LoadAsset<GameObject>("ui", "map_27_israel");
        }
		else if (NationID.Equals(ZBID.MAP_ASIA_TURKEY))
        {
            mapPrefab = ZBAssetServer.LoadAsset<GameObject>("ui", "map_28_turkey");
        }
		else if (NationID.Equals(ZBID.MAP_EUROPE_GREECE))
        {
            mapPrefab = ZBAssetServer.LoadAsset<GameObject>("ui", "map_29_greece");
        }
		else if (NationID.Equals(ZBID.MAP_EUROPE_ROMANIA))
        {
            mapPrefab = ZBAssetServer.LoadAsset<GameObject>("ui", "map_30_romania");
        }
		else if (NationID.Equals(ZBID.MAP_EUROPE_UKRAINE))
		{
			mapPrefab = ZBAssetServer.LoadAsset<GameObject>("ui", "map_31_ukraine");
		}
		else if (NationID.Equals(ZBID.MAP_EUROPE_ESTONIA))
        {
            mapPrefab = ZBAssetServer.LoadAsset<GameObject>("ui", "map_32_estonia");
        }
		else if (NationID.Equals(ZBID.MAP_EUROPE_RUSSIA))
        {
            mapPrefab = ZBAssetServer.LoadAsset<GameObject>("ui", "map_33_russia");
        }
		else if (NationID.Equals(ZBID.MAP_EUROPE_FINLAND))
        {
            mapPrefab = ZBAssetServer.LoadAsset<GameObject>("ui", "map_34_finland");
        }
		else if (NationID.Equals(ZBID.MAP_EUROPE_POLAND))
        {
            mapPrefab = ZBAssetServer.LoadAsset<GameObject>("ui", "map_35_poland");
        }
		else if (NationID.Equals(ZBID.MAP_EUROPE_GERMANY))
        {
            mapPrefab = ZBAssetServer.LoadAsset<GameObject>("ui", "map_36_germany");
        }
		else if (NationID.Equals(ZBID.MAP_EUROPE_NORWAY))
		{
			mapPrefab = ZBAssetServer.LoadAsset<GameObject>("ui", "map_37_norway");
        }
		else if (NationID.Equals(ZBID.MAP_EUROPE_NETHERLANDS))
        {
            mapPrefab = ZBAssetServer.LoadAsset<GameObject>("ui", "map_38_netherlands");
        }
		else if (NationID.Equals(ZBID.MAP_EUROPE_SWITZERLAND))
		{
			mapPrefab = ZBAssetServer.LoadAsset<GameObject>("ui", "map_39_switzerland");
        }
		else if (NationID.Equals(ZBID.MAP_EUROPE_ITALY))
        {
            mapPrefab = ZBAssetServer.LoadAsset<GameObject>("ui", "map_40_italy");
        }
		else if (NationID.Equals(ZBID.MAP_EUROPE_FRANCE))
        {
            mapPrefab = ZBAssetServer.LoadAsset<GameObject>("ui", "map_41_france");
        }
		else if (NationID.Equals(ZBID.MAP_EUROPE_SPAIN))
        {
            mapPrefab = ZBAssetServer.LoadAsset<GameObject>("ui", "map_42_spain");
        }	   	
		else if (NationID.Equals(ZBID.MAP_EUROPE_UNITEDKINGDOM))
		{
            mapPrefab = ZBAssetServer.LoadAsset<GameObject>("ui", "map_43_unitedKingdom");
        }
		else if (NationID.Equals(ZBID.MAP_EUROPE_ICELAND))
        {
            mapPrefab = ZBAssetServer.LoadAsset<GameObject>("ui", "map_44_iceland");
		} 
		else if (NationID.Equals(ZBID.MAP_ASIA_TAIWAN))
		{
			mapPrefab = ZBAssetServer.LoadAsset<GameObject>("ui", "map_45_taiwan");
		}
		
        else if (RaidNumCheck(NationID).Equals(1))
        {
            // Reached only when no nation ID matched; the digit from RaidNumCheck picks raid maps
            // 1 to 6, and any other digit leaves mapPrefab null.
            mapPrefab = ZBAssetServer.LoadAsset<GameObject>("ui", "map_raid_1_01");
        }
        else if (RaidNumCheck(NationID).Equals(2))
        {
            mapPrefab = ZBAssetServer.LoadAsset<GameObject>("ui", "map_raid_1_02");
        }
        else if (RaidNumCheck(NationID).Equals(3))
        {
            mapPrefab = ZBAssetServer.LoadAsset<GameObject>("ui", "map_raid_1_03");
        }
        else if (RaidNumCheck(NationID).Equals(4))
        {
            mapPrefab = ZBAssetServer.LoadAsset<GameObject>("ui", "map_raid_1_04");
        }
        else if (RaidNumCheck(NationID).Equals(5))
        {
            mapPrefab = ZBAssetServer.LoadAsset<GameObject>("ui", "map_raid_1_05");
        }
        else if (RaidNumCheck(NationID).Equals(6))
        {
            mapPrefab = ZBAssetServer.LoadAsset<GameObject>("ui", "map_raid_1_06");
        }

        // Unity's bool test on objects is false for null, so when no prefab was found nothing is
        // created and _NationObj stays null.
        if (mapPrefab)
        {
			// The prefab's own local position is copied back after AddChild, which places the
			// child at the parent's origin.
			Vector3 initPos	= mapPrefab.transform.localPosition;

            _NationObj 		= NGUITools.AddChild(_NationPanel, mapPrefab);
			
			_NationObj.transform.localPosition 	= initPos;
			
			// Raid maps are set up through ZBUIMapRaidNationMap and all other maps through
			// ZBUIMapNationMap; the prefab must carry that component or the Init call throws.
			if (ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.GameMode.Equals(EZBGAMEMODE.E_RAID))
			{
				_NationObj.
				GetComponent< ZBUIMapRaidNationMap>	().Init();
			}
			else
			{
				_NationObj.
				GetComponent< ZBUIMapNationMap>		().Init();
			}
        }
		
        // Only pages whose NationID equals the argument are selected; if none match, every page is
        // deselected.
        foreach (KeyValuePair<int, ZBUIMapNation> item in _NationDic)
        {
            if (item.Value.NationID.Equals(NationID))
            {
                item.Value.Select(true);
            }
            else
            {
                item.Value.Select(false);
            }
        }
	}	
	
	/// <summary>
	/// Takes the fifth decimal digit of the ID, e.g. 12345678 gives "5" and so 5; an ID whose text
	/// is shorter than five characters makes Substring throw.
	/// </summary>
	int RaidNumCheck(int RaidId)
	{
		return int.Parse(RaidId.ToString().Substring(4, 1));
	}
	
	IEnumerator StartNotice()
	{
		// Uses characters six to eight of the city ID, e.g. 12345678 gives "678" and so 678, as
		// the value to look for in MapOpenArray.
		int	Current		= int.Parse(ZBSingletonObj<ZBUIManager>.Instance.CurrentCityID.ToString().Substring(5, 3));
		int	LastIndex	= 0;
		int	idx 		= 0;
		
		// When the value isn't found, LastIndex stays 0.
		while (idx < ZBMapInfoTable.MapOpenArray.Length)
        {
            if (ZBMapInfoTable.MapOpenArray[idx].Equals(Current))
            {
				LastIndex	= idx;
				break;
            }
			
			idx++;
        }
		
		// The integer Random.Range excludes its upper bound, so only entries before LastIndex can
		// be picked; with LastIndex 0 it returns 0 and shows the first entry, so MapOpenArray must
		// not be empty.
		_NoticeLabel.text	= ZBStringTable.Get("Notice_" + ZBMapInfoTable.MapOpenArray[UnityEngine.Random.Range(0, LastIndex)]);
		
		// The label slides from x = 360 to its own width plus 50 past the left side.
		_NoticeLabel.GetComponent<TweenPosition>().from.x = 360;
		_NoticeLabel.GetComponent<TweenPosition>().to.x   = -(_NoticeLabel.drawingDimensions.z + 50);
		
		// Dividing the travel distance by 100 gives a speed of 100 units per second, e.g. a width
		// of 500 gives (360 + 500 + 50) / 100 = 9.1 seconds.
		_Tweener.duration	= (_NoticeLabel.GetComponent<TweenPosition>().from.x + _NoticeLabel.drawingDimensions.z + 50) / 100;
		
		_Tweener.PlayForward();		
		yield return new WaitForSeconds(_Tweener.duration);
		_Tweener.ResetToBeginning();	
		
		// Each pass ends by starting a fresh coroutine, which picks a new random notice, while the
		// current one finishes.
		StartCoroutine(StartNotice());
	}
	
	/// <summary>
	/// Passes true for every mode other than E_NORMAL.
	/// </summary>
	public void OnNationInfo()
	{
		if (ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.GameMode.Equals(EZBGAMEMODE.E_NORMAL))
		{
        	ShowDlg(ZBRes.EDlgID.NationInfo, false, null);
		}
		else
		{
        	ShowDlg(ZBRes.EDlgID.NationInfo, true, null);
		}
    }

	/// <summary>
	/// The back button goes first to an active area-info panel among the children; only when that
	/// panel doesn't handle it does the base handling run.
	/// </summary>
	public override bool OnABB()
	{
		ZBUIMapAeraInfo		AeraInfo	= transform.GetComponentInChildren<ZBUIMapAeraInfo>();
		
		if (AeraInfo	!= null && AeraInfo.gameObject.activeSelf)
		{
			if (AeraInfo.OnABB())	return true;
		}
		
		return base.OnABB();
	}
	#endregion                          
}
