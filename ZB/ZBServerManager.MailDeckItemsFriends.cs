/*
 * Builds and handles server requests for mail, DNA and zombie upgrades, the zombie deck, items,
 * game friends and zombie gacha, as part of ZBServerManager. Each Send method fills a ReqData with
 * a fresh client key, a WWWForm of fields and a hash string made of request values plus a
 * per-request salt literal, then enqueues it on _ReqDataQ with its paired On handler. Each handler
 * reads the reply from _CurReqInfo, checks it with CheckResData against a per-request response
 * key, copies the result into the ZBApp user data and broadcasts a ZBMessenger message for the UI.
 * Values a handler needs from its request, such as the mail type or a zombie index, travel in
 * Data.Param. An exception inside a handler goes to CriticalError with ERR_UNKNOWN.
 */
using System;
using UnityEngine;
using SimpleJSON;


public partial class ZBServerManager : ZBSingletonObj<ZBServerManager>
{
	/// <summary>
	/// Queues the request to open one mail and claim its reward. IsOpenMessage works as a
	/// one-at-a-time guard: while it is set, further calls return without queuing anything, and
	/// OnOpenMessage clears it. type is kept in Param so the handler can tell the pill mail (1)
	/// from other rewards.
	/// </summary>
	public void SendOpenMessage(int index, int type = 0)
	{
		if( IsOpenMessage )
			return;
		
		IsOpenMessage = true;
		
		ReqData data				= new ReqData(_JSPOpenMessage, OnOpenMessage);
		data.ClientKey				= GetNewClientKey();
		data.Param					= type;			// 메일종류 ( 0: 보상 , 1: 알약 )

		WWWForm wwwForm				= new WWWForm();
		wwwForm.AddField("user_index", ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserIndex);
		wwwForm.AddField("message_index", index);
		wwwForm.AddField("client_key", data.ClientKey);
		data.wwwForm				= wwwForm;
		// The hash covers user index, mail index and client key followed by the salt literal; the
		// mail type is part of neither the form nor the hash.
		data.HashStr				= ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserIndex.ToString() + index.ToString() + data.ClientKey + "OPEN_MESSAGE_REQUEST_SALT";
		_ReqDataQ.Enqueue(data);
	}
	
