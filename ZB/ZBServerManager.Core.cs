/*
 * Sends every server request through one coroutine loop and turns the replies into the player's
 * data. Each Send method builds a ReqData with a fresh client key, its form and its hash input,
 * and enqueues it. ProcessRequests takes one request at a time into _CurReqInfo, posts it through
 * ResendCurRequest, waits for a reply or a timeout, and then calls the request's handler. Handlers
 * such as OnLogin and OnSignIn check the reply with CheckResData and IsErrorStatus before reading
 * any field, and they report through ZBMessenger broadcasts. Init starts the loop that sends
 * whatever is enqueued.
 */
using System.Collections;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;

using UnityEngine;

using SimpleJSON;

/// <summary>
/// The request queue: requests go out one at a time in queue order, each as a POST of its form (plus "hash", the
/// MD5 of its HashStr) to ConnectAddress + its script. A send that fails or gets no reply in RES_TIMEOUT seconds
/// (real time) is sent again up to MAX_RESEND times; then NET_ERROR is broadcast and the request waits for
/// ResendCurRequest. A reply is {"status", "hash", fields...}, its hash the MD5 of status, the request's client
/// key and the script's response key; CheckResData gives ERR_UNKNOWN for one that does not match.
/// </summary>
public partial class ZBServerManager : ZBSingletonObj<ZBServerManager>
{
	// ReqData.Option flags.
	const int OPT_QUIET			= 1;	// no net-processing notices
	/// <summary>
	/// Such a request is cleared without running its ResHandler, and the loop goes on to the next
	/// queued request.
	/// </summary>
	const int OPT_NO_NET_ERROR	= 2;	// dropped without the net-error notice when every send fails

	// Reply statuses: 1000 to 1999 are not errors (1001: done, with a reward).
	const int RES_OK			= 1000;
	/// <summary>
	/// Not an error for login: OnLogin checks it before IsErrorStatus, which would otherwise report
	/// it, and turns it into NEW_ACCOUNT with 0.
	/// </summary>
	const int RES_NO_USER		= 9986;
	/// <summary>
	/// OnSignIn turns this and RES_DUP_NICKNAME into NEW_ACCOUNT with 1 or 2 instead of a request
	/// error.
	/// </summary>
	const int RES_BAD_NICKNAME	= 9981;
	const int RES_DUP_NICKNAME	= 9989;
	/// <summary>
	/// CheckResData returns this for a reply whose hash does not match, and handlers pass it to
	/// CriticalError when reading a reply throws; IsErrorStatus counts it as an error.
	/// </summary>
	const int ERR_UNKNOWN		= 9999;

	/// <summary>
	/// Measured on _Clock rather than game time, so a paused or slowed game does not stretch the
	/// wait; every post, resends included, restarts the window.
	/// </summary>
	const float	RES_TIMEOUT		= 15f;		// 실제 시간 ( 초 )
	/// <summary>
	/// A request is posted at most three times, the first send and two resends, before its failure
	/// is reported; ResendCurRequest leaves ResendCount as it is, so a manual resend that fails
	/// again reports at once.
	/// </summary>
	const int	MAX_RESEND		= 2;

	/// <summary>
	/// Only differences between its readings, SendTime against now, are used, so its starting point
	/// does not matter.
	/// </summary>
	static System.Diagnostics.Stopwatch _Clock = System.Diagnostics.Stopwatch.StartNew();

