/*
 * Builds and queues signed server requests for shop purchases, friends, achievements, mail, shop
 * listings and the zombie book, and handles each reply. Every Send method creates a ReqData bound
 * to a reply handler and gets a fresh client key. It posts the user index, the request's own
 * parameter and that key in a WWWForm, sets HashStr from the same values plus a per-request key
 * string, and enqueues the request on _ReqDataQ. Each On handler later reads the reply text and
 * key from _CurReqInfo and checks them through CheckResData with a matching response key string.
 * It then routes failure statuses to messages or RequestError, updates UserData or UI state and
 * broadcasts ZBMessenger events, and any exception ends in CriticalError.
 */
using UnityEngine;
using System;
using SimpleJSON;
using System.Collections.Generic;

public partial class ZBServerManager : ZBSingletonObj<ZBServerManager> {
	
	#region Sendings
	#region BUY
	// send buy gem
	public void SendBuyGem(int type)
	{
		// Binds the request to OnBuyGem, which handles the reply after this queued request is
		// processed.
		ReqData _reqData = new ReqData(_JSPBuyGem, OnBuyGem);
		// One new client key per request; the same value goes into the form and the hash string,
		// and is later handed to CheckResData with the reply.
		_reqData.ClientKey = GetNewClientKey();
		
		WWWForm form = new WWWForm();
		form.AddField( "user_index", ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserIndex );
		form.AddField( "type", type );
		form.AddField( "client_key", _reqData.ClientKey );
		
		_reqData.wwwForm = form;
		// The type is turned into a string, so the user index is joined as digits: user 1234, type
		// 3 and client key "k" give "12343k" followed by the request key string.
		_reqData.HashStr = ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserIndex + type.ToString() + _reqData.ClientKey + "<BUY_GEM_REQ_KEY>";
		// Nothing is sent here; the request waits in _ReqDataQ.
		_ReqDataQ.Enqueue(_reqData);
	}
	
	// send buy product (gem)
	public void SendBuyProduct(int type)
	{
		// IsProduct stays true until OnBuyProduct runs, which clears it first thing.
		IsProduct = true;
		ReqData _reqData = new ReqData(_JSPBuyProduct, OnBuyProduct);
		_reqData.ClientKey = GetNewClientKey();
		
		WWWForm form = new WWWForm();
		form.AddField( "user_index", ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserIndex );
		form.AddField( "type", type );
		form.AddField( "client_key", _reqData.ClientKey );
		
		_reqData.wwwForm = form;
		_reqData.HashStr = ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserIndex + type.ToString() + _reqData.ClientKey + "<BUY_PRODUCT_REQ_KEY>";
		_ReqDataQ.Enqueue(_reqData);
	}
	
	/// <summary>
	/// Queues a gold purchase of kind iType; OnBuyGold handles the reply.
	/// </summary>
	public void SendBuyGold(int iType)
	{
		ReqData _reqData = new ReqData(_JSPBuyGold, OnBuyGold);
		_reqData.ClientKey = GetNewClientKey();
		
		WWWForm form = new WWWForm();
		form.AddField( "user_index", ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserIndex );
		form.AddField( "type", iType );
		form.AddField( "client_key", _reqData.ClientKey );
		
		_reqData.wwwForm = form;
		_reqData.HashStr = ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserIndex + iType.ToString() + _reqData.ClientKey + "<BUY_GOLD_REQ_KEY>";
		_ReqDataQ.Enqueue(_reqData);
	}
	
	/// <summary>
	/// Queues a pill purchase; OnBuyPill handles the reply.
	/// </summary>
	public void SendBuyPill(int type)
	{
		ReqData _reqData = new ReqData(_JSPBuyPill, OnBuyPill);
		_reqData.ClientKey = GetNewClientKey();
		
		WWWForm form = new WWWForm();
		form.AddField( "user_index", ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserIndex );
		form.AddField( "type", type );
		form.AddField( "client_key", _reqData.ClientKey );
		
		_reqData.wwwForm = form;
		_reqData.HashStr = ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserIndex + type.ToString() + _reqData.ClientKey + "<BUY_PILL_REQ_KEY>";
		_ReqDataQ.Enqueue(_reqData);
	}
	#endregion
	#region FRIEND
	public void SendSearchUser(string FriendNick)
	{
		ReqData _reqData = new ReqData(_JSPSearchUser, OnSearchUser);
		_reqData.ClientKey = GetNewClientKey();
		
		WWWForm form = new WWWForm();
		form.AddField( "user_index", ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserIndex );
		form.AddField( "user_nickname_to_search", FriendNick );
		form.AddField( "client_key", _reqData.ClientKey );
		
		_reqData.wwwForm = form;
		// The nickname enters the hash as given, between the user index and the client key.
		_reqData.HashStr = ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserIndex + FriendNick + _reqData.ClientKey + "<SEARCH_USER_REQ_KEY>";
		_ReqDataQ.Enqueue(_reqData);
	}
	