	/// <summary>
	/// Applies the reward of an opened mail. The UI state picks the path: in E_MAILCHOOSE the reply
	/// is read as a zombie; otherwise type 1 sets the pill count and every other type is dispatched
	/// on reward.type. Every path that gets past the error check without throwing ends by lowering
	/// the mail count and broadcasting NEWCHECK.
	/// </summary>
	void OnOpenMessage()
	{
		// Cleared before the try, so an error status or an exception still lets the next
		// SendOpenMessage through.
		IsOpenMessage				= false;

		try
		{
			JSONNode resData;

			int iNetResult = CheckResData(_CurReqInfo.www.text, _CurReqInfo.Data.ClientKey, "OPEN_MESSAGE_RESPONSE_KEY", out resData);
			if( IsErrorStatus(iNetResult) )
			{
				RequestError(iNetResult);
				return;
			}
			
			// Read from the request, not the reply; it is only consulted outside the E_MAILCHOOSE
			// state.
			int iMessageType			= _CurReqInfo.Data.Param;
			
			// In the mail-choose screen the reward is treated as a zombie whatever the mail type.
			// If the base type is unknown nothing is added and the mail stays in the inventory,
			// yet the count below is still decremented.
			if( ZBSingletonObj<ZBUIManager>.Instance.CurrentState == UISTATE.E_MAILCHOOSE )
			{
				ZBBaseZombieInfo BaseZombie = ZBBaseZombieInfoTable.GetBaseZombieInfo( (int)resData["reward"]["zombie_info"]["type"] );
				if( BaseZombie != null )
				{
					ZBZombieInfo zombieInfo	= new ZBZombieInfo(BaseZombie);
				
					zombieInfo.Index		= (int)resData["reward"]["zombie_info"]["index"];
					zombieInfo.Level		= (int)resData["reward"]["zombie_info"]["level"];
					zombieInfo.Expoint		= (int)resData["reward"]["zombie_info"]["exp"];
					zombieInfo.MaxLevel		= (int)resData["reward"]["zombie_info"]["max_level"];
					zombieInfo.SkillLevel	= (int)resData["reward"]["zombie_info"]["skill_level"];
					
					// CheckLevel is applied before the zombie enters the inventory and is
					// broadcast as GACHA_ZOMBIE.
					ZBSingletonObj<ZBApp>.Instance.UserData.ZombieInven.CheckLevel(zombieInfo);
					ZBSingletonObj<ZBApp>.Instance.UserData.ZombieInven.AddZombieInfo( zombieInfo );
					ZBMessenger<ZBZombieInfo>.Broadcast(ZBMsgID.GACHA_ZOMBIE, zombieInfo);

					// The mail removed is the one selected in the UI (MailIndex), not one named in
					// the reply.
					ZBSingletonObj<ZBApp>.Instance.UserData.MailInven.DeleteMailInfo(ZBSingletonObj<ZBUIManager>.Instance.MailIndex);
				}
			}
			else
			{
				if( iMessageType.Equals(1) )
				{
					// Pill is overwritten with the server's total rather than incremented.
					ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.Pill	= (int)resData["user_pill_count"];
					ZBSingletonObj<ZBApp>.Instance.UserData.MailInven.DeleteMailInfo(ZBSingletonObj<ZBUIManager>.Instance.MailIndex);
					ZBMessenger.Broadcast(ZBMsgID.MAIL_REWARD);
					ZBSingletonObj<ZBUIManager>.Instance.ShowMessageOk( ZBStringTable.Get("PILL_GET") );
				}
				else
				{
					// reward.type picks the branch below, reward.index narrows some of them and
					// reward.count is the amount added. A type matching none of the branches
					// grants nothing locally but still removes the mail and shows REWARD_GET.
					int rewType	= (int)resData["reward"]["type"];
					int rewIdx	= (int)resData["reward"]["index"];
					int rewCount= (int)resData["reward"]["count"];
					
					// Type 100000 carries a full zombie in reward.zombie_info, sockets included;
					// an unknown base type skips the zombie but not the mail removal below.
					if( rewType.Equals(100000) )
					{
						ZBBaseZombieInfo BaseZombie = ZBBaseZombieInfoTable.GetBaseZombieInfo((int)resData["reward"]["zombie_info"]["type"]);
						if( BaseZombie != null )
						{
							ZBZombieInfo zombieInfo	= new ZBZombieInfo(BaseZombie);

							zombieInfo.Index		= (int)resData["reward"]["zombie_info"]["index"];
							zombieInfo.Level		= (int)resData["reward"]["zombie_info"]["level"];
							zombieInfo.Expoint		= (int)resData["reward"]["zombie_info"]["exp"];
							zombieInfo.MaxLevel		= (int)resData["reward"]["zombie_info"]["max_level"];
							zombieInfo.SkillLevel	= (int)resData["reward"]["zombie_info"]["skill_level"];
							
							ZBSingletonObj<ZBApp>.Instance.UserData.ZombieInven.CheckLevel(zombieInfo);
							
							JSONArray arrayData = resData["reward"]["zombie_info"]["socket_info"].AsArray;
							if ( arrayData != null )
							{
								// Sockets are filled by position and capped by SoketCount, so a
								// reply listing more sockets than the zombie has drops the extras;
								// entries that are not objects leave that socket untouched.
								for (int i = 0; i < arrayData.Count && i < zombieInfo.SoketCount; ++i)
								{
									JSONClass Info = arrayData[i].AsObject;
									if ( Info != null )
									{
										ZBSoulInfo soulInfo		= new ZBSoulInfo();

										soulInfo.SoulIndex		= (int)Info["index"];
										soulInfo.SoulType		= (int)Info["type"];
										soulInfo.Exp			= (int)Info["exp"];
										soulInfo.GetNum			= (int)Info["created_time"];

										zombieInfo.Soulinfo[i]	=	soulInfo;
									}
								}
							}
							
							// If the deck already holds a zombie with this index, the new object
							// is flagged as slotted before it enters the inventory.
							if ( ZBSingletonObj<ZBApp>.Instance.UserData.ZombieSlot.IsZombieInfo( zombieInfo.Index ) )
							{
								zombieInfo.bSlot		= true;
							}
							
							ZBSingletonObj<ZBApp>.Instance.UserData.ZombieInven.AddZombieInfo( zombieInfo );
						}
					}
					else if(rewType.Equals(606000))
					{
						// For 606000 the soul type comes from reward.index, while index, time and
						// exp come from reward.soul_info.
						ZBSoulInfo soulInfo		= new ZBSoulInfo();

						soulInfo.SoulType		= rewIdx;
						soulInfo.SoulIndex		= (int)resData["reward"]["soul_info"]["index"];
						soulInfo.GetNum			= (int)resData["reward"]["soul_info"]["created_time"];
						soulInfo.Exp			= (int)resData["reward"]["soul_info"]["exp"];
						
						ZBSingletonObj<ZBApp>.Instance.UserData.SoulInven.AddSoulInfo(soulInfo);
					}
					else if(rewType.Equals(601000))
					{
						// Only index 601001 is applied, adding the count to Gold. In E_READY the
						// ready screen is told with true here, while the Gem branch below sends
						// false on the same message.
						if( rewIdx.Equals(601001) )
						{
							ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.Gold += rewCount;
							
							if( ZBSingletonObj<ZBUIManager>.Instance.CurrentState == UISTATE.E_READY )
								ZBMessenger<bool, int>.Broadcast(ZBMsgID.READY_MAIL_REWARD, true, rewCount );
						}
					}
					else if(rewType.Equals(602000))
					{
						if( rewIdx.Equals(602001) )
						{
							ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.Gem += rewCount;
							
							if( ZBSingletonObj<ZBUIManager>.Instance.CurrentState == UISTATE.E_READY )
								ZBMessenger<bool, int>.Broadcast(ZBMsgID.READY_MAIL_REWARD, false, rewCount);
						}
					}
					else if(rewType.Equals(609000))
					{
						// Adds the count to the item table entry for rewIdx; an index with no
						// entry is ignored.
						ZBItemInfo itemInfo	= ZBItemInfoTable.GetItemInfo(rewIdx);
						if( itemInfo != null )
						{
							itemInfo.Count		+= rewCount;
						}
					}
					
					// Runs after every branch of the non-pill path, including a zombie branch
					// whose base type was not found.
					ZBSingletonObj<ZBApp>.Instance.UserData.MailInven.DeleteMailInfo(ZBSingletonObj<ZBUIManager>.Instance.MailIndex);
					ZBMessenger.Broadcast(ZBMsgID.MAIL_REWARD);
					ZBSingletonObj<ZBUIManager>.Instance.ShowMessageOk( ZBStringTable.Get("REWARD_GET") );
				}

			}
		
			// Reached by all three paths when no error occurred, so each successful open lowers
			// the unread count by one.
			ZBSingletonObj<ZBUIManager>.Instance.MailCount--;
			ZBMessenger.Broadcast(ZBMsgID.NEWCHECK);
		}
		catch (Exception ex)
		{
			// Any exception while applying the reply ends here; changes made before the throw are
			// kept.
			CriticalError(ERR_UNKNOWN, ex);
			return;
		}
	}

