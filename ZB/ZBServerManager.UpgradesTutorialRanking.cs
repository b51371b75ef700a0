/*
 * Sends game requests to the server and applies their replies: recommending a user, raid progress,
 * badge counts, item and zombie skill upgrades, tutorial completion, zombie dismantling, DNA
 * removal and purchase, rankings and events. Each Send method builds a ReqData holding the
 * endpoint and its reply handler, a fresh client key, a WWWForm and a HashStr, then enqueues it on
 * _ReqDataQ. When that request completes, its handler reads the body and client key from
 * _CurReqInfo and validates them with CheckResData against a matching response salt name. Most
 * handlers send error statuses to RequestError or a message box. On success they overwrite
 * app-wide user and game data and announce the change through ZBMessenger broadcasts, and any
 * exception thrown while parsing goes to CriticalError.
 */
using UnityEngine;
using System.Collections.Generic;
using SimpleJSON;
using System;

public partial class ZBServerManager : ZBSingletonObj<ZBServerManager>
{
	//추천친구 알림
	void OnRecommandUser()
	{
		try {
			JSONNode resData;
			// CheckResData checks the body against the client key stored with this request and the
			// response salt name, returns the status, and hands back the parsed JSON through
			// resData. Every handler below follows this same pattern.
			int resStatus = CheckResData(_CurReqInfo.www.text, _CurReqInfo.Data.ClientKey, "RECOMMAND_USER_RESPONSE_SALT", out resData);
			
			// The specific statuses are tested before IsErrorStatus so each one gets its own
			// message instead of the generic RequestError path. If IsErrorStatus also matches
			// them, this order is what lets them reach their own branches.
			if(resStatus.Equals(ZBRS.STATUS_ALEADY))
			{
				ZBSingletonObj<ZBUIManager>.Instance.ShowMessageOk(ZBStringTable.Get("RECOMMAND_ERROR"));
				return;
			}
			else if(resStatus.Equals(9986)) // login user
			{
				ZBSingletonObj<ZBUIManager>.Instance.ShowMessageOk(ZBStringTable.Get("RECOMMAND_USER_ERROR"));
				return;
			}
			else if(resStatus.Equals(3001)) // me
			{
				ZBSingletonObj<ZBUIManager>.Instance.ShowMessageOk(ZBStringTable.Get("RECOMMAND_USER_ERROR_ME"));
				return;
			}			
			else if(IsErrorStatus(resStatus))
			{
				RequestError(resStatus);
				return;
			}
				
			// Only a status that passes every check above reaches here. The mail badge is bumped
			// locally, with no new-count request to the server.
			ZBSingletonObj<ZBUIManager>.Instance.ShowMessageOk(ZBStringTable.Get("RECOMMAND_SUCESS"));
			ZBSingletonObj<ZBUIManager>.Instance.MailCount++;
		}
		catch(Exception e)
		{
			CriticalError(ERR_UNKNOWN, e);
		}	
	}
	
	//--------------------------------------------
	//레이드 리스트 요청
	public void SendGetRaidList()
	{
		// The ReqData pairs the endpoint with OnGetRaidList, so the queue runs that method when
		// this request's reply arrives.
		ReqData reqData = new ReqData(_JSPGetRaidList, OnGetRaidList);
		// The same key goes into the form and into HashStr, and the reply handler later reads it
		// back from _CurReqInfo.Data.ClientKey to validate the response.
		reqData.ClientKey = GetNewClientKey();
		
		WWWForm wwwForm = new WWWForm();
		wwwForm.AddField("user_index", ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserIndex);
		wwwForm.AddField("client_key", reqData.ClientKey);
		reqData.wwwForm = wwwForm;
		
		// The user index is concatenated twice, then the client key, then the salt name; the order
		// of these pieces is part of the hash input, so it must not be rearranged.
		reqData.HashStr = ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserIndex.ToString() + 
						  ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserIndex.ToString() +
						  reqData.ClientKey +
						  "RAID_LIST_REQUEST_SALT";
		
		// Nothing is sent here; the request only waits in the queue, and the reply is handled
		// later in OnGetRaidList.
		_ReqDataQ.Enqueue(reqData);
	}

