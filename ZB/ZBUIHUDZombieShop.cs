/*
 * When the HUD is enabled, loads the shop icon prefab once, then one frame later adds an icon for
 * every zombie in the base info table except a fixed set of IDs. Each icon goes into the
 * laboratory, a regional or the hidden grid, chosen by the zombie's shop type and, for map
 * zombies, the continent two parents above its map. A section holding more than 16 icons pushes
 * every section below it down by 100 units per extra row of 8, and all grids are then
 * repositioned. Start also reports the shop-entry tutorial step.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ZBUIHUDZombieShop : ZBUIHUD {

	//연구실,동아시아,동남아&남동,중동,유럽,히든

	[SerializeField] private UIGrid	_LaboratoryGrid;
	[SerializeField] private UIGrid	_EastAsiaGrid;
	[SerializeField] private UIGrid _SouthEastSouthAsiaGrid;
	[SerializeField] private UIGrid _MiddleMiddleEastAsiaGrid;
	[SerializeField] private UIGrid _EuropeGrid;
	[SerializeField] private UIGrid _HiddenGrid;

	/// <summary>
	/// Loaded on the first OnEnable and used as the template for every icon; if loading fails it
	/// stays null and OnEnable starts no setup.
	/// </summary>
	private GameObject _ZombieShopObj;

	//연구실,동아시아,동남아&남동,중동,유럽,히든
	private int _LaboratoryCnt;
	/// <summary>
	/// Each counter is raised in AddZombieBook per icon placed in its grid, and SetupZombieShop
	/// reads the first five to work out how far the sections below move.
	/// </summary>
	private int _EastAsiaCnt;
	private int _SouthEastSouthAsiaCnt;
	private int _MiddleEastAsiaAsiaCnt;
	private int _EuropeCnt;
	private int _HiddenCnt;

	protected override void Start () {
		base.Start();
		ZBSingletonObj<ZBTutorialManager>.Instance.TutorialTaskDone(ZBTTID.ENTER_ZOMBIE_SHOP);
	}
	private void OnEnable()
	{
		if(_ZombieShopObj == null)
		{
			_ZombieShopObj = ZBAssetServer.LoadAsset<GameObject>("ui","zombieshop_icon");
			if(_ZombieShopObj == null)
			{
				return;
			}
		}
		
		// The coroutine runs again on every enable, building icons and offsets each time.
		StartCoroutine(SetupZombieShop());
	}

	private IEnumerator SetupZombieShop()
	{
		// Yields one frame before reading the table and creating icons.
		yield return null;

		foreach(var info in ZBBaseZombieInfoTable.BaseZombieInfoDic)
		{
			// These IDs never get a shop icon; every other table entry goes to AddZombieBook.
			if(info.Key.Equals(ZBID.ZOMBIE_INFECTED_BASE) 
			   || info.Key.Equals(ZBID.ZOMBIE_EXP_01) 
			   || info.Key.Equals(ZBID.ZOMBIE_EXP_02)
			   || info.Key.Equals(ZBID.ZOMBIE_EXP_03)
			   || info.Key.Equals(ZBID.ZOMBIE_EXP_04)
			   || info.Key.Equals(ZBID.ZOMBIE_EXP_05)
			   || info.Key.Equals(ZBID.ZOMBIE_EXP_06)
			   || info.Key.Equals(ZBID.ZOMBIE_EXP_07)
			   || info.Key.Equals(ZBID.ZOMBIE_EXP_08)
			   || info.Key.Equals(ZBID.ZOMBIE_EXP_09)
			   || info.Key.Equals(ZBID.ZOMBIE_EXP_10)
			   || info.Key.Equals(ZBID.ZOMBIE_MR_KIM)
			   || info.Key.Equals(ZBID.HUMAN_LALA))
				continue;
				
				AddZombieBook(info.Value);
		}

		// The first 16 icons fit the section's default space; the rest make rows of 8, rounded up,
		// each row adding 100 units. With 27 icons: 11 extra, 11/8 = 1 with remainder 3, so 2 rows
		// and a 200-unit shift.
		if (_LaboratoryCnt > 16) {
			int line = (_LaboratoryCnt-16)/8;
			line = (_LaboratoryCnt-16)%8>0?line+1:line;
			float SetValue = 100*line;

			// The grid's parent is moved rather than the grid, so everything under that parent
			// shifts together.
			_EastAsiaGrid.transform.parent.localPosition = new Vector3(_EastAsiaGrid.transform.parent.localPosition.x,_EastAsiaGrid.transform.parent.localPosition.y - SetValue,_EastAsiaGrid.transform.parent.localPosition.z);
			_SouthEastSouthAsiaGrid.transform.parent.localPosition = new Vector3(_SouthEastSouthAsiaGrid.transform.parent.localPosition.x,_SouthEastSouthAsiaGrid.transform.parent.localPosition.y - SetValue,_SouthEastSouthAsiaGrid.transform.parent.localPosition.z);
			_MiddleMiddleEastAsiaGrid.transform.parent.localPosition = new Vector3(_MiddleMiddleEastAsiaGrid.transform.parent.localPosition.x,_MiddleMiddleEastAsiaGrid.transform.parent.localPosition.y - SetValue,_MiddleMiddleEastAsiaGrid.transform.parent.localPosition.z);
			_EuropeGrid.transform.parent.localPosition = new Vector3(_EuropeGrid.transform.parent.localPosition.x,_EuropeGrid.transform.parent.localPosition.y - SetValue,_EuropeGrid.transform.parent.localPosition.z);
			_HiddenGrid.transform.parent.localPosition = new Vector3(_HiddenGrid.transform.parent.localPosition.x,_HiddenGrid.transform.parent.localPosition.y - SetValue,_HiddenGrid.transform.parent.localPosition.z);
		}

		// Shifts add up: a section below several crowded sections moves by the sum of their
		// shifts, so the hidden section can move up to five times.
		if (_EastAsiaCnt > 16) {
			int line = (_EastAsiaCnt-16)/8;
			line = (_EastAsiaCnt-16)%8>0?line+1:line;
			float SetValue = 100*line;
			_SouthEastSouthAsiaGrid.transform.parent.localPosition = new Vector3(_SouthEastSouthAsiaGrid.transform.parent.localPosition.x,_SouthEastSouthAsiaGrid.transform.parent.localPosition.y - SetValue,_SouthEastSouthAsiaGrid.transform.parent.localPosition.z);
			_MiddleMiddleEastAsiaGrid.transform.parent.localPosition = new Vector3(_MiddleMiddleEastAsiaGrid.transform.parent.localPosition.x,_MiddleMiddleEastAsiaGrid.transform.parent.localPosition.y - SetValue,_MiddleMiddleEastAsiaGrid.transform.parent.localPosition.z);
			_EuropeGrid.transform.parent.localPosition = new Vector3(_EuropeGrid.transform.parent.localPosition.x,_EuropeGrid.transform.parent.localPosition.y - SetValue,_EuropeGrid.transform.parent.localPosition.z);
			_HiddenGrid.transform.parent.localPosition = new Vector3(_HiddenGrid.transform.parent.localPosition.x,_HiddenGrid.transform.parent.localPosition.y - SetValue,_HiddenGrid.transform.parent.localPosition.z);
		}

		if (_SouthEastSouthAsiaCnt > 16) {
			int line = (_SouthEastSouthAsiaCnt-16)/8;
			line = (_SouthEastSouthAsiaCnt-16)%8>0?line+1:line;
			float SetValue = 100*line;
			_MiddleMiddleEastAsiaGrid.transform.parent.localPosition = new Vector3(_MiddleMiddleEastAsiaGrid.transform.parent.localPosition.x,_MiddleMiddleEastAsiaGrid.transform.parent.localPosition.y - SetValue,_MiddleMiddleEastAsiaGrid.transform.parent.localPosition.z);
			_EuropeGrid.transform.parent.localPosition = new Vector3(_EuropeGrid.transform.parent.localPosition.x,_EuropeGrid.transform.parent.localPosition.y - SetValue,_EuropeGrid.transform.parent.localPosition.z);
			_HiddenGrid.transform.parent.localPosition = new Vector3(_HiddenGrid.transform.parent.localPosition.x,_HiddenGrid.transform.parent.localPosition.y - SetValue,_HiddenGrid.transform.parent.localPosition.z);
		}

		if (_MiddleEastAsiaAsiaCnt > 16) {
			int line = (_MiddleEastAsiaAsiaCnt-16)/8;
			line = (_MiddleEastAsiaAsiaCnt-16)%8>0?line+1:line;
			float SetValue = 100*line;
			_EuropeGrid.transform.parent.localPosition = new Vector3(_EuropeGrid.transform.parent.localPosition.x,_EuropeGrid.transform.parent.localPosition.y - SetValue,_EuropeGrid.transform.parent.localPosition.z);
			_HiddenGrid.transform.parent.localPosition = new Vector3(_HiddenGrid.transform.parent.localPosition.x,_HiddenGrid.transform.parent.localPosition.y - SetValue,_HiddenGrid.transform.parent.localPosition.z);
		}

		if (_EuropeCnt > 16) {
			int line = (_EuropeCnt-16)/8;
			line = (_EuropeCnt-16)%8>0?line+1:line;
			float SetValue = 100*line;
			// The hidden section is last, so only its own position changes here.
			_HiddenGrid.transform.parent.localPosition = new Vector3(_HiddenGrid.transform.parent.localPosition.x,_HiddenGrid.transform.parent.localPosition.y - SetValue,_HiddenGrid.transform.parent.localPosition.z);
		}
	
		// Repositioning after all icons are added and sections moved lays out each grid's children
		// in one pass.
		_LaboratoryGrid.Reposition();
		_EastAsiaGrid.Reposition();
		_SouthEastSouthAsiaGrid.Reposition();
		_MiddleMiddleEastAsiaGrid.Reposition();
		_EuropeGrid.Reposition();
		_HiddenGrid.Reposition();
	}
	 	
	/// <summary>
	/// Picks a grid from ShopInfo: default goes to the laboratory, hidden to the hidden grid, and
	/// map to a regional grid by the continent ID of mapInfo.Parent.Parent. A map zombie whose map
	/// isn't found or whose continent matches none of the listed IDs, and any other ShopInfo, gets
	/// no icon.
	/// </summary>
	private void AddZombieBook(ZBBaseZombieInfo info)
	{
		GameObject zombieBook = null;
		ZBMapInfo mapInfo = null;

		if(info.ShopInfo == SHOPINFO.E_DEFAULT)
		{
			zombieBook = NGUITools.AddChild(_LaboratoryGrid.gameObject,_ZombieShopObj);
			_LaboratoryCnt++;
		}
		else if(info.ShopInfo == SHOPINFO.E_MAP)
		{
			// mapInfo keeps its value even when no regional grid matches, but it is only used if
			// an icon was created.
			mapInfo = ZBMapInfoTable.GetMapInfo(info.ShopMap);
			if(mapInfo != null)
			{
				if(mapInfo.Parent.Parent.ContinentID == ZBID.MAP_EAST_ASIA)
				{
					zombieBook = NGUITools.AddChild(_EastAsiaGrid.gameObject,_ZombieShopObj);
					_EastAsiaCnt++;
				}
				else if(mapInfo.Parent.Parent.ContinentID == ZBID.MAP_SOUTHEAST_ASIA ||
						mapInfo.Parent.Parent.ContinentID == ZBID.MAP_SOUTH_ASIA)
				{
					zombieBook = NGUITools.AddChild(_SouthEastSouthAsiaGrid.gameObject,_ZombieShopObj);
					_SouthEastSouthAsiaCnt++;
				}
				else if(mapInfo.Parent.Parent.ContinentID == ZBID.MAP_MIDDLE_ASIA || 
						mapInfo.Parent.Parent.ContinentID == ZBID.MAP_MIDDLEEAST_ASIA)
				{
					zombieBook = NGUITools.AddChild(_MiddleMiddleEastAsiaGrid.gameObject,_ZombieShopObj);
					_MiddleEastAsiaAsiaCnt++;
				}
				else if(mapInfo.Parent.Parent.ContinentID == ZBID.MAP_EAST_EUROPE ||
						mapInfo.Parent.Parent.ContinentID == ZBID.MAP_WEST_EUROPE)
				{
					zombieBook = NGUITools.AddChild(_EuropeGrid.gameObject,_ZombieShopObj);
					_EuropeCnt++;
				}

			}
		}
		else if(info.ShopInfo == SHOPINFO.E_HIDDEN)
		{
			zombieBook = NGUITools.AddChild(_HiddenGrid.gameObject,_ZombieShopObj);
			_HiddenCnt++;
		}

		// No branch created an icon, so there is nothing to set up and no counter was raised.
		if(zombieBook == null)
		{
			return;
		}		

		// The icon prefab needs ZBUIZombieShopInfo on its root; mapInfo is null for non-map
		// zombies, and SetZombieInfo reads it only for map zombies.
		ZBUIZombieShopInfo book = zombieBook.GetComponent<ZBUIZombieShopInfo>();
		book.SetZombieInfo(info,mapInfo);
	}

	public void OnZombieChoose()
	{
		ZBSingletonObj<ZBUIManager>.Instance.GotoChoose();
	}

}