	/// <summary>
	/// Queues deletion of one mail. Unlike SendOpenMessage it has no in-flight guard, so repeated
	/// calls queue repeated requests.
	/// </summary>
	public void SendDeleteMessage(int index, int type = 0)
	{
		ReqData data				= new ReqData(_JSPDeleteMessage, OnDeleteMessage);
		data.ClientKey				= GetNewClientKey();
		data.Param					= type;			// 메일종류 ( 0: 보상 , 1: 알약 )
		
		WWWForm wwwForm				= new WWWForm();
		wwwForm.AddField("user_index", ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserIndex);
		wwwForm.AddField("message_index", index);
		wwwForm.AddField("client_key", data.ClientKey);
		data.wwwForm				= wwwForm;
		data.HashStr				= ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserIndex.ToString() + index.ToString() + data.ClientKey + "DELETE_MESSAGE_REQUEST_SALT";
		_ReqDataQ.Enqueue(data);
	}
	
	/// <summary>
	/// Handles the delete reply. Beyond the status nothing from the reply body is read; the mail
	/// removed is the UI's MailIndex at reply time.
	/// </summary>
	void OnDeleteMessage()
	{
		try
		{
			JSONNode resData;

			int iNetResult = CheckResData(_CurReqInfo.www.text, _CurReqInfo.Data.ClientKey, "DELETE_MESSAGE_RESPONSE_KEY", out resData);
			if( IsErrorStatus(iNetResult) )
			{
				RequestError(iNetResult);
				return;
			}
			

			ZBSingletonObj<ZBApp>.Instance.UserData.MailInven.DeleteMailInfo(ZBSingletonObj<ZBUIManager>.Instance.MailIndex);
								
			ZBSingletonObj<ZBUIManager>.Instance.MailCount--;
			// NEWCHECK goes out before MAIL_DELETE, after the inventory and count are already
			// updated.
			ZBMessenger.Broadcast(ZBMsgID.NEWCHECK);
			
			ZBMessenger.Broadcast(ZBMsgID.MAIL_DELETE);
		}
		catch (Exception ex)
		{
			CriticalError(ERR_UNKNOWN, ex);
			return;
		}
	}
	
	/// <summary>
	/// Queues an upgrade of the soul baseDnaIndex, with zombieIndex kept in Param so the handler
	/// can find the zombie holding it. The form always carries exactly five material fields: for
	/// dnamatIndex {12, 34} it sends material_1=12, material_2=34 and material_3 to material_5=0;
	/// entries past the fifth are not sent. A null array would throw at Length.
	/// </summary>
	public void SendUpgradeDNA(int zombieIndex, int baseDnaIndex, int[] dnamatIndex)
	{
		ReqData data				= new ReqData(_JSPUpgradeDNA, OnUpgradeDNA);
		data.ClientKey				= GetNewClientKey();
		data.Param					= zombieIndex;
		
		WWWForm wwwForm				= new WWWForm();
		wwwForm.AddField("user_index", ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserIndex);
		wwwForm.AddField("object_soul_index", baseDnaIndex);

		for(int i = 0; i < 5; i++)
		{
			int dnaIndex		= 0;
			if ( i < dnamatIndex.Length )
			{
				dnaIndex		= dnamatIndex[i];
			}
			wwwForm.AddField("material_" + (i+1).ToString(), dnaIndex);
		}
		
		wwwForm.AddField("client_key", data.ClientKey);
		data.wwwForm				= wwwForm;
		// Materials are not part of the hash; only user index, base index and client key precede
		// the salt.
		data.HashStr				= ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserIndex.ToString() + baseDnaIndex.ToString() + data.ClientKey + "UPGRADE_DNA_REQUEST_SALT";
		_ReqDataQ.Enqueue(data);
	}
	