	/// <summary>
	/// The friend methods below share one layout: user index, friend index and key, each with its
	/// own request key string and handler.
	/// </summary>
	public void SendFriendReq(int friendIdx)
	{
		ReqData _reqData = new ReqData(_JSPSendFriendReq, OnSendFriendReq);
		_reqData.ClientKey = GetNewClientKey();
		
		WWWForm form = new WWWForm();
		form.AddField( "user_index", ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserIndex );
		form.AddField( "friend_index", friendIdx );
		form.AddField( "client_key", _reqData.ClientKey );
		
		_reqData.wwwForm = form;
		_reqData.HashStr = ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserIndex + friendIdx.ToString() + _reqData.ClientKey + "<FRIEND_REQUEST_REQ_KEY>";
		_ReqDataQ.Enqueue(_reqData);
	}
	
	public void SendAcceptFriend(int friendIdx)
	{
		ReqData _reqData = new ReqData(_JSPAcceptFriend, OnAcceptFriend);
		_reqData.ClientKey = GetNewClientKey();
		
		WWWForm form = new WWWForm();
		form.AddField( "user_index", ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserIndex );
		form.AddField( "friend_index", friendIdx );
		form.AddField( "client_key", _reqData.ClientKey );
		
		_reqData.wwwForm = form;
		_reqData.HashStr = ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserIndex + friendIdx.ToString() + _reqData.ClientKey + "<FRIEND_ACCEPT_REQ_KEY>";
		_ReqDataQ.Enqueue(_reqData);
	}
	
	public void SendDeleteFriend(int friendIdx)
	{
		ReqData _reqData = new ReqData(_JSPDeleteFriend, OnDeleteFriend);
		_reqData.ClientKey = GetNewClientKey();
		
		WWWForm form = new WWWForm();
		form.AddField( "user_index", ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserIndex );
		form.AddField( "friend_index", friendIdx );
		form.AddField( "client_key", _reqData.ClientKey );
		
		_reqData.wwwForm = form;
		_reqData.HashStr = ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserIndex + friendIdx.ToString() + _reqData.ClientKey + "<FRIEND_DELETE_REQ_KEY>";
		_ReqDataQ.Enqueue(_reqData);
	}
	
	public void SendSendPill(int friendIdx)
	{
		ReqData _reqData = new ReqData(_JSPSendPill, OnSendPill);
		_reqData.ClientKey = GetNewClientKey();
		
		WWWForm form = new WWWForm();
		form.AddField( "user_index", ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserIndex );
		form.AddField( "friend_index", friendIdx );
		form.AddField( "client_key", _reqData.ClientKey );
		
		_reqData.wwwForm = form;
		_reqData.HashStr = ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserIndex + friendIdx.ToString() + _reqData.ClientKey + "<SEND_PILL_REQ_KEY>";
		_ReqDataQ.Enqueue(_reqData);
	}
	#endregion
	#region ACHIEVE
	public void SendGetAchieve()
	{
		ReqData _reqData = new ReqData(_JSPGetAchieve, OnGetAchieve);
		_reqData.ClientKey = GetNewClientKey();
		
		WWWForm form = new WWWForm();
		form.AddField( "user_index", ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserIndex );
		form.AddField( "client_key", _reqData.ClientKey );
		
		_reqData.wwwForm = form;
		// With no extra parameter the user index is used twice, and since both operands are
		// numeric they are added before the client key is joined; user 1234 contributes "2468",
		// not "12341234".
		_reqData.HashStr = ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserIndex + ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserIndex + _reqData.ClientKey + "<GET_ACHIEVE_REQ_KEY>";
		_ReqDataQ.Enqueue(_reqData);
	}
	
	public void SendGetAchieveReward(int index)
	{
		ReqData _reqData = new ReqData(_JSPGetAchieveReward	, OnGetAchieveReward);
		_reqData.ClientKey = GetNewClientKey();
		
		WWWForm form = new WWWForm();
		form.AddField( "user_index", ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserIndex );
		form.AddField( "achievement_index", index );
		form.AddField( "client_key", _reqData.ClientKey );
		
		_reqData.wwwForm = form;
		_reqData.HashStr = ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserIndex + index.ToString() + _reqData.ClientKey + "<GET_ACHIEVE_REWARD_REQ_KEY>";
		_ReqDataQ.Enqueue(_reqData);
	}
	#endregion
	
	public void SendGetMessageList()
	{
		// The default param 0 makes OnGetMessageList broadcast MAIL_OPEN.
		SendGetMessageList(0);
	}
	
