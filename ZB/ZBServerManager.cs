/*
 * Talks to the game server for starting and ending normal and limitless runs, and for fetching
 * notifications and popup notices. Each Send method fills a WWWForm from the ZBApp singleton's
 * user and game data. It creates a ReqData with a fresh client key and its paired On handler, sets
 * HashStr from selected values plus a fixed suffix, and enqueues the request on _ReqDataQ. Each On
 * handler reads the finished reply from _CurReqInfo and validates it with CheckResData, using that
 * same client key and its own response suffix; on an error status it returns through RequestError.
 * It then copies parsed values into the shared user and game data, and most handlers notify the UI
 * by a direct call or a ZBMessenger broadcast; any exception goes to CriticalError with
 * ERR_UNKNOWN.
 */
using UnityEngine;

using SimpleJSON;

public partial class ZBServerManager : ZBSingletonObj<ZBServerManager> {
	
	/// <summary>
	/// Handles the start-game reply. On success it installs the friend's zombie for the run,
	/// refreshes item counts and levels, and overwrites the player's gem, gold, relationship point
	/// and pill totals before moving the UI into the game. On a shortage or error status it returns
	/// before touching user data.
	/// </summary>
	void OnStartGame() {
		try {
			JSONNode jResData;
			// CheckResData receives the raw reply text, the client key saved on this request and
			// this endpoint's response suffix. It returns a status code and hands back the parsed
			// body through jResData.
			int status = CheckResData(_CurReqInfo.www.text, _CurReqInfo.Data.ClientKey, "<START_GAME_RESPONSE_SALT>", out jResData);
			// The shortage status is tested before IsErrorStatus, so it shows its own pill message
			// instead of going through RequestError, and the game screen is not opened.
			if( status.Equals(ZBRS.STATUS_NOT_ENOUGH) ) {
				// Pill 부족
				ZBSingletonObj<ZBUIManager>.Instance.ShowMessageOk(ZBStringTable.Get("PILL_ERROR"));
				return;
			}
			if( IsErrorStatus(status) ) {
				RequestError(status);
				return ;
			}
			
			// 친구 얻기
			JSONClass jFriendZombie = jResData["friends_zombie_info"] as JSONClass;
			if( jFriendZombie != null ) {
				// The friend block is optional. A missing or non-object friends_zombie_info, or a
				// type not found in the base table, skips SetFriendZombie for this run.
				ZBBaseZombieInfo baseZombieInfo = ZBBaseZombieInfoTable.GetBaseZombieInfo((int)jFriendZombie["type"]);
				if( baseZombieInfo != null ) {
					ZBZombieInfo zombieInfo = new ZBZombieInfo(baseZombieInfo);
					
					zombieInfo.Index = (int)jFriendZombie["index"];
					zombieInfo.Level = (int)jFriendZombie["level"];
					zombieInfo.SkillLevel = (int)jFriendZombie["skill_level"];

					// CheckLevel runs after index, level and skill level are filled in and before
					// the sockets are read.
					ZBSingletonObj<ZBApp>.Instance.UserData.ZombieInven.CheckLevel(zombieInfo);
					
					JSONArray jSockets = jFriendZombie["socket_info"] as JSONArray;
					if( jSockets != null ) {
						// The loop stops at the smaller of the server's socket count and the
						// zombie's SoketCount, so extra server entries are ignored and Soulinfo is
						// indexed only below SoketCount. A non-object entry leaves its slot as it
						// was.
						for(int ii=0; ii < jSockets.Count && ii < zombieInfo.SoketCount ; ++ii ) {
							JSONClass jSocket = jSockets[ii] as JSONClass;
							if( jSocket != null ) {
								ZBSoulInfo soulInfo = new ZBSoulInfo();
								soulInfo.SoulIndex = (int)jSocket["index"];
								soulInfo.SoulType = (int)jSocket["type"];
								soulInfo.Exp = (int)jSocket["exp"];
								soulInfo.GetNum = (int)jSocket["created_time"];
								
								zombieInfo.Soulinfo[ii] = soulInfo;
							}
						}
					}
					ZBSingletonObj<ZBApp>.Instance.UserData.ZombieInven.SetFriendZombie(zombieInfo);
				}
			}
			
			// Only items found in ZBItemInfoTable are updated, and unknown indexes and non-object
			// entries are skipped. Items absent from the list keep their previous count and level.
			JSONArray jItemInfo = jResData["item_info"] as JSONArray;
			if( jItemInfo != null ) {
				for(int ii=0; ii < jItemInfo.Count; ++ii ) {
					JSONClass jInfo = jItemInfo[ii] as JSONClass;
					if( jInfo != null ) {
						ZBItemInfo itemInfo = ZBItemInfoTable.GetItemInfo((int)jInfo["index"]);
						if( itemInfo != null ) {
							itemInfo.Count = (int)jInfo["count"];
							itemInfo.ItemLevel = (int)jInfo["level"];
						}
					}
				}
			}
						
			// These four totals replace the local values outright rather than being added. They
			// are written only after the friend and item blocks finished without throwing.
			ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.Gem = (int)jResData["user_gem_count"];
			ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.Gold = (int)jResData["user_gold_count"];
			ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.RP = (int)jResData["user_relationship_point"];
			ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.Pill = (int)jResData["pill"];

			// Reached only when every step above succeeded; an exception anywhere jumps to the
			// catch and the screen change does not happen.
			ZBSingletonObj<ZBUIManager>.Instance.GotoStartGame();
		} catch (System.Exception e) {
			CriticalError(ERR_UNKNOWN, e);
		}
	}
	