	void OnGetRaidList()
	{
		try {
			JSONNode resData;
			int resStatus = CheckResData(_CurReqInfo.www.text, _CurReqInfo.Data.ClientKey, "RAID_LIST_RESPONSE_SALT", out resData);
		
			if(IsErrorStatus(resStatus))
			{
				RequestError(resStatus);
				return;
			}
			
			// Called before the server list is applied, so the lock state is set up before any
			// raid below is cleared or unlocked.
			ZBMapInfoTable.LockMapRaidInfo();
			// Entry i of raid_list is read as the damage done to raid number i, so the array order
			// must match the order GetMapRaidInfoNum uses.
			JSONArray raidList = resData["raid_list"].AsArray;
			if(raidList != null)
			{
				for(int i = 0 ; i < raidList.Count ; ++i)
				{
					// A raid number with no local info is skipped; its damage is ignored.
					ZBMapRaidInfo mapRaidInfo = ZBMapInfoTable.GetMapRaidInfoNum(i);
					if(mapRaidInfo != null)
					{
						// Raid레이드 데미지 값
						mapRaidInfo.BossHP = mapRaidInfo.BossMaxHP - (int)raidList[i];					
						// 현재(서버에서 주는 데미지) 보스 체력이 최대 체력 이상
						// 해당 맵의 레이드는 off 해주공
						if(!mapRaidInfo.IsMapRaidLock && (int)raidList[i] >= mapRaidInfo.BossMaxHP)
						{
							// Example: BossMaxHP 1000 and damage 1200 gives BossHP -200 above, and
							// since 1200 >= 1000 on an unlocked raid, raid i is cleared here.
							ZBMapInfoTable.ClearMapRaidInfoNum(i);
								
							if(raidList.Count >= (i+1))
							{
								ZBMapRaidInfo nextMapRaidInfo = ZBMapInfoTable.GetMapRaidInfoNum(i+1);
								// The next raid is unlocked only if it exists locally and shares
								// the same grandparent (Parent.Parent) as the cleared one, so
								// clearing the last raid of one group never unlocks the first raid
								// of another.
								if(nextMapRaidInfo != null && mapRaidInfo.Parent.Parent == nextMapRaidInfo.Parent.Parent)
								{
									ZBMapInfoTable.RaidMapLockClear(nextMapRaidInfo.MapRaidID);
								}
							}	
						}
					}
				}
			}
			
			// The lobby is opened after the whole list is processed, so it shows the updated boss
			// HP and lock state. On an error status the method returns early and does not open it.
			ZBSingletonObj<ZBUIManager>.Instance.GotoLobby();
		}
		catch(Exception e)
		{
			CriticalError(ERR_UNKNOWN, e);
		}	
	}
	
	//--------------------------------------------
	//new count요청
	public void SendGetNewCount()
	{
		ReqData reqData = new ReqData(_JSPGetNewCount, OnGetNewCount);
		reqData.ClientKey = GetNewClientKey();
		
		WWWForm wwwForm = new WWWForm();
		wwwForm.AddField("user_index", ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserIndex);
		wwwForm.AddField("client_key", reqData.ClientKey);
		reqData.wwwForm = wwwForm;
		
		reqData.HashStr = ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserIndex.ToString() + 
						  ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserIndex.ToString() +
						  reqData.ClientKey +
						  "NEW_COUNT_REQUEST_SALT";
		
		_ReqDataQ.Enqueue(reqData);
	}

	void OnGetNewCount()
	{
		try {
			JSONNode resData;
			int resStatus = CheckResData(_CurReqInfo.www.text, _CurReqInfo.Data.ClientKey, "NEW_COUNT_RESPONSE_SALT", out resData);
		
			if(IsErrorStatus(resStatus))
			{
				RequestError(resStatus);
				return;
			}
			
			// The three badge counters are replaced with server totals, not added to; the NEWCHECK
			// broadcast after them lets listeners refresh their badges.
			ZBSingletonObj<ZBUIManager>.Instance.MailCount = (int)resData["message_count"];
			ZBSingletonObj<ZBUIManager>.Instance.AchieveCount = (int)resData["achievement_count"];
			ZBSingletonObj<ZBUIManager>.Instance.FriendCount = (int)resData["game_friend_count_with_request"];
			
			ZBMessenger.Broadcast(ZBMsgID.NEWCHECK);
		}
		catch(Exception e)
		{
			CriticalError(ERR_UNKNOWN, e);
		}	
	}
	
	//--------------------------------------------
	//아이템 업그레이드 요청
	public void SendUpgradeItem(int itemIdx)
	{
		// OnUpgradeItem handles the reply; the item index travels both in the form and in HashStr.
		ReqData reqData = new ReqData(_JSPUpgradeItem, OnUpgradeItem);
		reqData.ClientKey = GetNewClientKey();
		
		WWWForm wwwForm = new WWWForm();
		wwwForm.AddField("user_index", ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserIndex);
		wwwForm.AddField("item_index", itemIdx);
		wwwForm.AddField("client_key", reqData.ClientKey);
		reqData.wwwForm = wwwForm;
		
		reqData.HashStr = ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserIndex.ToString() +
						  itemIdx.ToString() +
						  reqData.ClientKey +
						  "UPGRADE_ITEM_REQUEST_SALT";
		
		_ReqDataQ.Enqueue(reqData);
	}

	void OnUpgradeItem()
	{
		try {
			JSONNode resData;
			int resStatus = CheckResData(_CurReqInfo.www.text, _CurReqInfo.Data.ClientKey, "UPGRADE_ITEM_RESPONSE_SALT", out resData);
		
			if(IsErrorStatus(resStatus))
			{
				RequestError(resStatus);
				return;
			}
			
			// Not-enough-gold is reported to ITEM_UPGRADE listeners as (false, 0) rather than
			// through a message box, so the upgrade UI decides how to show it.
			if(resStatus.Equals(ZBRS.STATUS_NOT_ENOUGH_GOLD))
			{
				ZBMessenger<bool,int>.Broadcast(ZBMsgID.ITEM_UPGRADE, false, 0);
				return;
			}
			
			// The returned item is looked up by its index; if the local table has no such item,
			// only the broadcast below happens.
			ZBItemInfo itemInfo = ZBItemInfoTable.GetItemInfo((int)resData["item_info"]["index"]);
			if(itemInfo != null)
			{
				itemInfo.Count = (int)resData["item_info"]["count"];
				itemInfo.ItemLevel = (int)resData["item_info"]["level"];
			}
			
			// On success listeners receive true and the server's gold value from the reply.
			ZBMessenger<bool,int>.Broadcast(ZBMsgID.ITEM_UPGRADE, true, (int)resData["gold"]);
		}
		catch(Exception e)
		{
			CriticalError(ERR_UNKNOWN, e);
		}	
	}
	