	public void SendGetMessageList(int param)	// 999 -> boss done
	{
		ReqData _reqData = new ReqData(_JSPGetMessageList, OnGetMessageList);
		_reqData.ClientKey = GetNewClientKey();
		// Param is kept on the request so the handler can read it back from
		// _CurReqInfo.Data.Param; it is not added to the form.
		_reqData.Param = param;
		
		WWWForm form = new WWWForm();
		form.AddField( "user_index", ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserIndex );
		form.AddField( "client_key", _reqData.ClientKey );
		
		_reqData.wwwForm = form;
		// Same doubled user index as SendGetAchieve, so the hash begins with twice the index as a
		// number.
		_reqData.HashStr = ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserIndex + ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserIndex + _reqData.ClientKey + "<GET_MESSAGE_LIST_REQ_KEY>";
		_ReqDataQ.Enqueue(_reqData);
	}

	public void SendGetShopInfo()
	{
		ReqData _reqData = new ReqData(_JSPGetShopInfo, OnGetShopInfo);
		_reqData.ClientKey = GetNewClientKey();

		WWWForm form = new WWWForm();
		form.AddField( "user_index", ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserIndex );
		form.AddField( "client_key", _reqData.ClientKey );

		_reqData.wwwForm = form;
		_reqData.HashStr = ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserIndex + ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserIndex + _reqData.ClientKey + "<GET_SHOP_INFO_REQ_KEY>";
		_ReqDataQ.Enqueue(_reqData);
	}
	
	public void SendGetZombieBook()
	{
		ReqData _reqData = new ReqData( _JSPGetZombieBook, OnGetZombieBook );
		_reqData.ClientKey = GetNewClientKey();

		WWWForm form = new WWWForm();
		form.AddField( "user_index", ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserIndex );
		form.AddField( "client_key", _reqData.ClientKey );

		_reqData.wwwForm = form;
		_reqData.HashStr = ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserIndex + ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserIndex + _reqData.ClientKey + "<GET_ZOMBIE_BOOK_REQ_KEY>";
		_ReqDataQ.Enqueue(_reqData);
	}
	
	public void SendRecommandUser(string friendNick)
	{
		ReqData _reqData = new ReqData( _JSPRecommandUser, OnRecommandUser );
		_reqData.ClientKey = GetNewClientKey();

		WWWForm form = new WWWForm();
		form.AddField( "user_index", ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserIndex );
		form.AddField( "nickname", friendNick );
		form.AddField( "client_key", _reqData.ClientKey );

		_reqData.wwwForm = form;
		// Same hash layout as SendSearchUser, but the form field here is named "nickname".
		_reqData.HashStr = ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserIndex + friendNick + _reqData.ClientKey + "<RECOMMEND_USER_REQ_KEY>";
		_ReqDataQ.Enqueue(_reqData);
	}
	#endregion
	#region Response 

	void OnBuyGem()
	{
		try
		{
			JSONNode rootNode;
			// CheckResData checks the reply against the client key sent with the request and the
			// response key string, returns a status and outputs the parsed root.
			int status = CheckResData( _CurReqInfo.www.text, _CurReqInfo.Data.ClientKey, "<BUY_GEM_RES_KEY>", out rootNode );
			
			// Every error status goes to RequestError; this handler has no status-specific
			// messages.
			if ( IsErrorStatus(status) )
			{
				RequestError(status);
				return;
			}
			
			// Gem is replaced by the server's total, not incremented.
			ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.Gem = rootNode["user_gem_count"].AsInt;
			
			ZBSingletonObj<ZBUIManager>.Instance.ShowMessageOk( ZBStringTable.Get("GEM_BUY_SUCCESS") );
		}
		catch( Exception e )
		{
			CriticalError( ERR_UNKNOWN, e );	// 오류
			return;
		}
	}
	
