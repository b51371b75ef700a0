// Stands in for the game's own server (the scripts under /ZombieServer/ that ZBServerManager posts to): a loopback
// HTTP server that answers each script from the posted fields and the little state later replies need (users and
// their nicknames, currencies, zombies and the kinds ever owned, souls, items, deck, mail, friends, map and raid
// progress, achievements claimed) and the notices and events that the host puts up. What the real server keeps a copy
// of (zombie grades and shop prices, the draw pools, the zombie book's order, achievements, gold packs, item prices,
// dismantle and DNA uninstall prices, the pill cap) it reads from the game's own tables, loaded in the same process; a
// gem product is credited when the HSP stand-in has delivered it to the user's member number. It also serves
// GET /Assets/<path> from the folder named by ZB_ASSET_DIR (404 when missing). Its address is the setting
// ZB_SERVER_ADDRESS ("host:port", default 127.0.0.1:18080), the one the HSP stand-in hands to the game.
// A reply is {"status", "hash", fields...}; hash = MD5 of status, the request's client_key and the script's
// response key, as the client's CheckResData checks it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using SimpleJSON;

public static class GameServer
{
	// Statuses, as the client's handlers read them.
	const int OK = 1000, ME = 3001, NO_RAID = 9979, NO_RP = 9977, FULL = 9982, NO_USER = 9986, SHORT = 9987,
		NO_GOLD = 9988, BAD_NICK = 9981, DUP_NICK = 9989, FAILED = 9990, NO_PILL = 9998;
	const int MAX_FRIENDS = 30, MAX_ZOMBIES = 100, MAX_SOULS = 100, MAX_PILLS = 99;
	const int GACHA_GOLD = 2000, GACHA_RP = 50, FREE_RAIDS = 3;
	const int PILL_SECONDS = 600;	// ZBUITopInformation's refill: a pill each 600 s below ZBGameDef.PILL_MAX
	const int GOLD_PER_GEM = 500;	// the zombie shop's rate (ZBBaseZombieInfoTable's ShopGold/ShopGem, e.g. 20000/40)
	const string MAIL_TIME = "604800000";	// a mail is kept 7 days (ms)

	static readonly int[] SoulTypes = { 606011, 606012, 606013 };
	// The shop's gem products (code, price, gems, bonus).
	static readonly (string Code, int Price, int Count, int Bonus)[] Products = { ("gem_10", 1, 10, 0), ("gem_55", 5, 50, 5), ("gem_120", 10, 100, 20) };
	// Pill and DNA packs by the shop screens' types (ZBUIShopPill 1-5, 5 the booster that only speeds the client's
	// refill; ZBUIShopDNA 1-4). The screens' prices and counts are on their prefabs, not in the client's code.
	static readonly (int Gem, int RP, int Pill)[] PillPacks = { (0, 100, 1), (5, 0, 5), (9, 0, 10), (20, 0, 25), (30, 0, 0) };
	static readonly (int Gem, int Count)[] DnaPacks = { (5, 1), (20, 5), (35, 10), (60, 20) };

	// What the host or a test puts up (none unless added; Start takes them down): the lobby ticker's lines, the popup
	// notices ({"title","detail","image_url","link_url"}) and the events ({"type","remain","title",...}) as the client reads them.
	public static readonly List<string> Notices = new List<string>();
	public static readonly List<JSONClass> PopupNotices = new List<JSONClass>(), Events = new List<JSONClass>();

	class User
	{
		public int Index, Gold = 5000, Gem = 50, Pill = 5, RP, Killed, KilledLimitless, Raids, GachaDeluxe;
		public DateTime RaidDay = DateTime.UtcNow.Date, PillDue = DateTime.UtcNow.AddSeconds(PILL_SECONDS);
		public string Id, Nick;
		public bool Recommended;
		public char[] Tutorial = new string('0', 103).ToCharArray(), Mission = new string('0', 100).ToCharArray();
		public int[] Challenges = new int[101], RaidDamage = new int[61], Deck = new int[5];
		public List<JSONClass> Zombies = new List<JSONClass>(), Souls = new List<JSONClass>(), Mail = new List<JSONClass>();
		public Dictionary<int, JSONClass> Items = new Dictionary<int, JSONClass>();
		public HashSet<int> Friends = new HashSet<int>(), Requests = new HashSet<int>(), Owned = new HashSet<int>(), Claimed = new HashSet<int>();
	}

	class Req
	{
		public Dictionary<string, string> F = new Dictionary<string, string>();
		public User U;
		public string S(string k) { string v; return F.TryGetValue(k, out v) ? v : ""; }
		public int I(string k) { int v; return int.TryParse(S(k), out v) ? v : 0; }
	}

	static HttpListener _Listener;
	static Thread _Thread;
	static List<User> _Users = new List<User>();
	static int _Seq;
	static readonly Random _Rand = new Random();

	public static string Address
	{
		get { string a = Environment.GetEnvironmentVariable("ZB_SERVER_ADDRESS"); return string.IsNullOrEmpty(a) ? "127.0.0.1:18080" : a; }
	}

	public static int Port { get { return int.Parse(Address.Substring(Address.LastIndexOf(':') + 1)); } }

	/// <summary>Starts listening on Address with no users, notices or events; does nothing when already running.</summary>
	public static void Start()
	{
		if (_Listener != null) return;
		_Users = new List<User>();
		Notices.Clear();
		PopupNotices.Clear();
		Events.Clear();
		_Seq = 0;
		_Listener = new HttpListener();
		_Listener.Prefixes.Add("http://" + Address + "/");
		_Listener.Start();
		HttpListener listener = _Listener;
		_Thread = new Thread(() => Serve(listener)) { IsBackground = true, Name = "GameServer" };
		_Thread.Start();
	}

	public static void Stop()
	{
		if (_Listener == null) return;
		_Listener.Close();
		_Thread.Join();
		_Listener = null;
	}

	static void Serve(HttpListener listener)
	{
		while (true) {
			HttpListenerContext ctx;
			try { ctx = listener.GetContext(); } catch (Exception) { return; }	// closed by Stop
			try { Answer(ctx); } catch (Exception e) { Console.WriteLine("[GameServer] " + e); try { ctx.Response.StatusCode = 500; } catch (Exception) { } }	// a reply cut off by Stop
			try { ctx.Response.Close(); } catch (Exception) { }
		}
	}