	//--------------------------------------------
	//업그레이드 두뇌
	public void SendUpgradeZombieSkill(int stype, int zombieIndex, int materialZombieIdx)
	{
		ReqData reqData = new ReqData(_JSPUpgradeZombieSkill, OnUpgradeZombieSkill);
		reqData.ClientKey = GetNewClientKey();
		
		WWWForm wwwForm = new WWWForm();
		wwwForm.AddField("user_index", ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserIndex);
		wwwForm.AddField("type", stype);
		wwwForm.AddField("user_zombie_index", zombieIndex);
		wwwForm.AddField("material_zombie_index", materialZombieIdx);
		wwwForm.AddField("client_key", reqData.ClientKey);
		reqData.wwwForm = wwwForm;
		
		// The HashStr uses only the skill type and zombie index plus the key and salt; the user
		// index and material zombie index are sent in the form but not placed in the hash input.
		reqData.HashStr = stype.ToString() + zombieIndex.ToString() +
						  reqData.ClientKey +
						  "UPGRADE_ZOMBIE_SKILL_REQUEST_SALT";
		
		_ReqDataQ.Enqueue(reqData);
	}

	void OnUpgradeZombieSkill()
	{
		try {
			JSONNode resData;
			int resStatus = CheckResData(_CurReqInfo.www.text, _CurReqInfo.Data.ClientKey, "UPGRADE_ZOMBIE_SKILL_RESPONSE_SALT", out resData);
		
			if(IsErrorStatus(resStatus))
			{
				RequestError(resStatus);
				return;
			}
			
			// The upgraded zombie is found by the index the server returns, and only its skill
			// level is changed.
			ZBZombieInfo zombieInfo = ZBSingletonObj<ZBApp>.Instance.UserData.ZombieInven.GetZombieInfoIndex((int)resData["zombie_info"]["index"]);
			zombieInfo.SkillLevel = (int)resData["zombie_info"]["skill_level"];
			// Gold and Gem are overwritten with server totals rather than reduced locally, so the
			// client never computes the cost itself.
			ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.Gold = (int)resData["gold"];
			ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.Gem = (int)resData["gem"];
						
			ZBMessenger.Broadcast(ZBMsgID.SKILL_UPGRADE);
		}
		catch(Exception e)
		{
			CriticalError(ERR_UNKNOWN, e);
		}	
	}
	
	//--------------------------------------------
	//튜토리얼 완료
	public void SendSetDoneTutorial(int tutorialIndex)
	{
		ReqData reqData = new ReqData(_JSPSetDoneTutorial, OnSetDoneTutorial);
		reqData.ClientKey = GetNewClientKey();
		// The tutorial index is kept in reqData.Param so OnSetDoneTutorial can tell listeners
		// which tutorial this reply belongs to, even though the reply body is not read for it.
		reqData.Param = tutorialIndex;
		
		WWWForm wwwForm = new WWWForm();
		wwwForm.AddField("user_index", ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserIndex);
		wwwForm.AddField("tutorial_index", tutorialIndex);
		wwwForm.AddField("client_key", reqData.ClientKey);
		reqData.wwwForm = wwwForm;
		
		reqData.HashStr = ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserIndex.ToString() + 
						  ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserIndex.ToString() +
						  reqData.ClientKey +
						  "DONE_TUTORIAL_REQUEST_SALT";
		
		_ReqDataQ.Enqueue(reqData);
	}

	void OnSetDoneTutorial()
	{
		try {
			JSONNode resData;
			int resStatus = CheckResData(_CurReqInfo.www.text, _CurReqInfo.Data.ClientKey, "DONE_TUTORIAL_RESPONSE_SALT", out resData);
		
			// -1 means no reward item; it is the value broadcast when the status is not SUCCEED or
			// the reward gives no index.
			int addItemIdx = -1;
			// There is no RequestError path here: any status, success or failure, falls through to
			// the broadcast below and listeners get resStatus to decide.
			if(resStatus == ZBRS.SUCCEED)
			{
				// 보상 발생
				JSONClass reward = resData["reward"].AsObject;
				if(reward != null)
				{
					// Integer division keeps only the digits from the hundred-thousands place up,
					// e.g. a reward type of 200013 becomes 2, which is then matched against the
					// ETYPEZT values.
					int rewardType = (int)reward["type"] / 100000; // 현재 서버에서 최상위 자리수만 type 구분자로 사용
					switch(rewardType)
					{
					case (int)ETYPEZT.ZOMBIE:
						JSONClass zombieInfo = reward["zombie_info"].AsObject;
						if(zombieInfo != null)
						{
							ZBBaseZombieInfo baseZombieInfo = ZBBaseZombieInfoTable.GetBaseZombieInfo((int)zombieInfo["type"]);
							// A zombie reward is added only if its base type exists in the table
							// and the server gave a positive index; otherwise addItemIdx stays -1.
							if(baseZombieInfo != null && (int)zombieInfo["index"] > 0)
							{
								ZBZombieInfo newZombieInfo = new ZBZombieInfo(baseZombieInfo);
								newZombieInfo.Index = (int)zombieInfo["index"];
								newZombieInfo.Level = (int)zombieInfo["level"];
								newZombieInfo.Expoint = (int)zombieInfo["exp"];
								newZombieInfo.MaxLevel = (int)zombieInfo["max_level"];
								newZombieInfo.SkillLevel = (int)zombieInfo["skill_level"];
								// CheckLevel runs on the new zombie before AddZombieInfo, so the
								// zombie's level is checked by the inventory before it is stored.
								ZBSingletonObj<ZBApp>.Instance.UserData.ZombieInven.CheckLevel(newZombieInfo);
								ZBSingletonObj<ZBApp>.Instance.UserData.ZombieInven.AddZombieInfo(newZombieInfo);
								addItemIdx = newZombieInfo.Index;
							}
						}
						break;
					case (int)ETYPEZT.MATERIAL:
						// A material reward only reports its index; no inventory is changed here
						// for it.
						addItemIdx = (int)reward["index"];
						break;
					}
				}
			}
			// Listeners receive the tutorial index saved at send time, the raw status and the
			// reward index, in that order.
			ZBMessenger<int,int,int>.Broadcast(ZBMsgID.TT_DONE_RES_RECV, _CurReqInfo.Data.Param, resStatus, addItemIdx);
		}
		catch(Exception e)
		{
			CriticalError(ERR_UNKNOWN, e);
		}	
	}
	