	private void OnBuyProduct()
	{
		// These resets run before the try, so they happen even when the reply is an error or
		// parsing throws.
		IsProduct = false;
		ZBSingletonObj<ZBUIManager>.Instance.EventShopID = 0;
		ZBSingletonObj<ZBUIManager>.Instance.IsGemBuy = false;
		try
		{
			JSONNode rootNode;
			int status = CheckResData( _CurReqInfo.www.text, _CurReqInfo.Data.ClientKey, "<BUY_PRODUCT_RES_KEY>", out rootNode );
			
			if ( IsErrorStatus(status) )
			{
				RequestError(status);
				return;
			}
			
			// product_list holds purchased products, each with a parts array of rewards; entries
			// that are not JSON objects are skipped.
			JSONArray arr = rootNode["product_list"] as JSONArray;
			
			if ( arr != null )
			{
				for ( int i = 0 ; i < arr.Count ; i++)
				{
					JSONArray parentArr = arr[i]["parts"] as JSONArray;
					
					if ( parentArr != null )
					{
						for ( int j = 0 ; j < parentArr.Count ; j++)
						{
							JSONClass node = parentArr[j] as JSONClass;
							if ( node == null )
								continue;
							
							int reward_type 	= node["reward"]["type"].AsInt;
							int reward_index 	= node["reward"]["index"].AsInt;
							int reward_count 	= node["reward"]["count"].AsInt;
							
							// Rewards add to current values: mail raises the UI mail count, gold
							// adds count, and gem adds count plus bonus plus event, so count 100,
							// bonus 10 and event 5 add 115 gems. Other reward types are ignored.
							if ( reward_type.Equals(607000) )	// mail
							{
								ZBSingletonObj<ZBUIManager>.Instance.MailCount += reward_count;
							}
							else if ( reward_type.Equals(601000) )	// gold
							{
								ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.Gold += reward_count;
							}
							else if ( reward_type.Equals(602000) )	// gem
							{
								ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.Gem += reward_count;
								ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.Gem += node["reward"]["bonus"].AsInt;
								ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.Gem += node["reward"]["event"].AsInt;
							}
							
						}
					}
				}
				
				// Success is shown only when at least one product came back; an empty or missing
				// list shows nothing.
				if ( arr.Count > 0 )
				{
					ZBSingletonObj<ZBUIManager>.Instance.ShowMessageOk( ZBStringTable.Get("BUY_SUCCESS") );
				}
			}
			
			// Runs for any non-error reply, even without product_list, and asks the server for
			// event data again.
			ZBMessenger.Broadcast(ZBMsgID.HIDE_EVENT_DLG);
			ZBSingletonObj<ZBServerManager>.Instance.SendGetEvent();
		}
		catch( Exception e )
		{
			CriticalError( ERR_UNKNOWN, e );	// 오류
			return;
		}
	}

	void OnBuyGold()
	{
		try
		{
			JSONNode rootNode;
			int status = CheckResData( _CurReqInfo.www.text, _CurReqInfo.Data.ClientKey, "<BUY_GOLD_RES_KEY>", out rootNode );
			
			// Checked before IsErrorStatus so a gem shortage shows its own message and never
			// reaches RequestError.
			if ( status.Equals(ZBRS.STATUS_NOT_ENOUGH_GEM) )
			{
				ZBSingletonObj<ZBUIManager>.Instance.ShowMessageOk( ZBStringTable.Get("GEM_ERROR") );
				return;
			}
			else if ( IsErrorStatus(status) )
			{
				RequestError(status);
				return;
			}
			
			// Both gold and gem are replaced by server totals.
			ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.Gold = rootNode["user_gold_count"].AsInt;
			ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.Gem = rootNode["user_gem_count"].AsInt;
			
			ZBSingletonObj<ZBUIManager>.Instance.ShowMessageOk( ZBStringTable.Get("GOLD_BUY_SUCCESS") );
		}
		catch( Exception e )
		{
			CriticalError( ERR_UNKNOWN, e );	// 오류
			return;
		}
	}
	
	private void OnBuyPill()
	{
		try
		{
			JSONNode rootNode;
			int status = CheckResData( _CurReqInfo.www.text, _CurReqInfo.Data.ClientKey, "<BUY_PILL_RES_KEY>", out rootNode );
			// Full, not enough gem and not enough relationship points each show their own message
			// and stop before the generic check; any other error status goes to RequestError.
			if ( status.Equals(ZBRS.STATUS_FULL) )
			{
				ZBSingletonObj<ZBUIManager>.Instance.ShowMessageOk( ZBStringTable.Get("PILL_SHOP_FULL_ERROR") );
				return;
			}
			else if ( status.Equals(ZBRS.STATUS_NOT_ENOUGH_GEM) )
			{
				ZBSingletonObj<ZBUIManager>.Instance.ShowMessageOk( ZBStringTable.Get("GEM_ERROR") );
				return;
			}
			else if ( status.Equals(ZBRS.STATUS_NOT_ENOUGH_RELATIONSHIP_POINT) )
			{
				ZBSingletonObj<ZBUIManager>.Instance.ShowMessageOk( ZBStringTable.Get("MSG_ERROR_ITEMBUY_RP") );
				return;
			}
			else if ( IsErrorStatus(status) )
			{
				RequestError(status);
				return;
			}
			
			// Relationship points, gems and pills are replaced with server totals before
			// PILL_BOOST and TOPINFO are broadcast, so listeners see the new values.
			ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.RP = rootNode["user_relationship_point"].AsInt;
			ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.Gem = rootNode["user_gem_count"].AsInt;
			ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.Pill = rootNode["user_pill_count"].AsInt;
			
			ZBMessenger.Broadcast(ZBMsgID.PILL_BOOST);
			ZBMessenger.Broadcast(ZBMsgID.TOPINFO);
			
			ZBSingletonObj<ZBUIManager>.Instance.ShowMessageOk( ZBStringTable.Get("PILL_BUY_SUCCESS") );
		}
		catch( Exception e )
		{
			CriticalError( ERR_UNKNOWN, e );	// 오류
			return;
		}
	}
	
