/*
 * Plain data holders for spawning characters. ZBStartHumanInfo pairs a character ID with an info
 * index. ZBSpawnInfo carries one spawn entry's settings plus its running spawn count and last
 * spawn time, and Reset returns all of these to defaults.
 */
using UnityEngine;

public struct ZBStartHumanInfo
{
	public int CharID;
	public int CharInfoIndex;

	public ZBStartHumanInfo(int cid, int cii)
	{
		CharID = cid;
		CharInfoIndex = cii;
	}

	/// <summary>
	/// A shared value with both fields set to zero.
	/// </summary>
	public static ZBStartHumanInfo Null = new ZBStartHumanInfo(0, 0);
}

[System.Serializable]
public class ZBSpawnInfo
{
	public int SpawnCount;
	public int RegenPointID;
	public float SpawnInterval;

	private int _CharID;		//-- 캐릭터(힉샌은 아니지만) 유니크 인덱스
	private int _CharInfoIndex;
	/// <summary>
	/// The running counter and timestamp are kept in sec_int and sec_float wrappers, and the
	/// properties below read and write them through .val.
	/// </summary>
	private sec_int _CurSpawnCount = new sec_int();
	private sec_float _LastSpawnTime = new sec_float();

	public ZBSpawnCond SpawnCond = new ZBSpawnCond();

	public int CharID
	{
		get { return _CharID; }
		set { _CharID = value; }
	}

	public int CharInfoIndex
	{
		get { return _CharInfoIndex; }
		set { _CharInfoIndex = value; }
	}

	public int CurSpawnCount
	{
		get { return _CurSpawnCount.val; }
		set { _CurSpawnCount.val = value; }
	}

	public float LastSpawnTime
	{
		get { return _LastSpawnTime.val; }
		set { _LastSpawnTime.val = value; }
	}

	public void Reset()
	{
		SpawnCount = 1;
		RegenPointID = 0;
		SpawnInterval = 0.0f;
		// Reset defaults to ZBID.HUMAN_MAN, with a spawn count of 1 and no interval.
		_CharID = ZBID.HUMAN_MAN;		// NorMan ID
		_CharInfoIndex = 0;
		_CurSpawnCount.val = 0;
		_LastSpawnTime.val = 0.0f;

		// The spawn conditions are reset together with the entry.
		SpawnCond.Reset();
	}
}