	//--------------------------------------------
	// 좀비 분해
	public void SendDismantleZombie(int zombieIndex)
	{
		ReqData reqData = new ReqData(_JSPDismantleZombie, OnDismantleZombie);
		reqData.ClientKey = GetNewClientKey();
		
		WWWForm wwwForm = new WWWForm();
		wwwForm.AddField("user_index", ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserIndex);
		wwwForm.AddField("user_zombie_index", zombieIndex);
		wwwForm.AddField("client_key", reqData.ClientKey);
		reqData.wwwForm = wwwForm;
		
		// The user index and zombie index, then the key and salt, form the hash input for this
		// request.
		reqData.HashStr = ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserIndex.ToString() +
						  zombieIndex.ToString() +
						  reqData.ClientKey +
						  "DISMANTLE_ZOMBIE_REQUEST_SALT";
		
		_ReqDataQ.Enqueue(reqData);
	}

	void OnDismantleZombie()
	{
		try {
			JSONNode resData;
			int resStatus = CheckResData(_CurReqInfo.www.text, _CurReqInfo.Data.ClientKey, "DISMANTLE_ZOMBIE_RESPONSE_SALT", out resData);
		
			// 서버측 오류
			if(resStatus.Equals(9982))
			{
				ZBSingletonObj<ZBUIManager>.Instance.ShowMessageOk(ZBStringTable.Get("ZOMBIE_DISMANTLE_MAIL_ERROR"));
				return;
			}			
			if(IsErrorStatus(resStatus))
			{
				RequestError(resStatus);
				return;
			}
				
			// 응답 처리
			ZBSoulInfo rewardSoulInfo = new ZBSoulInfo();
			rewardSoulInfo.SoulType = (int)resData["soul_info"]["type"];
			rewardSoulInfo.Exp = (int)resData["soul_info"]["exp"];
			ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.Gold = (int)resData["user_gold_count"];
			
			// The mail badge is raised locally by one and NEWCHECK is broadcast right after, so
			// badge listeners see the new count before the dismantle result is announced.
			ZBSingletonObj<ZBUIManager>.Instance.MailCount++;
			ZBMessenger.Broadcast(ZBMsgID.NEWCHECK);
			ZBMessenger<ZBSoulInfo>.Broadcast(ZBMsgID.ZOMBIE_DISMANTLE, rewardSoulInfo);
		}
		catch(Exception e)
		{
			CriticalError(ERR_UNKNOWN, e);
		}	
	}
	
	//--------------------------------------------
	// dna 장착 해제
	public void SendUninstallDNA(int zombieIndex, int socket_index, int iType)
	{
		ReqData reqData = new ReqData(_JSPUninstallDNA, OnUninstallDNA);
		reqData.ClientKey = GetNewClientKey();
		
		WWWForm wwwForm = new WWWForm();
		wwwForm.AddField("user_index", ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserIndex);
		wwwForm.AddField("user_zombie_index", zombieIndex);
		wwwForm.AddField("socket_index", socket_index);
		wwwForm.AddField("type", iType);
		wwwForm.AddField("client_key", reqData.ClientKey);
		reqData.wwwForm = wwwForm;
		
		// Only the zombie index and socket index precede the key and salt in the hash input; the
		// user index and type are sent in the form alone.
		reqData.HashStr = zombieIndex.ToString() + socket_index.ToString() +
						  reqData.ClientKey +
						  "UNINSTALL_DNA_REQUEST_SALT";
		
		_ReqDataQ.Enqueue(reqData);
	}