	private void OnSearchUser()
	{
		try
		{
			JSONNode rootNode;
			int status = CheckResData( _CurReqInfo.www.text, _CurReqInfo.Data.ClientKey, "<SEARCH_USER_RES_KEY>", out rootNode );
			// No matching user is not handled as an error: the list is cleared and FRIEND_FIND is
			// still broadcast, so listeners get an empty result.
			if ( status.Equals(RES_NO_USER) )
			{
				ZBSingletonObj<ZBApp>.Instance.UserData.FindFriendList.Clear();
				ZBMessenger.Broadcast(ZBMsgID.FRIEND_FIND);
				return;
			}
			else if ( IsErrorStatus(status) )
			{
				RequestError(status);
				return;
			}
			
			// The reply holds a single user; the previous search result is dropped first.
			ZBSingletonObj<ZBApp>.Instance.UserData.FindFriendList.Clear();
			ZBFriendInfo friendInfo = new ZBFriendInfo();
			friendInfo.UserIndex = rootNode["index"].AsInt;
			friendInfo.NickName = rootNode["nickname"].Value;
			// If no base zombie info matches the first deck zombie type, ZombieInfo stays unset.
			ZBBaseZombieInfo baseInfo = ZBBaseZombieInfoTable.GetBaseZombieInfo( rootNode["first_deck_zombie_type"].AsInt );
			if ( baseInfo != null )
			{
				ZBZombieInfo zombieInfo = new ZBZombieInfo( baseInfo );
				friendInfo.ZombieInfo = zombieInfo;
			}
			
			// A search that finds the player's own account leaves the list empty but still
			// broadcasts FRIEND_FIND.
			if ( friendInfo.UserIndex != ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserIndex )
			{
				ZBSingletonObj<ZBApp>.Instance.UserData.FindFriendList.Add(friendInfo);
			}
			
			ZBMessenger.Broadcast(ZBMsgID.FRIEND_FIND);
		}
		catch( Exception e )
		{
			CriticalError( ERR_UNKNOWN, e );	// 오류
			return;
		}
	}
	
	private void OnSendFriendReq()
	{
		try
		{
			JSONNode rootNode;
			int status = CheckResData( _CurReqInfo.www.text, _CurReqInfo.Data.ClientKey, "<FRIEND_REQUEST_RES_KEY>", out rootNode );
			if ( status.Equals(ZBRS.STATUS_ALEADY) )
			{
				ZBSingletonObj<ZBUIManager>.Instance.ShowMessageOk( ZBStringTable.Get("FIND_FRIEND_ERROR") );
				return;
			}
			else if ( status.Equals(ZBRS.STATUS_FULL) )
			{
				// A full status is read against the local friend list: under 30 friends shows the
				// other-side limit message, 30 or more the player's own; for example, 12 friends
				// shows GAMEFRIEND_REQUEST_OTHER_MAX.
				if ( ZBSingletonObj<ZBApp>.Instance.UserData.GameFriendList.Count < 30 )
				{
					ZBSingletonObj<ZBUIManager>.Instance.ShowMessageOk( ZBStringTable.Get("GAMEFRIEND_REQUEST_OTHER_MAX") );
				}
				else
				{
					ZBSingletonObj<ZBUIManager>.Instance.ShowMessageOk( ZBStringTable.Get("GAMEFRIEND_REQUEST_MAX") );
				}
				return;
			}
			else if ( IsErrorStatus(status) )
			{
				RequestError(status);
				return;
			}
			
			ZBMessenger.Broadcast(ZBMsgID.FRIEND_REQUEST);
		}
		catch( Exception e )
		{
			CriticalError( ERR_UNKNOWN, e );	// 오류
			return;
		}
	}
	
	private void OnAcceptFriend()
	{
		try
		{
			JSONNode rootNode;
			int status = CheckResData( _CurReqInfo.www.text, _CurReqInfo.Data.ClientKey, "<FRIEND_ACCEPT_RES_KEY>", out rootNode );
			if ( status.Equals(ZBRS.STATUS_FULL) )
			{
				ZBSingletonObj<ZBUIManager>.Instance.ShowMessageOk( ZBStringTable.Get("GAMEFRIEND_ACCECT_MAX") );
				return;
			}
			else if ( IsErrorStatus(status) )
			{
				RequestError(status);
				return;
			}
			
			// Accepting sets relationship points from the reply field relationship_point, not the
			// user_relationship_point field read by the pill handlers.
			ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.RP = rootNode["relationship_point"].AsInt;
			
			ZBMessenger.Broadcast(ZBMsgID.FRIEND_ACCEPT);
		}
		catch( Exception e )
		{
			CriticalError( ERR_UNKNOWN, e );	// 오류
			return;
		}
	}
	
