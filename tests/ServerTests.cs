using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using UnityEngine;
using Xunit;

/// <summary>
/// ZBServerManager's request loop against the game-server stand-in (on a port of its own), and against a
/// one-answer server where a reply must be wrong or missing.
/// </summary>
public class ServerTests : GameTest
{
	readonly ZBServerManager _Srv;
	int _Replies;

	public ServerTests()
	{
		_Srv = StartServer();
		ZBMessenger.AddListener(ZBMsgID.NET_PROCESS_DONE, () => _Replies++);
	}

	static ZBUserData User { get { return ZBSingletonObj<ZBApp>.Instance.UserData; } }
	static ZBGameData Game { get { return ZBSingletonObj<ZBApp>.Instance.GameData; } }
	static ZBUIManager UI { get { return ZBSingletonObj<ZBUIManager>.Instance; } }

	// Sends a request and runs frames until its reply is handled, which must not fail.
	void Reply(Action send)
	{
		int n = _Replies + 1;
		bool failed = false;
		ZBCallback onFail = () => failed = true;
		ZBMessenger.AddListener(ZBMsgID.NET_CRITICAL_ERROR, onFail);
		send();
		Assert.True(Wait(() => _Replies >= n));
		ZBMessenger.RemoveListener(ZBMsgID.NET_CRITICAL_ERROR, onFail);
		Assert.False(failed);
	}