	void OnUninstallDNA()
	{
		try {
			JSONNode resData;
			int resStatus = CheckResData(_CurReqInfo.www.text, _CurReqInfo.Data.ClientKey, "UNINSTALL_DNA_RESPONSE_SALT", out resData);
		
			if(IsErrorStatus(resStatus))
			{
				RequestError(resStatus);
				return;
			}
			
			// 좀비 설치 dna 정보 갱신
			ZBZombieInfo zombieInfo = ZBSingletonObj<ZBApp>.Instance.UserData.ZombieInven.GetZombieInfoIndex((int)resData["zombie_info"]["index"]);
			JSONArray socketInfoList = resData["zombie_info"]["socket_info"].AsArray;
			
			if(socketInfoList != null)
			{
				// Both bounds are needed: extra socket entries from the server beyond the zombie's
				// SoketCount are ignored, and a shorter server list leaves the remaining slots
				// untouched.
				for(int i = 0 ; i < socketInfoList.Count && i < zombieInfo.SoketCount ; ++i)
				{
					JSONClass eachSocketInfo = socketInfoList[i].AsObject;
					if(eachSocketInfo != null)
					{
						ZBSoulInfo installedInfo = new ZBSoulInfo();
						installedInfo.SoulIndex = (int)eachSocketInfo["index"];
						installedInfo.SoulType = (int)eachSocketInfo["type"];
						installedInfo.Exp = (int)eachSocketInfo["exp"];
						// A fresh ZBSoulInfo replaces whatever was in the slot; a socket entry
						// that is not a JSON object empties the slot instead.
						zombieInfo.Soulinfo[i] = installedInfo;
					}
					else
					{
						zombieInfo.Soulinfo[i] = null;
					}
				}
			}
			
			// 인벤 dna 갱신
			ZBSingletonObj<ZBApp>.Instance.UserData.SoulInven.SoulInvenList.Clear();
			
			JSONArray soulInfoList = resData["soul_info"].AsArray;
			if(soulInfoList != null)
			{
				for(int i = 0 ; i < soulInfoList.Count ; ++i)
				{
					JSONClass eachSoulInfo = soulInfoList[i].AsObject;
					if(eachSoulInfo != null)
					{
						ZBSoulInfo newSoulInfo = new ZBSoulInfo();
						newSoulInfo.SoulType = (int)eachSoulInfo["type"];
						newSoulInfo.SoulIndex = (int)eachSoulInfo["index"];
						// The created_time value is stored into GetNum as an int.
						newSoulInfo.GetNum = (int)eachSoulInfo["created_time"];
						newSoulInfo.Exp = (int)eachSoulInfo["exp"];
						ZBSingletonObj<ZBApp>.Instance.UserData.SoulInven.AddSoulInfo(newSoulInfo);
					}
				}
			}
			
			ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.Gold = (int)resData["gold"];
			ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.Gem = (int)resData["gem"];
			
			ZBMessenger.Broadcast(ZBMsgID.UNINSTALL_DNA);
		}
		catch(Exception e)
		{
			CriticalError(ERR_UNKNOWN, e);
		}	
	}
	
	//--------------------------------------------
	// DNA 구매하기
	public void SendBuyDNA(int iType)
	{
		ReqData reqData = new ReqData(_JSPBuyDNA, OnBuyDNA);
		reqData.ClientKey = GetNewClientKey();
		
		WWWForm wwwForm = new WWWForm();
		wwwForm.AddField("user_index", ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserIndex);
		wwwForm.AddField("type", iType);
		wwwForm.AddField("client_key", reqData.ClientKey);
		reqData.wwwForm = wwwForm;
		
		reqData.HashStr = ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserIndex.ToString() + 
						  iType.ToString() +
						  reqData.ClientKey +
						  "BUY_DNA_REQUEST_SALT";
		
		_ReqDataQ.Enqueue(reqData);
	}

	void OnBuyDNA()
	{
		try {
			JSONNode resData;
			int resStatus = CheckResData(_CurReqInfo.www.text, _CurReqInfo.Data.ClientKey, "BUY_DNA_RESPONSE_SALT", out resData);
		
			// The gem and full-inventory statuses are tested before IsErrorStatus so each shows
			// its own message box instead of the generic error.
			if(resStatus.Equals(ZBRS.STATUS_NOT_ENOUGH_GEM))
			{
				ZBSingletonObj<ZBUIManager>.Instance.ShowMessageOk(ZBStringTable.Get("GEM_ERROR"));
				return;
			}
			else if(resStatus.Equals(ZBRS.STATUS_FULL))
			{
				ZBSingletonObj<ZBUIManager>.Instance.ShowMessageOk(ZBStringTable.Get("BUY_GET_ERROR_DNA_FULL"));
				return;
			}
			else if(IsErrorStatus(resStatus))
			{
				RequestError(resStatus);
				return;
			}
			
			// As in OnUninstallDNA, the whole soul inventory is replaced by the server's list, so
			// the bought DNA appears only through that list.
			ZBSingletonObj<ZBApp>.Instance.UserData.SoulInven.SoulInvenList.Clear();
			
			JSONArray soulInfoList = resData["soul_info"].AsArray;
			if(soulInfoList != null)
			{
				for(int i = 0 ; i < soulInfoList.Count ; ++i)
				{
					JSONClass eachSoulInfo = soulInfoList[i].AsObject;
					if(eachSoulInfo != null)
					{
						ZBSoulInfo newSoulInfo = new ZBSoulInfo();
						newSoulInfo.SoulType = (int)eachSoulInfo["type"];
						newSoulInfo.SoulIndex = (int)eachSoulInfo["index"];
						newSoulInfo.GetNum = (int)eachSoulInfo["created_time"];
						newSoulInfo.Exp = (int)eachSoulInfo["exp"];
						ZBSingletonObj<ZBApp>.Instance.UserData.SoulInven.AddSoulInfo(newSoulInfo);
					}
				}
			}
			
			// Gold and gem are overwritten with server totals after the inventory is rebuilt; the
			// success message is shown last.
			ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.Gold = (int)resData["gold"];
			ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.Gem = (int)resData["gem"];
			
			ZBSingletonObj<ZBUIManager>.Instance.ShowMessageOk(ZBStringTable.Get("DNA_BUY_SUCCESS"));
		}
		catch(Exception e)
		{
			CriticalError(ERR_UNKNOWN, e);
		}	
	}
		