	private void OnDeleteFriend()
	{
		try
		{
			JSONNode rootNode;
			int status = CheckResData( _CurReqInfo.www.text, _CurReqInfo.Data.ClientKey, "<FRIEND_DELETE_RES_KEY>", out rootNode );
			// Status 9982 shows GAMEFRIEND_DELETE_ERROR instead of taking the generic error path.
			if ( status.Equals(9982) )
			{
				ZBSingletonObj<ZBUIManager>.Instance.ShowMessageOk( ZBStringTable.Get("GAMEFRIEND_DELETE_ERROR") );
				return;
			}
			else if ( IsErrorStatus(status) )
			{
				RequestError(status);
				return;
			}
			
			ZBMessenger.Broadcast(ZBMsgID.FRIEND_DELETE);
			// FRIEND_ACCEPT is broadcast as well, so its listeners also react after a delete.
			ZBMessenger.Broadcast(ZBMsgID.FRIEND_ACCEPT);
		}
		catch( Exception e )
		{
			CriticalError( ERR_UNKNOWN, e );	// 오류
			return;
		}
	}

	private void OnSendPill()
	{
		try
		{
			JSONNode rootNode;
			int status = CheckResData( _CurReqInfo.www.text, _CurReqInfo.Data.ClientKey, "<SEND_PILL_RES_KEY>", out rootNode );
			if ( IsErrorStatus(status) )
			{
				RequestError(status);
				return;
			}
			
			// Sending a pill changes only relationship points locally.
			ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.RP = rootNode["user_relationship_point"].AsInt;
			
			ZBMessenger.Broadcast(ZBMsgID.SEND_PILL);
		}
		catch( Exception e )
		{
			CriticalError( ERR_UNKNOWN, e );	// 오류
			return;
		}
	}
	
	private void OnGetAchieve()
	{
		try
		{
			JSONNode rootNode;
			int status = CheckResData( _CurReqInfo.www.text, _CurReqInfo.Data.ClientKey, "<GET_ACHIEVE_RES_KEY>", out rootNode );
			if ( IsErrorStatus(status) )
			{
				RequestError(status);
				return;
			}
			
			// achievements_count and achievements are read by the same index; the loop starts at
			// 1, so element 0 of each is never read.
			JSONArray achieveInfoArr = rootNode["achievements_count"] as JSONArray;
			if ( achieveInfoArr != null )
			{
				for ( int i = 1 ; i <  achieveInfoArr.Count ; i++ )
				{
					// For i = 2 this passes 2, achievements_count[2] and achievements[2].
					ZBAchievementInfoTable.SetAchieveInfo( i, achieveInfoArr[i].AsInt, rootNode["achievements"][i].AsInt );
				}
			}
			
			// GotoAchieve runs even when achievements_count is missing.
			ZBSingletonObj<ZBUIManager>.Instance.GotoAchieve();
		}
		catch( Exception e )
		{
			CriticalError( ERR_UNKNOWN, e );	// 오류
			return;
		}
	}
	
	private void OnGetAchieveReward()
	{
		try
		{
			JSONNode rootNode;
			int status = CheckResData( _CurReqInfo.www.text, _CurReqInfo.Data.ClientKey, "<GET_ACHIEVE_REWARD_RES_KEY>", out rootNode );
			if ( IsErrorStatus(status) )
			{
				RequestError(status);
				return;
			}
			
			int type = rootNode["reward"]["type"].AsInt;
			int index = rootNode["reward"]["index"].AsInt;
			int count = rootNode["reward"]["count"].AsInt;
			
			// Gold or gem is added and REWARD_GET shown only for indexes 601001 and 602001;
			// another index of those types shows nothing. Every other type counts as one mail.
			if ( type.Equals(601000) )	// gold
			{
				if ( index.Equals(601001) )
				{
					ZBSingletonObj<ZBUIManager>.Instance.ShowMessageOk( ZBStringTable.Get("REWARD_GET") );
					ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.Gold += count;
				}
			}
			else if ( type.Equals(602000) )	// gem
			{
				if ( index.Equals(602001) )
				{
					ZBSingletonObj<ZBUIManager>.Instance.ShowMessageOk( ZBStringTable.Get("REWARD_GET") );
					ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.Gem += count;
				}
			}
			else
			{
				ZBSingletonObj<ZBUIManager>.Instance.MailCount++;
				ZBSingletonObj<ZBUIManager>.Instance.ShowMessageOk( ZBStringTable.Get("MAIL_GET") );
			}

			// The reply's gold and gem totals then overwrite the values, so the additions above do
			// not last: 100 gold plus a 50 reward becomes 150, then is set to the reply's gold.
			ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.Gold = rootNode["gold"].AsInt;
			ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.Gem = rootNode["gem"].AsInt;

			// AchieveCount drops by one on every non-error reply, whatever the reward type.
			ZBSingletonObj<ZBUIManager>.Instance.AchieveCount--;
			ZBMessenger.Broadcast(ZBMsgID.ACHIEVEREWARD);
			ZBMessenger.Broadcast(ZBMsgID.NEWCHECK);
		}
		catch( Exception e )
		{
			CriticalError( ERR_UNKNOWN, e );	// 오류
			return;
		}
	}
	
