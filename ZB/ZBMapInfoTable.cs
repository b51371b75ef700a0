using System.Collections.Generic;

/// <summary>
/// Static table over ZBMapInfoTree. Maps open in the order the tree lists them (continent, then
/// nation, then city); a map's number is the last three digits of its MapID, a raid's number the
/// last three digits of its MapRaidID, and raid index n (1 to 9) is carrier 900 + n.
/// A city unlocks its nation and continent; a cleared city opens the raid its RaidOpenID names.
/// </summary>
public static class ZBMapInfoTable
{
	static ZBMapInfoTree _Tree;
	static Dictionary<int, ZBMapInfo> _MapNumDic = new Dictionary<int, ZBMapInfo>();
	static Dictionary<int, ZBMapRaidInfo> _RaidNumDic = new Dictionary<int, ZBMapRaidInfo>();

	/// <summary>
	/// Map numbers of the continent maps in opening order.
	/// </summary>
	public static int[] MapOpenArray = new int[0];

	public static void Setup()
	{
		// The tree throws on a second Setup, so each Setup builds a new one.
		_Tree = new ZBMapInfoTree();
		_Tree.Setup();

		_MapNumDic.Clear();
		_RaidNumDic.Clear();
		List<int> openList = new List<int>();
		foreach (ZBMapContinentInfo continent in _Tree.MapContinentDic.Values) {
			foreach (ZBMapNationInfo nation in continent.NationTable.Values) {
				foreach (ZBMapInfo map in nation.CityTable.Values) {
					openList.Add(map.MapID % 1000);
					_MapNumDic[map.MapID % 1000] = map;
				}
			}
		}
		MapOpenArray = openList.ToArray();

		foreach (ZBMapRaidInfo raid in _Tree.MapRaidDic.Values) {
			_RaidNumDic[raid.MapRaidID % 1000] = raid;
		}
	}

	public static ZBMapInfo GetMapInfo(int mapID)
	{
		ZBMapInfo info;
		return _Tree.MapInfoDic.TryGetValue(mapID, out info) ? info : null;
	}

	public static ZBMapInfo GetMapInfoNum(int num)
	{
		ZBMapInfo info;
		return _MapNumDic.TryGetValue(num, out info) ? info : null;
	}

	public static ZBMapRaidInfo GetMapRaidInfo(int mapRaidID)
	{
		ZBMapRaidInfo info;
		return _Tree.MapRaidDic.TryGetValue(mapRaidID, out info) ? info : null;
	}

	public static ZBMapRaidInfo GetMapRaidInfoNum(int num)
	{
		ZBMapRaidInfo info;
		return _RaidNumDic.TryGetValue(num, out info) ? info : null;
	}

	/// <summary>
	/// MapID of the furthest unlocked map in opening order, 0 when none is open.
	/// </summary>
	public static int LastMapID {
		get {
			int mapID = 0;
			foreach (int num in MapOpenArray) {
				ZBMapInfo info = GetMapInfoNum(num);
				if (!info.IsCityLock) mapID = info.MapID;
			}
			return mapID;
		}
	}

	public static bool IsLockContinent(int continentID)
	{
		ZBMapContinentInfo info;
		return !_Tree.MapContinentDic.TryGetValue(continentID, out info) || info.IsContinentLock;
	}

	public static void MapLockClear(int mapID)
	{
		ZBMapInfo info = GetMapInfo(mapID);
		if (info == null) return;

		info.IsCityLock = false;
		if (info.Parent != null) {
			info.Parent.IsNationLock = false;
			info.Parent.Parent.IsContinentLock = false;
		}
		if (info.DiffiultClear > 0 && info.RaidOpenID > 0) {
			RaidMapLockClear(info.RaidOpenID);
		}
	}

	static ZBMapRaidShipInfo GetShip(int raidIndex)
	{
		ZBMapRaidShipInfo ship;
		return _Tree.MapRaidShipDic.TryGetValue(900 + raidIndex, out ship) ? ship : null;
	}

	public static bool IsMapRaidLock(int raidIndex)
	{
		ZBMapRaidShipInfo ship = GetShip(raidIndex);
		return ship == null || ship.IsShipLock;
	}