	/// <summary>
	/// Applies a DNA upgrade reply in a fixed order: update the upgraded soul on its zombie,
	/// rebuild the soul inventory from the reply, set gold, store the new soul count, then
	/// broadcast UPGRADE_DNA with true.
	/// </summary>
	void OnUpgradeDNA()
	{
		try
		{
			JSONNode resData;

			int iNetResult = CheckResData(_CurReqInfo.www.text, _CurReqInfo.Data.ClientKey, "UPGRADE_DNA_RESPONSE_KEY", out resData);
			if( IsErrorStatus(iNetResult) )
			{
				RequestError(iNetResult);
				return;
			}
			
			int iZombieIdx		= _CurReqInfo.Data.Param;
			// The upgraded soul is searched among the sockets of the zombie from the request; if
			// either the zombie or the soul is missing, only the steps from the inventory rebuild
			// on happen.
			ZBZombieInfo info	= ZBSingletonObj<ZBApp>.Instance.UserData.ZombieInven.GetZombieInfoIndex(iZombieIdx);
			if( info != null )
			{
				ZBSoulInfo dnaInfo	= info.FindSoulInfoBySoulIndex((int)resData["object"]["index"]);
				if( dnaInfo != null )
				{
					dnaInfo.Exp		= (int)resData["object"]["exp"];
				}
			}
			
			// The soul inventory is cleared and wholly replaced by soul_info instead of being
			// patched; if AsArray yields null the list is left empty.
			ZBSingletonObj<ZBApp>.Instance.UserData.SoulInven.SoulInvenList.Clear();
			
			JSONArray arrayData = resData["soul_info"].AsArray;
			if ( arrayData != null )
			{
				for (int i = 0; i < arrayData.Count; ++i)
				{
					JSONClass Info = arrayData[i].AsObject;
					if ( Info != null )
					{
						ZBSoulInfo soulInfo		= new ZBSoulInfo();
						
						soulInfo.SoulType		= (int)Info["type"];
						soulInfo.SoulIndex		= (int)Info["index"];
						soulInfo.GetNum			= (int)Info["created_time"];
						soulInfo.Exp			= (int)Info["exp"];
						
						ZBSingletonObj<ZBApp>.Instance.UserData.SoulInven.AddSoulInfo(soulInfo);
					}					
				}
			}
			
			// Gold is replaced by the server total, not reduced by a local cost.
			ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.Gold	= (int)resData["gold"];
			
			// PlayerPrefs key DNA stores the soul count after the rebuild.
			PlayerPrefs.SetInt("DNA",		ZBSingletonObj<ZBApp>.Instance.UserData.SoulInven.SoulInvenList.Count);
			
			bool IsDelete           = true;
			ZBMessenger<bool>.Broadcast(ZBMsgID.UPGRADE_DNA, IsDelete);
		}
		catch (Exception ex)
		{
			CriticalError(ERR_UNKNOWN, ex);
			return;
		}
	}
	
	/// <summary>
	/// Sends the whole deck: one deck_N field for each of NUM_SLOTS slots, numbered from 1, holding
	/// the zombie's Index or 0 for an empty slot. With three slots holding 15, nothing and 22, the
	/// form gets deck_1=15, deck_2=0, deck_3=22.
	/// </summary>
	public void SendUpdateZombieDeck()
	{
		ReqData data				= new ReqData(_JSPUpdateZombieDeck, OnUpdateZombieDeck);
		data.ClientKey				= GetNewClientKey();
		
		WWWForm wwwForm				= new WWWForm();
		wwwForm.AddField("user_index", ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserIndex);
		for(int i = 0; i < ZBZombieSlot.NUM_SLOTS; i++)
		{
			int iZombieIdx = 0;
			if( ZBSingletonObj<ZBApp>.Instance.UserData.ZombieSlot.ZombieSlotList[i] != null )
			{
				iZombieIdx = ZBSingletonObj<ZBApp>.Instance.UserData.ZombieSlot.ZombieSlotList[i].Index;
			}
			wwwForm.AddField("deck_" + (i+1).ToString(), iZombieIdx);
		}
		wwwForm.AddField("client_key", data.ClientKey);
		data.wwwForm				= wwwForm;
		// The hash reads slot 0 the same way as the loop above, using 0 when slot 0 is empty.
		int iFirstIdx				= ( ZBSingletonObj<ZBApp>.Instance.UserData.ZombieSlot.ZombieSlotList[0] != null )? ZBSingletonObj<ZBApp>.Instance.UserData.ZombieSlot.ZombieSlotList[0].Index: 0;
		data.HashStr				= ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserIndex.ToString() + iFirstIdx.ToString() + data.ClientKey + "UPDATE_DECK_REQUEST_SALT";
		_ReqDataQ.Enqueue(data);
	}
	
	/// <summary>
	/// Rebuilds slot contents and bSlot flags from deck_info, one entry per slot position i. For
	/// each i the whole inventory is walked: a zombie whose Index equals the entry is flagged and
	/// placed in slot i; any other zombie is unflagged, and slot i is set empty only until a match
	/// has been seen in that pass. From the second entry on, zombies already flagged are skipped,
	/// so a zombie placed in an earlier slot keeps its flag.
	/// </summary>
	void OnUpdateZombieDeck()
	{
		try
		{
			JSONNode resData;

			int iNetResult = CheckResData(_CurReqInfo.www.text, _CurReqInfo.Data.ClientKey, "UPDATE_DECK_RESPONSE_KEY", out resData);
			if( IsErrorStatus(iNetResult) )
			{
				RequestError(iNetResult);
				return;
			}
			
			JSONArray arrayData = resData["deck_info"].AsArray;
			if ( arrayData != null )
			{
				for (int i = 0; i < arrayData.Count; ++i)
				{
					bool IsChk			= false;
					foreach(ZBZombieInfo zombieInfo in ZBSingletonObj<ZBApp>.Instance.UserData.ZombieInven.ZombieInvenList)
					{
						if( i != 0 && zombieInfo.bSlot )
							continue;

						// For deck_info [15, 0] and inventory [A=15, B=22]: at i=0 A goes into
						// slot 0 and B is unflagged; at i=1 A is skipped, B does not match 0, so
						// slot 1 is emptied.
						if( zombieInfo.Index.Equals((int)arrayData[i]) )
						{
							zombieInfo.bSlot			= true;
							ZBSingletonObj<ZBApp>.Instance.UserData.ZombieSlot.SetZombie(i, zombieInfo);
							IsChk				= true;
						}
						else
						{
							zombieInfo.bSlot			= false;
							if( !IsChk )
								ZBSingletonObj<ZBApp>.Instance.UserData.ZombieSlot.SetZombie(i, null);
						}
					}
				}
			}
			
			// Broadcast even when deck_info was not an array and no slot changed.
			ZBMessenger.Broadcast(ZBMsgID.UPDATE_ZOMBIE_DECK);
		}
		catch (Exception ex)
		{
			CriticalError(ERR_UNKNOWN, ex);
			return;
		}
	}
	