	/// <summary>
	/// Queues the end-of-game report for a normal map. It sends the map, the difficulty, the
	/// mission target for that difficulty, per-enemy kill counts as a JSON array string, battle
	/// totals and a four-character challenge string. OnEndGame handles the reply.
	/// </summary>
	public void SendEndGame() {
		ReqData newReq = new ReqData(_JSPEndGame, OnEndGame);
		
		newReq.ClientKey = GetNewClientKey();
		
		WWWForm form = new WWWForm();
		
		form.AddField("user_index", ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserIndex);
		form.AddField("map_index", ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.MapID);
		// MapMode is zero-based: it is sent shifted by one as difficulty (mode 0 goes out as 1)
		// but used unshifted as the index into Missions two lines below.
		form.AddField("difficulty", ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.MapMode+1);
		// A map entry must exist for the current MapID, since Missions is read from it without a
		// null check.
		ZBMapInfo curMapInfo = ZBMapInfoTable.GetMapInfo(ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.MapID);
		form.AddField("clear_count", curMapInfo.Missions[ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.MapMode]);
		ZBGameResult gameResult = ZBSingletonObj<ZBApp>.Instance.GameData.GameResult;
		
		// Each killed enemy type becomes one object holding index and count, in KillHumanInfos
		// order. The array is serialised and sent as a single form field.
		JSONArray killed =	new JSONArray();
		for(int ii=0; ii < gameResult.KillHumanInfos.Count; ++ii ) {
			ZBKillHumanInfo humanInfo = gameResult.KillHumanInfos[ii];
			
			JSONClass kills = new JSONClass();
			kills["index"] = new JSONData(humanInfo.CharID);
			kills["count"] = new JSONData(humanInfo.Count);
			killed.Add(kills);
		}
		string strKilled = killed.ToString();
		
		form.AddField("killed", strKilled  );
		form.AddField("killed_by_item", gameResult.TotNumDeadHumansByItem.val);	
		// The int cast truncates BattleTime toward zero, so 125.7 becomes 125. HashStr uses the
		// same cast, so both carry the same number.
		form.AddField("time", (int)(gameResult.BattleTime.val));
		form.AddField("gold", gameResult.TotEarnedGold.val);
		form.AddField("gem", 0);
		
		// Each challenge result becomes "1" or "0" in its slot, so success, fail, success, success
		// gives "1011". If ChallengeResults has fewer than four entries, the unused slots stay
		// null, which string.Format writes as empty, making the string shorter.
		string[] clearFlags = new string[4];	
		
		for(int ii=0; ii < gameResult.ChallengeResults.Length; ++ii ) {
			if( gameResult.ChallengeResults[ii].bSuccess ) {
				clearFlags[ii] = "1";
			}
			else {
				clearFlags[ii] = "0";
			}
		}
		string challages = string.Format("{0}{1}{2}{3}", clearFlags[0],clearFlags[1],clearFlags[2],clearFlags[3]);
		form.AddField("challenges", challages);		
		form.AddField("human_max", gameResult.TotNumHumans.val);	
		form.AddField("client_key", newReq.ClientKey);
		
		newReq.wwwForm = form;
		
		// The hash input joins, with no separators, the map id, the truncated battle time, the
		// client key and a fixed suffix, in that order. MapID 3 and time 125 give "3125" followed
		// by the key and the suffix.
		newReq.HashStr = ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.MapID.ToString() + ((int)(gameResult.BattleTime.val)).ToString() + newReq.ClientKey + "<END_GAME_REQUEST_SALT>";
		_ReqDataQ.Enqueue(newReq);
	}
	
