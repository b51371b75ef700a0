/*
 * Builds and serves a fixed, static lookup from group ids 1 to 14 to ZBCivilianGroupInfo objects,
 * each filled with a list of integer ids. Setup clears the shared dictionary and refills it, and
 * GetCivilianGroupInfo only reads it. Lookups made before Setup runs find an empty table and
 * return null.
 */
using System.Collections.Generic;

public static class ZBCivilianGroupInfoTable
{
	/// <summary>
	/// Shared by every caller and keyed by group id; it stays empty until Setup fills it.
	/// </summary>
	private static Dictionary<int,ZBCivilianGroupInfo> _CivilianGroupInfoDic = new Dictionary<int, ZBCivilianGroupInfo>();
	/// <summary>
	/// An unknown id gives null rather than an exception, so callers must check the result.
	/// </summary>
	public static ZBCivilianGroupInfo GetCivilianGroupInfo(int id)
    {
        ZBCivilianGroupInfo info;
		if(_CivilianGroupInfoDic.TryGetValue(id, out info))
		{
			return info;
		}
        return null;
    }

	/// <summary>
	/// Dictionary.Add throws on a key that is already present, so each group id may be added only
	/// once per Setup run.
	/// </summary>
	private static void AddCivilianGroupInfo(int id,ZBCivilianGroupInfo info)
    {
		_CivilianGroupInfoDic.Add(id,info);
    }

	private static void  Init()
	{
		_CivilianGroupInfoDic.Clear();
	}

	public static void  Setup()
	{
		// Clearing first lets Setup run again; without it, a second call would throw when it
		// re-adds id 1.
		Init();
		// Each group gets a new instance, so no two entries share one object.
		ZBCivilianGroupInfo info = null;
		info = new ZBCivilianGroupInfo(); info.Add(210001); info.Add(210003); info.Add(210004);
		AddCivilianGroupInfo(1,info);

		info = new ZBCivilianGroupInfo(); info.Add(220001); info.Add(220003); info.Add(220004);
		AddCivilianGroupInfo(2,info);

		info = new ZBCivilianGroupInfo(); info.Add(210005); info.Add(210006); info.Add(210007);
		AddCivilianGroupInfo(3,info);

		info = new ZBCivilianGroupInfo(); info.Add(220005); info.Add(220006); info.Add(220007);
		AddCivilianGroupInfo(4,info);

		info = new ZBCivilianGroupInfo(); info.Add(210008); info.Add(210009); info.Add(210010);
		AddCivilianGroupInfo(5,info);

		info = new ZBCivilianGroupInfo(); info.Add(220008); info.Add(220009); info.Add(220010);
		AddCivilianGroupInfo(6,info);

		// Groups 7 to 12 join two of the three-value sets above; for example, group 7 holds the
		// values of groups 1 and 3.
		info = new ZBCivilianGroupInfo(); info.Add(210001); info.Add(210003); info.Add(210004); info.Add(210005); info.Add(210006); info.Add(210007);
		AddCivilianGroupInfo(7,info);

		info = new ZBCivilianGroupInfo(); info.Add(220001); info.Add(220003); info.Add(220004); info.Add(220005); info.Add(220006); info.Add(220007);
		AddCivilianGroupInfo(8,info);

		info = new ZBCivilianGroupInfo(); info.Add(210001); info.Add(210003); info.Add(210004); info.Add(210008); info.Add(210009); info.Add(210010);
		AddCivilianGroupInfo(9,info);

		info = new ZBCivilianGroupInfo(); info.Add(220001); info.Add(220003); info.Add(220004); info.Add(220008); info.Add(220009); info.Add(220010);
		AddCivilianGroupInfo(10,info);

		info = new ZBCivilianGroupInfo(); info.Add(210005); info.Add(210006); info.Add(210007); info.Add(210008); info.Add(210009); info.Add(210010);
		AddCivilianGroupInfo(11,info);

		info = new ZBCivilianGroupInfo(); info.Add(220005); info.Add(220006); info.Add(220007); info.Add(220008); info.Add(220009); info.Add(220010);
		AddCivilianGroupInfo(12,info);

		// Groups 13 and 14 each join three of the earlier sets: 13 holds the values of groups 1, 3
		// and 5, and 14 those of groups 2, 4 and 6.
		info = new ZBCivilianGroupInfo(); info.Add(210001); info.Add(210003); info.Add(210004); info.Add(210005); info.Add(210006); info.Add(210007); info.Add(210008); info.Add(210009); info.Add(210010);
		AddCivilianGroupInfo(13,info);

		info = new ZBCivilianGroupInfo(); info.Add(220001); info.Add(220003); info.Add(220004); info.Add(220005); info.Add(220006); info.Add(220007); info.Add(220008); info.Add(220009); info.Add(220010);
		AddCivilianGroupInfo(14,info);

	}
}