	// 서버 스크립트
	const string _JSPLogin					= "Login.jsp";
	const string _JSPSignIn					= "SignIn.jsp";
	const string _JSPStartGame				= "StartGame.jsp";
	const string _JSPEndGame				= "EndGame.jsp";
	const string _JSPStartLimitless			= "StartLimitless.jsp";
	const string _JSPEndLimitless			= "EndLimitless.jsp";
	const string _JSPGetNotification		= "GetNotification.jsp";
	const string _JSPGetPopupNotification	= "GetPopupNotification.jsp";
	const string _JSPOpenMessage			= "OpenMessage.jsp";
	const string _JSPDeleteMessage			= "DeleteMessage.jsp";
	const string _JSPUpgradeDNA				= "UpgradeDNA.jsp";
	const string _JSPUpdateZombieDeck		= "UpdateZombieDeck.jsp";
	const string _JSPUseItem				= "UseItem.jsp";
	const string _JSPBuyItem				= "BuyItem.jsp";
	const string _JSPGetGameFriendList		= "GetGameFriendList.jsp";
	const string _JSPGetGameFriendRequests	= "GetGameFriendRequests.jsp";
	const string _JSPUpgradeZombie			= "UpgradeZombie.jsp";
	const string _JSPGachaZombie			= "GachaZombie.jsp";
	const string _JSPInstallDNA				= "InstallDNA.jsp";
	const string _JSPReadyRaid				= "ReadyRaid.jsp";
	const string _JSPStartRaid				= "StartRaid.jsp";
	const string _JSPEndRaid				= "EndRaid.jsp";
	const string _JSPSendReqForRaidHelp		= "SendReqForRaidHelp.jsp";
	const string _JSPStartRaidHelp			= "StartRaidHelp.jsp";
	const string _JSPEndRaidHelp			= "EndRaidHelp.jsp";
	const string _JSPBuyGem					= "BuyGem.jsp";
	const string _JSPBuyProduct				= "BuyProduct.jsp";
	const string _JSPBuyGold				= "BuyGold.jsp";
	const string _JSPBuyPill				= "BuyPill.jsp";
	const string _JSPSearchUser				= "SearchUser.jsp";
	const string _JSPSendFriendReq			= "SendFriendReq.jsp";
	const string _JSPAcceptFriend			= "AcceptFriend.jsp";
	const string _JSPDeleteFriend			= "DeleteFriend.jsp";
	const string _JSPSendPill				= "SendPill.jsp";
	const string _JSPGetAchieve				= "GetAchieve.jsp";
	const string _JSPGetAchieveReward		= "GetAchieveReward.jsp";
	const string _JSPGetMessageList			= "GetMessageList.jsp";
	const string _JSPGetShopInfo			= "GetShopInfo.jsp";
	const string _JSPGetZombieBook			= "GetZombieBook.jsp";
	const string _JSPRecommandUser			= "RecommandUser.jsp";
	const string _JSPGetRaidList			= "GetRaidList.jsp";
	const string _JSPGetNewCount			= "GetNewCount.jsp";
	const string _JSPUpgradeItem			= "UpgradeItem.jsp";
	const string _JSPUpgradeZombieSkill		= "UpgradeZombieSkill.jsp";
	const string _JSPSetDoneTutorial		= "SetDoneTutorial.jsp";
	const string _JSPDismantleZombie		= "DismantleZombie.jsp";
	const string _JSPUninstallDNA			= "UninstallDNA.jsp";
	const string _JSPBuyDNA					= "BuyDNA.jsp";
	const string _JSPGetRankingInfo			= "GetRankingInfo.jsp";
	const string _JSPGetRankingRatio		= "GetRankingRatio.jsp";
	const string _JSPGetEventList			= "GetEventList.jsp";
	const string _JSPGetZombieDNAList		= "GetZombieDNAList.jsp";
	const string _JSPGetRaidResetTime		= "GetRaidResetTime.jsp";
	const string _JSPFacebookLogin			= "FacebookLogin.jsp";
	const string _JSPGetZombiePrice			= "GetZombiePrice.jsp";
	const string _JSPBuyZombie				= "BuyZombie.jsp";
	const string _JSPPromotion				= "Promotion.jsp";

	// 서버 주소 ( HSP 서비스 속성에서 설정 )
	public string ConnectAddress = string.Empty;

	/// <summary>
	/// Filled by the Send methods and emptied only by ProcessRequests, one request at a time in the
	/// order they were enqueued.
	/// </summary>
	Queue<ReqData>	_ReqDataQ = new Queue<ReqData>();
	/// <summary>
	/// The request in flight: bValid marks that one is taken, www is its current post or null while
	/// it waits for a manual resend, and SendTime and ResendCount drive the timeout and the
	/// retries.
	/// </summary>
	ReqInfo			_CurReqInfo;

	/// <summary>
	/// Set by SendLogin and read by SendSignIn, so a sign-up uses the ID of the last login attempt.
	/// </summary>
	string			_UserID;		// 로그인 ID, 가입 요청에도 보냄

	bool			IsOpenMessage;
	bool			IsCachaZombie;
	bool			IsProduct;

	/// <summary>
	/// Stops the running loop first so only one ProcessRequests runs, and drops the queued requests
	/// and the one in flight before starting it again.
	/// </summary>
	public void Init()
	{
		StopAllCoroutines();
		_ReqDataQ.Clear();
		_CurReqInfo.Clear();
		IsOpenMessage = false;
		IsCachaZombie = false;
		IsProduct = false;

		StartCoroutine(ProcessRequests());
	}

