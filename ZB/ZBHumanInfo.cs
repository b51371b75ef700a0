using System;
using UnityEngine;

/// <summary>
/// Live human stats plus spawn counters held in sec_int.
/// </summary>
[Serializable]
public class ZBHumanInfo : ZBCharacterInfo
{
	// 캐릭터 종류.
	public EHumanType HumanType = EHumanType.Normal;
	// 스폰해야 할 총 숫자. 값으로 쓸 떈 /100 연산해서 사용.
	private sec_int _TotSpawnCount = new sec_int();
	// 현재 스폰되어 있는 숫자. 값으로 쓸 떈 /100 연산해서 사용.
	private sec_int _CurSpawnCount = new sec_int();

	public ZBHumanInfo()
	{
		Init();
	}

	// 스폰해야 할 총 숫자. 값으로 쓸 떈 /100 연산해서 사용.
	public int TotSpawnCount
	{
		// Stored scaled by 100; divide by 100 for the count.
		get		{ return _TotSpawnCount.val; }
		set		{ _TotSpawnCount.val = value; }
	}

	// 현재 스폰되어 있는 숫자. 값으로 쓸 떈 /100 연산해서 사용.
	public int CurSpawnCount
	{
		get		{ return _CurSpawnCount.val; }
		set		{ _CurSpawnCount.val = value; }
	}

	private void Init()
	{
		HumanType = EHumanType.Normal;
		_TotSpawnCount.val = 0;
		_CurSpawnCount.val = 0;
	}

	/// <summary>
	/// Base reset runs first, then the human fields are cleared.
	/// </summary>
	public override void Reset()
	{
		base.Reset();
		Init();
	}
};
