/*
 * Builds and handles game-server requests. Each Send method creates a ReqData with its handler and
 * a fresh client key, and fills a WWWForm with the user index, its parameters and the key. It then
 * builds the hash input string and enqueues the request on _ReqDataQ. Each On handler reads the
 * reply through _CurReqInfo and validates it with CheckResData using the request's client key and
 * a response constant. It passes error statuses to RequestError, updates user or game data, and
 * turns any exception into CriticalError with ERR_UNKNOWN.
 */
using System.Security.Cryptography;

using UnityEngine;

using SimpleJSON;

public partial class ZBServerManager : ZBSingletonObj<ZBServerManager>
{
#region Structure
	/// <summary>
	/// Holds everything needed to send one request and route its reply; the handler takes no
	/// arguments, so handlers read the reply from _CurReqInfo.
	/// </summary>
	public class ReqData
	{
		public string		JspFile;
		public WWWForm	wwwForm;
		public string		ClientKey;
		public string		HashStr;

		public int			Option;
		public int			Param;

		public System.Action	ResHandler;

		public ReqData(string jspFile, System.Action resHandler)
		{
			JspFile		= jspFile;
			ResHandler	= resHandler;
		}

		/// <summary>
		/// True only when every bit of flag is set in Option: Option 6 with flag 2 is true, with
		/// flag 3 it is false, and flag 0 is always true.
		/// </summary>
		public bool CheckOption(int flag)
		{
			return	((Option & flag) == flag);
		}
	}

	// 요청 정보
	public struct ReqInfo
	{
		/// <summary>
		/// Tracks one send: its ReqData, WWW, send time and resend count.
		/// </summary>
		public ReqData	Data;
		public WWW			www;

		public float		SendTime;
		public int			ResendCount;
		public bool			bValid;