	/// <summary>
	/// Applies the end-game reply. It records mission clear and queues present boxes and rewards
	/// into GameResult, adding awarded zombies and souls to the inventories. It replaces the friend
	/// recommendation and rebuilds map unlocks and challenge clears from the mission and challenge
	/// fields. Finally it updates the player's totals and bonus gold, then broadcasts END_GAME.
	/// </summary>
	void OnEndGame() {
		try {
			JSONNode jResData;
			int status = CheckResData(_CurReqInfo.www.text, _CurReqInfo.Data.ClientKey, "<END_GAME_RESPONSE_SALT>", out jResData);
			if( IsErrorStatus(status) ) {
				RequestError(status);
				return ;
			}
			ZBGameResult gameResult = ZBSingletonObj<ZBApp>.Instance.GameData.GameResult;
			gameResult.bMissionClear = (bool)jResData["is_clear"];
			
			// present_box entries only go into PresentBoxs; unlike rewards, they add nothing to
			// the inventories.
			JSONArray jBoxInfo = jResData["present_box"] as JSONArray;
			if( jBoxInfo != null ) {
				for(int ii=0; ii < jBoxInfo.Count; ++ii ) {
					JSONClass jInfo = jBoxInfo[ii] as JSONClass;
					if( jInfo != null ) {
						ZBRewardInfo reward = new ZBRewardInfo();
						reward.Type = (int)jInfo["type"];
						reward.Index = (int)jInfo["index"];
						reward.Count = (int)jInfo["count"];						
						gameResult.PresentBoxs.Enqueue(reward);
						// For type 606000 the box entry's exp is also copied into Value; other
						// types leave Value as constructed.
						if (reward.Type.Equals(606000)) {
							reward.Value = (int)jInfo["exp"];							
						}
					}
				}
			}
			
			JSONArray jRewardInfo = jResData["rewards"] as JSONArray;
			if( jRewardInfo != null ) {
				for(int ii=0; ii < jRewardInfo.Count; ++ii ) {
					JSONClass jInfo = jRewardInfo[ii] as JSONClass;
					// A non-object entry is skipped without adding a reward.
					if( jInfo == null ) {
						continue;
					}
					
					ZBRewardInfo reward = new ZBRewardInfo();
					reward.Type = (int)jInfo["type"];
					reward.Index = (int)jInfo["index"];
					reward.Count = (int)jInfo["count"];
					// The reward is queued before its type-specific data is read. It is therefore
					// listed even when the zombie type below is unknown and the continue skips the
					// inventory step.
					gameResult.Rewards.Enqueue(reward);
					
					// Type 100000 entries carry a nested zombie_info object. It is rebuilt the
					// same way as the friend zombie in OnStartGame, with exp and max_level added.
					if( reward.Type.Equals(100000) ) {
						ZBBaseZombieInfo baseZombieInfo = ZBBaseZombieInfoTable.GetBaseZombieInfo((int)jInfo["zombie_info"]["type"]);
						if( baseZombieInfo == null ) {
							continue;
						}
						
						ZBZombieInfo zombieInfo = new ZBZombieInfo(baseZombieInfo);
						zombieInfo.Index = (int)jInfo["zombie_info"]["index"];
						zombieInfo.Level = (int)jInfo["zombie_info"]["level"];
						zombieInfo.Expoint = (int)jInfo["zombie_info"]["exp"];
						zombieInfo.MaxLevel = (int)jInfo["zombie_info"]["max_level"];
						zombieInfo.SkillLevel = (int)jInfo["zombie_info"]["skill_level"];
						
						ZBSingletonObj<ZBApp>.Instance.UserData.ZombieInven.CheckLevel(zombieInfo);
						
						JSONArray jSockets = jInfo["zombie_info"]["socket_info"] as JSONArray;
						if( jSockets != null ) {
							for(int jj=0; jj < jSockets.Count && jj < zombieInfo.SoketCount ; ++jj ) {
								JSONClass jSocket = jSockets[jj] as JSONClass;
								if( jSocket != null ) {
									ZBSoulInfo soulInfo = new ZBSoulInfo();
									soulInfo.SoulIndex = (int)jSocket["index"];
									soulInfo.SoulType = (int)jSocket["type"];
									soulInfo.Exp = (int)jSocket["exp"];
									soulInfo.GetNum = (int)jSocket["created_time"];
									
									zombieInfo.Soulinfo[jj] = soulInfo;
								}
							}
						}
						
						// 인벤에 몬스터 정보가 있으면...
						if( ZBSingletonObj<ZBApp>.Instance.UserData.ZombieSlot.IsZombieInfo(zombieInfo.Index) ) {
							// bSlot is set when ZombieSlot already holds a zombie with this index,
							// and this happens before the zombie is added to ZombieInven.
							zombieInfo.bSlot = true;
						}
						
						ZBSingletonObj<ZBApp>.Instance.UserData.ZombieInven.AddZombieInfo(zombieInfo);
					}
					// Type 606000 entries carry a soul_info object that becomes a new soul in
					// SoulInven. The two type checks are independent, so an entry matching neither
					// adds only the queued reward.
					if( reward.Type.Equals(606000) ) {
						ZBSoulInfo si = new ZBSoulInfo();
						si.SoulType = (int)jInfo["soul_info"]["type"];
						si.SoulIndex = (int)jInfo["soul_info"]["index"];
						si.GetNum = (int)jInfo["soul_info"]["created_time"];
						si.Exp = (int)jInfo["soul_info"]["exp"];
						ZBSingletonObj<ZBApp>.Instance.UserData.SoulInven.AddSoulInfo(si);
					}
				}
			}
			
			// The list is cleared first. After this reply it holds at most the single
			// recommendation below, or nothing when the field is absent.
			ZBSingletonObj<ZBApp>.Instance.UserData.FindFriendList.Clear();
			JSONClass jFriendInfo = jResData["game_friend_recommandation"] as JSONClass;
			if( jFriendInfo != null ) {
				ZBFriendInfo newFriend = new ZBFriendInfo();
				newFriend.UserIndex = (int)jFriendInfo["index"];
				newFriend.NickName = (string)jFriendInfo["nickname"];
				
				// When first_deck_zombie_type is not in the base table, the friend is shown with
				// the ZOMBIE_MAN base instead, and CheckLevel is not applied to that fallback.
				ZBBaseZombieInfo baseZombieInfo = ZBBaseZombieInfoTable.GetBaseZombieInfo((int)jFriendInfo["first_deck_zombie_type"]);
				if( baseZombieInfo != null ) {
					ZBZombieInfo zombieInfo = new ZBZombieInfo(baseZombieInfo);
					
					ZBSingletonObj<ZBApp>.Instance.UserData.ZombieInven.CheckLevel(zombieInfo);
					
					newFriend.ZombieInfo = zombieInfo;
				}
				else {
					//값이 업으면
					baseZombieInfo = ZBBaseZombieInfoTable.GetBaseZombieInfo(ZBID.ZOMBIE_MAN);
					ZBZombieInfo zombieInfo = new ZBZombieInfo(baseZombieInfo);
					newFriend.ZombieInfo = zombieInfo;
				}
			
				newFriend.IsFriend = false;
				ZBSingletonObj<ZBApp>.Instance.UserData.FindFriendList.Add(newFriend);
			}
						
			// bPreClear starts true, so the ii-1 lookup below can only run after an earlier map in
			// MapOpenArray was seen as cleared, never at ii = 0.
			bool bPreClear = true;
			// Maps are walked in MapOpenArray order. Every map with a cleared difficulty is
			// unlocked, and so is the first uncleared map right after a cleared one; later
			// uncleared maps are left as they are. For example, cleared, cleared, uncleared,
			// uncleared unlocks the first three.
			for(int ii=0; ii < ZBMapInfoTable.MapOpenArray.Length; ++ii ) {
				
				// mission
				int clearedDifficulty = int.Parse(jResData["mission"].ToString().Substring(ZBMapInfoTable.MapOpenArray[ii], 1));
				ZBMapInfo mapInfo = ZBMapInfoTable.GetMapInfoNum(ZBMapInfoTable.MapOpenArray[ii]);
								
				if( mapInfo != null ) {
					
					mapInfo.DiffiultClear = clearedDifficulty;
					if (clearedDifficulty > 0) {
						mapInfo.IsCityLock = false;
						ZBMapInfoTable.MapLockClear(mapInfo.MapID);
						bPreClear = false;
					}
					else {
						if (!bPreClear) 
						{
							mapInfo.IsCityLock = false;
							ZBMapInfoTable.MapLockClear(mapInfo.MapID); 
							bPreClear = true; 
							
							// The entry just before this one in MapOpenArray is looked up. If the
							// map just played differs from it, the played map is unlocked as well.
							ZBMapInfo beMapInfo = ZBMapInfoTable.GetMapInfoNum(ZBMapInfoTable.MapOpenArray[ii-1]);
							if (!ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.MapID.Equals(beMapInfo.MapID)) {
								ZBMapInfoTable.MapLockClear(ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.MapID);
							}
						}
					}
					
					// This runs after either branch. Since only the cleared branch leaves
					// bPreClear false here, it unlocks the map just played whenever the current
					// map was cleared.
					if (!bPreClear) {
						ZBMapInfoTable.MapLockClear(ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.MapID);
					}					
					
					// challenge
					JSONArray 	jChallenges = jResData["challengs"] as JSONArray;
					if( jChallenges != null ) {																	
						// The value for a map is a bit mask with one bit per challenge slot.
						// (clear | bit) equals clear exactly when that bit is already set. For
						// example, 5 (binary 0101) marks Challenges[0] and Challenges[2] cleared
						// and Challenges[1] and Challenges[3] not.
						int clear = (int)jChallenges[ZBMapInfoTable.MapOpenArray[ii]];
						if( (clear | 1).Equals(clear) ) {
							ZBChallengeInfoTable.GetChallengeInfo(mapInfo.Challenges[0]).bClear = true;
						}
						else {
							ZBChallengeInfoTable.GetChallengeInfo(mapInfo.Challenges[0]).bClear = false;
						}
						
						if( (clear | 2).Equals(clear) ) {
							ZBChallengeInfoTable.GetChallengeInfo(mapInfo.Challenges[1]).bClear = true;
						}
						else {
							ZBChallengeInfoTable.GetChallengeInfo(mapInfo.Challenges[1]).bClear = false;
						}
						
						if( (clear | 4).Equals(clear) ) {
							ZBChallengeInfoTable.GetChallengeInfo(mapInfo.Challenges[2]).bClear = true;
						}
						else {
							ZBChallengeInfoTable.GetChallengeInfo(mapInfo.Challenges[2]).bClear = false;
						}
						
						if( (clear | 8).Equals(clear) ) {
							ZBChallengeInfoTable.GetChallengeInfo(mapInfo.Challenges[3]).bClear = true;
						}
						else {
							ZBChallengeInfoTable.GetChallengeInfo(mapInfo.Challenges[3]).bClear = false;
						}
					}										
				}
			}
			// UPDATE_PLAY_DATA is broadcast after map and challenge state is rebuilt but before
			// the player totals below are written.
			ZBMessenger.Broadcast(ZBMsgID.UPDATE_PLAY_DATA);
			ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.Gold = (int)jResData["gold"];
			ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.Gem = (int)jResData["gem"];
			ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.KillCnt = (int)jResData["killed_total"];
			ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.Pill = (int)jResData["pill"];
			// pill_update_time_remain is a string of milliseconds: "90000" sets the refill point
			// 90 seconds after now. A non-numeric value makes long.Parse throw.
			ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.PillRemainTime = System.DateTime.Now.AddMilliseconds(long.Parse((string)jResData["pill_update_time_remain"])).ToLocalTime();

			// The bonus flags are set only for a positive gold_extra, while the addition below
			// runs every time and changes nothing when it is 0. For example, 200 earned plus a
			// gold_extra of 40 gives 240.
			if( (int)jResData["gold_extra"] > 0 ) {
				gameResult.bEvent = true;
				gameResult.EventPercent = (int)jResData["gold_extra_ratio"];
			}
			gameResult.TotEarnedGold.val += (int)jResData["gold_extra"];
			
			// END_GAME is broadcast last, so listeners see the final rewards, totals and bonus
			// gold.
			ZBMessenger.Broadcast(ZBMsgID.END_GAME);
		} catch (System.Exception e) {
			CriticalError(ERR_UNKNOWN, e);
		}
	}
	