	/// <summary>
	/// Queues an item use with the OPT_QUIET and OPT_NO_NET_ERROR options; the reply only updates
	/// the local item count.
	/// </summary>
	public void SendUseItem(int itemIdx)
	{
		ReqData data				= new ReqData(_JSPUseItem, OnUseItem);
		data.ClientKey				= GetNewClientKey();
		data.Option					= OPT_QUIET | OPT_NO_NET_ERROR;
		
		WWWForm wwwForm				= new WWWForm();
		wwwForm.AddField("user_index", ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserIndex);
		wwwForm.AddField("item_index", itemIdx);
		wwwForm.AddField("client_key", data.ClientKey);
		data.wwwForm				= wwwForm;
		data.HashStr				= ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserIndex.ToString() + itemIdx.ToString() + data.ClientKey + "USE_ITEM_REQUEST_SALT";
		_ReqDataQ.Enqueue(data);
	}
	
	void OnUseItem()
	{
		try
		{
			JSONNode resData;

			int iNetResult = CheckResData(_CurReqInfo.www.text, _CurReqInfo.Data.ClientKey, "USE_ITEM_RESPONSE_KEY", out resData);
			// Unlike the other handlers here, an error status returns without calling
			// RequestError.
			if( IsErrorStatus(iNetResult) )
			{
				return;
			}
			
			int iItemIdx		= (int)resData["item_index"];
			int iCount			= (int)resData["item_count"];
			
			ZBItemInfo info		= ZBItemInfoTable.GetItemInfo( iItemIdx );
			if( info != null )
			{
				// Count is set to the server's value, not decremented locally; an item index with
				// no table entry is ignored.
				info.Count			= iCount;
			}
		}
		catch (Exception ex)
		{
			CriticalError(ERR_UNKNOWN, ex);
			return;
		}
	}
	
	public void SendBuyItem(int itemIdx, int count)
	{
		ReqData data				= new ReqData(_JSPBuyItem, OnBuyItem);
		data.ClientKey				= GetNewClientKey();
		
		WWWForm wwwForm				= new WWWForm();
		wwwForm.AddField("user_index", ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserIndex);
		wwwForm.AddField("item_index", itemIdx);
		wwwForm.AddField("count", count);
		wwwForm.AddField("client_key", data.ClientKey);
		data.wwwForm				= wwwForm;
		// This hash is built from item index, count and client key, without the user index the
		// other requests start with.
		data.HashStr				= itemIdx.ToString() + count.ToString() + data.ClientKey + "BUY_ITEM_REQUEST_SALT";
		_ReqDataQ.Enqueue(data);
	}
	
	/// <summary>
	/// Gold is overwritten with the server total and the new item_count is handed to ITEMBUY
	/// listeners; the item table entry itself is not changed here.
	/// </summary>
	void OnBuyItem()
	{
		try
		{
			JSONNode resData;

			int iNetResult = CheckResData(_CurReqInfo.www.text, _CurReqInfo.Data.ClientKey, "BUY_ITEM_RESPONSE_KEY", out resData);
			if( IsErrorStatus(iNetResult) )
			{
				RequestError(iNetResult);
				return;
			}
			
			ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.Gold	= (int)resData["gold"];
			ZBMessenger<int>.Broadcast(ZBMsgID.ITEMBUY, (int)resData["item_count"]);
		}
		catch (Exception ex)
		{
			CriticalError(ERR_UNKNOWN, ex);
			return;
		}
	}
	
	/// <summary>
	/// iType is kept in Param for the handler, but 0 is sent to the server as 1, so types 0 and 1
	/// fetch the same list and differ only in the follow-up: 0 chains SendGetMessageList, 1
	/// broadcasts FRIEND_LIST. The hash uses the value actually sent.
	/// </summary>
	public void SendGetGameFriendList( int iType )
	{
		ReqData data				= new ReqData(_JSPGetGameFriendList, OnGetGameFriendList);
		data.ClientKey				= GetNewClientKey();
		data.Param					= iType;
		
		int iSendType				= ( iType.Equals(0) )? 1: iType;
		WWWForm wwwForm				= new WWWForm();
		wwwForm.AddField("user_index", ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserIndex);
		wwwForm.AddField("type", iSendType);
		wwwForm.AddField("client_key", data.ClientKey);
		data.wwwForm				= wwwForm;
		data.HashStr				= ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserIndex.ToString() + iSendType.ToString() + data.ClientKey + "FRIEND_LIST_REQUEST_SALT";
		_ReqDataQ.Enqueue(data);
	}
	