		/// <summary>
		/// Resets all five fields, leaving bValid false.
		/// </summary>
		public void Clear()
		{
			Data			= null;
			www				= null;
			SendTime	= 0f;
			ResendCount	= 0;
			bValid		= false;
		}
	}
#endregion // Structure


#region 서버 통신 OK
	/// <summary>
	/// The hash input is the user index twice, then the client key, then a fixed request constant.
	/// The other Send methods here follow the same pattern, except SendBuyZombie, which puts
	/// payType in place of the second index.
	/// </summary>
	public void SendGetZombieDNAList()
	{
		ReqData req = new ReqData(_JSPGetZombieDNAList, OnGetZombieDNAList);
		req.ClientKey = GetNewClientKey();

		WWWForm form = new WWWForm();
		form.AddField("user_index",			ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserIndex);
		form.AddField("client_key",			req.ClientKey);
		req.wwwForm = form;

		req.HashStr	= ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserIndex.ToString() + ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserIndex.ToString() + req.ClientKey + "<DNA_LIST_REQUEST_SECRET>";

		_ReqDataQ.Enqueue(req);
	}
	/// <summary>
	/// Replaces the zombie and soul inventories with the server lists. Both are cleared before
	/// parsing, so a missing or non-array list leaves that inventory empty. Zombie entries that are
	/// not objects, or whose type has no base info, are skipped.
	/// </summary>
	void OnGetZombieDNAList()
	{
		try
		{
			// Json 파싱
			JSONNode node;
			int	ErrCode = CheckResData(_CurReqInfo.www.text, _CurReqInfo.Data.ClientKey, "<DNA_LIST_RESPONSE_SECRET>", out node);
			if (IsErrorStatus(ErrCode) == true)
			{
				RequestError(ErrCode);
				return;
			}

			// ZombieSlotList Clear
			ZBSingletonObj<ZBApp>.Instance.UserData.ZombieInven.ZombieInvenList.Clear();

			JSONArray zombieInfoArr = node["zombie_info"] as JSONArray;
			if (zombieInfoArr != null)
			{
				for (int i=0; i<zombieInfoArr.Count; ++i)
				{
					JSONClass zombieInfo = zombieInfoArr[i] as JSONClass;
					if (zombieInfo == null)
						continue;

					ZBBaseZombieInfo baseInfo = ZBBaseZombieInfoTable.GetBaseZombieInfo((int)zombieInfo["type"]);
					if (baseInfo == null)
						continue;

					ZBZombieInfo zmbInfo = new ZBZombieInfo(baseInfo);

					// Set
					zmbInfo.Index		= (int)zombieInfo["index"];
					zmbInfo.Level		= (int)zombieInfo["level"];
					zmbInfo.Expoint		= (int)zombieInfo["exp"];
					zmbInfo.MaxLevel	= (int)zombieInfo["max_level"];
					zmbInfo.SkillLevel	= (int)zombieInfo["skill_level"];
					
					ZBSingletonObj<ZBApp>.Instance.UserData.ZombieInven.CheckLevel(zmbInfo);

					// A zombie is flagged bSlot when the slot list already holds its index.
					if (ZBSingletonObj<ZBApp>.Instance.UserData.ZombieSlot.IsZombieInfo(zmbInfo.Index))
						zmbInfo.bSlot = true;

					// 소켓정보
					JSONArray socketArr = zombieInfo["socket_info"] as JSONArray;
					if (socketArr != null)
					{
						// Sockets fill only up to the zombie's SoketCount; extra server entries
						// are ignored, and non-object entries leave that socket unchanged.
						for (int j=0; j<socketArr.Count && j<zmbInfo.SoketCount; ++j)
						{
							JSONClass socketNode = socketArr[j] as JSONClass;
							if (socketNode != null)
							{
								ZBSoulInfo SI	= new ZBSoulInfo();
								SI.SoulIndex	= (int)socketNode["index"];
								SI.SoulType		= (int)socketNode["type"];
								SI.Exp			= (int)socketNode["exp"];
								SI.GetNum		= (int)socketNode["created_time"];
								
								zmbInfo.Soulinfo[j] = SI;
							}
						}
					}
						
					// 슬롯에 인덱스가 같으면 변경해준다.
					for (int j=0; j<ZBSingletonObj<ZBApp>.Instance.UserData.ZombieSlot.ZombieSlotList.Length; ++j)
					{
						// Slot entries with the same index are replaced by the new object, so
						// after the refresh slots and inventory share one instance.
						if (ZBSingletonObj<ZBApp>.Instance.UserData.ZombieSlot.ZombieSlotList[j] != null
							&& ZBSingletonObj<ZBApp>.Instance.UserData.ZombieSlot.ZombieSlotList[j].Index.Equals(zmbInfo.Index))
						{
							ZBSingletonObj<ZBApp>.Instance.UserData.ZombieSlot.ZombieSlotList[j] = zmbInfo;
						}
					}

					ZBSingletonObj<ZBApp>.Instance.UserData.ZombieInven.AddZombieInfo(zmbInfo);
				}
			}

		
			// 소울 인벤 비우기
			ZBSingletonObj<ZBApp>.Instance.UserData.SoulInven.SoulInvenList.Clear();

		
			// Soul entries are added in server order, and non-object entries are skipped.
			JSONArray soulInfoArr = node["soul_info"] as JSONArray;
			if (soulInfoArr != null)
			{
				for (int i=0; i<soulInfoArr.Count; ++i)
				{
					JSONClass soulInfo = soulInfoArr[i] as JSONClass;
					if (soulInfo != null)
					{
						ZBSoulInfo SI = new ZBSoulInfo();

						// Set
						SI.SoulType		= (int)soulInfo["type"];
						SI.SoulIndex	= (int)soulInfo["index"];
						SI.GetNum		= (int)soulInfo["created_time"];
						SI.Exp			= (int)soulInfo["exp"];

						ZBSingletonObj<ZBApp>.Instance.UserData.SoulInven.AddSoulInfo(SI);
					}
				}
			}

			// 좀비화면으로 이동
			ZBSingletonObj<ZBUIManager>.Instance.GotoCharacter();
		}
		catch (System.Exception e) {
			CriticalError(ERR_UNKNOWN, e);
		}
	}
#endregion // 서버 통신 OK

#region 서버 통신
	//--------------------------------------------------
	// 좀비 메이즈 리셋 시간 받아오기
	//--------------------------------------------------
	public void SendGetRaidResetTime()
	{
		ReqData req = new ReqData(_JSPGetRaidResetTime, OnGetRaidResetTime);
		req.ClientKey = GetNewClientKey();

		WWWForm form = new WWWForm();
		form.AddField("user_index",			ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserIndex);
		form.AddField("client_key",			req.ClientKey);
		req.wwwForm = form;

		req.HashStr = ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserIndex.ToString() + ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserIndex.ToString() + req.ClientKey + "<RAID_RESET_REQUEST_SECRET>";

		_ReqDataQ.Enqueue(req);
	}

