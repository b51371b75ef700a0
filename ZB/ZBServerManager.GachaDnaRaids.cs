using UnityEngine;
using System;
using SimpleJSON;

using Random = UnityEngine.Random;


public partial class ZBServerManager : ZBSingletonObj<ZBServerManager>
{
	// -------------------------------------
	// 가챠에서 좀비를 뽑았다.. 왝;;
	void OnGachaZombie()
	{
		// Cleared before the try block, so the flag is reset even when the reply is an error or
		// parsing throws.
		IsCachaZombie = false;

		try
		{
			JSONNode rootNode;
			// The response is checked against the client key of the request that produced it and
			// the gacha response salt name; rootNode is only used after the status passes.
			int error = CheckResData(_CurReqInfo.www.text, _CurReqInfo.Data.ClientKey, "GACHA_ZOMBIE_RES_SALT", out rootNode);
			if (IsErrorStatus(error))
			{
				RequestError(error);
				return;
			}
			// -----------------------------------------
			// 좀비를 추가한다
			ZBBaseZombieInfo zombieInfoOrigin = ZBBaseZombieInfoTable.GetBaseZombieInfo((int)rootNode["zombie_info"]["type"]);
			// If the zombie type is not in the base table, no zombie is added and no GACHA_ZOMBIE
			// message is sent, but the currency fields below are still applied.
			if (zombieInfoOrigin != null)
			{
				ZBZombieInfo zombieInfo = new ZBZombieInfo( zombieInfoOrigin );
				zombieInfo.Index = (int)rootNode["zombie_info"]["index"];
				zombieInfo.Level = (int)rootNode["zombie_info"]["level"];
				zombieInfo.Expoint = (int)rootNode["zombie_info"]["exp"];
				zombieInfo.MaxLevel = (int)rootNode["zombie_info"]["max_level"];
				zombieInfo.SkillLevel = (int)rootNode["zombie_info"]["skill_level"];
				
				// CheckLevel runs on the fully filled info before it enters the inventory, so the
				// stored entry already reflects its result.
				ZBSingletonObj<ZBApp>.Instance.UserData.ZombieInven.CheckLevel(zombieInfo);
				ZBSingletonObj<ZBApp>.Instance.UserData.ZombieInven.AddZombieInfo(zombieInfo);
				
				ZBMessenger<ZBZombieInfo>.Broadcast( ZBMsgID.GACHA_ZOMBIE, zombieInfo );
			}

			// These are absolute totals from the server and overwrite the local values rather than
			// adding to them.
			ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.Gold				= (int)rootNode["user_gold_count"];
			ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.Gem				= (int)rootNode["user_gem_count"];
			ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.RP				= (int)rootNode["user_relationship_point"];
			ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.ChooseGemCnt		= (int)rootNode["gacha_count_deluxe"];
		}
		catch (Exception ex)
		{
			CriticalError(ERR_UNKNOWN, ex);
		}
	}

	// -------------------------------------
	// DNA 조합하기
	public void SendInstallDNA(int zombieIdx, ZBSoulInfo dna1, ZBSoulInfo dna2, ZBSoulInfo dna3)
	{
		// A null socket argument is sent as 0, so the server always receives exactly three entries
		// in the order dna1, dna2, dna3.
		int dna1Idx = dna1!=null ? dna1.SoulIndex : 0;
		int dna2Idx = dna2!=null ? dna2.SoulIndex : 0;
		int dna3Idx = dna3!=null ? dna3.SoulIndex : 0;
		
		ReqData reqData = new ReqData(_JSPInstallDNA, OnInstallDNA);
		// The key must exist before it goes into the form and the hash; the response check later
		// uses the same key.
		reqData.ClientKey = GetNewClientKey();

		WWWForm wForm = new WWWForm();
		wForm.AddField("user_index", ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserIndex);
		wForm.AddField("user_zombie_index", zombieIdx);
		JSONArray arry = new JSONArray();
		arry.Add(new JSONData(dna1Idx));
		arry.Add(new JSONData(dna2Idx));
		arry.Add(new JSONData(dna3Idx));
		// The same serialized string is both posted and used in the hash, so the two cannot differ
		// in formatting.
		string soulList = arry.ToString();
		wForm.AddField("user_soul_list", soulList);
		wForm.AddField("client_key", reqData.ClientKey);

		reqData.wwwForm = wForm;
		// The hash is the zombie index, the soul list text, the client key and the salt name
		// joined in that order.
		reqData.HashStr = zombieIdx.ToString() + soulList + reqData.ClientKey + "INSTALL_DNA_REQ_SALT";

		_ReqDataQ.Enqueue(reqData);
	}