	/// <summary>
	/// Replaces GameFriendList with game_friends_list and stores recommanded_count, then reacts
	/// according to the request type kept in Param.
	/// </summary>
	void OnGetGameFriendList()
	{
		try
		{
			JSONNode resData;

			int iNetResult = CheckResData(_CurReqInfo.www.text, _CurReqInfo.Data.ClientKey, "FRIEND_LIST_RESPONSE_KEY", out resData);
			if( IsErrorStatus(iNetResult) )
			{
				RequestError(iNetResult);
				return;
			}
			
			ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.FriendRecommendCnt	= (int)resData["recommanded_count"];
			
			ZBFriendInfo _friend		= null;
			
			// Cleared before parsing, so a reply without the array leaves an empty list.
			ZBSingletonObj<ZBApp>.Instance.UserData.GameFriendList.Clear();
			
			JSONArray arrayData = resData["game_friends_list"].AsArray;
			if ( arrayData != null )
			{
				for (int i = 0; i < arrayData.Count; ++i)
				{
					JSONClass Info = arrayData[i].AsObject;
					if( Info == null ) continue;
					
					{
						_friend					= new ZBFriendInfo();
						_friend.UserIndex		= (int)Info["index"];							// 사용자 인덱스
						_friend.NickName		= (string)Info["nickname"];						// 닉네임
						
						// A friend whose first deck zombie type is unknown keeps no ZombieInfo;
						// there is no fallback type here, unlike the request lists.
						ZBBaseZombieInfo baseZombie = ZBBaseZombieInfoTable.GetBaseZombieInfo( (int)Info["first_deck_zombie_type"] );
						if ( baseZombie != null )
						{			
							ZBZombieInfo info									= new ZBZombieInfo(baseZombie);
							info.Level											= (int)Info["first_deck_zombie_level"];
							
							ZBSingletonObj<ZBApp>.Instance.UserData.ZombieInven.CheckLevel(info);
							
							_friend.ZombieInfo									= info;
						}

						string strLastLoginTime		= ((string)Info["latest_login_time"]);
						// long.Parse throws on a non-numeric value, which ends in CriticalError
						// and leaves the list holding only entries parsed before it.
						long textTime				= long.Parse(strLastLoginTime);
						
						// The result is a TimeSpan of about textTime milliseconds, since Now is
						// added and then subtracted; for 90000 it is roughly 90 seconds. The two
						// Now reads can differ slightly.
						_friend.LastGameTime		= DateTime.Now.AddMilliseconds(Convert.ToDouble(textTime))-DateTime.Now;
						
						// Status 1 marks a friend and status 2 a non-friend entry; an entry with
						// any other status is parsed but not added.
						if ( ((int)Info["status"]).Equals(1) )
						{
							if ( JSON.IsNotNull(Info["sent_pill_time"]) )
							{
								strLastLoginTime		= ((string)Info["sent_pill_time"]);
								textTime				= long.Parse(strLastLoginTime);
								// ToLocalTime on values built from DateTime.Now leaves them
								// unchanged, so the span is about four hours minus textTime
								// milliseconds: 3600000 gives roughly three hours.
								_friend.SendPillTime	= DateTime.Now.AddHours(4d).ToLocalTime() - DateTime.Now.AddMilliseconds(Convert.ToDouble(textTime)).ToLocalTime();
							}
							
							_friend.IsFriend			= true;		// 친구인지
							ZBSingletonObj<ZBApp>.Instance.UserData.GameFriendList.Add(_friend);
						}
						else if ( ((int)Info["status"]).Equals(2) )
						{
							_friend.IsFriend			= false;	// 친구인지
							ZBSingletonObj<ZBApp>.Instance.UserData.GameFriendList.Add(_friend);
						}
					}
				}
			}
			
			// Types 4, 3, 1 and 0 each trigger one follow-up; any other type only refreshes the
			// list.
			int iRequestType			= _CurReqInfo.Data.Param;
			if( iRequestType.Equals(4) )		//갱신요청
			{
				ZBMessenger.Broadcast(ZBMsgID.GAME_START_FRIEND);
			}
			else if( iRequestType.Equals(3) )		// 게임 친구 신청 보내기
			{
				// With at least one entry in the list the raid-help friend select is shown; with none
				// the result screen is told there is no friend to ask.
				if( ZBSingletonObj<ZBApp>.Instance.UserData.GameFriendList.Count > 0 )
				{
					ZBMessenger.Broadcast( ZBMsgID.RAID_HELP );
				}
				else
				{
					ZBMessenger.Broadcast( ZBMsgID.RAID_HELP_NO );
				}
			}
			else if( iRequestType.Equals(1) )			// 알약보내기
			{
				ZBMessenger.Broadcast( ZBMsgID.FRIEND_LIST );
			}
			else if( iRequestType.Equals(0) )			// 인게임
			{
				// The in-game case chains straight into fetching the mail list, queuing that
				// request after this reply.
				SendGetMessageList();
			}

		}
		catch (Exception ex)
		{
			CriticalError(ERR_UNKNOWN, ex);
			return;
		}
	}
	
	/// <summary>
	/// Fetches pending friend requests and recommendations. With no other parameter, the user index
	/// appears twice in the hash.
	/// </summary>
	public void SendGetGameFriendRequests()
	{
		ReqData data				= new ReqData(_JSPGetGameFriendRequests, OnGetGameFriendRequests);
		data.ClientKey				= GetNewClientKey();
		
		WWWForm wwwForm				= new WWWForm();
		wwwForm.AddField("user_index", ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserIndex);
		wwwForm.AddField("client_key", data.ClientKey);
		data.wwwForm				= wwwForm;
		data.HashStr				= ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserIndex.ToString() + ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserIndex.ToString() + data.ClientKey + "FRIEND_REQUESTS_REQUEST_SALT";
		_ReqDataQ.Enqueue(data);
	}
	