	//--------------------------------------------
	// ranking
	public void SendGetRankingInfo()
	{
		ReqData reqData = new ReqData(_JSPGetRankingInfo, OnGetRankingInfo);
		reqData.ClientKey = GetNewClientKey();
		
		WWWForm wwwForm = new WWWForm();
		wwwForm.AddField("user_index", ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserIndex);
		wwwForm.AddField("client_key", reqData.ClientKey);
		reqData.wwwForm = wwwForm;
		
		reqData.HashStr = ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserIndex.ToString() + 
						  ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserIndex.ToString() +
						  reqData.ClientKey +
						  "RANKING_REQUEST_SALT";
		
		_ReqDataQ.Enqueue(reqData);
	}

	void OnGetRankingInfo()
	{
		try {
			JSONNode resData;
			int resStatus = CheckResData(_CurReqInfo.www.text, _CurReqInfo.Data.ClientKey, "RANKING_RESPONSE_SALT", out resData);
			
			if(IsErrorStatus(resStatus))
			{
				RequestError(resStatus);
				return;
			}
			
			// 1. ranker list
			ZBRankerList rankerList = ZBSingletonObj<ZBApp>.Instance.GameData.RankerList;
			// The ranker list is cleared before rebuilding, so an empty or missing top_rankers
			// array leaves it empty instead of stale.
			rankerList.Clear();
			
			JSONArray topRankerList = resData["top_rankers"].AsArray;
			if(topRankerList != null)
			{
				for(int i = 0 ; i < topRankerList.Count ; ++i)
				{
					JSONClass rankerInfo = topRankerList[i].AsObject;
					if(rankerInfo != null)
					{
						// Rank numbers come from array position, starting at 1, so the server's
						// order is taken as the ranking order; skipped non-object entries still
						// use up a rank number.
						rankerList.AddRanker(i+1, (string)rankerInfo["nickname"], (int)rankerInfo["killed_count_total"], (int)rankerInfo["first_zombie_type"]);
					}
				}
			}
			
			// 2. ranking reward, weekly reward
			ZBRankingRewardList rankingRewardList = ZBSingletonObj<ZBApp>.Instance.GameData.RankingRewardList;
			rankingRewardList.Clear();
			
			ZBWeeklyRewardList weeklyRewardList = ZBSingletonObj<ZBApp>.Instance.GameData.WeeklyRewardList;
			// Both reward lists are cleared up front because a single rewards array feeds both of
			// them, sorted by each entry's type.
			weeklyRewardList.Clear();
			
			JSONArray rankingRewardInfos = resData["rewards"].AsArray;
			if(rankingRewardInfos != null)
			{
				for(int i = 0 ; i < rankingRewardInfos.Count ; ++i)
				{
					JSONClass eachReward = rankingRewardInfos[i].AsObject;
					if(eachReward == null)
						continue;
					
					int rewardType = (int)eachReward["type"];
					// Types 1 and 2 go to the ranking reward list and type 3 to the weekly list;
					// any other type is silently dropped.
					switch(rewardType)
					{
					case 1:
					case 2:
						ZBRankingRewardInfo.RewardItemInfo[] rewardItems = null;
						JSONArray rankingRewards = eachReward["rewards"].AsArray;
						
						if(rankingRewards != null)
						{
							// The array is sized to the server list, so an entry that is not an
							// object leaves a null slot at that position rather than shrinking the
							// array.
							rewardItems = new ZBRankingRewardInfo.RewardItemInfo[rankingRewards.Count];
							for(int j = 0 ; j < rankingRewards.Count ; ++j)
							{
								JSONClass eachItem = rankingRewards[j].AsObject;
								if(eachItem != null)
								{
									rewardItems[j] = new ZBRankingRewardInfo.RewardItemInfo();
									rewardItems[j].Type = (int)eachItem["reward_type"];
									rewardItems[j].Index = (int)eachItem["reward_index"];
									rewardItems[j].Value = (int)eachItem["reward_value_01"];
									rewardItems[j].Count = (int)eachItem["reward_count"];
								}
							}
						}
						// If the entry has no rewards array, AddReward receives null for the
						// items.
						rankingRewardList.AddReward(rewardType, (string)eachReward["cond_01"], (string)eachReward["cond_02"], rewardItems);
						break;
					case 3:
						ZBWeeklyRewardInfo.RewardItemInfo[] weeklyRewardItems = null;
						JSONArray weeklyRewards = eachReward["rewards"].AsArray;		

						if(weeklyRewards != null)
						{
							weeklyRewardItems = new ZBWeeklyRewardInfo.RewardItemInfo[weeklyRewards.Count];
							for(int j = 0 ; j < weeklyRewards.Count ; ++j)
							{
								JSONClass eachItem = weeklyRewards[j].AsObject;
								if(eachItem != null)
								{
									weeklyRewardItems[j] = new ZBWeeklyRewardInfo.RewardItemInfo();
									weeklyRewardItems[j].Type = (int)eachItem["reward_type"];
									weeklyRewardItems[j].Index = (int)eachItem["reward_index"];
									weeklyRewardItems[j].Value = (int)eachItem["reward_value_01"];
									weeklyRewardItems[j].Count = (int)eachItem["reward_count"];
								}
							}
						}
						// Built the same way as the ranking branch but with the weekly reward item
						// type.
						weeklyRewardList.AddReward(rewardType, (string)eachReward["cond_01"], (string)eachReward["cond_02"], weeklyRewardItems);	
						break;
					}
					
				}
			}
			
			// 3. user ranking
			ZBUserInfo userInfo = ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo;
			userInfo.Rank = (int)resData["user_ranking_info"]["ranking_grade"];
			userInfo.KillCntInLimitless = (int)resData["user_ranking_info"]["killed_count_total"];
			
			// count_total is the number of ranked users the ratio is computed against.
			int rankCount = (int)resData["user_ranking_info"]["count_total"];
			float rankRatio = 0.0f;
			// Example: rank 250 of 1000 gives 0.25; a count of 0 leaves the ratio at 0 and avoids
			// dividing by zero, and a rank above the count is clamped to 1.
			if(rankCount > 0)
			{
				rankRatio = (float)userInfo.Rank/(float)rankCount;
				rankRatio = Mathf.Clamp(rankRatio, 0.0f, 1.0f);
			}
			userInfo.RankRatio = rankRatio;
			
			ZBMessenger.Broadcast(ZBMsgID.RANKING_INFO_RECV);
		}
		catch(Exception e)
		{
			CriticalError(ERR_UNKNOWN, e);
		}
	}
	public void SendGetRankingRatio()
	{
		// Uses the same salt names as SendGetRankingInfo, but its handler updates only the rank
		// ratio.
		ReqData reqData = new ReqData(_JSPGetRankingRatio, OnGetRankingRatio);
		reqData.ClientKey = GetNewClientKey();
		
		WWWForm wwwForm = new WWWForm();
		wwwForm.AddField("user_index", ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserIndex);
		wwwForm.AddField("client_key", reqData.ClientKey);
		reqData.wwwForm = wwwForm;
		
		reqData.HashStr = ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserIndex.ToString() + 
						  ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserIndex.ToString() +
						  reqData.ClientKey +
						  "RANKING_REQUEST_SALT";
		
		_ReqDataQ.Enqueue(reqData);
	}
	