	void OnInstallDNA()
	{
		try
		{
			JSONNode rootNode;
			int error = CheckResData(_CurReqInfo.www.text, _CurReqInfo.Data.ClientKey, "INSTALL_DNA_RES_SALT", out rootNode);
			if (IsErrorStatus(error))
			{
				RequestError(error);
				return;
			}
			// -----------------------------------------
			// user_zombie_index
			ZBZombieInfo zonbieInfo = ZBSingletonObj<ZBApp>.Instance.UserData.ZombieInven.GetZombieInfoIndex((int)rootNode["zombie_info"]["index"]);

			// -----------------------------------------
			// socket_info
			JSONArray socketNode = rootNode["zombie_info"]["socket_info"] as JSONArray;
			if (socketNode != null)
			{
				// Only as many sockets are filled as the zombie has; extra server entries are
				// ignored and sockets with no entry keep their earlier soul.
				for (int i=0; i<socketNode.Count && i<zonbieInfo.SoketCount; i++)
				{
					JSONClass info = socketNode[i] as JSONClass;
					if (info != null)
					{
						ZBSoulInfo sinfo = new ZBSoulInfo();
						sinfo.SoulIndex = (int)info["index"];
						sinfo.SoulType = (int)info["type"];
						sinfo.Exp = (int)info["exp"];
						zonbieInfo.Soulinfo[i] = sinfo;
					}
				}
			}

			// -----------------------------------------
			// soul_info
			ZBSingletonObj<ZBApp>.Instance.UserData.SoulInven.SoulInvenList.Clear();
			JSONArray soulNode = rootNode["soul_info"] as JSONArray;
			if (soulNode != null)
			{
				for (int i=0; i<soulNode.Count; i++)
				{
					JSONClass info = soulNode[i] as JSONClass;
					if (info != null)
					{
						ZBSoulInfo sinfo = new ZBSoulInfo();
						sinfo.SoulType = (int)info["type"];
						sinfo.SoulIndex = (int)info["index"];
						// The server's created_time value is stored in GetNum.
						sinfo.GetNum = (int)info["created_time"];
						sinfo.Exp = (int)info["exp"];

						ZBSingletonObj<ZBApp>.Instance.UserData.SoulInven.AddSoulInfo(sinfo);

					}
				}
			}

			// 확인용
			PlayerPrefs.SetInt("DNA", ZBSingletonObj<ZBApp>.Instance.UserData.SoulInven.SoulInvenList.Count);
			
			ZBMessenger.Broadcast( ZBMsgID.INSTALL_DNA );
		}
		catch (Exception ex)
		{
			CriticalError(ERR_UNKNOWN, ex);
		}
	}

	// -------------------------------------
	// 레이드전 게임 시작하기
	public void SendReadyRaid()
	{			
		// The map number sent is three digits taken from position 5 of MapID's decimal text; for
		// example MapID 10203004 gives "004" and so 4. MapID text shorter than eight characters
		// makes Substring throw, and this line is outside any try block.
		int mapId = int.Parse(ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.MapID.ToString().Substring(5, 3));
			
		ReqData reqData = new ReqData(_JSPReadyRaid, OnReadyRaid );
		reqData.ClientKey = GetNewClientKey();

		WWWForm wForm = new WWWForm();
		wForm.AddField("user_index", ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserIndex);
		wForm.AddField("raid_map_index", mapId);
		// boss_hp is the configured maximum for the current map, not its remaining HP.
		wForm.AddField("boss_hp", (int)ZBMapInfoTable.GetMapRaidInfo( ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.MapID ).BossMaxHP);

		wForm.AddField("client_key", reqData.ClientKey);

		reqData.wwwForm = wForm;
		// Unlike the other raid requests, this hash starts with the user index before the map
		// number.
		reqData.HashStr = ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserIndex.ToString() + mapId + reqData.ClientKey + "READY_RAID_REQ_SALT";

		_ReqDataQ.Enqueue(reqData);
	}
	