	/// <summary>
	/// Rebuilds two lists from one reply: InviteFriendList from requests and FindFriendList from
	/// game_friend_recommandations, each cleared first, then broadcasts FRIEND_REQUEST_LIST once
	/// both are done. Every entry is added with IsFriend false.
	/// </summary>
	void OnGetGameFriendRequests()
	{
		try
		{
			JSONNode resData;

			int iNetResult = CheckResData(_CurReqInfo.www.text, _CurReqInfo.Data.ClientKey, "FRIEND_REQUESTS_RESPONSE_KEY", out resData);
			if( IsErrorStatus(iNetResult) )
			{
				RequestError(iNetResult);
				return;
			}
			
			
			ZBFriendInfo _friend		= null;
		
			ZBSingletonObj<ZBApp>.Instance.UserData.InviteFriendList.Clear();
			
			JSONArray arrayData		= resData["requests"].AsArray;
			if ( arrayData != null )
			{
				for (int i = 0; i < arrayData.Count; ++i)
				{
					JSONClass Info = arrayData[i].AsObject;
					if( Info == null ) continue;
					
					{
						_friend					= new ZBFriendInfo();
						_friend.UserIndex		= (int)Info["index"];							// 사용자 인덱스
						_friend.NickName		= (string)Info["nickname"];						// 닉네임
						
						string strLastLoginTime	= ((string)Info["latest_login_time"]);
						long textTime			= long.Parse(strLastLoginTime);
						
						// As in the friend list, this span comes out to about textTime
						// milliseconds.
						_friend.LastGameTime		= DateTime.Now.AddMilliseconds(Convert.ToDouble(textTime)).ToLocalTime() - DateTime.Now;
						
						ZBBaseZombieInfo baseZombie = ZBBaseZombieInfoTable.GetBaseZombieInfo( (int)Info["first_deck_zombie_type"] );
						if ( baseZombie != null )
						{
							// No level is read from the entry before CheckLevel runs, unlike the
							// friend list.
							ZBZombieInfo info		= new ZBZombieInfo(baseZombie);

							ZBSingletonObj<ZBApp>.Instance.UserData.ZombieInven.CheckLevel(info);
							
							_friend.ZombieInfo		= info;
						}
						else
						{
							// An unknown first deck zombie type falls back to ZBID.ZOMBIE_MAN, so
							// every entry gets a ZombieInfo; the fallback skips CheckLevel.
							baseZombie				= ZBBaseZombieInfoTable.GetBaseZombieInfo(ZBID.ZOMBIE_MAN);
							ZBZombieInfo info		= new ZBZombieInfo(baseZombie);
							
							_friend.ZombieInfo		= info;
						}

						_friend.IsFriend			= false;	// 친구인지
						ZBSingletonObj<ZBApp>.Instance.UserData.InviteFriendList.Add(_friend);
					}
				}
			}
			
			// Recommendations are parsed like requests, with the same fallback zombie, but carry
			// no login time.
			ZBSingletonObj<ZBApp>.Instance.UserData.FindFriendList.Clear();
			
			arrayData						= resData["game_friend_recommandations"].AsArray;
			if ( arrayData != null )
			{
				for (int i = 0; i < arrayData.Count; ++i)
				{
					JSONClass Info = arrayData[i].AsObject;
					if( Info == null ) continue;
					
					{
						_friend					= new ZBFriendInfo();
						_friend.UserIndex		= (int)Info["index"];							// 사용자 인덱스
						_friend.NickName		= (string)Info["nickname"];						// 닉네임
						
						ZBBaseZombieInfo baseZombie = ZBBaseZombieInfoTable.GetBaseZombieInfo( (int)Info["first_deck_zombie_type"] );
						if ( baseZombie != null )
						{
							ZBZombieInfo info		= new ZBZombieInfo(baseZombie);
							
							ZBSingletonObj<ZBApp>.Instance.UserData.ZombieInven.CheckLevel(info);
							
							_friend.ZombieInfo		= info;
						}
						else
						{
							baseZombie				= ZBBaseZombieInfoTable.GetBaseZombieInfo(ZBID.ZOMBIE_MAN);
							ZBZombieInfo info		= new ZBZombieInfo(baseZombie);
							
							_friend.ZombieInfo		= info;
						}
						
						_friend.IsFriend			= false;	// 친구인지
						ZBSingletonObj<ZBApp>.Instance.UserData.FindFriendList.Add(_friend);
					}
				}
			}
			
			ZBMessenger.Broadcast( ZBMsgID.FRIEND_REQUEST_LIST );
		}
		catch (Exception ex)
		{
			CriticalError(ERR_UNKNOWN, ex);
			return;
		}
	}
	
	
	/// <summary>
	/// Queues a zombie upgrade of baseZombieIdx with exactly five material fields, padded with 0 as
	/// in SendUpgradeDNA; only the base index enters the hash.
	/// </summary>
	public void SendUpgradeZombie(int baseZombieIdx, int[] matrialIdx)
	{
		ReqData data				= new ReqData(_JSPUpgradeZombie, OnUpgradeZombie);
		data.ClientKey				= GetNewClientKey();
		
		WWWForm wwwForm				= new WWWForm();
		wwwForm.AddField("user_index", ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserIndex);
		wwwForm.AddField("object", baseZombieIdx);
		
		for(int i = 0; i < 5; i++)
		{
			int iZombieIdx = 0;
			if ( i < matrialIdx.Length )
			{
				iZombieIdx = matrialIdx[i];
			}
			wwwForm.AddField("material_" + (i+1).ToString(), iZombieIdx);
		}
		
		wwwForm.AddField("client_key", data.ClientKey);
		data.wwwForm				= wwwForm;
		data.HashStr				= ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserIndex.ToString() + baseZombieIdx.ToString() + data.ClientKey + "UPGRADE_ZOMBIE_REQUEST_SALT";
		_ReqDataQ.Enqueue(data);
	}
	