	void OnGetRankingRatio()
	{
		try {
			JSONNode resData;
			int resStatus = CheckResData(_CurReqInfo.www.text, _CurReqInfo.Data.ClientKey, "RANKING_RESPONSE_SALT", out resData);
			
			if(IsErrorStatus(resStatus))
			{
				RequestError(resStatus);
				return;
			}
			
			// 1. user ranking
			int userRank = (int)resData["user_ranking_info"]["ranking_grade"];
			int rankCount = (int)resData["user_ranking_info"]["count_total"];
			
			float rankRatio = 0.0f;
			if(rankCount > 0)
			{
				rankRatio = (float)userRank/(float)rankCount;
				rankRatio = Mathf.Clamp(rankRatio, 0.0f, 1.0f);
			}
			// Unlike OnGetRankingInfo, this stores only the ratio; Rank and the kill count are
			// left as they were.
			ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.RankRatio = rankRatio;
			
			ZBMessenger.Broadcast(ZBMsgID.RANKING_RATIO_RECV);
		}
		catch(Exception e)
		{
			CriticalError(ERR_UNKNOWN, e);
		}
	}

	public void SendGetEvent()
	{
		ReqData reqData = new ReqData(_JSPGetEventList, OnGetEvent);
		reqData.ClientKey = GetNewClientKey();
		
		WWWForm wwwForm = new WWWForm();
		wwwForm.AddField("user_index", ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserIndex);
		// The server language from GameData is sent so the returned event titles and details can
		// match it.
		wwwForm.AddField("language", ZBSingletonObj<ZBApp>.Instance.GameData.ServerLang);
		wwwForm.AddField("client_key", reqData.ClientKey);
		reqData.wwwForm = wwwForm;
		
		reqData.HashStr = ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserIndex.ToString() +
						  ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserIndex.ToString() +
						  reqData.ClientKey +
						  "EVENT_LIST_REQUEST_SALT";
		
		_ReqDataQ.Enqueue(reqData);
	}
	