	void OnGetRaidResetTime()
	{
		try {
			// Json 파싱
			JSONNode node;
			int	ErrCode = CheckResData(_CurReqInfo.www.text, _CurReqInfo.Data.ClientKey, "<RAID_RESET_RESPONSE_SECRET>", out node);
			if (IsErrorStatus(ErrCode) == true)
			{
				RequestError(ErrCode);
				return;
			}


			// remain arrives as a string; a value long.Parse rejects throws and ends in
			// CriticalError.
			ZBSingletonObj<ZBApp>.Instance.GameData.RaidResetTime = long.Parse((string)node["remain"]);

			ZBMessenger.Broadcast(ZBMsgID.LOBBY_RAIDRESETTIME);
		} catch (System.Exception e) {
			CriticalError(ERR_UNKNOWN, e);
		}
	}

	//--------------------------------------------------
	// Facebook Login
	//--------------------------------------------------
	public void SendFacebookLogin()
	{
		ReqData req = new ReqData(_JSPFacebookLogin, OnFacebookLogin);
		req.ClientKey = GetNewClientKey();

		WWWForm form = new WWWForm();
		form.AddField("user_index",			ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserIndex);
		form.AddField("client_key",			req.ClientKey);
		req.wwwForm = form;

		req.HashStr = ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserIndex.ToString() + ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserIndex.ToString() + req.ClientKey + "<FACEBOOK_LOGIN_REQUEST_SECRET>";

		_ReqDataQ.Enqueue(req);
	}

	void OnFacebookLogin()
	{
		try {
			// Json 파싱
			JSONNode node;
			// Only the error status is acted on; a successful reply changes no state here.
			int	ErrCode = CheckResData(_CurReqInfo.www.text, _CurReqInfo.Data.ClientKey, "<FACEBOOK_LOGIN_RESPONSE_SECRET>", out node);
			if (IsErrorStatus(ErrCode) == true)
			{
				RequestError(ErrCode);
				return;
			}

		} catch (System.Exception e) {
			CriticalError(ERR_UNKNOWN, e);
		}
	}

	//--------------------------------------------------
	// Get Shop Zombie Price
	//--------------------------------------------------
	public void SendGetShopZombiePrice(int zombieIdx)
	{
		ReqData req = new ReqData(_JSPGetZombiePrice, OnGetShopZombiePrice);
		req.ClientKey = GetNewClientKey();

		WWWForm form = new WWWForm();
		form.AddField("user_index",			ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserIndex);
		form.AddField("zombie_index",			zombieIdx);
		form.AddField("client_key",			req.ClientKey);
		req.wwwForm = form;

		req.HashStr = ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserIndex.ToString() + ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserIndex.ToString() + req.ClientKey + "<SHOP_PRICE_REQUEST_SECRET>";

		_ReqDataQ.Enqueue(req);
	}

	void OnGetShopZombiePrice()
	{
		try
		{
			// Json 파싱
			JSONNode node;
			int	ErrCode = CheckResData(_CurReqInfo.www.text, _CurReqInfo.Data.ClientKey, "<SHOP_PRICE_RESPONSE_SECRET>", out node);
			if (IsErrorStatus(ErrCode) == true)
			{
				RequestError(ErrCode);
				return;
			}


			ZBBaseZombieInfo baseInfo		= null;
			// Each listed zombie gets its shop gold and gem prices written into its shared base
			// info. A single entry then opens that zombie's shop info using the last base info
			// set, while several entries open the zombie shop.
			JSONArray shopInfoArr			= node["shop_zombie_list"] as JSONArray;

			if (shopInfoArr != null)
			{
				for (int i=0; i<shopInfoArr.Count; ++i)
				{
					JSONClass shopInfo = shopInfoArr[i] as JSONClass;
					if (shopInfo != null)
					{
						baseInfo			= ZBBaseZombieInfoTable.GetBaseZombieInfo((int)shopInfo["index"]);
						baseInfo.ShopGold	= (int)shopInfo["gold"];
						baseInfo.ShopGem	= (int)shopInfo["gem"];
					}
				}


				if (shopInfoArr.Count.Equals(1))
					ZBSingletonObj<ZBUIManager>.Instance.OnShopZombieInfo(baseInfo, baseInfo.ShopInfo);

				if (shopInfoArr.Count > 1)
					ZBSingletonObj<ZBUIManager>.Instance.GotoZombieShop();
			}
		}
		catch (System.Exception e) {
			CriticalError(ERR_UNKNOWN, e);
		}
	}