	void OnReadyRaid()
	{		
		try
		{
			JSONNode rootNode;
			int error = CheckResData(_CurReqInfo.www.text, _CurReqInfo.Data.ClientKey, "READY_RAID_RES_SALT", out rootNode);
			// This status is tested before the generic IsErrorStatus check so it gets its own
			// handling: the raid list is synced, a message is shown and the player is sent back to
			// the lobby.
			if (error.Equals(ZBRS.STATUS_ALEADY))
			{
				ZBSingletonObj<ZBUIManager>.Instance.ShowMessageOk(ZBStringTable.Get("MAP_CLEAR_ERROR"));
				
				// Each raid_list entry is taken as damage dealt to the boss of the map at that
				// position in the raid table.
				JSONArray raidListNode = rootNode["raid_list"] as JSONArray;
				if (raidListNode != null)
				{
					for (int i=0; i<raidListNode.Count; i++)
					{
						ZBMapRaidInfo mapRaidInfo = ZBMapInfoTable.GetMapRaidInfoNum(i);
						if (mapRaidInfo != null)
						{
							// 보스 HP 를 받아온다.
							mapRaidInfo.BossHP = mapRaidInfo.BossMaxHP - (int)raidListNode[i];
							
							// A map counts as cleared only when it is unlocked and its damage
							// reaches the maximum; with BossMaxHP 1000, an entry of 1000 or more
							// clears it.
							if( !mapRaidInfo.IsMapRaidLock && (int)raidListNode[i] >= mapRaidInfo.BossMaxHP ) // 보스 클리어
							{
								ZBMapInfoTable.ClearMapRaidInfoNum(i); // 클리어					

								if( raidListNode.Count >= i+1 ) // 다음 맵을 언락함
								{
									ZBMapRaidInfo nextMapRaidInfo = ZBMapInfoTable.GetMapRaidInfoNum(i+1);
									if( nextMapRaidInfo != null )
									{
										// The next map is unlocked only when both maps share the
										// same Parent.Parent, so clearing the last map of one
										// group does not unlock the first map of the next.
										if( mapRaidInfo.Parent.Parent == nextMapRaidInfo.Parent.Parent )
											ZBMapInfoTable.RaidMapLockClear(nextMapRaidInfo.MapRaidID);
									}
								}
							}
						}
					}
				}
				
				ZBSingletonObj<ZBUIManager>.Instance.GotoLobby();
				
				return;
			}
			if (IsErrorStatus(error))
			{
				RequestError(error);
				return;
			}

			// The next free ticket time arrives as a string and is parsed to a long; a missing or
			// non-numeric value throws and ends in CriticalError.
			ZBSingletonObj<ZBApp>.Instance.GameData.RaidTickTime = long.Parse( (string)rootNode["next_free_raid_ticket_update_time"] );
			ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.RaidTicket = (int)rootNode["raid_count"];
			
			// The ready screen opens only after the ticket time and count are stored.
			ZBSingletonObj<ZBUIManager>.Instance.GotoReady();
			
		}
		catch (Exception ex)
		{
			CriticalError(ERR_UNKNOWN, ex);
		}
	}

	// -------------------------------------
	// 레이드전 게임 시작하기
	public void SendStartRaid(int friendIndex)
	{		
		// Same three-digit map number derivation as in SendReadyRaid.
		int mapId = int.Parse(ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.MapID.ToString().Substring(5, 3));
			
		ReqData reqData = new ReqData(_JSPStartRaid, OnStartRaid);
		reqData.ClientKey = GetNewClientKey();

		WWWForm wForm = new WWWForm();
		wForm.AddField("user_index", ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserIndex);
		wForm.AddField("raid_map_index", mapId);
		wForm.AddField("friend_index", friendIndex);
		wForm.AddField("boss_hp", (int)ZBMapInfoTable.GetMapRaidInfo( ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.MapID ).BossMaxHP);
		ZBItemSlot itemslot = ZBSingletonObj<ZBApp>.Instance.UserData.ItemSlot;
		// One entry per item slot in slot order, with 0 for an empty slot; slots holding item 12,
		// nothing and item 7 send 12, 0 and 7.
		JSONArray arry = new JSONArray();
		for (int i = 0; i < ZBItemSlot.NUM_SLOTS; i++)
		{
			if (itemslot.ItemSlotList[i] != null)
				arry.Add(new JSONData(itemslot.ItemSlotList[i].ItemID));
			else
				arry.Add(new JSONData(0));
		}
		string item = arry.ToString();
		wForm.AddField("in_game_items", item);
		wForm.AddField("client_key", reqData.ClientKey);

		reqData.wwwForm = wForm;
		// The hash covers the map number, the item list text and the client key, but not
		// friend_index or boss_hp.
		reqData.HashStr = mapId.ToString() + item + reqData.ClientKey + "START_RAID_REQ_SALT";

		_ReqDataQ.Enqueue(reqData);
	}

