/*
 * Current map and mode; Init resets map ID, map mode and game mode but leaves MapNationID
 * unchanged.
 */
using UnityEngine;

public class ZBGameInfo
{
	// 플레이 중인 맵 아이디.
	public int MapID;
	public int MapNationID;
	public int MapMode;
	public EZBGAMEMODE GameMode;
	public ZBGameInfo()
	{
		Init();
	}

	public void Init()
	{
		MapID = 0;
		MapMode = 0;
		GameMode = EZBGAMEMODE.E_NORMAL;
	}
};