	public static bool IsMapRaidClear(int raidIndex)
	{
		ZBMapRaidShipInfo ship = GetShip(raidIndex);
		if (ship == null) return false;
		foreach (ZBMapRaidAreaInfo area in ship.AreaTable.Values) {
			if (!IsMapRaidAreaClear(area.AreaID)) return false;
		}
		return true;
	}

	public static bool IsMapRaidAreaClear(int areaID)
	{
		ZBMapRaidShipInfo ship;
		if (!_Tree.MapRaidShipDic.TryGetValue(areaID / 100, out ship)) return false;
		ZBMapRaidAreaInfo area;
		if (!ship.AreaTable.TryGetValue(areaID, out area)) return false;
		foreach (ZBMapRaidInfo raid in area.MapRaidTable.Values) {
			if (!raid.IsClear) return false;
		}
		return true;
	}

	public static void RaidMapLockClear(int mapRaidID)
	{
		ZBMapRaidInfo info = GetMapRaidInfo(mapRaidID);
		if (info == null) return;

		info.IsMapRaidLock = false;
		info.Parent.IsAreaLock = false;
		info.Parent.Parent.IsShipLock = false;
	}

	public static void ClearMapRaidInfoNum(int num)
	{
		ZBMapRaidInfo info = GetMapRaidInfoNum(num);
		if (info != null) info.IsClear = true;
	}

	/// <summary>
	/// Locks and unclears every raid, then opens again the raids that cleared cities open; the
	/// server's raid list is applied on top of this.
	/// </summary>
	public static void LockMapRaidInfo()
	{
		foreach (ZBMapRaidShipInfo ship in _Tree.MapRaidShipDic.Values) {
			ship.IsShipLock = true;
			foreach (ZBMapRaidAreaInfo area in ship.AreaTable.Values) {
				area.IsAreaLock = true;
				foreach (ZBMapRaidInfo raid in area.MapRaidTable.Values) {
					raid.IsMapRaidLock = true;
					raid.IsClear = false;
				}
			}
		}
		foreach (ZBMapInfo map in _MapNumDic.Values) {
			if (map.DiffiultClear > 0 && map.RaidOpenID > 0) {
				RaidMapLockClear(map.RaidOpenID);
			}
		}
	}

	public static Dictionary<int, ZBMapNationInfo> GetCurrentNationDic()
	{
		ZBMapContinentInfo info;
		if (_Tree.MapContinentDic.TryGetValue(ZBSingletonObj<ZBUIManager>.Instance.CurrentContinentID, out info)) {
			return info.NationTable;
		}
		return new Dictionary<int, ZBMapNationInfo>();
	}

	public static Dictionary<int, ZBMapInfo> GetCurrentCityDic()
	{
		int nationID = ZBSingletonObj<ZBUIManager>.Instance.CurrentNationID;
		foreach (ZBMapContinentInfo continent in _Tree.MapContinentDic.Values) {
			ZBMapNationInfo nation;
			if (continent.NationTable.TryGetValue(nationID, out nation)) {
				return nation.CityTable;
			}
		}
		return new Dictionary<int, ZBMapInfo>();
	}

	public static Dictionary<int, ZBMapRaidAreaInfo> GetCurrentRaidAreaDic()
	{
		ZBMapRaidShipInfo ship;
		if (_Tree.MapRaidShipDic.TryGetValue(ZBSingletonObj<ZBUIManager>.Instance.CurrentContinentID, out ship)) {
			return ship.AreaTable;
		}
		return new Dictionary<int, ZBMapRaidAreaInfo>();
	}

	public static Dictionary<int, ZBMapRaidInfo> GetCurrentRaidInfoDic()
	{
		int areaID = ZBSingletonObj<ZBUIManager>.Instance.CurrentNationID;
		ZBMapRaidShipInfo ship;
		ZBMapRaidAreaInfo area;
		if (_Tree.MapRaidShipDic.TryGetValue(areaID / 100, out ship) && ship.AreaTable.TryGetValue(areaID, out area)) {
			return area.MapRaidTable;
		}
		return new Dictionary<int, ZBMapRaidInfo>();
	}
}