	void OnStartRaid()
	{		
		try
		{
			JSONNode rootNode;
			int error = CheckResData(_CurReqInfo.www.text, _CurReqInfo.Data.ClientKey, "START_RAID_RES_SALT", out rootNode);
			// Not enough gems only shows a message and stays on the current screen; the statuses
			// below also leave the screen.
			if (error.Equals(ZBRS.STATUS_NOT_ENOUGH_GEM))
			{
				ZBSingletonObj<ZBUIManager>.Instance.ShowMessageOk(ZBStringTable.Get("GEM_ERROR"));
				return;
			}
			// Not ready shows a message and returns to the lobby without touching any stored data.
			if (error.Equals(ZBRS.STATUS_NOT_READY))
			{
				ZBSingletonObj<ZBUIManager>.Instance.ShowMessageOk(ZBStringTable.Get("START_RAID_ERROR"));
				ZBSingletonObj<ZBUIManager>.Instance.GotoLobby();
				return;
			}
			// Same raid-list sync as in OnReadyRaid: boss HP from each entry, clear fully damaged
			// unlocked maps, unlock the next map in the same group, then go to the lobby.
			if (error.Equals(ZBRS.STATUS_ALEADY))
			{
				ZBSingletonObj<ZBUIManager>.Instance.ShowMessageOk(ZBStringTable.Get("MAP_CLEAR_ERROR"));
				
				JSONArray raidListNode = rootNode["raid_list"] as JSONArray;
				if (raidListNode != null)
				{
					for (int i=0; i<raidListNode.Count; i++)
					{
						ZBMapRaidInfo mapRaidInfo = ZBMapInfoTable.GetMapRaidInfoNum(i);
						if (mapRaidInfo != null)
						{
							// 보스 HP 를 받아온다.
							mapRaidInfo.BossHP = mapRaidInfo.BossMaxHP - (int)raidListNode[i];
							
							if( !mapRaidInfo.IsMapRaidLock && (int)raidListNode[i] >= mapRaidInfo.BossMaxHP ) // 보스 클리어
							{
								ZBMapInfoTable.ClearMapRaidInfoNum(i); // 클리어					

								if( raidListNode.Count >= i+1 ) // 다음 맵을 언락함
								{
									ZBMapRaidInfo nextMapRaidInfo = ZBMapInfoTable.GetMapRaidInfoNum(i+1);
									if( nextMapRaidInfo != null )
									{
										if( mapRaidInfo.Parent.Parent == nextMapRaidInfo.Parent.Parent )
											ZBMapInfoTable.RaidMapLockClear(nextMapRaidInfo.MapRaidID);
									}
								}
							}
						}
					}
				}
				
				ZBSingletonObj<ZBUIManager>.Instance.GotoLobby();
				
				return;
			}
			if (IsErrorStatus(error))
			{
				RequestError(error);
				return;
			}
			
			// The helper zombie is built only from server data and handed to SetFriendZombie; it
			// is not added to the player's own inventory.
			JSONClass friendZombieInfoNode = rootNode["friends_zombie_info"] as JSONClass;
			if (friendZombieInfoNode != null)
			{
				ZBBaseZombieInfo baseZombie = ZBBaseZombieInfoTable.GetBaseZombieInfo((int)friendZombieInfoNode["type"]);
				if (baseZombie != null)
				{
					ZBZombieInfo zombie = new ZBZombieInfo( baseZombie );
					zombie.Index = (int)friendZombieInfoNode["index"];
					zombie.Level = (int)friendZombieInfoNode["level"];
					zombie.SkillLevel = (int)friendZombieInfoNode["skill_level"];
					
					ZBSingletonObj<ZBApp>.Instance.UserData.ZombieInven.CheckLevel(zombie);

					JSONArray socketNode = friendZombieInfoNode["socket_info"] as JSONArray;
					if (socketNode != null)
					{
						// Sockets are filled up to the zombie's SoketCount, as in OnInstallDNA,
						// but this path also keeps created_time in GetNum.
						for (int i=0; i<socketNode.Count && i < zombie.SoketCount; i++)
						{
							JSONClass info = socketNode[i] as JSONClass;
							if (info != null)
							{
								ZBSoulInfo soul = new ZBSoulInfo();
								soul.SoulIndex = (int)info["index"];
								soul.SoulType = (int)info["type"];
								soul.Exp = (int)info["exp"];
								soul.GetNum = (int)info["created_time"];
								zombie.Soulinfo[i] = soul;
							}
						}
					}
					ZBSingletonObj<ZBApp>.Instance.UserData.ZombieInven.SetFriendZombie( zombie );	
				}
			}
			JSONArray itemInfoJSONArray = rootNode["item_info"] as JSONArray;
			if (itemInfoJSONArray != null)
			{
				for (int i=0; i<itemInfoJSONArray.Count; i++)
				{
					JSONClass itemInfo = itemInfoJSONArray[i] as JSONClass;
					if (itemInfo != null)
					{
						// Item entries change the shared item table objects in place; indexes not
						// found in the table are skipped.
						ZBItemInfo item = ZBItemInfoTable.GetItemInfo((int)itemInfo["index"]);
						if (item != null)
						{
							item.Count = (int)itemInfo["count"];
							item.ItemLevel = (int)itemInfo["level"];
						}
					}
				}
			}
			
			ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.Gold		     = (int)rootNode["user_gold_count"];
			ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.RaidTicket	     = (int)rootNode["raid_count"];
			ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.Gem			 = (int)rootNode["user_gem_count"];
			ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.RP			     = (int)rootNode["user_relationship_point"];

			// 보스 HP 를 받아온다.
			ZBMapInfoTable.GetMapRaidInfo( ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.MapID ).BossHP = ZBMapInfoTable.GetMapRaidInfo( ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.MapID ).BossMaxHP - (int)rootNode["boss_hp"];
			
			// The game starts only after the friend zombie, items, currencies and boss HP are all
			// set.
			ZBSingletonObj<ZBUIManager>.Instance.GotoStartGame();
			
		}
		catch (Exception ex)
		{
			CriticalError(ERR_UNKNOWN, ex);
		}
	}

	

