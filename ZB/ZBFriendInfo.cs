/*
 * Describes one friend entry: identity, nickname, a zombie to show, last play time and a gift
 * cooldown. The default constructor shows the base man zombie; the map constructor picks a zombie
 * ID and level from the map number, or in raid mode from the current city instead. It then builds
 * ZBZombieInfo from the base zombie table, sets its level and passes it to the zombie inventory's
 * CheckLevel.
 */
using UnityEngine;
using System;

public class ZBFriendInfo
{
	public int UserIndex 			= 0;		//설치한 유저 Index
	public int HSPIndex				= 0;
	public string NickName;
	public ZBZombieInfo ZombieInfo;
	public TimeSpan LastGameTime;
	// The gift cooldown left, counted from the end time that it was set to, so it runs down between
	// the rebuilds of the friend list.
	public TimeSpan SendPillTime { get { return _SendPillEndTime - DateTime.Now; } set { _SendPillEndTime = DateTime.Now + value; } }
	/// <summary>
	/// Holds the default DateTime until SendPillTime is set, so the cooldown reads as a large
	/// negative span before that.
	/// </summary>
	private DateTime _SendPillEndTime;
	public bool IsMessage;
	public bool IsFriend			= false;
	
	public ZBFriendInfo()
	{
		UserIndex 			= 0;
		HSPIndex			= 0;
		NickName			= ZBStringTable.Get("DEFAULT_FRIEND_NAME");
		ZBBaseZombieInfo zbzInfo = ZBBaseZombieInfoTable.GetBaseZombieInfo(ZBID.ZOMBIE_MAN);
		ZombieInfo			= new ZBZombieInfo(zbzInfo);
		IsMessage			= true;
		IsFriend			= false;
	}
	
	public ZBFriendInfo(int MapIndex)
	{
		UserIndex 			= 0;
		HSPIndex			= 0;
		NickName			= ZBStringTable.Get("DEFAULT_FRIEND_NAME");
		int mapNum = 0;

		// Digits five to seven of the map index become the map number, e.g. 10203012 gives "012",
		// so 12; the index needs at least eight digits or Substring throws, and zero or a negative
		// index keeps map number 0.
		if (MapIndex > 0) {
			mapNum	= int.Parse(MapIndex.ToString().Substring(5, 3));
		}
		
		ZBBaseZombieInfo zbzInfo = null;
		int zombieID = ZBID.ZOMBIE_MAN;
		int level = 1;
		// In raid mode the map index is ignored and the first three digits of the current city ID
		// are used instead, e.g. a city ID of 90312345 gives 903; fewer than three digits makes
		// Substring throw.
		if(ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.GameMode.Equals(EZBGAMEMODE.E_RAID)){
			mapNum = int.Parse(ZBSingletonObj<ZBUIManager>.Instance.CurrentCityID.ToString().Substring(0, 3));
		}
		
		// Map numbers with no case, including 0, keep the base man zombie at level 1; the later
		// map groups raise the level to 3 and then to 5.
		switch(mapNum){
			case 1:
			case 2:
			case 3:
				zombieID = 100072;
				break;
			case 4:
			case 5: 
			case 6:
				zombieID = 100047;
				break;
			case 7:
			case 8:
				zombieID = 100051;
				break;
			case 9:
			case 10:
			case 11:
			case 901:
				zombieID = 140012;
				break;
			case 12:
			case 13:
				zombieID = 100074;
				break;
			case 14:
			case 15:
			case 16:
				zombieID = 130004;
				break;
			case 20:
			case 22:
			case 28:
				zombieID = 100084;
				break;
			case 19:
			case 21:
			case 23:
			case 25:	
			case 902:
				zombieID = 100079;
				level = 3;
				break;
			case 24:
			case 26:
			case 27:
				zombieID = 100054;
				level = 3;
				break;
			case 31:
			case 33:
			case 34:
			case 35:	
				zombieID = 100081;
				level = 3;
				break;
			case 29:
			case 30:
			case 32:
			case 38:	
				zombieID = 100053;
				level = 3;
				break;
			case 36:
			case 37:
			case 39:
			case 40:
			case 903:	
				zombieID = 100086;
				level = 3;
				break;
			case 41:
			case 42:
			case 43:
			case 44:
			case 904:
				zombieID = 100128;
				level = 3;
				break;
			case 45:
			case 46:
			case 47:
			case 48:
			case 49:
				zombieID = 130003;
				level = 3;
				break;
			case 50:
			case 51:
			case 52:
			case 56:
			case 905:
				zombieID = 100127;
				level = 5;
				break;
			case 54:
			case 55:
			case 58:
			case 59:
				zombieID = 140014;
				level = 5;
				break;
			case 53:
			case 57:
			case 60:
			case 61:
				zombieID = 100097;
				level = 5;
				break;
			case 62:
			case 63:
			case 64:
			case 65:
			case 67:
				zombieID = 100085;
				level = 5;
				break;
			case 66:
			case 68:
			case 69:
			case 70:
			case 71:
			case 906:
				zombieID = 100107;
				level = 5;
				break;
			case 72:
			case 73:
			case 74:
			case 75:
			case 77:
			case 78:
				zombieID = 140018;
				level = 5;
				break;
			case 76:
			case 79:
			case 80:
			case 81:
			case 82:
			case 86:
			case 907:
				zombieID = 130007;
				level = 5;
				break;
			case 83:
			case 84:
			case 85:
				zombieID = 100113;
				level = 5;
				break;
			case 87:
			case 88:
			case 89:
			case 90:
			case 908:
				zombieID = 100110;
				level = 5;
				break;
			case 91:
			case 92:
			case 93:
			case 94:
				zombieID = 100109;
				level = 5;
				break;
			case 95:
			case 96:
			case 97:
			case 98:
			case 909:
				zombieID = 100102;	
				level = 5;
				break;
							
		}
		
		zbzInfo = ZBBaseZombieInfoTable.GetBaseZombieInfo(zombieID);
		ZombieInfo			= new ZBZombieInfo(zbzInfo);
		// The level is set after construction, so CheckLevel is given the finished ZombieInfo.
		ZombieInfo.Level	= level;
		ZBSingletonObj<ZBApp>.Instance.UserData.ZombieInven.CheckLevel(ZombieInfo);
		IsMessage			= true;
		IsFriend			= false;
	}
};