	void OnGetEvent()
	{
		try {
			JSONNode resData;
			int resStatus = CheckResData(_CurReqInfo.www.text, _CurReqInfo.Data.ClientKey, "EVENT_LIST_RESPONSE_SALT", out resData);
			
			if(IsErrorStatus(resStatus))
			{
				RequestError(resStatus);
				return;
			}	
			// Collects every store product ID from type-3 events so they can be looked up in one
			// request after the loop.
			List<string> productIDList = new List<string>();
			// The event list is cleared before parsing, so events missing from this reply
			// disappear locally.
			ZBSingletonObj<ZBApp>.Instance.UserData.EventList.Clear();
			JSONArray gotEventList = resData["events_list"].AsArray;
			if(gotEventList != null)
			{
				for(int i = 0; i < gotEventList.Count; i++)
				{
					JSONClass eventData = gotEventList[i].AsObject;
					if(eventData == null)
						continue;
					
					ZBEventInfo newInfo = new ZBEventInfo();
					newInfo.EventCheckType = (int)eventData["type"];
					// Server types map to local display types: 2 and 6 to 1, 3 to 2, 7, 8 and 9 to
					// 3, 13 to 4; every other type maps to 0 and the event is skipped below.
					switch((int)eventData["type"])
					{
					case 2:
						newInfo.Type = 1;
						break;
					case 3:
						newInfo.Type = 2;
						break;
					case 6:
						newInfo.Type = 1;
						break;	
					case 7:
						newInfo.Type = 3;
						break;
					case 8:
						newInfo.Type = 3;
						break;	
					case 9:
						newInfo.Type = 3;
						break;
					case 13:
						newInfo.Type = 4;
						break;
					default:
						newInfo.Type = 0;
						break;
					}
					if(newInfo.Type > 0)
					{
						// remain is parsed from a string; a value that is not a valid long throws
						// and ends in CriticalError. CurrentTime records the local time of receipt
						// so the remaining time can be counted from it.
						newInfo.RemainingTime = long.Parse((string)eventData["remain"]);
						newInfo.CurrentTime = System.DateTime.Now;
						newInfo.Title = (string)eventData["title"];
						newInfo.Desc = (string)eventData["detail"];
						newInfo.ImgUrl = (string)eventData["image_url"];
						if(newInfo.Type.Equals(4))
						{
							newInfo.MissionSum = (int)eventData["sum"];
							// Reads five mission slots whose value keys are offset by one from
							// their reward keys: for i2 = 0 it reads value_02 and reward01, for i2
							// = 4 value_06 and reward05.
							for(int i2 = 0; i2 < 5; i2++)
							{
								string valueKey = "value_0{0}";
								string rewardKey = "reward0{0}";
								int valueData = (int)eventData[string.Format(valueKey, i2 + 2)];
								// Only a positive mission value fills slot i2, and its reward is
								// read only if the reward object exists, so unused slots keep
								// their previous contents.
								if(valueData > 0)
								{
									newInfo.CheckMissionList[i2] = valueData;
									JSONClass rewardClass = eventData[string.Format(rewardKey, i2 + 1)].AsObject;
									if(rewardClass != null)
									{
										newInfo.MissionItemList[i2] = (int)rewardClass["index"];
										newInfo.MissionItemCountList[i2] = (int)rewardClass["count"];
										newInfo.MissionItemValueList[i2] = (int)rewardClass["value_01"];	
									}
								}
							}
						}
						else if(newInfo.Type.Equals(3))
						{
							string lang = string.Empty;
							lang = "gg";

							if((int)eventData["value_01"] > 0)
							{
								// Product IDs follow zombie{number}_{lang}, e.g. value_01 = 12
								// gives "zombie12_gg"; a non-positive value_01 leaves no old
								// product.
								newInfo.OldProductID = string.Format("zombie{0}_{1}",(int)eventData["value_01"],lang);
								productIDList.Add(newInfo.OldProductID);
							}
							else
							{
								newInfo.OldProductID = string.Empty;
							}
							newInfo.EvenShopID = (int)eventData["value_02"];
							// The new product is always added for a type-3 event, even when
							// value_02 is 0.
							newInfo.NewProductID = string.Format("zombie{0}_{1}",(int)eventData["value_02"],lang);
							productIDList.Add(newInfo.NewProductID);
						}
						else
						{
							newInfo.RemainingTime = long.Parse((string)eventData["remain"]);
							newInfo.CurrentTime = System.DateTime.Now;
							newInfo.Title = (string)eventData["title"];
							newInfo.Desc = (string)eventData["detail"];
							newInfo.ImgUrl = (string)eventData["image_url"];
						}
						
						if (newInfo.Desc != null) {
							// The description holds literal backslash-n pairs; splitting on them
							// and appending real newlines turns "A\\nB" into "A\nB\n", dropping
							// empty pieces, so "A\\n\\nB" also becomes "A\nB\n".
							string[] splitArray = newInfo.Desc.Split (new string[] { "\\n" },  System.StringSplitOptions.RemoveEmptyEntries);
							
							string retString = string.Empty;
							for (int i2 = 0; i2 < splitArray.Length; i2++) {
								retString += splitArray [i2] + "\n";
							}	
							newInfo.Desc = retString;
						} else {
							newInfo.Desc = string.Empty;
						}
						
						ZBSingletonObj<ZBApp>.Instance.UserData.EventList.Add(newInfo);
					}
				}
			}
			
			// When there are products to look up, the EVENT_SHOW and EVENT_LOBBY broadcasts are
			// not sent here; the product request goes out with the callback object
			// EventGoogleProductInfosCB, and the code shown here sends neither broadcast on that
			// path.
			if(productIDList.Count > 0)
			{
				HSPPayment.requestGoogleIabProductInfos(productIDList,new ZBHSPCallBackManager.EventGoogleProductInfosCB ()); 
			}
			else
			{
				ZBMessenger.Broadcast(ZBMsgID.EVENT_SHOW);
				ZBMessenger.Broadcast(ZBMsgID.EVENT_LOBBY);
			}
		}
		catch(Exception e)
		{
			CriticalError(ERR_UNKNOWN, e);
		}
	}
}