	// -------------------------------------
	// 게임 끝났으니 정보 전달하기
	public void SendEndRaid()
	{		
		// Same three-digit map number derivation as in SendReadyRaid.
		int mapId = int.Parse(ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.MapID.ToString().Substring(5, 3));

		ReqData reqData = new ReqData(_JSPEndRaid, OnEndRaid);
		reqData.ClientKey = GetNewClientKey();

		WWWForm wForm = new WWWForm();
		wForm.AddField("user_index", ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserIndex);
		wForm.AddField("raid_map_index", mapId);
		
		ZBGameResult gameResultOrigin = ZBSingletonObj<ZBApp>.Instance.GameData.GameResult;
		
		JSONArray arry = new JSONArray();
		// Each row sends a killed character id and its count, in the order they sit in
		// KillHumanInfos.
		for (int i=0; i<gameResultOrigin.KillHumanInfos.Count; i++)
		{
			ZBKillHumanInfo data = gameResultOrigin.KillHumanInfos[i];
			JSONClass rowNode = new JSONClass();
			rowNode["index"] = new JSONData(data.CharID);
			rowNode["count"] = new JSONData(data.Count);
			arry.Add(rowNode);
		}
		
		string strKilled = arry.ToString();
		wForm.AddField("killed", strKilled);
		wForm.AddField("killed_by_item", gameResultOrigin.TotNumDeadHumansByItem.val);
		wForm.AddField("time", (int)gameResultOrigin.BattleTime.val);
		wForm.AddField("boss_hp", (int)ZBMapInfoTable.GetMapRaidInfo( ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.MapID ).BossMaxHP);
		// Damage dealt this battle is start HP minus end HP, truncated to int; a start of 800 and
		// an end of 350 sends 450.
		wForm.AddField("decreased_boss_hp", (int)(gameResultOrigin.StartBossHP.val - gameResultOrigin.EndBossHP.val) );
		wForm.AddField("gold", gameResultOrigin.TotEarnedGold.val);
		// The gem field is always sent as 0.
		wForm.AddField("gem", 0);
		wForm.AddField("client_key", reqData.ClientKey);

		reqData.wwwForm = wForm;
		// Only the map number, the kill list text and the client key enter the hash, so the other
		// fields are not part of it.
		reqData.HashStr = mapId.ToString() + strKilled + reqData.ClientKey + "END_RAID_REQ_SALT";

		_ReqDataQ.Enqueue(reqData);
	}