	IEnumerator ProcessRequests()
	{
		while (true)
		{
			// Yielding first makes each pass one frame, so at most one request is taken and one
			// reply handled per frame.
			yield return null;

			// A new request is taken only when none is in flight, which keeps sends strictly one
			// at a time.
			if (!_CurReqInfo.bValid)
			{
				if (_ReqDataQ.Count == 0)
					continue;

				_CurReqInfo.Data	= _ReqDataQ.Dequeue();
				_CurReqInfo.bValid	= true;
				// The hash is added once, when the request is taken, so every resend posts the
				// same form with the same hash.
				_CurReqInfo.Data.wwwForm.AddField("hash", Md5(_CurReqInfo.Data.HashStr));
				if (!_CurReqInfo.Data.CheckOption(OPT_QUIET))
					ZBMessenger.Broadcast(ZBMsgID.NET_PROCESSING);
				ResendCurRequest();
			}

			// www is null while a failed request waits for ResendCurRequest.
			WWW www = _CurReqInfo.www;
			// Keeps waiting while the post is unfinished and younger than RES_TIMEOUT; sent at 100
			// seconds, it still waits at 114.9 and counts as timed out from 115.
			if (www == null || (!www.isDone && (float)_Clock.Elapsed.TotalSeconds - _CurReqInfo.SendTime < RES_TIMEOUT))
				continue;

			// Each WWW sent is bracketed by NET_WWW_START and NET_WWW_DONE (ZBUIManager's back-button lock).
			ZBMessenger.Broadcast(ZBMsgID.NET_WWW_DONE);
			// A timeout and a transport error are handled alike; an error status inside a received
			// reply is left to the handler.
			if (!www.isDone || !string.IsNullOrEmpty(www.error))
			{
				Debug.Log("[Server] " + _CurReqInfo.Data.JspFile + " failed: " + (www.isDone ? www.error : "timeout"));
				www.Dispose();
				// With www null, the check above skips this request until it is posted again.
				_CurReqInfo.www = null;
				// After MAX_RESEND automatic resends the request is either dropped
				// (OPT_NO_NET_ERROR) or NET_ERROR is broadcast with bValid still true, which
				// stalls the whole queue until ResendCurRequest is called.
				if (_CurReqInfo.ResendCount < MAX_RESEND)
				{
					_CurReqInfo.ResendCount++;
					ResendCurRequest();
				}
				else if (_CurReqInfo.Data.CheckOption(OPT_NO_NET_ERROR))
					_CurReqInfo.Clear();
				else
					ZBMessenger.Broadcast(ZBMsgID.NET_ERROR);
				continue;
			}

			if (!_CurReqInfo.Data.CheckOption(OPT_QUIET))
				ZBMessenger.Broadcast(ZBMsgID.NET_PROCESS_DONE);
			_CurReqInfo.Data.ResHandler();
			_CurReqInfo.Clear();
		}
	}

	/// <summary>
	/// Posts the current request (again); the net-error message box calls it when the player confirms.
	/// </summary>
	public void ResendCurRequest()
	{
		// With nothing in flight there is no form to post, so the call does nothing.
		if (!_CurReqInfo.bValid)
			return;

		_CurReqInfo.www			= new WWW(ConnectAddress + _CurReqInfo.Data.JspFile, _CurReqInfo.Data.wwwForm);
		// Restarts the timeout window for this post.
		_CurReqInfo.SendTime	= (float)_Clock.Elapsed.TotalSeconds;
		ZBMessenger.Broadcast(ZBMsgID.NET_WWW_START);
	}

	string GetNewClientKey()
	{
		// 32 hex digits without hyphens; each request gets its own key, so a reply hash made for
		// one request does not match another.
		return System.Guid.NewGuid().ToString("N");
	}