	static void Answer(HttpListenerContext ctx)
	{
		string path = ctx.Request.Url.AbsolutePath;
		byte[] body;
		if (path.StartsWith("/Assets/")) {
			string dir = Environment.GetEnvironmentVariable("ZB_ASSET_DIR");
			string file = string.IsNullOrEmpty(dir) ? null : Path.GetFullPath(Path.Combine(dir, WebUtility.UrlDecode(path.Substring(8))));
			if (file == null || !file.StartsWith(Path.GetFullPath(dir)) || !File.Exists(file)) { ctx.Response.StatusCode = 404; return; }
			body = File.ReadAllBytes(file);
		}
		else {
			(string Key, Func<Req, JSONClass> Fn) script;
			if (!path.StartsWith("/ZombieServer/") || !Scripts.TryGetValue(path.Substring(14), out script)) { ctx.Response.StatusCode = 404; return; }
			Req r = new Req();
			string form = new StreamReader(ctx.Request.InputStream, Encoding.UTF8).ReadToEnd();
			foreach (string pair in form.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries)) {
				int eq = pair.IndexOf('=');
				r.F[WebUtility.UrlDecode(eq < 0 ? pair : pair.Substring(0, eq))] = eq < 0 ? "" : WebUtility.UrlDecode(pair.Substring(eq + 1));
			}
			r.U = _Users.Find(u => u.Index == r.I("user_index"));
			if (r.U != null) Regen(r.U);
			JSONClass res = r.U != null || !r.F.ContainsKey("user_index") ? script.Fn(r) : Status(NO_USER);
			if (res["status"].Value == "") res["status"] = new JSONData(OK);
			res["hash"] = Md5(res["status"].Value + r.S("client_key") + script.Key);
			body = Encoding.UTF8.GetBytes(res.ToString());
			ctx.Response.ContentType = "application/json; charset=utf-8";
		}
		ctx.Response.ContentLength64 = body.Length;
		ctx.Response.OutputStream.Write(body, 0, body.Length);
	}

	// Each script: the response key the client checks the reply with, and the reply.
	static readonly Dictionary<string, (string Key, Func<Req, JSONClass> Fn)> Scripts = new Dictionary<string, (string, Func<Req, JSONClass>)> {
		// account
		["Login.jsp"] = ("<LOGIN_RESPONSE_SALT>", r => { User u = _Users.Find(x => x.Id == r.S("user_id")); return u == null ? Status(NO_USER) : Login(u); }),
		["SignIn.jsp"] = ("<SIGN_IN_RESPONSE_SALT>", r => SignIn(r.S("user_id"), r.S("nickname").Trim())),
		["FacebookLogin.jsp"] = ("<FACEBOOK_LOGIN_RESPONSE_SECRET>", r => Status(OK)),
		["SetDoneTutorial.jsp"] = ("DONE_TUTORIAL_RESPONSE_SALT", r => {
			int i = r.I("tutorial_index");
			if (i >= 0 && i < r.U.Tutorial.Length) r.U.Tutorial[i] = '1';
			// Two tutorials wait for a reward (status 1001): the zombie choice (3) draws a zombie for gold, the mail one (99) gives an item.
			if (i == 3 && Pay(r.U, GACHA_GOLD, 0)) return Obj("status", 1001, "reward", Reward(r.U, Draw("ZombieGoldChooses"), 1, 0));
			if (i == 99) return Obj("status", 1001, "reward", Reward(r.U, 609001, 1, 0));
			return Status(OK);
		}),
		["Promotion.jsp"] = ("<PROMOTION_RESPONSE_SECRET>", r => { r.U.Pill += 5; return Obj("reward_code", "zv_5pills", "user_pill", r.U.Pill); }),
		["GetNotification.jsp"] = ("<NOTIFICATION_RESPONSE_SALT>", r => Obj("notification_list", Arr(Notices.Select(n => (JSONNode)new JSONData(n))))),
		["GetPopupNotification.jsp"] = ("<POPUP_NOTICE_RESPONSE_SALT>", r => Obj("popup_notification_list", Arr(PopupNotices))),
		["GetEventList.jsp"] = ("EVENT_LIST_RESPONSE_SALT", r => Obj("events_list", Arr(Events))),
		["GetNewCount.jsp"] = ("NEW_COUNT_RESPONSE_SALT", r => Obj("message_count", r.U.Mail.Count, "achievement_count", Achievements().Count(a => AchieveState(r.U, a) == 1),
			"game_friend_count_with_request", r.U.Requests.Count)),
		// Each achievement's progress and state (0 open, 1 done, 2 reward taken) at its number, the last three digits of its ID.
		["GetAchieve.jsp"] = ("<GET_ACHIEVE_RES_KEY>", r => {
			List<dynamic> all = Achievements().ToList();
			JSONArray counts = new JSONArray(), states = new JSONArray();
			for (int i = 0; i <= all.Max(a => (int)a.ID % 1000); ++i) {
				dynamic a = all.Find(x => x.ID % 1000 == i);
				counts.Add(new JSONData(a == null ? 0 : (int)AchieveCount(r.U, a)));
				states.Add(new JSONData(a == null ? 0 : (int)AchieveState(r.U, a)));
			}
			return Obj("achievements_count", counts, "achievements", states);
		}),
		["GetAchieveReward.jsp"] = ("<GET_ACHIEVE_REWARD_RES_KEY>", r => {
			dynamic a = Achievements().FirstOrDefault(x => x.ID % 1000 == r.I("achievement_index"));
			if (a == null || AchieveState(r.U, a) != 1) return Status(FAILED);
			r.U.Claimed.Add((int)a.ID);
			return Obj("reward", Reward(r.U, (int)a.RewardID, (int)a.RewardCount, 0), "gold", r.U.Gold, "gem", r.U.Gem);
		}),
		// A digit a kind of zombie, in the book's order (ZBBaseZombieInfoTable.ZombieOder): 1 when the user has ever owned one.
		["GetZombieBook.jsp"] = ("<GET_ZOMBIE_BOOK_RES_KEY>", r => Obj("zombie_acquirement_info",
			new string(((int[])Table("ZBBaseZombieInfoTable", "ZombieOder")).Select(t => r.U.Owned.Contains(t) ? '1' : '0').ToArray()))),

		// games
		["StartGame.jsp"] = ("<START_GAME_RESPONSE_SALT>", r => StartGame(r, true)),
		["StartLimitless.jsp"] = ("<START_LIMITLESS_RESPONSE_SALT>", r => StartGame(r, true)),
		["EndGame.jsp"] = ("<END_GAME_RESPONSE_SALT>", EndGame),
		["EndLimitless.jsp"] = ("<END_LIMITLESS_RESPONSE_SALT>", r => {
			User u = r.U;
			int kills = Kills(r);
			u.Gold += r.I("gold");
			u.Killed += kills;
			u.KilledLimitless += kills;
			JSONArray ranking = new JSONArray();
			ranking.Add(Obj("ranking_grade", Rank(u), "killed_count_total", u.KilledLimitless));
			return Obj("gold", u.Gold, "gem", u.Gem, "killed_total", u.Killed, "killed_total_in_limitless", u.KilledLimitless, "ranking", ranking, "gold_extra", 0);
		}),
		["GetRankingInfo.jsp"] = ("RANKING_RESPONSE_SALT", r => Obj("top_rankers", Arr(_Users.OrderByDescending(x => x.KilledLimitless).Take(10).Select(x =>
			Obj("nickname", x.Nick, "killed_count_total", x.KilledLimitless, "first_zombie_type", FirstDeckType(x)))), "user_ranking_info", RankInfo(r.U))),
		["GetRankingRatio.jsp"] = ("RANKING_RESPONSE_SALT", r => Obj("user_ranking_info", RankInfo(r.U))),

		// raids: raid_list is the damage done to each raid's boss, by raid number
		["GetRaidList.jsp"] = ("RAID_LIST_RESPONSE_SALT", r => Obj("raid_list", Arr(r.U.RaidDamage.Select(d => (JSONNode)new JSONData(d))))),
		// raid_count is the raids started since the reset, the next midnight (UTC).
		["GetRaidResetTime.jsp"] = ("<RAID_RESET_RESPONSE_SECRET>", r => Obj("remain", ToRaidReset())),
		["ReadyRaid.jsp"] = ("READY_RAID_RES_SALT", r => RaidDamage(r.U, r.I("raid_map_index")) >= r.I("boss_hp") ? RaidCleared(r.U)
			: Obj("next_free_raid_ticket_update_time", ToRaidReset(), "raid_count", Raids(r.U))),
		["StartRaid.jsp"] = ("START_RAID_RES_SALT", r => {
			int damage = RaidDamage(r.U, r.I("raid_map_index")), n = Raids(r.U);
			if (damage >= r.I("boss_hp")) return RaidCleared(r.U);
			// ZBUIReady's price: three raids free, then 3 gems for the 4th, 5 for the 5th, 7 for each later one.
			if (!Pay(r.U, 0, n < FREE_RAIDS ? 0 : n == FREE_RAIDS ? 3 : n == FREE_RAIDS + 1 ? 5 : 7)) return Status(SHORT);
			r.U.Raids++;
			JSONClass res = StartGame(r, false);
			res["boss_hp"] = new JSONData(damage);
			res["raid_count"] = new JSONData(r.U.Raids);
			return res;
		}),
		["EndRaid.jsp"] = ("END_RAID_RES_SALT", r => {
			User u = r.U;
			int raid = r.I("raid_map_index");
			if (raid <= 0 || raid >= u.RaidDamage.Length) return Status(NO_RAID);
			u.RaidDamage[raid] += r.I("decreased_boss_hp");
			u.Gold += r.I("gold");
			u.Killed += Kills(r);
			return Obj("raid_list", Arr(u.RaidDamage.Select(d => (JSONNode)new JSONData(d))), "gold_extra", 0, "gold", u.Gold, "gem", u.Gem, "killed_total", u.Killed);
		}),
		["SendReqForRaidHelp.jsp"] = ("RAID_HELP_REQUEST_RES_SALT", r => {
			for (int i = 1; i <= 5; ++i) {
				User f = ByIndex(r.I("friend_index_0" + i));
				if (f != null) f.Mail.Add(Mail(4, r.U, Obj("raid_map_index", r.I("raid_map_index"))));
			}
			return Status(OK);
		}),
		["StartRaidHelp.jsp"] = ("START_RAID_HELP_RES_SALT", r => {
			JSONClass mail = r.U.Mail.Find(m => (int)m["index"] == r.I("message_index"));
			if (mail == null) return Status(FAILED);
			JSONClass res = StartGame(r, false);
			res["boss_hp"] = new JSONData(RaidDamage(ByIndex((int)mail["sender_index"]), (int)mail["context"]["raid_map_index"]));
			return res;
		}),
		["EndRaidHelp.jsp"] = ("END_RAID_HELP_RES_SALT", r => {
			User u = r.U;
			JSONClass mail = u.Mail.Find(m => (int)m["index"] == r.I("message_index"));
			if (mail == null) return Status(NO_RAID);
			u.Mail.Remove(mail);
			User owner = ByIndex((int)mail["sender_index"]);
			int raid = (int)mail["context"]["raid_map_index"];
			if (owner != null && raid > 0 && raid < owner.RaidDamage.Length) owner.RaidDamage[raid] += r.I("decreased_boss_hp");
			u.Gold += r.I("gold");
			u.Killed += Kills(r);
			u.RP += 10;
			return Obj("gold_extra", 0, "gold", u.Gold, "gem", u.Gem, "relationship_point", u.RP, "killed_total", u.Killed);
		}),

		// mail
		["GetMessageList.jsp"] = ("<GET_MESSAGE_LIST_RES_KEY>", r => Obj("message_list", Arr(r.U.Mail))),
		["DeleteMessage.jsp"] = ("DELETE_MESSAGE_RESPONSE_KEY", r => r.U.Mail.RemoveAll(m => (int)m["index"] == r.I("message_index")) > 0 ? Status(OK) : Status(FAILED)),
		["OpenMessage.jsp"] = ("OPEN_MESSAGE_RESPONSE_KEY", r => {
			User u = r.U;
			JSONClass mail = u.Mail.Find(m => (int)m["index"] == r.I("message_index"));
			if (mail == null) return Status(FAILED);
			u.Mail.Remove(mail);
			if ((int)mail["type"] == 3) { u.Pill++; return Obj("user_pill_count", u.Pill); }
			return Obj("reward", Reward(u, (int)mail["context"]["index"], (int)mail["context"]["count"], (int)mail["context"]["exp"]));
		}),
		["RecommandUser.jsp"] = ("RECOMMAND_USER_RESPONSE_SALT", r => {
			User f = _Users.Find(x => x.Nick == r.S("nickname"));
			if (f == r.U) return Status(ME);
			if (f == null) return Status(NO_USER);
			if (r.U.Recommended) return Status(FAILED);
			r.U.Recommended = true;
			r.U.Mail.Add(Mail(2, f, Obj("index", 601001, "count", 1000)));
			return Status(OK);
		}),

		// friends
		["GetGameFriendList.jsp"] = ("FRIEND_LIST_RESPONSE_KEY", r => Obj("recommanded_count", 0, "game_friends_list", Arr(r.U.Friends.Select(i => FriendInfo(ByIndex(i), 1))))),
		["GetGameFriendRequests.jsp"] = ("FRIEND_REQUESTS_RESPONSE_KEY", r => Obj("requests", Arr(r.U.Requests.Select(i => FriendInfo(ByIndex(i), 0))),
			"game_friend_recommandations", Arr(_Users.Where(x => x != r.U && !r.U.Friends.Contains(x.Index) && !x.Requests.Contains(r.U.Index)).Take(5).Select(x => FriendInfo(x, 0))))),
		["SearchUser.jsp"] = ("<SEARCH_USER_RES_KEY>", r => {
			User f = _Users.Find(x => x.Nick == r.S("user_nickname_to_search"));
			if (f == null) return Status(NO_USER);
			JSONClass res = FriendInfo(f, 0);
			res["status"] = new JSONData(OK);	// the reply's, over the friend record's
			return res;
		}),
		["SendFriendReq.jsp"] = ("<FRIEND_REQUEST_RES_KEY>", r => {
			User f = ByIndex(r.I("friend_index"));
			if (f == null || f == r.U) return Status(FAILED);
			if (f.Friends.Count >= MAX_FRIENDS || r.U.Friends.Count >= MAX_FRIENDS) return Status(FULL);
			f.Requests.Add(r.U.Index);
			return Status(OK);
		}),
		["AcceptFriend.jsp"] = ("<FRIEND_ACCEPT_RES_KEY>", r => {
			User f = ByIndex(r.I("friend_index"));
			if (f == null || !r.U.Requests.Remove(f.Index)) return Status(FAILED);
			if (f.Friends.Count >= MAX_FRIENDS || r.U.Friends.Count >= MAX_FRIENDS) return Status(FULL);
			r.U.Friends.Add(f.Index);
			f.Friends.Add(r.U.Index);
			r.U.RP += 10;
			return Obj("relationship_point", r.U.RP);
		}),
		["DeleteFriend.jsp"] = ("<FRIEND_DELETE_RES_KEY>", r => {
			User f = ByIndex(r.I("friend_index"));
			if (f == null || !(r.U.Friends.Remove(f.Index) | r.U.Requests.Remove(f.Index))) return Status(FULL);
			f.Friends.Remove(r.U.Index);
			return Status(OK);
		}),
		["SendPill.jsp"] = ("<SEND_PILL_RES_KEY>", r => {
			User f = ByIndex(r.I("friend_index"));
			if (f == null || !r.U.Friends.Contains(f.Index)) return Status(FAILED);
			f.Mail.Add(Mail(3, r.U, new JSONClass()));
			r.U.RP += 10;
			return Obj("user_relationship_point", r.U.RP);
		}),

		// shop
		["GetShopInfo.jsp"] = ("<GET_SHOP_INFO_RES_KEY>", r => Obj("default_products", Arr(Products.Select(p => Obj("code", p.Code, "price", p.Price, "parts", Arr(new JSONNode[] { Obj("reward", Obj("count", p.Count, "bonus", p.Bonus, "event", 0)) })))))),
		["BuyGem.jsp"] = ("<BUY_GEM_RES_KEY>", r => {
			int t = r.I("type");
			if (t < 0 || t >= Products.Length) return Status(FAILED);
			r.U.Gem += Products[t].Count + Products[t].Bonus;
			return Obj("user_gem_count", r.U.Gem);
		}),
		// The products that the HSP stand-in's item delivery handed to the user's member number since the last
		// BuyProduct (their store ids: a shop code, or with the "_gg" that the game adds), as the real server checks
		// the purchase; the type the game sends (its event shop number) picks nothing.
		["BuyProduct.jsp"] = ("<BUY_PRODUCT_RES_KEY>", r => {
			long member;
			List<string> delivered = long.TryParse(r.U.Id, out member) ? HSPNative.TakeDelivered(member) : new List<string>();
			var bought = delivered.Select(id => Products.FirstOrDefault(p => id == p.Code || id == p.Code + "_gg")).Where(p => p.Code != null).ToList();
			if (bought.Count == 0) return Status(FAILED);
			bought.ForEach(p => r.U.Gem += p.Count + p.Bonus);
			JSONArray parts = Arr(bought.Select(p => (JSONNode)Obj("reward", Obj("type", 602000, "index", 602001, "count", p.Count, "bonus", p.Bonus, "event", 0))));
			return Obj("product_list", Arr(new JSONNode[] { Obj("parts", parts) }));
		}),
		// The gold packs that ZBUIShopGold shows (ZBShopInfoTable.GoldInfos, type 1-6): their gold and bonus, for gems.
		["BuyGold.jsp"] = ("<BUY_GOLD_RES_KEY>", r => {
			int t = r.I("type");
			object[] packs = Table("ZBShopInfoTable", "GoldInfos");
			if (t < 1 || t > packs.Length) return Status(FAILED);
			dynamic p = packs[t - 1];
			if (!Pay(r.U, 0, (int)p.DefaultNum / GOLD_PER_GEM)) return Status(SHORT);
			r.U.Gold += (int)(p.DefaultNum + p.BonusNum);
			return Obj("user_gold_count", r.U.Gold, "user_gem_count", r.U.Gem);
		}),
		["BuyPill.jsp"] = ("<BUY_PILL_RES_KEY>", r => {
			int t = r.I("type") - 1;
			if (t < 0 || t >= PillPacks.Length) return Status(FAILED);
			if (r.U.Pill + PillPacks[t].Pill > MAX_PILLS) return Status(FULL);
			if (r.U.Gem < PillPacks[t].Gem) return Status(SHORT);
			if (r.U.RP < PillPacks[t].RP) return Status(NO_RP);
			r.U.Gem -= PillPacks[t].Gem;
			r.U.RP -= PillPacks[t].RP;
			r.U.Pill += PillPacks[t].Pill;
			return Obj("user_relationship_point", r.U.RP, "user_gem_count", r.U.Gem, "user_pill_count", r.U.Pill);
		}),
		// A zombie's shop prices, ZBBaseZombieInfoTable's ShopGold and ShopGem (0: not sold for that currency).
		["GetZombiePrice.jsp"] = ("<SHOP_PRICE_RESPONSE_SECRET>", r => {
			dynamic z = Table("ZBBaseZombieInfoTable", "GetBaseZombieInfo", r.I("zombie_index"));
			return Obj("shop_zombie_list", Arr(z == null ? new JSONNode[0] : new JSONNode[] { Obj("index", (int)z.CharID, "gold", (int)z.ShopGold, "gem", (int)z.ShopGem) }));
		}),
		["BuyZombie.jsp"] = ("<BUY_ZOMBIE_RESPONSE_SECRET>", r => {
			User u = r.U;
			dynamic z = Table("ZBBaseZombieInfoTable", "GetBaseZombieInfo", r.I("zombie_index"));
			bool gold = r.I("payType") == 1;
			int price = z == null ? 0 : gold ? z.ShopGold : z.ShopGem;
			if (price <= 0) return Status(FAILED);
			if (u.Zombies.Count >= MAX_ZOMBIES) return Status(FULL);
			if (!Pay(u, gold ? price : 0, gold ? 0 : price)) return Status(_Short);
			NewZombie(u, r.I("zombie_index"));
			return Obj("user_gold_count", u.Gold, "user_gem_count", u.Gem);
		}),
		["GachaZombie.jsp"] = ("GACHA_ZOMBIE_RES_SALT", r => {
			User u = r.U;
			int t = r.I("type");	// 1 gold, 3 relationship points, 2 and 4 (a second draw) gems
			bool deluxe = t == 2 || t == 4;
			if (u.Zombies.Count >= MAX_ZOMBIES) return Status(FULL);
			if (t == 3 && u.RP < GACHA_RP) return Status(NO_RP);
			// ZBUIChooseGem's gem price: 10 for the first gem draw, then 30, 27 for a second draw.
			if (!Pay(u, t == 1 ? GACHA_GOLD : 0, !deluxe ? 0 : u.GachaDeluxe == 0 ? 10 : t == 4 ? 27 : 30)) return Status(_Short);
			if (t == 3) u.RP -= GACHA_RP;
			if (deluxe) u.GachaDeluxe++;
			// The pool of the panel that drew it: ZBUIChooseGold's for gold, its friend-point one, ZBUIChooseGem's for gems.
			JSONClass z = NewZombie(u, Draw(t == 1 ? "ZombieGoldChooses" : t == 3 ? "ZombieFPointChooses" : "ZombieGemChooses"));
			return Obj("zombie_info", z, "user_gold_count", u.Gold, "user_gem_count", u.Gem, "user_relationship_point", u.RP, "gacha_count_deluxe", u.GachaDeluxe);
		}),
		["BuyDNA.jsp"] = ("BUY_DNA_RESPONSE_SALT", r => {
			User u = r.U;
			int t = r.I("type") - 1;
			if (t < 0 || t >= DnaPacks.Length) return Status(FAILED);
			if (u.Souls.Count + DnaPacks[t].Count > MAX_SOULS) return Status(FULL);
			if (!Pay(u, 0, DnaPacks[t].Gem)) return Status(_Short);
			for (int i = 0; i < DnaPacks[t].Count; ++i) NewSoul(u, SoulTypes[_Rand.Next(SoulTypes.Length)], 0);
			return Obj("soul_info", Arr(u.Souls), "gold", u.Gold, "gem", u.Gem);
		}),

		// items
		["UseItem.jsp"] = ("USE_ITEM_RESPONSE_KEY", r => {
			JSONClass it = Item(r.U, r.I("item_index"));
			if ((int)it["count"] <= 0) return Status(FAILED);
			it["count"] = new JSONData((int)it["count"] - 1);
			return Obj("item_index", (int)it["index"], "item_count", (int)it["count"]);
		}),
		// A ready item at the ready screen's price a piece (ZBItemInfo.GetPrice at the item's level), in its MoneyType
		// (1 gold, 2 gems); an upgrade for ZBItemInfo.GetUpgradeCost in gold.
		["BuyItem.jsp"] = ("BUY_ITEM_RESPONSE_KEY", r => {
			JSONClass it = Item(r.U, r.I("item_index"));
			dynamic info = Table("ZBItemInfoTable", "GetItemInfo", (int)it["index"]);
			if (info == null || r.I("count") <= 0) return Status(FAILED);
			int cost = info.GetPrice((int)it["level"]) * r.I("count");
			if (!Pay(r.U, info.MoneyType == 1 ? cost : 0, info.MoneyType == 2 ? cost : 0)) return Status(_Short);
			it["count"] = new JSONData((int)it["count"] + r.I("count"));
			return Obj("gold", r.U.Gold, "item_count", (int)it["count"]);
		}),
		["UpgradeItem.jsp"] = ("UPGRADE_ITEM_RESPONSE_SALT", r => {
			JSONClass it = Item(r.U, r.I("item_index"));
			dynamic info = Table("ZBItemInfoTable", "GetItemInfo", (int)it["index"]);
			if (info == null) return Status(FAILED);
			if (!Pay(r.U, info.GetUpgradeCost((int)it["level"]), 0)) return Status(_Short);
			it["level"] = new JSONData((int)it["level"] + 1);
			return Obj("item_info", it, "gold", r.U.Gold);
		}),

		// zombies and their souls (DNA)
		["GetZombieDNAList.jsp"] = ("<DNA_LIST_RESPONSE_SECRET>", r => Obj("zombie_info", Arr(r.U.Zombies), "soul_info", Arr(r.U.Souls))),
		["UpdateZombieDeck.jsp"] = ("UPDATE_DECK_RESPONSE_KEY", r => {
			for (int i = 0; i < 5; ++i) r.U.Deck[i] = Zombie(r.U, r.I("deck_" + (i + 1))) != null ? r.I("deck_" + (i + 1)) : 0;
			return Obj("deck_info", Arr(r.U.Deck.Select(d => (JSONNode)new JSONData(d))));
		}),
		["UpgradeZombie.jsp"] = ("UPGRADE_ZOMBIE_RESPONSE_KEY", r => {
			User u = r.U;
			JSONClass z = Zombie(u, r.I("object"));
			if (z == null) return Status(FAILED);
			List<int> mats = Enumerable.Range(1, 5).Select(i => r.I("material_" + i)).Where(i => i != r.I("object") && Zombie(u, i) != null).ToList();
			if (mats.Count == 0) return Status(FAILED);
			// A material gives what its level took (100 a level) plus 50; the level is then the highest whose
			// total (50·L·(L−1)) the experience reaches: the client's experience table.
			int exp = (int)z["exp"] + mats.Sum(i => 100 * ((int)Zombie(u, i)["level"] - 1) + 50);
			int level = (int)z["level"];
			while (level < (int)z["max_level"] && 50 * (level + 1) * level <= exp) level++;
			mats.ForEach(i => RemoveZombie(u, i));
			z["level"] = new JSONData(level);
			z["exp"] = new JSONData(exp);
			return Obj("zombie_info", Arr(u.Zombies));
		}),
		["UpgradeZombieSkill.jsp"] = ("UPGRADE_ZOMBIE_SKILL_RESPONSE_SALT", r => {
			User u = r.U;
			JSONClass z = Zombie(u, r.I("user_zombie_index"));
			if (z == null) return Status(FAILED);
			// As ZBUISkillUpgrade offers it: grades 4-6 up to skill level 3, for a zombie of the same kind (type 1) or for
			// gold (type 0): 40000 at grade 4 and skill level 1, twice as much a grade or a level higher.
			int grade = Table("ZBBaseZombieInfoTable", "GetBaseZombieInfo", (int)z["type"]).Grade, level = (int)z["skill_level"];
			if (grade < 4 || level > 2) return Status(FAILED);
			if (!Pay(u, r.I("type") == 0 ? 40000 << (grade - 4 + level - 1) : 0, 0)) return Status(_Short);
			if (r.I("material_zombie_index") != r.I("user_zombie_index")) RemoveZombie(u, r.I("material_zombie_index"));
			z["skill_level"] = new JSONData((int)z["skill_level"] + 1);
			return Obj("zombie_info", Obj("index", (int)z["index"], "skill_level", (int)z["skill_level"]), "gold", u.Gold, "gem", u.Gem);
		}),
		["DismantleZombie.jsp"] = ("DISMANTLE_ZOMBIE_RESPONSE_SALT", r => {
			User u = r.U;
			JSONClass z = Zombie(u, r.I("user_zombie_index"));
			if (z == null) return Status(FAILED);
			// The price that ZBUIDlgCharacterInfo asks for: ZBZombieInfo.DismantlePrice, by grade.
			if (!Pay(u, New("ZBZombieInfo", Table("ZBBaseZombieInfoTable", "GetBaseZombieInfo", (int)z["type"])).DismantlePrice(), 0)) return Status(_Short);
			RemoveZombie(u, (int)z["index"]);
			int soulType = SoulTypes[_Rand.Next(SoulTypes.Length)];
			u.Mail.Add(Mail(2, u, Obj("index", soulType, "count", 1, "exp", 0)));
			return Obj("soul_info", Obj("type", soulType, "exp", 0), "user_gold_count", u.Gold);
		}),
		["InstallDNA.jsp"] = ("INSTALL_DNA_RES_SALT", r => {
			User u = r.U;
			JSONClass z = Zombie(u, r.I("user_zombie_index"));
			if (z == null) return Status(FAILED);
			JSONArray souls = JSON.Parse(r.S("user_soul_list")).AsArray;
			for (int i = 0; souls != null && i < souls.Count && i < 3; ++i) {
				JSONClass soul = u.Souls.Find(s => (int)s["index"] == (int)souls[i]);
				if (soul == null) continue;
				if (z["socket_info"][i].AsObject != null) u.Souls.Add(z["socket_info"][i].AsObject);
				u.Souls.Remove(soul);
				z["socket_info"][i] = soul;
			}
			return Obj("zombie_info", Obj("index", (int)z["index"], "socket_info", z["socket_info"]), "soul_info", Arr(u.Souls));
		}),
		["UninstallDNA.jsp"] = ("UNINSTALL_DNA_RESPONSE_SALT", r => {
			User u = r.U;
			JSONClass z = Zombie(u, r.I("user_zombie_index"));
			int socket = r.I("socket_index");
			if (z == null || socket < 0 || socket >= 3 || z["socket_info"][socket].AsObject == null) return Status(FAILED);
			// The gold that ZBUIDNAEquip checks: the soul's ZBSoulInfo.UnInstallPrice(true), by its grade.
			dynamic soul = New("ZBSoulInfo");
			soul.SoulType = (int)z["socket_info"][socket]["type"];
			soul.Exp = (int)z["socket_info"][socket]["exp"];
			if (!Pay(u, soul.UnInstallPrice(true), 0)) return Status(_Short);
			u.Souls.Add(z["socket_info"][socket].AsObject);
			z["socket_info"][socket] = new JSONData(0);
			return Obj("zombie_info", Obj("index", (int)z["index"], "socket_info", z["socket_info"]), "soul_info", Arr(u.Souls), "gold", u.Gold, "gem", u.Gem);
		}),
		["UpgradeDNA.jsp"] = ("UPGRADE_DNA_RESPONSE_KEY", r => {
			User u = r.U;
			int target = r.I("object_soul_index");
			JSONClass soul = u.Souls.Concat(u.Zombies.SelectMany(z => z["socket_info"].AsArray).Select(s => s.AsObject)).FirstOrDefault(s => s != null && (int)s["index"] == target);
			List<JSONClass> mats = Enumerable.Range(1, 5).Select(i => u.Souls.Find(s => (int)s["index"] == r.I("material_" + i) && s != soul)).Where(s => s != null).Distinct().ToList();
			if (soul == null || mats.Count == 0) return Status(FAILED);
			if (!Pay(u, 100 * mats.Count, 0)) return Status(_Short);
			mats.ForEach(s => u.Souls.Remove(s));
			soul["exp"] = new JSONData((int)soul["exp"] + mats.Sum(s => 10 + (int)s["exp"]));
			return Obj("object", Obj("index", target, "exp", (int)soul["exp"]), "soul_info", Arr(u.Souls), "gold", u.Gold);
		}),
	};

	static JSONClass SignIn(string id, string nick)
	{
		if (nick.Length == 0 || nick.Length > 12) return Status(BAD_NICK);
		if (_Users.Exists(x => x.Nick == nick)) return Status(DUP_NICK);
		if (id.Length == 0 || _Users.Exists(x => x.Id == id)) return Status(FAILED);
		User u = new User { Index = _Users.Count + 1, Id = id, Nick = nick };
		_Users.Add(u);
		u.Deck[0] = (int)NewZombie(u, 110001)["index"];
		for (int item = 609001; item <= 609003; ++item) Item(u, item)["count"] = new JSONData(3);
		return Status(OK);
	}

	static JSONClass Login(User u)
	{
		Regen(u);
		return Obj("user_index", u.Index, "nickname", u.Nick, "gold", u.Gold, "gem", u.Gem, "pill", u.Pill, "relationship_point", u.RP,
			"killed_total", u.Killed, "killed_total_in_limitless", u.KilledLimitless, "raid_count", Raids(u), "gacha_count_deluxe", u.GachaDeluxe,
			"pill_update_time_remain", ToPill(u), "tutorial", new string(u.Tutorial), "mission", new string(u.Mission),
			"challengs", Arr(u.Challenges.Select(c => (JSONNode)new JSONData(c))), "zombie_info", Arr(u.Zombies), "soul_info", Arr(u.Souls),
			"deck_info", Arr(u.Deck.Select(d => (JSONNode)new JSONData(d))), "item_info", Arr(u.Items.Values));
	}

	// The start of a game, an endless game or a raid: the friend's lead zombie, the counts of the items taken in.
	static JSONClass StartGame(Req r, bool pill)
	{
		User u = r.U;
		if (pill) {
			if (u.Pill <= 0) return Status(NO_PILL);
			u.Pill--;
		}
		JSONClass res = Obj("user_gold_count", u.Gold, "user_gem_count", u.Gem, "user_relationship_point", u.RP, "pill", u.Pill);
		User f = ByIndex(r.I("friend_index"));
		if (f != null && Zombie(f, f.Deck[0]) != null) res["friends_zombie_info"] = Zombie(f, f.Deck[0]);
		JSONArray items = r.S("in_game_items") == "" ? null : JSON.Parse(r.S("in_game_items")).AsArray;
		res["item_info"] = Arr(items == null ? new JSONNode[0] : items.Where(i => (int)i > 0).Select(i => (JSONNode)Item(u, (int)i)));
		return res;
	}

	static JSONClass EndGame(Req r)
	{
		User u = r.U;
		int kills = Kills(r), num = r.I("map_index") % 1000, diff = r.I("difficulty");
		bool clear = kills >= r.I("clear_count");
		if (clear && num > 0 && num <= u.Mission.Length && u.Mission[num - 1] - '0' < diff) u.Mission[num - 1] = (char)('0' + diff);
		string chal = r.S("challenges");
		for (int i = 0; i < chal.Length && num < u.Challenges.Length; ++i) if (chal[i] == '1') u.Challenges[num] |= 1 << i;
		u.Gold += r.I("gold");
		u.Killed += kills;
		return Obj("is_clear", clear, "mission", new string(u.Mission), "challengs", Arr(u.Challenges.Select(c => (JSONNode)new JSONData(c))),
			"gold", u.Gold, "gem", u.Gem, "killed_total", u.Killed, "pill", u.Pill, "pill_update_time_remain", ToPill(u), "gold_extra", 0, "gold_extra_ratio", 0);
	}

	// Humans killed in a game: the "killed" list ([{"index","count"}]) and those killed by items.
	static int Kills(Req r)
	{
		JSONArray killed = r.S("killed") == "" ? null : JSON.Parse(r.S("killed")).AsArray;
		return (killed == null ? 0 : killed.Sum(k => (int)k["count"])) + r.I("killed_by_item");
	}

	// The raids started since the last reset, the midnight that GetRaidResetTime counts down to.
	static int Raids(User u)
	{
		if (u.RaidDay != DateTime.UtcNow.Date) { u.RaidDay = DateTime.UtcNow.Date; u.Raids = 0; }
		return u.Raids;
	}

	static string ToRaidReset() { return ((long)(DateTime.UtcNow.Date.AddDays(1) - DateTime.UtcNow).TotalMilliseconds).ToString(); }

	// Pills come back as the top bar counts them: one each PILL_SECONDS below ZBGameDef.PILL_MAX; at the cap the next
	// one's time starts again.
	static void Regen(User u)
	{
		DateTime now = DateTime.UtcNow;
		int max = Table("ZBGameDef", "PILL_MAX");
		while (u.Pill < max && u.PillDue <= now) { u.Pill++; u.PillDue = u.PillDue.AddSeconds(PILL_SECONDS); }
		if (u.Pill >= max) u.PillDue = now.AddSeconds(PILL_SECONDS);
	}

	static string ToPill(User u) { return ((long)(u.PillDue - DateTime.UtcNow).TotalMilliseconds).ToString(); }

	// A zombie type from one of the game's draw pools (ZBBaseZombieInfoTable's lists, the cards that the draw panels show).
	static int Draw(string pool) { List<int> types = Table("ZBBaseZombieInfoTable", pool); return types[_Rand.Next(types.Count)]; }

	static int RaidDamage(User u, int raid) { return u != null && raid > 0 && raid < u.RaidDamage.Length ? u.RaidDamage[raid] : 0; }

	static JSONClass RaidCleared(User u)
	{
		JSONClass res = Obj("raid_list", Arr(u.RaidDamage.Select(d => (JSONNode)new JSONData(d))));
		res["status"] = new JSONData(FAILED);
		return res;
	}

	static int Rank(User u) { return 1 + _Users.Count(x => x.KilledLimitless > u.KilledLimitless); }

	static JSONClass RankInfo(User u) { return Obj("ranking_grade", Rank(u), "killed_count_total", u.KilledLimitless, "count_total", _Users.Count); }

	static JSONClass FriendInfo(User f, int status)
	{
		JSONClass lead = Zombie(f, f.Deck[0]);
		return Obj("index", f.Index, "nickname", f.Nick, "first_deck_zombie_type", FirstDeckType(f), "first_deck_zombie_level", lead == null ? 1 : (int)lead["level"],
			"latest_login_time", "0", "status", status);
	}

	static int FirstDeckType(User u) { JSONClass z = Zombie(u, u.Deck[0]); return z == null ? 0 : (int)z["type"]; }

	static User ByIndex(int index) { return _Users.Find(x => x.Index == index); }

	static JSONClass Zombie(User u, int index) { return index == 0 ? null : u.Zombies.Find(z => (int)z["index"] == index); }

	static JSONClass NewZombie(User u, int type)
	{
		JSONArray sockets = new JSONArray();
		for (int i = 0; i < 3; ++i) sockets.Add(new JSONData(0));
		JSONClass z = Obj("index", ++_Seq, "type", type, "level", 1, "exp", 0, "max_level", 30, "skill_level", 1, "socket_info", sockets);
		u.Zombies.Add(z);
		u.Owned.Add(type);
		return z;
	}

	static void RemoveZombie(User u, int index)
	{
		u.Zombies.RemoveAll(z => (int)z["index"] == index);
		for (int i = 0; i < u.Deck.Length; ++i) if (u.Deck[i] == index) u.Deck[i] = 0;
	}

	static JSONClass NewSoul(User u, int type, int exp)
	{
		JSONClass s = Obj("index", ++_Seq, "type", type, "exp", exp, "created_time", (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds());
		u.Souls.Add(s);
		return s;
	}

	static JSONClass Item(User u, int index)
	{
		JSONClass it;
		if (!u.Items.TryGetValue(index, out it)) u.Items[index] = it = Obj("index", index, "count", 0, "level", 1);
		return it;
	}

	// The game's own tables (its ZB* classes, beside the stand-in in this process): a static field, or a static method's result.
	static dynamic Table(string type, string member, params object[] args)
	{
		Type t = GameType(type);
		BindingFlags all = BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
		return args.Length > 0 ? t.GetMethod(member, all).Invoke(null, args) : t.GetField(member, all).GetValue(null);
	}

	// One of the game's objects, for the prices that its own methods work out.
	static dynamic New(string type, params object[] args) { return Activator.CreateInstance(GameType(type), args); }

	static Type GameType(string type) { return AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(type)).First(x => x != null); }

	// The game's achievements (ZBAchievementInfoTable). Of their progress the stand-in records humans killed, which the
	// slaying ones (701xxx) count; the others stay at 0.
	static IEnumerable<dynamic> Achievements() { return (IEnumerable<object>)Table("ZBAchievementInfoTable", "_TotalAchievList"); }

	static int AchieveCount(User u, dynamic a) { return a.ID / 1000 == 701 ? u.Killed : 0; }

	static int AchieveState(User u, dynamic a) { return u.Claimed.Contains((int)a.ID) ? 2 : AchieveCount(u, a) >= a.MaxCount ? 1 : 0; }

	static int _Short;	// what the last refused Pay lacked: NO_GOLD or SHORT (gems)

	static bool Pay(User u, int gold, int gem)
	{
		_Short = u.Gold < gold ? NO_GOLD : SHORT;
		if (u.Gold < gold || u.Gem < gem) return false;
		u.Gold -= gold;
		u.Gem -= gem;
		return true;
	}

	// Mail types: 2 a gift (context: the reward's index, count, exp), 3 a pill, 4 a call for raid help.
	static JSONClass Mail(int type, User sender, JSONClass context)
	{
		return Obj("index", ++_Seq, "type", type, "sender_index", sender.Index, "sender_nickname", sender.Nick, "remain_time", MAIL_TIME, "context", context);
	}

	// A gift's reward, given to the user: gold 601001, gem 602001, an item 609xxx, a soul 606xxx, a draw 607xxx (from the
	// pool of the panel that ZBUIChoose opens for it: 607001 the gold one, else the gem one), else a zombie type.
	static JSONClass Reward(User u, int index, int count, int exp)
	{
		int type = index < 600000 ? 100000 : index / 1000 * 1000;
		JSONClass res = Obj("type", type, "index", index, "count", count);
		if (index == 601001) u.Gold += count;
		else if (index == 602001) u.Gem += count;
		else if (type == 609000) Item(u, index)["count"] = new JSONData((int)Item(u, index)["count"] + count);
		else if (type == 606000) res["soul_info"] = NewSoul(u, index, exp);
		else if (type == 100000) res["zombie_info"] = NewZombie(u, index);
		else if (type == 607000) res["zombie_info"] = NewZombie(u, Draw(index == 607001 ? "ZombieGoldChooses" : "ZombieGemChooses"));
		return res;
	}

	static JSONClass Status(int status) { return Obj("status", status); }

	// An object from key, value pairs (int, bool, string or node values).
	static JSONClass Obj(params object[] kv)
	{
		JSONClass o = new JSONClass();
		for (int i = 0; i < kv.Length; i += 2) {
			object v = kv[i + 1];
			o[(string)kv[i]] = v is int ? new JSONData((int)v) : v is bool ? new JSONData((bool)v) : v is string ? new JSONData((string)v) : (JSONNode)v;
		}
		return o;
	}

	static JSONArray Arr(IEnumerable<JSONNode> items)
	{
		JSONArray a = new JSONArray();
		foreach (JSONNode n in items) a.Add(n);
		return a;
	}

	static string Md5(string s)
	{
		return BitConverter.ToString(MD5.HashData(Encoding.UTF8.GetBytes(s))).Replace("-", "").ToLower();
	}
}