	void OnEndRaid()
	{		
		try
		{
			JSONNode rootNode;
			int error = CheckResData(_CurReqInfo.www.text, _CurReqInfo.Data.ClientKey, "END_RAID_RES_SALT", out rootNode);
			
			// For these two statuses no result is applied and no END_GAME is sent; SendGetRaidList
			// is queued to refresh the raid state.
			if (error.Equals(ZBRS.STATUS_NOT_READY) || error.Equals(ZBRS.STATUS_TIMEOUT))
			{
				SendGetRaidList();
				
				return;
			}
			// An already-handled end still broadcasts END_GAME so the result flow continues, but
			// skips every data update.
			if (error.Equals(ZBRS.STATUS_ALEADY))
			{
				ZBMessenger.Broadcast( ZBMsgID.END_GAME );
				
				return;
			}
			if (IsErrorStatus(error))
			{
				RequestError(error);
				return;
			}
			
			ZBGameResult gr = ZBSingletonObj<ZBApp>.Instance.GameData.GameResult;
			
			// Runs the same raid-list sync as the ALEADY branches of the ready and start handlers,
			// here on success.
			JSONArray raidListNode = rootNode["raid_list"] as JSONArray;
			if (raidListNode != null)
			{
				for (int i=0; i<raidListNode.Count; i++)
				{
					ZBMapRaidInfo mapRaidInfo = ZBMapInfoTable.GetMapRaidInfoNum(i);
					if (mapRaidInfo != null)
					{
						// 보스 HP 를 받아온다.
						mapRaidInfo.BossHP = mapRaidInfo.BossMaxHP - (int)raidListNode[i];
						
						if( !mapRaidInfo.IsMapRaidLock && (int)raidListNode[i] >= mapRaidInfo.BossMaxHP ) // 보스 클리어
						{
							ZBMapInfoTable.ClearMapRaidInfoNum(i); // 클리어					
	
							if( raidListNode.Count >= i+1 ) // 다음 맵을 언락함
							{
								ZBMapRaidInfo nextMapRaidInfo = ZBMapInfoTable.GetMapRaidInfoNum(i+1);
								if( nextMapRaidInfo != null )
								{
									if( mapRaidInfo.Parent.Parent == nextMapRaidInfo.Parent.Parent )
										ZBMapInfoTable.RaidMapLockClear(nextMapRaidInfo.MapRaidID);
								}
							}
						}
					}
				}
			}
			
			// The event flag and percent are set only when bonus gold is positive; otherwise they
			// keep whatever value they had.
			if( (int)rootNode["gold_extra"] > 0 )
			{
				gr.bEvent = true;
				gr.EventPercent = (int)rootNode["gold_extra_ratio"];
			}

			// The bonus is added to the battle's earned gold, while the user's gold total below is
			// replaced by the server value.
			gr.TotEarnedGold.val += (int)rootNode["gold_extra"];// 서버에서 추가로 계산된 골드
			ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.Gold		     = (int)rootNode["gold"];
			ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.Gem			 = (int)rootNode["gem"];
			// KillCnt is replaced with the server total rather than increased locally.
			ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.KillCnt		     = (int)rootNode["killed_total"];
			
			ZBMessenger.Broadcast( ZBMsgID.END_GAME );
		}
		catch (Exception ex)
		{
			CriticalError(ERR_UNKNOWN, ex);
		}
	}
	
	// 레이드도구
	public void SendSendReqForRaidHelp(int friendIdx01, int friendIdx02, int friendIdx03, int friendIdx04, int friendIdx05)
	{		
		// Same three-digit map number derivation as in SendReadyRaid.
		int mapId = int.Parse(ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.MapID.ToString().Substring(5, 3));
			
		ReqData reqData = new ReqData(_JSPSendReqForRaidHelp, OnSendReqForRaidHelp);
		reqData.ClientKey = GetNewClientKey();

		WWWForm wForm = new WWWForm();
		wForm.AddField("user_index", ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserIndex);
		wForm.AddField("raid_map_index", mapId);
		// Always five friend fields are sent; callers pass as many friend indexes as they have in
		// these positions.
		wForm.AddField("friend_index_01", friendIdx01);
		wForm.AddField("friend_index_02", friendIdx02);
		wForm.AddField("friend_index_03", friendIdx03);
		wForm.AddField("friend_index_04", friendIdx04);
		wForm.AddField("friend_index_05", friendIdx05);
		wForm.AddField("client_key", reqData.ClientKey);

		reqData.wwwForm = wForm;
		// Of the five friend fields, only friendIdx01 is part of the hash, together with the map
		// number and client key.
		reqData.HashStr = mapId.ToString() + friendIdx01.ToString() + reqData.ClientKey + "RAID_HELP_REQUEST_REQ_SALT";

		_ReqDataQ.Enqueue(reqData);
	}
	
	void OnSendReqForRaidHelp()
	{		
		try
		{
			JSONNode rootNode;
			int error = CheckResData(_CurReqInfo.www.text, _CurReqInfo.Data.ClientKey, "RAID_HELP_REQUEST_RES_SALT", out rootNode);
			if (IsErrorStatus(error))
			{
				RequestError(error);
				return;
			}

			// Success only broadcasts RAID_HELP_OK; the reply body is not read for any data.
			ZBMessenger.Broadcast( ZBMsgID.RAID_HELP_OK );
			
		}
		catch (Exception ex)
		{
			CriticalError(ERR_UNKNOWN, ex);
		}
	}
	
	public void SendStartRaidHelp(int friendIndex, int msgIndex)
	{		
		ReqData reqData = new ReqData(_JSPStartRaidHelp, OnStartRaidHelp);
		reqData.ClientKey = GetNewClientKey();

		WWWForm wForm = new WWWForm();
		wForm.AddField("user_index", ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserIndex);
		// No map number is sent; the server identifies the raid by message_index, while boss_hp
		// still comes from the client's current MapID.
		wForm.AddField("boss_hp", (int)ZBMapInfoTable.GetMapRaidInfo( ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.MapID ).BossMaxHP);
		wForm.AddField("friend_index", friendIndex);
		wForm.AddField("message_index", msgIndex);
		ZBItemSlot itemslot = ZBSingletonObj<ZBApp>.Instance.UserData.ItemSlot;
		JSONArray arry = new JSONArray();
		// Builds the slot list the same way as SendStartRaid, one entry per slot with 0 for empty.
		for (int i = 0; i < ZBItemSlot.NUM_SLOTS; i++)
		{
			if (itemslot.ItemSlotList[i] != null)
				arry.Add(new JSONData(itemslot.ItemSlotList[i].ItemID));
			else
				arry.Add(new JSONData(0));
		}
		string item = arry.ToString();
		wForm.AddField("in_game_items", item);
		wForm.AddField("client_key", reqData.ClientKey);

		reqData.wwwForm = wForm;
		// The hash starts with the message index instead of a map number.
		reqData.HashStr = msgIndex.ToString() + item + reqData.ClientKey + "START_RAID_HELP_REQ_SALT";
		
						 
		_ReqDataQ.Enqueue(reqData);
	}
	