	private void OnGetMessageList()
	{
		try
		{
			JSONNode rootNode;
			int status = CheckResData( _CurReqInfo.www.text, _CurReqInfo.Data.ClientKey, "<GET_MESSAGE_LIST_RES_KEY>", out rootNode );
			if ( IsErrorStatus(status) )
			{
				RequestError(status);
				return;
			}
			
			// The mail inventory is rebuilt from scratch on each non-error reply.
			ZBSingletonObj<ZBApp>.Instance.UserData.MailInven.ClearMail();
			
			JSONArray messageArr = rootNode["message_list"] as JSONArray;
			if ( messageArr != null )
			{
				for ( int i = 0 ; i < messageArr.Count ; i++ )
				{
					JSONClass node = messageArr[i] as JSONClass;
					if ( node == null )
						continue;
					
					// Only types 2, 3, 4 and 5 are stored; a mail of any other type is built and
					// then dropped.
					int type = node["type"].AsInt;
					
					ZBMailInfo mailInfo = new ZBMailInfo();
					mailInfo.IsRaid 	= false;
					mailInfo.MailIndex 	= node["index"].AsInt;
					mailInfo.SenderIndex= node["sender_index"].AsInt;
					// remain_time goes through long.Parse, so a non-numeric value throws and ends
					// in CriticalError, abandoning the rest of the list.
					mailInfo.RemainTime	= long.Parse(node["remain_time"].Value);
					
					
					// 도움요청
					if ( type.Equals(4) )
					{
						// Help requests keep the raid map index in RewardType.
						mailInfo.RewardType	= node["context"]["raid_map_index"].AsInt;
						mailInfo.Sender 	= node["sender_nickname"].Value;
						ZBSingletonObj<ZBApp>.Instance.UserData.MailInven.SetMailHelpInfo(mailInfo);
					}
					// 선물
					else if ( type.Equals(2) )
					{
						mailInfo.RewardType	= node["context"]["index"].AsInt;
						mailInfo.RewardCount= node["context"]["count"].AsInt;
						
						if ( node["context"]["exp"].IsNotNull() )
						{
							// RewardValue is set only when context carries exp; otherwise it keeps
							// its default.
							mailInfo.RewardValue = node["context"]["exp"].AsInt;
						}
						
						ZBSingletonObj<ZBApp>.Instance.UserData.MailInven.SetMailGiftInfo(mailInfo);
					}
					// 약선물
					else if ( type.Equals(3) )
					{
						if ( node["sender_nickname"].IsNotNull() )
						{
							mailInfo.Sender = node["sender_nickname"].Value;
						}
						
						// A pill mail always counts as one pill; the sender name is filled only
						// when present.
						mailInfo.RewardCount = 1;
						ZBSingletonObj<ZBApp>.Instance.UserData.MailInven.SetMailPillInfo(mailInfo);
					}
					// 레이드보상
					else if (type.Equals(5))
					{
						// Raid rewards go into the same gift store as type 2 but also set IsRaid
						// and RaidName.
						mailInfo.RewardType = node["context"]["reward"]["index"].AsInt;
						mailInfo.RewardCount = node["context"]["reward"]["count"].AsInt;
						
						// Sender stays empty when the raid belonged to the player, so only rewards
						// from another user's raid show a name.
						if (!node["context"]["raid_info"]["user_index"].AsInt.Equals(ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserIndex))
						{
							mailInfo.Sender = node["context"]["raid_info"]["user_nickname"].Value;
						}
						else
						{
							mailInfo.Sender = string.Empty;
						}
						
						// RaidName joins the ship name two parents up with the boss name, such as
						// "ShipA BossB"; if the map index is not found it stays empty.
						ZBMapRaidInfo baseRaidInfo = ZBMapInfoTable.GetMapRaidInfoNum(node["context"]["raid_info"]["raid_map_index"].AsInt);
						string raidName = string.Empty;
						if (baseRaidInfo != null)
						{
							raidName = string.Format("{0} {1}", baseRaidInfo.Parent.Parent.ShipName, baseRaidInfo.BossName);	
						}
						mailInfo.RaidName = raidName;

						mailInfo.IsRaid = true;
						
						if ( node["context"]["reward"]["exp"].IsNotNull() )
						{
							mailInfo.RewardValue = node["context"]["reward"]["exp"].AsInt;
						}

						ZBSingletonObj<ZBApp>.Instance.UserData.MailInven.SetMailGiftInfo(mailInfo);
					}
				}
			}
			
			// 999 broadcasts MAIL_REFRESH, any other param MAIL_OPEN.
			if ( _CurReqInfo.Data.Param == 999 )
			{
				ZBMessenger.Broadcast(ZBMsgID.MAIL_REFRESH);
			}
			else
				ZBMessenger.Broadcast(ZBMsgID.MAIL_OPEN);
		}
		catch( Exception e )
		{
			CriticalError( ERR_UNKNOWN, e );	// 오류
			return;
		}
	}