	/// <summary>
	/// Queues a request to start a limitless run with the chosen friend and the current item slots;
	/// OnStartLimitless handles the reply.
	/// </summary>
	public void SendStartLimitless(int friendIdex) {
		ReqData newReq = new ReqData(_JSPStartLimitless, OnStartLimitless);
		
		newReq.ClientKey = GetNewClientKey();		
		
		WWWForm form = new WWWForm();
		form.AddField("user_index", ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserIndex);
		form.AddField("friend_index", friendIdex);
		
		ZBItemSlot slot = ZBSingletonObj<ZBApp>.Instance.UserData.ItemSlot;
		
		JSONArray itemSlot = new JSONArray();
		// Exactly MAX_ITEM_CNT entries are sent, with 0 for an empty slot, so each array position
		// matches a slot position.
		for( int ii=0; ii < (int)EConsts.MAX_ITEM_CNT; ++ii ) {
			if( slot.ItemSlotList[ii] != null ) {
				itemSlot.Add(new JSONData(slot.ItemSlotList[ii].ItemID));
			}
			else {
				itemSlot.Add(new JSONData(0));
			}
		}
		string strItemSlot = itemSlot.ToString();
		form.AddField("in_game_items", strItemSlot);
		form.AddField("client_key", newReq.ClientKey);

		newReq.wwwForm = form;		
		// The hash input is the friend index, then the item array string exactly as sent in the
		// form, then the client key and the fixed suffix. The same strItemSlot must feed both the
		// form field and the hash.
		newReq.HashStr = friendIdex.ToString() + strItemSlot+ newReq.ClientKey + "<START_LIMITLESS_REQUEST_SALT>";
		
		_ReqDataQ.Enqueue(newReq);
	}
	