	void OnStartRaidHelp()
	{		
		try
		{
			JSONNode rootNode;
			int error = CheckResData(_CurReqInfo.www.text, _CurReqInfo.Data.ClientKey, "START_RAID_HELP_RES_SALT", out rootNode);
			// For a help raid that is already done, MailIndex is reset to 0 before returning to
			// the lobby, so a later SendEndRaidHelp does not reuse the old message.
			if (error.Equals(ZBRS.STATUS_ALEADY))
			{
				ZBSingletonObj<ZBUIManager>.Instance.ShowMessageOk(ZBStringTable.Get("RAID_HELP_ERROR"));
				ZBSingletonObj<ZBUIManager>.Instance.MailIndex = 0;
				ZBSingletonObj<ZBUIManager>.Instance.GotoLobby();
				return;
			}
			else if (error.Equals(ZBRS.STATUS_NOT_ENOUGH_GEM))
			{
				ZBSingletonObj<ZBUIManager>.Instance.ShowMessageOk(ZBStringTable.Get("GEM_ERROR"));
				return;
			}
			else if (error.Equals(ZBRS.STATUS_NOT_READY))
			{
				ZBSingletonObj<ZBUIManager>.Instance.ShowMessageOk(ZBStringTable.Get("START_RAID_ERROR"));
				ZBSingletonObj<ZBUIManager>.Instance.GotoLobby();
				return;
			}
			if (IsErrorStatus(error))
			{
				RequestError(error);
				return;
			}
			
			// Builds and sets the friend zombie the same way as OnStartRaid.
			JSONClass friendZombieInfoNode = rootNode["friends_zombie_info"] as JSONClass;
			if (friendZombieInfoNode != null)
			{
				ZBBaseZombieInfo baseZombie = ZBBaseZombieInfoTable.GetBaseZombieInfo((int)friendZombieInfoNode["type"]);
				if (baseZombie != null)
				{
					ZBZombieInfo zombie = new ZBZombieInfo( baseZombie );
					zombie.Index = (int)friendZombieInfoNode["index"];
					zombie.Level = (int)friendZombieInfoNode["level"];
					zombie.SkillLevel = (int)friendZombieInfoNode["skill_level"];
					
					ZBSingletonObj<ZBApp>.Instance.UserData.ZombieInven.CheckLevel(zombie);

					JSONArray socketNode = friendZombieInfoNode["socket_info"] as JSONArray;
					if (socketNode != null)
					{
						for (int i=0; i<socketNode.Count && i < zombie.SoketCount; i++)
						{
							JSONClass info = socketNode[i] as JSONClass;
							if (info != null)
							{
								ZBSoulInfo soul = new ZBSoulInfo();
								soul.SoulIndex = (int)info["index"];
								soul.SoulType = (int)info["type"];
								soul.Exp = (int)info["exp"];
								soul.GetNum = (int)info["created_time"];
								zombie.Soulinfo[i] = soul;
							}
						}
					}
					ZBSingletonObj<ZBApp>.Instance.UserData.ZombieInven.SetFriendZombie( zombie );	
				}
			}
			
			// Updates the shared item table in place, skipping unknown indexes, as OnStartRaid
			// does.
			JSONArray itemInfoJSONArray = rootNode["item_info"] as JSONArray;
			if (itemInfoJSONArray != null)
			{
				for (int i=0; i<itemInfoJSONArray.Count; i++)
				{
					JSONClass itemInfo = itemInfoJSONArray[i] as JSONClass;
					if (itemInfo != null)
					{
						ZBItemInfo item = ZBItemInfoTable.GetItemInfo((int)itemInfo["index"]);
						if (item != null)
						{
							item.Count = (int)itemInfo["count"];
							item.ItemLevel = (int)itemInfo["level"];
						}
					}
				}
			}
			
			// Unlike OnStartRaid, the raid ticket count is not updated here.
			ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.Gold		     = (int)rootNode["user_gold_count"];
			ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.Gem			 = (int)rootNode["user_gem_count"];
			ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.RP			     = (int)rootNode["user_relationship_point"];

			// 보스 HP 를 받아온다.
			ZBMapInfoTable.GetMapRaidInfo( ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.MapID ).BossHP = ZBMapInfoTable.GetMapRaidInfo( ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.MapID ).BossMaxHP - (int)rootNode["boss_hp"];
			
			ZBSingletonObj<ZBUIManager>.Instance.GotoStartGame();
			
		}
		catch (Exception ex)
		{
			CriticalError(ERR_UNKNOWN, ex);
		}
	}
	