	static string Md5(string str)
	{
		byte[] hash = MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(str));
		// The UTF-8 bytes are hashed and written as 32 lowercase hex digits, so a reply hash must
		// be in the same lowercase form to match.
		return System.BitConverter.ToString(hash).Replace("-", "").ToLower();
	}

	/// <summary>
	/// Parses the reply and recomputes its hash from the status, this request's client key and the
	/// script's response key; for status 1000 the expected hash is the MD5 of "1000" followed by
	/// both keys. Parse errors are left to the handler's catch.
	/// </summary>
	int CheckResData(string resText, string clientKey, string resKey, out JSONNode resData)
	{
		resData = JSON.Parse(resText);
		int status = (int)resData["status"];
		if (resData["hash"].Value != Md5(status.ToString() + clientKey + resKey))
			return ERR_UNKNOWN;
		return status;
	}

	bool IsErrorStatus(int status)
	{
		// Only 1000 to 1999 pass: 1000 and 1001 are not errors, while 999, 2000 and 9986 are.
		return status < RES_OK || status >= 2000;
	}

	void RequestError(int status)
	{
		// Only reports; the loop still clears the request after the handler returns, so it is not
		// sent again.
		Debug.Log("[Server] " + _CurReqInfo.Data.JspFile + " status " + status);
		ZBMessenger<int>.Broadcast(ZBMsgID.NET_REQ_ERROR, status);
	}

	void CriticalError(int errCode, System.Exception e)
	{
		// errCode goes only into the log; listeners get NET_CRITICAL_ERROR without any detail.
		Debug.Log("[Server] " + _CurReqInfo.Data.JspFile + " error " + errCode + ": " + e);
		ZBMessenger.Broadcast(ZBMsgID.NET_CRITICAL_ERROR);
	}

	//--------------------------------------------------
	// Login: an unknown ID gets RES_NO_USER and the login HUD asks for a nickname (SendSignIn).
	//--------------------------------------------------
	public void SendLogin(string userID)
	{
		// Kept so SendSignIn can send the same ID when the server reports no such user.
		_UserID = userID;

		ReqData req = new ReqData(_JSPLogin, OnLogin);
		req.ClientKey = GetNewClientKey();

		WWWForm form = new WWWForm();
		form.AddField("user_id",		userID);
		form.AddField("client_key",		req.ClientKey);
		req.wwwForm = form;

		// The user ID appears twice, then the client key and the fixed login suffix.
		req.HashStr = userID + userID + req.ClientKey + "<LOGIN_REQUEST_SALT>";
		_ReqDataQ.Enqueue(req);
	}

	void OnLogin()
	{
		try
		{
			JSONNode node;
			int status = CheckResData(_CurReqInfo.www.text, _CurReqInfo.Data.ClientKey, "<LOGIN_RESPONSE_SALT>", out node);
			if (status.Equals(RES_NO_USER))
			{
				ZBMessenger<int>.Broadcast(ZBMsgID.NEW_ACCOUNT, 0);
				return;
			}
			if (IsErrorStatus(status))
			{
				RequestError(status);
				return;
			}

			ZBUserData userData	= ZBSingletonObj<ZBApp>.Instance.UserData;
			ZBUserInfo userInfo	= userData.UserInfo;
			userInfo.UserIndex			= (int)node["user_index"];
			userInfo.UserNickName		= (string)node["nickname"];
			userInfo.Gold				= (int)node["gold"];
			userInfo.Gem				= (int)node["gem"];
			userInfo.Pill				= (int)node["pill"];
			userInfo.RP					= (int)node["relationship_point"];
			userInfo.KillCnt			= (int)node["killed_total"];
			userInfo.KillCntInLimitless	= (int)node["killed_total_in_limitless"];
			userInfo.RaidTicket			= (int)node["raid_count"];
			userInfo.ChooseGemCnt		= (int)node["gacha_count_deluxe"];
			// The remaining time comes in milliseconds as a string; 60000, for example, makes
			// PillRemainTime one minute from now.
			userInfo.PillRemainTime		= System.DateTime.Now.AddMilliseconds(long.Parse((string)node["pill_update_time_remain"])).ToLocalTime();

			// 좀비 인벤
			userData.ZombieInven.ZombieInvenList.Clear();
			// A missing or non-array field gives a null array, so no zombies are added, and the
			// clear above keeps a second login from adding to the old inventory.
			JSONArray zombieArr = node["zombie_info"].AsArray;
			for (int i = 0; zombieArr != null && i < zombieArr.Count; ++i)
			{
				JSONNode jZombie = zombieArr[i];
				ZBBaseZombieInfo baseInfo = ZBBaseZombieInfoTable.GetBaseZombieInfo((int)jZombie["type"]);
				// Zombie types not in the base table are skipped.
				if (baseInfo == null)
					continue;

				ZBZombieInfo zombieInfo	= new ZBZombieInfo(baseInfo);
				zombieInfo.Index		= (int)jZombie["index"];
				zombieInfo.Level		= (int)jZombie["level"];
				zombieInfo.Expoint		= (int)jZombie["exp"];
				zombieInfo.MaxLevel		= (int)jZombie["max_level"];
				zombieInfo.SkillLevel	= (int)jZombie["skill_level"];
				// The level check runs on the new info before its sockets are filled and before it
				// is added.
				userData.ZombieInven.CheckLevel(zombieInfo);

				JSONArray socketArr = jZombie["socket_info"].AsArray;
				// Socket entries past the zombie's SoketCount are ignored.
				for (int j = 0; socketArr != null && j < socketArr.Count && j < zombieInfo.SoketCount; ++j)
				{
					// A null or non-object entry leaves that socket as the info holds it, while
					// later entries keep their own positions.
					if (socketArr[j].AsObject == null)
						continue;
					ZBSoulInfo soulInfo		= new ZBSoulInfo();
					soulInfo.SoulIndex		= (int)socketArr[j]["index"];
					soulInfo.SoulType		= (int)socketArr[j]["type"];
					soulInfo.Exp			= (int)socketArr[j]["exp"];
					soulInfo.GetNum			= (int)socketArr[j]["created_time"];
					zombieInfo.Soulinfo[j]	= soulInfo;
				}
				userData.ZombieInven.AddZombieInfo(zombieInfo);
			}

			// 덱 ( 좀비 인덱스, 빈 슬롯은 0 )
			userData.ZombieSlot.Clear();
			JSONArray deckArr = node["deck_info"].AsArray;
			// At most NUM_SLOTS entries are read; an index of 0, or one not in the inventory,
			// finds no zombie, so that slot stays empty after the clear.
			for (int i = 0; deckArr != null && i < deckArr.Count && i < ZBZombieSlot.NUM_SLOTS; ++i)
			{
				ZBZombieInfo zombieInfo = userData.ZombieInven.GetZombieInfoIndex((int)deckArr[i]);
				if (zombieInfo != null)
				{
					zombieInfo.bSlot = true;
					userData.ZombieSlot.SetZombie(i, zombieInfo);
				}
			}

			// 소울 인벤
			userData.SoulInven.SoulInvenList.Clear();
			JSONArray soulArr = node["soul_info"].AsArray;
			for (int i = 0; soulArr != null && i < soulArr.Count; ++i)
			{
				ZBSoulInfo soulInfo	= new ZBSoulInfo();
				soulInfo.SoulType	= (int)soulArr[i]["type"];
				soulInfo.SoulIndex	= (int)soulArr[i]["index"];
				soulInfo.GetNum		= (int)soulArr[i]["created_time"];
				soulInfo.Exp		= (int)soulArr[i]["exp"];
				userData.SoulInven.AddSoulInfo(soulInfo);
			}

			// 아이템 갯수, 레벨
			JSONArray itemArr = node["item_info"].AsArray;
			// Only known items are updated; items missing from the reply keep the count and level
			// they already had.
			for (int i = 0; itemArr != null && i < itemArr.Count; ++i)
			{
				ZBItemInfo itemInfo = ZBItemInfoTable.GetItemInfo((int)itemArr[i]["index"]);
				if (itemInfo != null)
				{
					itemInfo.Count		= (int)itemArr[i]["count"];
					itemInfo.ItemLevel	= (int)itemArr[i]["level"];
				}
			}

			// Map progress is read as OnEndGame reads it: the cleared difficulty of each map by its number, and the
			// challenge bits. Cleared maps, and the first uncleared one after them, are open.
			string mission	= node["mission"].ToString();
			// Starts true so the first map in opening order opens even when nothing is cleared.
			bool bOpen		= true;
			for (int ii = 0; ii < ZBMapInfoTable.MapOpenArray.Length; ++ii)
			{
				ZBMapInfo mapInfo = ZBMapInfoTable.GetMapInfoNum(ZBMapInfoTable.MapOpenArray[ii]);
				if (mapInfo == null)
					continue;

				// The single digit at index n, n being the map's number, is its cleared
				// difficulty.
				mapInfo.DiffiultClear = int.Parse(mission.Substring(ZBMapInfoTable.MapOpenArray[ii], 1));
				// A map opens when it is cleared or the map before it was; with difficulties 2, 1,
				// 0, 0 the first three open and the fourth stays locked.
				if (bOpen || mapInfo.DiffiultClear > 0)
					ZBMapInfoTable.MapLockClear(mapInfo.MapID);
				bOpen = mapInfo.DiffiultClear > 0;

				// Bit jj marks challenge jj as cleared; 5, binary 101, clears challenges 0 and 2
				// and unclears challenge 1.
				int clear = (int)node["challengs"][ZBMapInfoTable.MapOpenArray[ii]];
				for (int jj = 0; jj < mapInfo.Challenges.Length; ++jj)
					ZBChallengeInfoTable.GetChallengeInfo(mapInfo.Challenges[jj]).bClear = (clear & (1 << jj)) != 0;
			}

			ZBSingletonObj<ZBTutorialManager>.Instance.SetupTutorials((string)node["tutorial"]);

			// Broadcast only after all the user data above is filled in.
			ZBMessenger.Broadcast(ZBMsgID.LOGINSUCESS);
		}
		catch (System.Exception e) {
			// A missing field or bad format anywhere in the reply ends here; whatever was applied
			// before the throw stays applied.
			CriticalError(ERR_UNKNOWN, e);
		}
	}

	//--------------------------------------------------
	// 가입 ( 로그인 ID + 닉네임 )
	//--------------------------------------------------
	public void SendSignIn(string nickname)
	{
		ReqData req = new ReqData(_JSPSignIn, OnSignIn);
		req.ClientKey = GetNewClientKey();

		WWWForm form = new WWWForm();
		// The ID stored by the last SendLogin.
		form.AddField("user_id",		_UserID);
		form.AddField("nickname",		nickname);
		form.AddField("client_key",		req.ClientKey);
		req.wwwForm = form;

		// User ID, nickname, client key and the fixed sign-up suffix, in that order.
		req.HashStr = _UserID + nickname + req.ClientKey + "<SIGN_IN_REQUEST_SALT>";
		_ReqDataQ.Enqueue(req);
	}

	void OnSignIn()
	{
		try
		{
			JSONNode node;
			int status = CheckResData(_CurReqInfo.www.text, _CurReqInfo.Data.ClientKey, "<SIGN_IN_RESPONSE_SALT>", out node);
			// ZBUIHUDLogin.OnNewAccount: 1 is a nickname not allowed, 2 one already taken.
			if (status.Equals(RES_BAD_NICKNAME) || status.Equals(RES_DUP_NICKNAME))
			{
				ZBMessenger<int>.Broadcast(ZBMsgID.NEW_ACCOUNT, status.Equals(RES_BAD_NICKNAME) ? 1 : 2);
				return;
			}
			if (IsErrorStatus(status))
			{
				RequestError(status);
				return;
			}

			// 계정 생성 완료, 로그인
			SendLogin(_UserID);
		}
		catch (System.Exception e) {
			CriticalError(ERR_UNKNOWN, e);
		}
	}

	//--------------------------------------------------
	// 게임 시작 ( 답은 OnStartGame )
	//--------------------------------------------------
	public void SendStartGame(int friendIdex)
	{
		ReqData newReq = new ReqData(_JSPStartGame, OnStartGame);
		newReq.ClientKey = GetNewClientKey();

		WWWForm form = new WWWForm();
		form.AddField("user_index", ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserIndex);
		form.AddField("map_index", ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.MapID);
		// MapMode is sent one higher, so mode 0 goes out as difficulty 1.
		form.AddField("difficulty", ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.MapMode+1);
		form.AddField("friend_index", friendIdex);

		ZBItemSlot slot = ZBSingletonObj<ZBApp>.Instance.UserData.ItemSlot;
		JSONArray itemSlot = new JSONArray();
		for( int ii=0; ii < (int)EConsts.MAX_ITEM_CNT; ++ii ) {
			// One entry per item slot: the item ID, or 0 for an empty slot.
			itemSlot.Add(new JSONData(slot.ItemSlotList[ii] != null ? slot.ItemSlotList[ii].ItemID : 0));
		}
		string strItemSlot = itemSlot.ToString();
		// The same string goes into the form and into the hash input, so the two always agree.
		form.AddField("in_game_items", strItemSlot);
		form.AddField("client_key", newReq.ClientKey);
		newReq.wwwForm = form;

		// Map ID, the slot list string, the client key and the fixed start-game suffix, in that
		// order.
		newReq.HashStr = ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.MapID.ToString() + strItemSlot + newReq.ClientKey + "<START_GAME_REQUEST_SALT>";
		_ReqDataQ.Enqueue(newReq);
	}
}