	/// <summary>
	/// Handles the limitless start reply with the same steps as OnStartGame: the pill shortage
	/// message, the error check, the friend zombie, item counts, totals and then the game screen.
	/// Only the response suffix differs.
	/// </summary>
	void OnStartLimitless() {
		try {			
			JSONNode jResData;
			int status = CheckResData(_CurReqInfo.www.text, _CurReqInfo.Data.ClientKey, "<START_LIMITLESS_RESPONSE_SALT>", out jResData);
			if( status.Equals(ZBRS.STATUS_NOT_ENOUGH) ) {
				// Pill 부족
				ZBSingletonObj<ZBUIManager>.Instance.ShowMessageOk(ZBStringTable.Get("PILL_ERROR"));
				return;
			}
			if( IsErrorStatus(status) ) {
				RequestError(status);
				return ;
			}
			
			// 친구 얻기
			JSONClass jFriendZombie = jResData["friends_zombie_info"] as JSONClass;
			if( jFriendZombie != null ) {
				ZBBaseZombieInfo baseZombieInfo = ZBBaseZombieInfoTable.GetBaseZombieInfo((int)jFriendZombie["type"]);
				if( baseZombieInfo != null ) {
					ZBZombieInfo zombieInfo = new ZBZombieInfo(baseZombieInfo);
					
					zombieInfo.Index = (int)jFriendZombie["index"];
					zombieInfo.Level = (int)jFriendZombie["level"];
					zombieInfo.SkillLevel = (int)jFriendZombie["skill_level"];

					ZBSingletonObj<ZBApp>.Instance.UserData.ZombieInven.CheckLevel(zombieInfo);
					
					JSONArray jSockets = jFriendZombie["socket_info"] as JSONArray;
					if( jSockets != null ) {
						for(int ii=0; ii < jSockets.Count && ii < zombieInfo.SoketCount ; ++ii ) {
							JSONClass jSocket = jSockets[ii] as JSONClass;
							if( jSocket != null ) {
								ZBSoulInfo soulInfo = new ZBSoulInfo();
								soulInfo.SoulIndex = (int)jSocket["index"];
								soulInfo.SoulType = (int)jSocket["type"];
								soulInfo.Exp = (int)jSocket["exp"];
								soulInfo.GetNum = (int)jSocket["created_time"];
								
								zombieInfo.Soulinfo[ii] = soulInfo;
							}
						}
					}
					ZBSingletonObj<ZBApp>.Instance.UserData.ZombieInven.SetFriendZombie(zombieInfo);
				}
			}
			
			JSONArray jItemInfo = jResData["item_info"] as JSONArray;
			if( jItemInfo != null ) {
				for(int ii=0; ii < jItemInfo.Count; ++ii ) {
					JSONClass jInfo = jItemInfo[ii] as JSONClass;
					if( jInfo != null ) {
						ZBItemInfo itemInfo = ZBItemInfoTable.GetItemInfo((int)jInfo["index"]);
						if( itemInfo != null ) {
							itemInfo.Count = (int)jInfo["count"];
							itemInfo.ItemLevel = (int)jInfo["level"];
						}
					}
				}
			}
						
			ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.Gem = (int)jResData["user_gem_count"];
			ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.Gold = (int)jResData["user_gold_count"];
			ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.RP = (int)jResData["user_relationship_point"];
			ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.Pill = (int)jResData["pill"];

			ZBSingletonObj<ZBUIManager>.Instance.GotoStartGame();
		} catch (System.Exception e) {
			CriticalError(ERR_UNKNOWN, e);
		}
	}
	