	public void SendEndRaidHelp()
	{		
		ReqData reqData = new ReqData(_JSPEndRaidHelp, OnEndRaidHelp);
		reqData.ClientKey = GetNewClientKey();

		WWWForm wForm = new WWWForm();
		wForm.AddField("user_index", ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserIndex);
		// The message index is read from MailIndex when the request is built, so whatever it holds
		// at that moment is sent and hashed.
		wForm.AddField("message_index", ZBSingletonObj<ZBUIManager>.Instance.MailIndex);
		
		ZBGameResult gameResultOrigin = ZBSingletonObj<ZBApp>.Instance.GameData.GameResult;
		
		JSONArray arry = new JSONArray();
		// Kill rows are built the same way as in SendEndRaid.
		for (int i=0; i<gameResultOrigin.KillHumanInfos.Count; i++)
		{
			ZBKillHumanInfo data = gameResultOrigin.KillHumanInfos[i];
			JSONClass rowNode = new JSONClass();
			rowNode["index"] = new JSONData(data.CharID);
			rowNode["count"] = new JSONData(data.Count);
			arry.Add(rowNode);
		}
		
		string strKilled = arry.ToString();
		wForm.AddField("killed", strKilled);
		wForm.AddField("killed_by_item", gameResultOrigin.TotNumDeadHumansByItem.val);
		wForm.AddField("time", (int)gameResultOrigin.BattleTime.val);
		wForm.AddField("boss_hp", (int)ZBMapInfoTable.GetMapRaidInfo( ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.MapID ).BossMaxHP);
		wForm.AddField("decreased_boss_hp", (int)(gameResultOrigin.StartBossHP.val - gameResultOrigin.EndBossHP.val) );
		wForm.AddField("gold", gameResultOrigin.TotEarnedGold.val);
		wForm.AddField("gem", 0);
		wForm.AddField("client_key", reqData.ClientKey);

		reqData.wwwForm = wForm;
		// Hash order is message index, kill list text, client key, then salt name.
		reqData.HashStr = ZBSingletonObj<ZBUIManager>.Instance.MailIndex.ToString() + strKilled + reqData.ClientKey + "END_RAID_HELP_REQ_SALT";

		_ReqDataQ.Enqueue(reqData);
	}
	
	void OnEndRaidHelp()
	{		
		try
		{
			JSONNode rootNode;
			int error = CheckResData(_CurReqInfo.www.text, _CurReqInfo.Data.ClientKey, "END_RAID_HELP_RES_SALT", out rootNode);
			
			// These statuses queue a raid-list refresh and return without applying results or
			// broadcasting END_GAME.
			if (error.Equals(ZBRS.STATUS_NOT_READY) || error.Equals(ZBRS.STATUS_TIMEOUT))
			{
				SendGetRaidList();
				
				return;
			}
			if (error.Equals(ZBRS.STATUS_ALEADY))
			{
				ZBMessenger.Broadcast( ZBMsgID.END_GAME );

				return;
			}
			if (IsErrorStatus(error))
			{
				RequestError(error);
				return;
			}
			
			// No raid_list is processed here; only gold, gems, relationship points and kills are
			// applied.
			ZBGameResult gr = ZBSingletonObj<ZBApp>.Instance.GameData.GameResult;
			
			if( (int)rootNode["gold_extra"] > 0 )
			{
				gr.bEvent = true;
				gr.EventPercent = (int)rootNode["gold_extra_ratio"];
			}
			
			gr.TotEarnedGold.val += (int)rootNode["gold_extra"];// 서버에서 추가로 계산된 골드
			ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.Gold		     = (int)rootNode["gold"];
			ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.Gem			 = (int)rootNode["gem"];
			// The relationship point total comes from relationship_point, not from
			// user_relationship_point as in the start replies.
			ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.RP			     = (int)rootNode["relationship_point"];
			ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.KillCnt		     = (int)rootNode["killed_total"];
			
			// END_GAME is broadcast only after the bonus gold and every user total have been
			// written.
			ZBMessenger.Broadcast( ZBMsgID.END_GAME );
			
		}
		catch (Exception ex)
		{
			CriticalError(ERR_UNKNOWN, ex);
		}
	}
}