	//--------------------------------------------------
	// Buy Zombie
	//--------------------------------------------------
	public void SendBuyZombie(int zombieIdx, int payType)
	{
		ReqData req = new ReqData(_JSPBuyZombie, OnBuyZombie);
		req.ClientKey = GetNewClientKey();

		WWWForm form = new WWWForm();
		form.AddField("user_index",			ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserIndex);
		form.AddField("zombie_index",		zombieIdx);
		form.AddField("payType",			payType);
		form.AddField("client_key",			req.ClientKey);
		req.wwwForm = form;

		req.HashStr = ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserIndex.ToString() + payType.ToString() + req.ClientKey + "<BUY_ZOMBIE_REQUEST_SECRET>";

		_ReqDataQ.Enqueue(req);
	}

	void OnBuyZombie()
	{
		try
		{
			// Json 파싱
			JSONNode node;
			int	ErrCode = CheckResData(_CurReqInfo.www.text, _CurReqInfo.Data.ClientKey, "<BUY_ZOMBIE_RESPONSE_SECRET>", out node);

			// STATUS_FULL is tested before IsErrorStatus, so a full inventory shows its own
			// message instead of going to RequestError; only the success branch updates gold and
			// gem from the reply.
			if (ErrCode.Equals(ZBRS.STATUS_FULL))
			{
				ZBSingletonObj<ZBUIManager>.Instance.ShowMessageOk(ZBStringTable.Get("ZOMBIE_INVEN_FULL"));
			}
			else if (IsErrorStatus(ErrCode) == true)
			{
				RequestError(ErrCode);
				return;
			}
			else
			{
				ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.Gold	= (int)node["user_gold_count"];
				ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.Gem	= (int)node["user_gem_count"];

				ZBSingletonObj<ZBUIManager>.Instance.ShowMessageOk(ZBStringTable.Get("BUY_SUCCESS"));
			}
		}
		catch (System.Exception e) {
			CriticalError(ERR_UNKNOWN, e);
		}
	}

	//--------------------------------------------------
	// Promotion
	//--------------------------------------------------
	public void SendPromotion(string key, string value)
	{
		ReqData req = new ReqData(_JSPPromotion, OnPromotion);
		req.ClientKey = GetNewClientKey();

		WWWForm form = new WWWForm();
		form.AddField("user_index",			ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserIndex);
		// Unlike the other requests, this form also sends the app ID and the mission key and
		// value, but the hash covers only the user index and client key.
		form.AddField("appID",				ZBSingletonObj<ZBApp>.Instance.APPID);
		form.AddField("missionKey",			key);
		form.AddField("missionValue",		value);
		form.AddField("client_key",			req.ClientKey);
		req.wwwForm = form;

		req.HashStr = ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserIndex.ToString() + ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserIndex.ToString() + req.ClientKey + "<PROMOTION_REQUEST_SECRET>";

		_ReqDataQ.Enqueue(req);
	}

	void OnPromotion()
	{
		try
		{
			// Json 파싱
			JSONNode node;
			int	ErrCode = CheckResData(_CurReqInfo.www.text, _CurReqInfo.Data.ClientKey, "<PROMOTION_RESPONSE_SECRET>", out node);

			// When the promotion is not yet ready, remainTime in milliseconds is added to the
			// current time and the gap is shown as hours and two-digit minutes. Hours is the hour
			// component of the interval, so whole days are not shown.
			if (ErrCode.Equals(ZBRS.STATUS_PROMOTION_REMAINTIM))
			{
				string remainTime = (string)node["remainTime"];
				System.DateTime readyTime = System.DateTime.Now.AddMilliseconds(long.Parse(remainTime)).ToLocalTime();
				System.TimeSpan interval = readyTime - System.DateTime.Now;
				string timeStr = interval.Hours + " : " + (string.Format("{0:D2}", interval.Minutes));
				string errStr = string.Format(ZBStringTable.Get("PROMOTION_FAIL"), timeStr);
				ZBSingletonObj<ZBUIManager>.Instance.ShowMessageOk(errStr);
			}
			else if (IsErrorStatus(ErrCode) == true)
			{
				RequestError(ErrCode);
				return;
			}
			else
			{
				
				// Only a reward_code equal to this literal updates the pill count and shows
				// success; any other code ends without a message.
				if ((string)node["reward_code"] == "zv_5pills") {
					ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.Pill = (int)node["user_pill"];
					ZBSingletonObj<ZBUIManager>.Instance.ShowMessageOk(ZBStringTable.Get("PROMOTION_SUCESS"));
				}
			}
		}
		catch (System.Exception e) {
			CriticalError(ERR_UNKNOWN, e);
		}
	}
#endregion // 서버 통신
}