	/// <summary>
	/// Queues the end-of-run report for limitless mode: kill counts by enemy type, item kills, gold
	/// and battle time. Unlike SendEndGame, it sends no map, difficulty or challenge fields.
	/// </summary>
	public void SendEndLimitless() {
		ReqData newReq = new ReqData(_JSPEndLimitless, OnEndLimitless);
		
		newReq.ClientKey = GetNewClientKey();		
		
		WWWForm form = new WWWForm();
		
		form.AddField("user_index", ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserIndex);
		ZBGameResult gameResult = ZBSingletonObj<ZBApp>.Instance.GameData.GameResult;		
		
		JSONArray killed =	new JSONArray();
		for(int ii=0; ii < gameResult.KillHumanInfos.Count; ++ii ) {
			ZBKillHumanInfo humanInfo = gameResult.KillHumanInfos[ii];
			
			JSONClass kills = new JSONClass();
			kills["index"] = new JSONData(humanInfo.CharID);
			kills["count"] = new JSONData(humanInfo.Count);
			killed.Add(kills);
		}
		string strKilled = killed.ToString();
		
		form.AddField("killed", strKilled);
		form.AddField("killed_by_item", gameResult.TotNumDeadHumansByItem.val);	
		form.AddField("gold", gameResult.TotEarnedGold.val);
		form.AddField("gem", 0);
		form.AddField("time", (int)gameResult.BattleTime.val);
		form.AddField("client_key", newReq.ClientKey);		
		
		newReq.wwwForm = form;

		// This hash input starts with the serialised kill array instead of a map id, followed by
		// the truncated battle time, the client key and the fixed suffix.
		newReq.HashStr = strKilled + ((int)(gameResult.BattleTime.val)).ToString() + newReq.ClientKey + "<END_LIMITLESS_REQUEST_SALT>";
		
		_ReqDataQ.Enqueue(newReq);
	}
	