	private void OnGetShopInfo()
	{
		try
		{
			JSONNode rootNode;
			int status = CheckResData( _CurReqInfo.www.text, _CurReqInfo.Data.ClientKey, "<GET_SHOP_INFO_RES_KEY>", out rootNode );
			if ( IsErrorStatus(status) )
			{
				RequestError(status);
				return;
			}

			// Collects the suffixed product IDs in the same order as the GemInfos slots they fill.
			List<string> productIDList = new List<string>();
			
			JSONArray arr = rootNode["default_products"] as JSONArray;
			if ( arr != null )
			{
				for ( int i = 0 ; i < arr.Count ; i++ )
				{
					// A non-object entry is skipped but still uses up its index, so GemInfos[i]
					// stays matched with position i in default_products.
					JSONClass node = arr[i] as JSONClass;
					if ( node == null )
						continue;
					
					ZBShopInfoTable.GemInfos[i].ProductID = node["code"].Value;
					// The price is read as an integer and turned into text through double, so 1200
					// becomes "1200".
					ZBShopInfoTable.GemInfos[i].Price = ((double)node["price"].AsInt).ToString();
					// Bonus, event and base counts come only from the first part of each product.
					ZBShopInfoTable.GemInfos[i].BonusNum = node["parts"][0]["reward"]["bonus"].AsInt;
					ZBShopInfoTable.GemInfos[i].EventNum = node["parts"][0]["reward"]["event"].AsInt;
					ZBShopInfoTable.GemInfos[i].DefaultNum = node["parts"][0]["reward"]["count"].AsInt;
					// The suffix is appended after the code is stored, so both ProductID and the
					// list hold the code followed by "_gg".
					ZBShopInfoTable.GemInfos[i].ProductID += "_gg";
					productIDList.Add(ZBShopInfoTable.GemInfos[i].ProductID);
				}
			}
			
			// Store details are requested for these IDs from HSPPayment; results arrive through
			// GoogleProductInfosCB, not here.
			HSPPayment.requestGoogleIabProductInfos(productIDList, new ZBHSPCallBackManager.GoogleProductInfosCB());
		}
		catch( Exception e )
		{
			CriticalError( ERR_UNKNOWN, e );	// 오류
			return;
		}
	}
	private void OnGetZombieBook()
	{
		try
		{
			JSONNode rootNode;
			int status = CheckResData( _CurReqInfo.www.text, _CurReqInfo.Data.ClientKey, "<GET_ZOMBIE_BOOK_RES_KEY>", out rootNode );
			if ( IsErrorStatus(status) )
			{
				RequestError(status);
				return;
			}

			// zombie_acquirement_info is a string with one digit per zombie in ZombieOder order,
			// and position 0 is skipped because the loop starts at 1.
			ZBSingletonObj<ZBApp>.Instance.UserData.ZombieBookDic.Clear();
			string zombieBookInfoStr = rootNode["zombie_acquirement_info"].Value;
			for ( int i =1 ; i< ZBBaseZombieInfoTable.ZombieOder.Length ; i++)
			{
				// With ZombieOder of length 4 and "0102", ZombieOder[1] maps to 1, [2] to 0 and
				// [3] to 2. A string shorter than ZombieOder or a non-digit character throws,
				// leaving the dictionary partly filled and ending in CriticalError.
				ZBSingletonObj<ZBApp>.Instance.UserData.ZombieBookDic.Add( ZBBaseZombieInfoTable.ZombieOder[i], int.Parse(zombieBookInfoStr[i].ToString()) );
			}
			
			// GotoBook runs only after the whole string parses.
			ZBSingletonObj<ZBUIManager>.Instance.GotoBook();
		}
		catch( Exception e )
		{
			CriticalError( ERR_UNKNOWN, e );	// 오류
			return;
		}
	}
	#endregion
}