	// The lobby's top bar (which ZBUIManager.Init would instantiate), for the message boxes and screen changes.
	static void TopBar()
	{
		ZBUITopInformation top = EngineHost.BuildSceneRoot("_top", typeof(ZBUITopInformation)).GetComponent<ZBUITopInformation>();
		typeof(ZBUIManager).GetField("_TopInfo", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(UI, top);
	}

	// A game of the first map ended with kills humans killed and gold earned.
	void EndGame(int kills, int gold)
	{
		Game.CurGameInfo.MapID = 31001001;
		Game.GameResult.KillHumanInfos.Add(new ZBKillHumanInfo(210001, kills));
		Game.GameResult.TotEarnedGold.val = gold;
		Reply(_Srv.SendEndGame);
	}

	static string Signed(int status, string clientKey, string resKey)
	{
		string hash = BitConverter.ToString(MD5.HashData(Encoding.UTF8.GetBytes(status + clientKey + resKey))).Replace("-", "").ToLower();
		return "{\"status\":" + status + ",\"hash\":\"" + hash + "\"}";
	}

	// Logs a device in, answering each NEW_ACCOUNT with the next nickname; gives the NEW_ACCOUNT codes.
	List<int> SignUp(string id, params string[] nicks)
	{
		List<int> codes = new List<int>();
		Queue<string> next = new Queue<string>(nicks);
		bool done = false;
		ZBCallback<int> onNew = c => { codes.Add(c); _Srv.SendSignIn(next.Dequeue()); };
		ZBCallback onLogin = () => done = true;
		ZBMessenger<int>.AddListener(ZBMsgID.NEW_ACCOUNT, onNew);
		ZBMessenger.AddListener(ZBMsgID.LOGINSUCESS, onLogin);
		_Srv.SendLogin(id);
		Assert.True(Wait(() => done));
		ZBMessenger<int>.RemoveListener(ZBMsgID.NEW_ACCOUNT, onNew);
		ZBMessenger.RemoveListener(ZBMsgID.LOGINSUCESS, onLogin);
		return codes;
	}

	[Fact]
	public void NewDeviceSignsUpAndLoginFillsUserData()
	{
		Assert.Equal(new[] { 0 }, SignUp("device-1", "Ghoul"));
		// Taken, then empty nickname, then a free one; the second login replaces the first user's data.
		Assert.Equal(new[] { 0, 2, 1 }, SignUp("device-2", "Ghoul", "", "Ghast"));

		ZBUserInfo info = User.UserInfo;
		Assert.Equal(2, info.UserIndex);
		Assert.Equal("Ghast", info.UserNickName);
		Assert.True(info.Gold > 0 && info.Pill > 0);
		ZBZombieInfo lead = Assert.Single(User.ZombieInven.ZombieInvenList);
		Assert.Equal(110001, lead.CharID);
		Assert.Same(lead, User.ZombieSlot.ZombieSlotList[0]);
		Assert.True(lead.bSlot);
		Assert.Equal(3, ZBItemInfoTable.GetItemInfo(609001).Count);
	}

	[Fact]
	public void GachaChargesGoldAndAddsTheZombieAndARefusedOneChangesNothing()
	{
		SignUp("device-1", "Ghoul");
		ZBUserInfo info = User.UserInfo;
		List<ZBZombieInfo> inven = User.ZombieInven.ZombieInvenList;
		int gold = info.Gold, gem = info.Gem;
		ZBZombieInfo drawn = null;
		int error = 0;
		ZBMessenger<ZBZombieInfo>.AddListener(ZBMsgID.GACHA_ZOMBIE, z => drawn = z);
		ZBMessenger<int>.AddListener(ZBMsgID.NET_REQ_ERROR, s => error = s);

		_Srv.SendGachaZombie(1);	// for gold
		Assert.True(Wait(() => drawn != null));
		Assert.True(info.Gold < gold);
		Assert.Equal(gem, info.Gem);
		Assert.Equal(2, inven.Count);
		Assert.Contains(drawn, inven);

		// For relationship points, of which a new user has none: refused with the server's status.
		gold = info.Gold;
		_Srv.SendGachaZombie(3);
		Assert.True(Wait(() => error != 0));
		Assert.Equal(9977, error);
		Assert.Equal(gold, info.Gold);
		Assert.Equal(2, inven.Count);
	}

	// The character screen's deck: a drawn zombie put in the second slot, then the lead dragged out of the
	// first (allowed, as two are in the deck) saves the deck with its first slot empty.
	[Fact]
	public void DeckIsSavedWithItsFirstSlotEmptied()
	{
		SignUp("device-1", "Ghoul");
		Reply(() => _Srv.SendGachaZombie(1));
		ZBZombieInfo drawn = User.ZombieInven.ZombieInvenList[1];
		User.ZombieSlot.SetZombie(1, drawn);
		Assert.True(User.ZombieSlot.IsFirstSlotCheck());
		User.ZombieSlot.RemoveZombie(0);

		Reply(_Srv.SendUpdateZombieDeck);
		Assert.Null(User.ZombieSlot.ZombieSlotList[0]);
		Assert.Same(drawn, User.ZombieSlot.ZombieSlotList[1]);
		Assert.True(drawn.bSlot);
	}

	[Fact]
	public void SearchFindsAnotherUserByNickname()
	{
		SignUp("device-1", "Ghoul");
		SignUp("device-2", "Ghast");
		Reply(() => _Srv.SendSearchUser("Ghoul"));
		ZBFriendInfo found = Assert.Single(User.FindFriendList);
		Assert.Equal(1, found.UserIndex);
		Assert.Equal(110001, found.ZombieInfo.CharID);
	}

	// raid_count is the raids played: three free, then the ready screen asks 3 gems for the 4th, which the start charges.
	[Fact]
	public void RaidsPastTheFreeOnesAreChargedTheReadyScreensGems()
	{
		SignUp("device-1", "Ghoul");
		Assert.Equal(0, User.UserInfo.RaidTicket);
		Game.CurGameInfo.MapID = 90101001;
		Game.CurGameInfo.GameMode = EZBGAMEMODE.E_RAID;
		for (int i = 0; i < 3; i++) Reply(() => _Srv.SendStartRaid(0));
		Assert.Equal((3, 50), (User.UserInfo.RaidTicket, User.UserInfo.Gem));
		GameObject go = new GameObject("Scene Ready");
		go.SetActive(false);
		EngineHost.FillSceneData(go.AddComponent<ZBUIReady>());
		go.SetActive(true);
		Assert.StartsWith("3", ((UILabel)typeof(ZBUIReady).GetField("_RaidGemLabel", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(go.GetComponent<ZBUIReady>())).text);
		Reply(() => _Srv.SendStartRaid(0));
		Assert.Equal((4, 47), (User.UserInfo.RaidTicket, User.UserInfo.Gem));
	}

	// Packs as their screens number them: gold pack 3 (ZBShopInfoTable) gives 25000 and a 2500 bonus for 50 gems,
	// pill pack 3 ten pills for 9 gems (a new user has 5 pills and 50 gems).
	[Fact]
	public void ShopPacksAreTheScreensOnes()
	{
		TopBar();
		SignUp("device-1", "Ghoul");
		Reply(() => _Srv.SendBuyGold(3));
		Assert.Equal(5000 + 27500, User.UserInfo.Gold);
		Assert.Equal(0, User.UserInfo.Gem);
		SignUp("device-2", "Ghast");
		Reply(() => _Srv.SendBuyPill(3));
		Assert.Equal(15, User.UserInfo.Pill);
		Assert.Equal(41, User.UserInfo.Gem);
	}

	// Ten humans killed complete the first slaying achievement, whose 500 gold are given once.
	[Fact]
	public void ACompletedAchievementsRewardIsGivenOnce()
	{
		TopBar();
		SignUp("device-1", "Ghoul");
		Assert.Equal(0, ZBAchievementInfoTable.GetAchieveRewardCount());	// nothing earned yet
		EndGame(10, 0);
		Reply(_Srv.SendGetAchieve);
		Assert.Equal(UISTATE.E_ACHIEVE, UI.CurrentState);
		Assert.Equal(1, ZBAchievementInfoTable.GetAchieveRewardCount());
		int gold = User.UserInfo.Gold, error = 0;
		ZBMessenger<int>.AddListener(ZBMsgID.NET_REQ_ERROR, s => error = s);
		Reply(() => _Srv.SendGetAchieveReward(1));
		Assert.Equal(gold + 500, User.UserInfo.Gold);
		Reply(() => _Srv.SendGetAchieveReward(1));
		Assert.Equal(9990, error);
		Assert.Equal(gold + 500, User.UserInfo.Gold);
	}

	[Fact]
	public void ZombieBookOpensWithTheOwnedKindsMarked()
	{
		TopBar();
		SignUp("device-1", "Ghoul");
		Reply(_Srv.SendGetZombieBook);
		Assert.Equal(UISTATE.E_BOOK, UI.CurrentState);
		Assert.Equal(1, User.ZombieBookDic[110001]);
		Assert.Equal(0, User.ZombieBookDic[120001]);
	}

	// A grade 4 zombie's skill from level 1 for the 40000 gold that ZBUISkillUpgrade shows.
	[Fact]
	public void SkillUpgradeChargesTheScreensPrice()
	{
		TopBar();
		SignUp("device-1", "Ghoul");
		EndGame(0, 190000);
		Reply(() => _Srv.SendBuyZombie(140010, 1));	// for the table's 150000 gold
		SignUp("device-1");	// the login brings it to the inventory
		ZBZombieInfo zombie = User.ZombieInven.ZombieInvenList.Find(z => z.CharID == 140010);
		int gold = User.UserInfo.Gold;
		Reply(() => _Srv.SendUpgradeZombieSkill(0, zombie.Index, 0));
		Assert.Equal(gold - 40000, User.UserInfo.Gold);
		Assert.Equal(2, zombie.SkillLevel);
	}

	// Only 1000-1999 are not errors; a reply signed with another request's client key or another script's
	// response key is ERR_UNKNOWN. Both reach NET_REQ_ERROR with the status.
	[Theory]
	[InlineData(1000, true, true, 0)]
	[InlineData(1999, true, true, 0)]
	[InlineData(999, true, true, 999)]
	[InlineData(2000, true, true, 2000)]
	[InlineData(1000, false, true, 9999)]
	[InlineData(1000, true, false, 9999)]
	public void ReplyStatusAndSignatureDecideTheErrorPath(int status, bool ownClientKey, bool ownResKey, int expected)
	{
		using (OneAnswerServer server = new OneAnswerServer(form => Signed(status, ownClientKey ? form["client_key"] : Guid.NewGuid().ToString("N"),
			ownResKey ? "<POPUP_NOTICE_RESPONSE_SALT>" : "<NOTIFICATION_RESPONSE_SALT>")))
		{
			_Srv.ConnectAddress = server.Url;
			bool shown = false;
			int error = 0;
			ZBMessenger.AddListener(ZBMsgID.NOTICEPOPUP_SHOW, () => shown = true);
			ZBMessenger<int>.AddListener(ZBMsgID.NET_REQ_ERROR, s => error = s);
			_Srv.SendGetPopupNotice();
			Assert.True(Wait(() => shown || error != 0));
			Assert.Equal(expected, error);
		}
	}

	[Fact]
	public void UnansweredRequestIsSentThreeTimesThenWaitsForResend()
	{
		bool up = false;
		using (OneAnswerServer server = new OneAnswerServer(form => up ? Signed(9986, form["client_key"], "<LOGIN_RESPONSE_SALT>") : null))
		{
			_Srv.ConnectAddress = server.Url;
			bool netError = false;
			int account = -1;
			ZBMessenger.AddListener(ZBMsgID.NET_ERROR, () => netError = true);
			ZBMessenger<int>.AddListener(ZBMsgID.NEW_ACCOUNT, c => account = c);
			_Srv.SendLogin("device-1");
			Assert.True(Wait(() => netError));
			EngineHost.RunUntil(() => { Thread.Sleep(2); return false; }, 50);
			Assert.Equal(3, server.Forms.Count);

			up = true;
			_Srv.ResendCurRequest();
			Assert.True(Wait(() => account == 0));
			Assert.Equal(4, server.Forms.Count);
			Assert.Single(server.Forms.Distinct());	// the same signed form each time
		}
	}

	// Answers every POST with Reply(form) and closes the connection; a null answer closes it unanswered.
	sealed class OneAnswerServer : IDisposable
	{
		readonly TcpListener _Listener = new TcpListener(IPAddress.Loopback, 0);
		readonly Func<NameValueCollection, string> _Reply;
		public readonly List<string> Forms = new List<string>();
		public readonly string Url;

		public OneAnswerServer(Func<NameValueCollection, string> reply)
		{
			_Reply = reply;
			_Listener.Start();
			Url = "http://" + _Listener.LocalEndpoint + "/";
			new Thread(Serve) { IsBackground = true }.Start();
		}

		void Serve()
		{
			while (true) {
				TcpClient client;
				try { client = _Listener.AcceptTcpClient(); } catch (Exception) { return; }
				using (client) {
					NetworkStream s = client.GetStream();
					string head = "";
					for (int b; !head.EndsWith("\r\n\r\n") && (b = s.ReadByte()) >= 0; ) head += (char)b;
					byte[] buf = new byte[int.Parse(Regex.Match(head, @"Content-Length: *(\d+)", RegexOptions.IgnoreCase).Groups[1].Value)];
					for (int n = 0; n < buf.Length; ) n += s.Read(buf, n, buf.Length - n);
					string form = Encoding.UTF8.GetString(buf);
					lock (Forms) Forms.Add(form);
					string reply = _Reply(HttpUtility.ParseQueryString(form));
					if (reply == null) continue;
					s.Write(Encoding.UTF8.GetBytes("HTTP/1.1 200 OK\r\nConnection: close\r\nContent-Length: " + Encoding.UTF8.GetByteCount(reply) + "\r\n\r\n" + reply));
				}
			}
		}

		public void Dispose() { _Listener.Stop(); }
	}
}