	/// <summary>
	/// Applies the limitless end reply. Rewards go into GameResult and the inventories as in
	/// OnEndGame, and totals are replaced. The ranking list then updates the player's rank and
	/// collects passed rankers, bonus gold is added, and END_GAME is broadcast. There is no present
	/// box, friend recommendation, map unlock or pill handling here.
	/// </summary>
	void OnEndLimitless() {
		try {
			
			JSONNode jResData;
			int status = CheckResData(_CurReqInfo.www.text, _CurReqInfo.Data.ClientKey, "<END_LIMITLESS_RESPONSE_SALT>", out jResData);
			if( IsErrorStatus(status) ) {
				RequestError(status);
				return ;
			}
			ZBGameResult gameResult = ZBSingletonObj<ZBApp>.Instance.GameData.GameResult;

			// reward 처리.
			JSONArray jRewardInfo = jResData["rewards"] as JSONArray;
			if( jRewardInfo != null ) {
				for(int ii=0; ii < jRewardInfo.Count; ++ii ) {
					JSONClass jInfo = jRewardInfo[ii] as JSONClass;
					if( jInfo == null ) {
						continue;
					}
					
					ZBRewardInfo reward = new ZBRewardInfo();
					reward.Type = (int)jInfo["type"];
					reward.Index = (int)jInfo["index"];
					reward.Count = (int)jInfo["count"];
					gameResult.Rewards.Enqueue(reward);
					
					// Zombie and soul rewards are processed exactly as in OnEndGame, including the
					// continue that skips an unknown zombie type after its reward was already
					// queued.
					if( reward.Type.Equals(100000) ) {
						ZBBaseZombieInfo baseZombieInfo = ZBBaseZombieInfoTable.GetBaseZombieInfo((int)jInfo["zombie_info"]["type"]);
						if( baseZombieInfo == null ) {
							continue;
						}
						
						ZBZombieInfo zombieInfo = new ZBZombieInfo(baseZombieInfo);
						zombieInfo.Index = (int)jInfo["zombie_info"]["index"];
						zombieInfo.Level = (int)jInfo["zombie_info"]["level"];
						zombieInfo.Expoint = (int)jInfo["zombie_info"]["exp"];
						zombieInfo.MaxLevel = (int)jInfo["zombie_info"]["max_level"];
						zombieInfo.SkillLevel = (int)jInfo["zombie_info"]["skill_level"];
						
						ZBSingletonObj<ZBApp>.Instance.UserData.ZombieInven.CheckLevel(zombieInfo);
						
						JSONArray jSockets = jInfo["zombie_info"]["socket_info"] as JSONArray;
						if( jSockets != null ) {
							for(int jj=0; jj < jSockets.Count && jj < zombieInfo.SoketCount ; ++jj ) {
								JSONClass jSocket = jSockets[jj] as JSONClass;
								if( jSocket != null ) {
									ZBSoulInfo soulInfo = new ZBSoulInfo();
									soulInfo.SoulIndex = (int)jSocket["index"];
									soulInfo.SoulType = (int)jSocket["type"];
									soulInfo.Exp = (int)jSocket["exp"];
									soulInfo.GetNum = (int)jSocket["created_time"];
									
									zombieInfo.Soulinfo[jj] = soulInfo;
								}
							}
						}
						
						// 인벤에 몬스터 정보가 있으면...
						if( ZBSingletonObj<ZBApp>.Instance.UserData.ZombieSlot.IsZombieInfo(zombieInfo.Index) ) {
							zombieInfo.bSlot = true;
						}
						
						ZBSingletonObj<ZBApp>.Instance.UserData.ZombieInven.AddZombieInfo(zombieInfo);
					}
					if( reward.Type.Equals(606000) ) {
						ZBSoulInfo si = new ZBSoulInfo();
						si.SoulType = (int)jInfo["soul_info"]["type"];
						si.SoulIndex = (int)jInfo["soul_info"]["index"];
						si.GetNum = (int)jInfo["soul_info"]["created_time"];
						si.Exp = (int)jInfo["soul_info"]["exp"];
						ZBSingletonObj<ZBApp>.Instance.UserData.SoulInven.AddSoulInfo(si);
					}
				}
			}
			ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.Gold = (int)jResData["gold"];
			ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.Gem = (int)jResData["gem"];
			ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.KillCnt = (int)jResData["killed_total"];
			// When the ranking array is non-empty, this value is overwritten just below by the
			// first ranking entry.
			ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.KillCntInLimitless = (int)jResData["killed_total_in_limitless"];
			
			// DefeatedRankers is cleared on every reply, so it stays empty unless the rank number
			// drops.
			gameResult.DefeatedRankers.Clear();
			JSONArray jRakingInfo = jResData["ranking"] as JSONArray;
			if( jRakingInfo != null ) {
				// Entry 0 describes the player, and Rank is updated from it in any case. Entries
				// from 1 on are listed only when the new ranking_grade is smaller than the stored
				// Rank: stored 50 and new 42 lists them, while stored 42 and new 42 lists none.
				int rankerCnt = jRakingInfo.Count;
				if (rankerCnt > 0) {
					ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.KillCntInLimitless = (int)jRakingInfo[0]["killed_count_total"];

					int preRank = ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.Rank ;						
					int newRank = (int)jRakingInfo[0]["ranking_grade"];
					ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.Rank = newRank;
					
					if (newRank < preRank) {
						for(int ii=1; ii < rankerCnt; ++ii ) {
							JSONClass jInfo = jRakingInfo[ii] as JSONClass;
							if( jInfo != null ) {
								ZBRankerInfo ranker = new ZBRankerInfo();
								ranker.Rank = (int)jInfo["ranking_grade"];
								ranker.Nickname = (string)jInfo["nickname"];
								ranker.KillCount = (int)jInfo["killed_count_total"];
								ranker.ZombieID = (int)jInfo["first_zombie_type"];
								gameResult.DefeatedRankers.Add(ranker);
							}
						}
					}
				}
			}
			
			// Bonus gold is handled as in OnEndGame: the flags are set only for a positive
			// gold_extra, and the addition always runs.
			if( (int)jResData["gold_extra"] > 0 ) {
				gameResult.bEvent = true;
				gameResult.EventPercent = (int)jResData["gold_extra_ratio"];
			}
			gameResult.TotEarnedGold.val += (int)jResData["gold_extra"];	

			ZBMessenger.Broadcast(ZBMsgID.END_GAME);
		} catch (System.Exception e) {
			CriticalError(ERR_UNKNOWN, e);
		}
	}
	