	/// <summary>
	/// Rebuilds the entire zombie inventory from zombie_info instead of patching it. Entries that
	/// are not objects or whose type has no base info are skipped. Each rebuilt zombie matching a
	/// deck slot by Index replaces the old object in that slot, so slots and inventory refer to the
	/// same new objects.
	/// </summary>
	void OnUpgradeZombie()
	{
		try
		{
			JSONNode resData;

			int iNetResult = CheckResData(_CurReqInfo.www.text, _CurReqInfo.Data.ClientKey, "UPGRADE_ZOMBIE_RESPONSE_KEY", out resData);
			if( IsErrorStatus(iNetResult) )
			{
				RequestError(iNetResult);
				return;
			}
			
			// Cleared first; if an exception is thrown mid-loop, the inventory keeps only the
			// zombies parsed so far.
			ZBSingletonObj<ZBApp>.Instance.UserData.ZombieInven.ZombieInvenList.Clear();
			
			JSONArray arrayData = resData["zombie_info"].AsArray;
			if ( arrayData != null )
			{
				for (int i = 0; i < arrayData.Count; ++i)
				{
					JSONClass Info = arrayData[i].AsObject;
					if( Info == null ) continue;
					
					ZBBaseZombieInfo BaseZombie = ZBBaseZombieInfoTable.GetBaseZombieInfo( (int)Info["type"] );
					if( BaseZombie == null ) continue;
					
					ZBZombieInfo zombieInfo	= new ZBZombieInfo(BaseZombie);
					
					zombieInfo.Index		= (int)Info["index"];
					zombieInfo.Level		= (int)Info["level"];
					zombieInfo.Expoint		= (int)Info["exp"];
					zombieInfo.MaxLevel		= (int)Info["max_level"];
					zombieInfo.SkillLevel	= (int)Info["skill_level"];
					
					ZBSingletonObj<ZBApp>.Instance.UserData.ZombieInven.CheckLevel(zombieInfo);
					
					JSONArray socketArr 		= Info["socket_info"].AsArray;
					if ( socketArr != null )
					{
						// Same socket rule as in OnOpenMessage: filled by position and capped by
						// SoketCount.
						for (int j = 0; j < socketArr.Count && j < zombieInfo.SoketCount; ++j)
						{
							JSONClass socketInfo = socketArr[j].AsObject;
							if ( socketInfo != null )
							{
								ZBSoulInfo soulInfo		= new ZBSoulInfo();								

								soulInfo.SoulIndex		= (int)socketInfo["index"];
								soulInfo.SoulType		= (int)socketInfo["type"];
								soulInfo.Exp			= (int)socketInfo["exp"];
								soulInfo.GetNum			= (int)socketInfo["created_time"];
								
								zombieInfo.Soulinfo[j]	= soulInfo;
							}
						}
					}
					
					// Every slot is checked, so a zombie found in several slots replaces each of
					// them.
					for (int j = 0; j < ZBSingletonObj<ZBApp>.Instance.UserData.ZombieSlot.ZombieSlotList.Length; j++)
					{
						if ( ZBSingletonObj<ZBApp>.Instance.UserData.ZombieSlot.ZombieSlotList[j] != null &&
							 ZBSingletonObj<ZBApp>.Instance.UserData.ZombieSlot.ZombieSlotList[j].Index.Equals(zombieInfo.Index) )
						{
							zombieInfo.bSlot								= true;
							ZBSingletonObj<ZBApp>.Instance.UserData.ZombieSlot.ZombieSlotList[j]	= zombieInfo;
						}
					}
					
					ZBSingletonObj<ZBApp>.Instance.UserData.ZombieInven.AddZombieInfo( zombieInfo );
				}
			}
			
			// PlayerPrefs key Character stores the rebuilt inventory size.
			PlayerPrefs.SetInt("Character",		ZBSingletonObj<ZBApp>.Instance.UserData.ZombieInven.ZombieInvenList.Count);
			
			// Both messages go out, since deck slots may now hold the new objects set above.
			ZBMessenger.Broadcast( ZBMsgID.UPGRADE_ZOMBIE );
			ZBMessenger.Broadcast(ZBMsgID.UPDATE_ZOMBIE_DECK);
		}
		catch (Exception ex)
		{
			CriticalError(ERR_UNKNOWN, ex);
			return;
		}
	}
	
	
	/// <summary>
	/// IsCachaZombie blocks a second gacha while set; this method only sets it, so further calls
	/// return without queuing until something clears the flag. type is sent in the form and
	/// included in the hash.
	/// </summary>
	public void SendGachaZombie(int type)
	{
		if( !IsCachaZombie )
			IsCachaZombie				= true;
		else
			return;
		
		ReqData data				= new ReqData(_JSPGachaZombie, OnGachaZombie);
		data.ClientKey				= GetNewClientKey();
		
		WWWForm wwwForm				= new WWWForm();
		wwwForm.AddField("user_index", ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserIndex);
		wwwForm.AddField("type", type);
		wwwForm.AddField("client_key", data.ClientKey);
		data.wwwForm				= wwwForm;
		data.HashStr				= ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserIndex.ToString() + type.ToString() + data.ClientKey + "GACHA_ZOMBIE_REQUEST_SALT";
		_ReqDataQ.Enqueue(data);
	}
}