	/// <summary>
	/// Queues a request for the notification list in the server language; OnGetNotification handles
	/// the reply.
	/// </summary>
	public void SendGetNotification() {
		ReqData newReq = new ReqData(_JSPGetNotification, OnGetNotification);
		
		newReq.ClientKey = GetNewClientKey();
		
		
		WWWForm form = new WWWForm();
		form.AddField("user_index", ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserIndex);
		form.AddField("language", ZBSingletonObj<ZBApp>.Instance.GameData.ServerLang);
		form.AddField("client_key", newReq.ClientKey);

		newReq.wwwForm = form;		
		// The hash input is the user index written twice in a row, then the client key and the
		// fixed suffix, so user 42 gives "4242" followed by the key.
		newReq.HashStr = ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserIndex.ToString()
							+ ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserIndex.ToString()
							+ newReq.ClientKey + "<NOTIFICATION_REQUEST_SALT>";
		
		_ReqDataQ.Enqueue(newReq);
	}
	void OnGetNotification() {
		try {
			JSONNode jResData;
			int status = CheckResData(_CurReqInfo.www.text, _CurReqInfo.Data.ClientKey, "<NOTIFICATION_RESPONSE_SALT>", out jResData);
			if( IsErrorStatus(status) ) {			
				RequestError(status);
				return ;
			}
			
			// The array is cleared before filling. An absent or non-array notification_list leaves
			// it empty, and the NOTIFICATION broadcast is then skipped.
			ZBSingletonObj<ZBApp>.Instance.GameData.NotificationArray.Clear();
			JSONArray noti = jResData["notification_list"] as JSONArray;
			if( noti != null ) {				
				for(int ii=0; ii < noti.Count; ++ii ) {
					// Each element is read as a string and kept in the server's order.
					ZBSingletonObj<ZBApp>.Instance.GameData.NotificationArray.Add((string)noti[ii]);
				}
			}
			
			if (ZBSingletonObj<ZBApp>.Instance.GameData.NotificationArray.Count > 0) {
				ZBMessenger.Broadcast(ZBMsgID.NOTIFICATION);
			}
		} catch (System.Exception e) {
			CriticalError(ERR_UNKNOWN, e);
		}
	}
		
	/// <summary>
	/// Queues a request for popup notices. The form and hash are built as in SendGetNotification,
	/// with a different endpoint and suffix.
	/// </summary>
	public void SendGetPopupNotice() {
		ReqData newReq = new ReqData(_JSPGetPopupNotification, OnGetPopupNotice);			
		newReq.ClientKey = GetNewClientKey();					
		
		WWWForm form = new WWWForm();
		form.AddField("user_index", ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserIndex);
		form.AddField("language", ZBSingletonObj<ZBApp>.Instance.GameData.ServerLang);
		form.AddField("client_key", newReq.ClientKey);

		newReq.wwwForm = form;		
		newReq.HashStr = ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserIndex.ToString()
							+ ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserIndex.ToString()
							+ newReq.ClientKey + "<POPUP_NOTICE_REQUEST_SALT>";
		
		_ReqDataQ.Enqueue(newReq);
	}
	void OnGetPopupNotice() {
		try {
			JSONNode jResData;
			int status = CheckResData(_CurReqInfo.www.text, _CurReqInfo.Data.ClientKey, "<POPUP_NOTICE_RESPONSE_SALT>", out jResData);
			if( IsErrorStatus(status) ) {			
				RequestError(status);
				return ;
			}
			// NoticePopupList is rebuilt from scratch and non-object entries are skipped.
			// NOTICEPOPUP_SHOW is broadcast even when the list ends up empty.
			ZBSingletonObj<ZBApp>.Instance.UserData.NoticePopupList.Clear();
			JSONArray noti = jResData["popup_notification_list"] as JSONArray;
			if( noti != null ) {				
				for(int ii=0; ii < noti.Count; ++ii ) {
					JSONClass jInfo = noti[ii] as JSONClass;
					if( jInfo == null ) {
						continue;
					}
					ZBEventInfo newInfo = new ZBEventInfo();
					// Every entry is tagged with the notice popup UI type, whatever its content.
					newInfo.Type = (int)EUIType.UI_NOTICE_POPUP;
					newInfo.ImgUrl = (string)jInfo["image_url"];			
					
					newInfo.Title = (string)jInfo["title"];
					newInfo.Desc = (string)jInfo["detail"];				
					newInfo.LinkUrl = (string)jInfo["link_url"];	
					if (newInfo.Desc != null) {
						// The detail text marks line breaks with a literal backslash followed by
						// n. It is split on that two-character sequence, empty pieces are dropped,
						// and each piece is rejoined with a real newline after it. So A\nB becomes
						// A, newline, B, newline, and A\n\nB gives the same result.
						string[] descStr = newInfo.Desc.Split(new string[] {"\\n"}, System.StringSplitOptions.RemoveEmptyEntries);
						string strSplit = string.Empty;
						for (int jj = 0; jj < descStr.Length; ++jj) {
							strSplit += descStr[jj] + "\n";
						}
						newInfo.Desc = strSplit;
					}
					else {
						// A missing detail becomes an empty string, so the stored entry's Desc is
						// never null.
						newInfo.Desc = string.Empty;
					}
					ZBSingletonObj<ZBApp>.Instance.UserData.NoticePopupList.Add(newInfo);
										
				}
			}			
			ZBMessenger.Broadcast(ZBMsgID.NOTICEPOPUP_SHOW);
		} catch (System.Exception e) {
			CriticalError(ERR_UNKNOWN, e);
		}
	}
}
