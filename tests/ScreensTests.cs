using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>
/// The game's screens against the game-server stand-in. No UI bundle ships, so each screen is built as its
/// prefab would hold it (scene placeholders, the parts they can't give set here); cards are dragged as
/// NGUI's event system delivers a drag.
/// </summary>
public class ScreensTests : GameTest
{
	const BindingFlags Fields = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
	ZBServerManager _Srv;
	int _Replies;

	static ZBUserData User { get { return ZBSingletonObj<ZBApp>.Instance.UserData; } }
	static ZBUIManager UI { get { return ZBSingletonObj<ZBUIManager>.Instance; } }

	// A new player logged in, under the lobby's top bar (which ZBUIManager.Init would instantiate) holding dlgs.
	void SignIn(params ZBUIDlg[] topDlgs)
	{
		_Srv = StartServer();	// first: ZBApp reads the asset address, the server's, when it is made
		Set(UI, "_TopInfo", Show(Prefab<ZBUITopInformation>("_top", topDlgs)));
		ZBMessenger.AddListener(ZBMsgID.NET_PROCESS_DONE, () => _Replies++);
		Reply(() => _Srv.SendLogin("screens"));
		Reply(() => _Srv.SendSignIn("screener"), 2);	// the sign-in, then the login it sends
	}

	// Sends a request and runs frames until its replies are handled.
	void Reply(Action send, int replies = 1)
	{
		int n = _Replies + replies;
		send();
		Assert.True(Wait(() => _Replies >= n));
	}

	static FieldInfo Field(object o, string name)
	{
		for (Type t = o.GetType(); ; t = t.BaseType) if (t.GetField(name, Fields) != null) return t.GetField(name, Fields);
	}

	static T Get<T>(object o, string name) { return (T)Field(o, name).GetValue(o); }
	static void Set(object o, string name, object value) { Field(o, name).SetValue(o, value); }
	static T Show<T>(T c) where T : Component { c.gameObject.SetActive(true); EngineHost.RunFrames(2); return c; }

	// A screen, dialog or card, inactive, its scene data filled with placeholders; a screen holds its dialogs.
	static T Prefab<T>(string name, params ZBUIDlg[] dlgs) where T : Component
	{
		GameObject go = new GameObject(name);
		go.SetActive(false);
		foreach (ZBUIDlg dlg in dlgs) dlg.transform.SetParent(go.transform, false);
		T c = go.AddComponent<T>();
		EngineHost.FillSceneData(c);
		if (c is ZBUIHUD) Set(c, "_DlgList", dlgs);
		return c;
	}

	static T Dlg<T>(ZBRes.EDlgID id) where T : ZBUIDlg
	{
		T dlg = Prefab<T>(id.ToString());
		Set(dlg, "_DlgID", id);
		return dlg;
	}

	// n placeholders with T under parent, each in a frame of its own (cards show or hide a part's frame;
	// a container makes a drop area).
	static T[] Kids<T>(Component parent, int n) where T : Component
	{
		T[] kids = new T[n];
		for (int i = 0; i < n; i++) {
			Transform frame = new GameObject("frame" + i).transform;
			frame.SetParent(parent.transform, false);
			EngineHost.FillSceneData(kids[i] = new GameObject(typeof(T).Name + i).AddComponent<T>());
			kids[i].transform.SetParent(frame, false);
		}
		return kids;
	}

	// The card that a screen instantiates for each item of its inventory grid, with its three DNA sprites.
	static GameObject Card<T>(bool dna = false) where T : Component
	{
		T card = Show(Prefab<T>(typeof(T).Name));
		if (dna) Set(card, "_ZombieDna", Kids<UISprite>(card, 3));
		return card.gameObject;
	}

	// The character info dialog (for the top bar) with the parts that its Activate and its DNA panel reach.
	static ZBUIDlgCharacterInfo InfoDialog()
	{
		ZBUIDlgCharacterInfo info = Dlg<ZBUIDlgCharacterInfo>(ZBRes.EDlgID.ZombieInfo);
		info.gameObject.AddComponent<Animation>();
		Set(info, "_ZombieDna", Kids<UISprite>(info, 3));
		GameObject[] buttons = Kids<UIButton>(info, 3).Select(b => b.gameObject).ToArray();
		new GameObject("img_light").transform.SetParent(buttons[0].transform, false);
		new GameObject("Label").AddComponent<UILabel>().transform.SetParent(buttons[0].transform, false);
		Set(info, "_DetailBtnObjs", buttons);
		ZBUIDNAEquip panel = info.DNAEpuip;
		ZBUIDDSoulEquipItem[] sockets = Kids<ZBUIDDSoulEquipItem>(Kids<ZBUIDDSoulEquipContainer>(panel, 1)[0], 3);
		for (int i = 0; i < 3; i++) Set(sockets[i], "_SoltNum", i + 1);
		Set(panel, "_EquipSlots", sockets);
		Set(panel, "_EquipClearBtns", Kids<UIButton>(panel, 3).Select(b => b.gameObject).ToArray());
		Set(panel, "_InvenItemPrefab", Card<ZBUIDDSoulInvenItem>());
		Get<UIGrid>(panel, "_InvenGrid").gameObject.AddComponent<ZBUIDDSoulInvenContainer>();
		return info;
	}

	// The character screen's prefab with its three upgrade slots and its inventory card.
	static ZBUIHUDCharacter CharacterScreen(params ZBUIDlg[] dlgs)
	{
		ZBUIHUDCharacter hud = Prefab<ZBUIHUDCharacter>("Scene Character", dlgs);
		ZBUIDragDropPowItem[] slots = Kids<ZBUIDragDropPowItem>(Get<GameObject>(hud, "_PowObj").AddComponent<ZBUIDragDropPowContainer>(), 3);
		foreach (ZBUIDragDropPowItem slot in slots) {
			Set(slot, "_ZombieDna", Kids<UISprite>(slot, 3));
			Set(slot, "_ZombieType", Kids<UISprite>(slot, 1)[0]);
		}
		Set(hud, "_PowSlots", slots);
		Set(hud, "_InvenItemPrefab", Card<ZBUIDragDropInvenItem>(true));
		return hud;
	}

	// The yes/no box of the top bar's message boxes, which only its prefab holds.
	static ZBUIMsgBoxYesNo YesNo()
	{
		ZBUIMsgBoxYesNo yesNo = Prefab<ZBUIMsgBoxYesNo>("yes/no");
		Set(yesNo, "_MsgBoxType", ZBRes.EMsgBoxType.MB_YesNo);
		yesNo.OwnerHUD = UI.TopInfo;
		Get<ZBUIMsgBoxManager>(UI.TopInfo, "_MsgBoxManager").AddMsgBox(yesNo);
		return yesNo;
	}

	static List<T> Cards<T>(UIGrid grid) where T : Component
	{
		return Enumerable.Range(0, grid.transform.childCount).Select(i => grid.transform.GetChild(i).GetComponent<T>()).ToList();
	}

	// Picked up, then let go over the target, as UICamera sends it; the cards rebuilt on the drop start.
	static void Drag(Component item, Component target)
	{
		item.gameObject.SendMessage("OnDragStart");
		UICamera.hoveredObject = target.gameObject;
		item.gameObject.SendMessage("OnDragEnd");
		EngineHost.RunFrames(2);
	}

	[Fact]
	public void UpgradeFeedsTheMaterialsToTheFirstSlotsZombieAndEmptiesTheSlots()
	{
		SignIn();
		Reply(() => _Srv.SendGachaZombie(1));
		Reply(() => _Srv.SendGachaZombie(1));
		ZBZombieInfo lead = User.ZombieSlot.ZombieSlotList[0];
		ZBZombieInfo[] mats = User.ZombieInven.ZombieInvenList.Where(z => z != lead).ToArray();

		UI.CurrentState = UISTATE.E_CHARACTER;
		ZBUIDlgZombiePowInfo result = Dlg<ZBUIDlgZombiePowInfo>(ZBRes.EDlgID.ZombiePowResult);
		ZBUIHUDCharacter hud = CharacterScreen(result);
		GameObject powTab = Get<GameObject>(hud, "_PowObj");
		ZBUIDragDropPowItem[] slots = Get<ZBUIDragDropPowItem[]>(hud, "_PowSlots");
		UIGrid grid = Get<UIGrid>(Show(hud), "_InvenGrid");
		Func<ZBZombieInfo, ZBUIDragDropInvenItem> card = z => Cards<ZBUIDragDropInvenItem>(grid).Single(c => c.ZombieInfo == z);

		// The upgrade tab (tutorial 1004004's click); the lead and the two drawn zombies dragged to its slots.
		hud.OnIntension();
		Assert.True(UI.CurrentState == UISTATE.E_CHARACTER_UPGRADE && powTab.activeSelf);
		Drag(card(lead), slots[0]);
		Drag(card(mats[0]), slots[1]);
		Drag(card(mats[1]), slots[2]);
		Assert.Equal(new[] { lead, mats[0], mats[1] }, slots.Select(s => s.ZombieInfo));

		Reply(hud.OnZombiePow);
		// Two level 1 materials give 50 each: 100, level 2's total and short of level 3's.
		ZBZombieInfo upgraded = Assert.Single(User.ZombieInven.ZombieInvenList);
		Assert.Equal((lead.Index, 100f, 2), (upgraded.Index, upgraded.Expoint, upgraded.Level));
		Assert.Equal((100, 300), (ZBExpTable.GetTotalExp(upgraded.Grade, 2), ZBExpTable.GetTotalExp(upgraded.Grade, 3)));
		Assert.True(result.gameObject.activeSelf);
		Assert.All(slots, s => Assert.Null(s.ZombieInfo));
		Assert.False(Get<UIButton>(hud, "_PowBtn").isEnabled);
		Assert.Same(upgraded, Assert.Single(Cards<ZBUIDragDropInvenItem>(grid)).ZombieInfo);
	}

	// The manage tab: the team's zombie dragged from its slot to an empty one stays in the team, in the new slot.
	[Fact]
	public void ZombieMovedToAnEmptyTeamSlotStaysInTheTeam()
	{
		SignIn();
		ZBZombieInfo lead = User.ZombieSlot.ZombieSlotList[0];
		ZBUIHUDCharacter hud = CharacterScreen();
		ZBUIDragDropSlotItem[] slots = Kids<ZBUIDragDropSlotItem>(Get<GameObject>(hud, "_SlotObj").AddComponent<ZBUIDragDropSlotContainer>(), 2);
		foreach (ZBUIDragDropSlotItem slot in slots) Set(slot, "_ZombieDna", Kids<UISprite>(slot, 3));
		Set(hud, "_Slots", slots);
		Show(hud);

		// Picked up and let go over the empty slot, as Drag does, and looked at before the deck's reply marks the team anew.
		slots[0].gameObject.SendMessage("OnDragStart");
		UICamera.hoveredObject = slots[1].gameObject;
		Reply(() => {
			slots[0].gameObject.SendMessage("OnDragEnd");
			Assert.True(lead.bSlot);
		});
		Assert.Equal(new[] { null, lead }, User.ZombieSlot.ZombieSlotList.Take(2));
		Assert.Same(lead, slots[1].ZombieInfo);
	}

	[Fact]
	public void SkillUpgradeOnADuplicateDropsTheConsumedZombieFromTheCharacterScreen()
	{
		ZBUIDlgCharacterInfo info = InfoDialog();
		SignIn(info);
		ZBGameData game = ZBSingletonObj<ZBApp>.Instance.GameData;
		game.CurGameInfo.MapID = 31001001;
		game.GameResult.TotEarnedGold.val = 300000;
		Reply(_Srv.SendEndGame);	// a game's gold for two at the table's 150000
		Reply(() => _Srv.SendBuyZombie(140010, 1));	// a grade 4 zombie, whose skill the dialog offers to upgrade
		Reply(() => _Srv.SendBuyZombie(140010, 1));	// and a second of its kind
		Set(UI, "_CharacterObj", CharacterScreen().gameObject);
		Reply(_Srv.SendGetZombieDNAList);	// the lobby's character button: the inventory, then the screen
		EngineHost.RunFrames(2);
		ZBZombieInfo lead = User.ZombieInven.ZombieInvenList.First(z => z.CharID == 140010);
		UIGrid grid = Get<UIGrid>(UI.CharacterScene.GetComponent<ZBUIHUDCharacter>(), "_InvenGrid");
		Assert.Equal(3, Cards<ZBUIDragDropInvenItem>(grid).Count);
		ZBUIMsgBoxYesNo yesNo = YesNo();

		// The lead's card, its skill's upgrade button, the duplicate's button and yes; then the result's OK.
		UI.OnZombieInfo(lead, 0);
		info.OnSkillUpGrade();
		ZBUISkillUpgrade skill = Get<ZBUISkillUpgrade>(info, "_SkillUpgrade");
		skill.OnSkillUpGrade_Char();
		Reply(yesNo.OnYesButtonClick);
		skill.OnSkillUpgradeEndOk();
		Assert.Equal(2, lead.SkillLevel);
		List<ZBUIDragDropInvenItem> cards = Cards<ZBUIDragDropInvenItem>(grid);
		Assert.Equal(2, cards.Count);
		Assert.Same(lead, Assert.Single(cards, c => c.ZombieInfo.CharID == 140010).ZombieInfo);
	}

	[Fact]
	public void PowerButtonOpensTheSoulScreenWhosePowerUpFeedsTheDraggedSoulsToTheSocketsSoul()
	{
		ZBUIDlgCharacterInfo info = InfoDialog();
		SignIn(info);
		for (int i = 0; i < 4; i++) Reply(() => _Srv.SendBuyDNA(1));
		ZBZombieInfo lead = User.ZombieSlot.ZombieSlotList[0];
		Reply(() => _Srv.SendInstallDNA(lead.Index, User.SoulInven.SoulInvenList[0], null, null));
		// The prefab that ZBUIManager loads from the UI bundle.
		ZBUIHUDSoul prefab = Prefab<ZBUIHUDSoul>("Scene Soul", Dlg<ZBUIDlgSoulPowInfo>(ZBRes.EDlgID.SoulPowResult));
		Set(prefab, "_SoulPowItems", Kids<ZBUIDragDropSoulPowItem>(Kids<ZBUIDragDropSoulPowContainer>(prefab, 1)[0], 3));
		Set(prefab, "_InvenItemPrefab", Card<ZBUIDragDropSoulItem>());
		Set(UI, "_SoulObj", prefab.gameObject);

		// The power button of the lead's first socket on its DNA panel.
		UI.OnZombieInfo(lead, 0);
		info.DNAEpuip.OnPowerSoul(lead.Index, 0);
		EngineHost.RunFrames(2);
		Assert.False(info.gameObject.activeSelf);
		ZBUIHUDSoul hud = UI.SoulScene.GetComponent<ZBUIHUDSoul>();
		Assert.Same(lead.GetSoulInfo(0), Get<ZBUIDragDropSoulPowItem>(hud, "_SoulBasePowItem").SoulInfo);
		ZBUIDragDropSoulPowItem[] slots = Get<ZBUIDragDropSoulPowItem[]>(hud, "_SoulPowItems");
		ZBUIDlg result = hud.FindDlg(ZBRes.EDlgID.SoulPowResult);
		UIGrid grid = Get<UIGrid>(hud, "_InvenGrid");

		List<ZBSoulInfo> souls = Cards<ZBUIDragDropSoulItem>(grid).Select(c => c.SoulInfo).ToList();
		Drag(Cards<ZBUIDragDropSoulItem>(grid)[0], slots[0]);
		Drag(Cards<ZBUIDragDropSoulItem>(grid)[0], slots[1]);
		Assert.Equal(souls.Take(2), hud.SoulPowList);
		Assert.Same(souls[2], Assert.Single(Cards<ZBUIDragDropSoulItem>(grid)).SoulInfo);

		Reply(() => Assert.True(hud.PowSoul()));
		// Each material gives 10 and its own experience.
		Assert.Equal(20, lead.GetSoulInfo(0).Exp);
		Assert.Equal(souls[2].SoulIndex, Assert.Single(User.SoulInven.SoulInvenList).SoulIndex);
		Assert.True(result.gameObject.activeSelf);

		((ZBUIDlgSoulPowInfo)result).OnOK();	// tutorial 1006007's press
		Assert.False(result.gameObject.activeSelf);
		Assert.All(slots, s => Assert.Null(s.SoulInfo));
		Assert.Same(User.SoulInven.SoulInvenList[0], Assert.Single(Cards<ZBUIDragDropSoulItem>(grid)).SoulInfo);
	}

	[Fact]
	public void DnaOnASocketWaitsForTheEquipButtonAndAnInstalledOneDraggedBackIsUninstalled()
	{
		ZBUIDlgCharacterInfo info = InfoDialog();
		ZBUIDNAEquip panel = info.DNAEpuip;
		ZBUIDDSoulEquipItem[] sockets = Get<ZBUIDDSoulEquipItem[]>(panel, "_EquipSlots");
		UIGrid grid = Get<UIGrid>(panel, "_InvenGrid");
		SignIn(info);
		Reply(() => _Srv.SendBuyDNA(1));
		Reply(() => _Srv.SendBuyDNA(1));
		ZBZombieInfo lead = User.ZombieSlot.ZombieSlotList[0];
		int requests = 0;
		ZBMessenger.AddListener(ZBMsgID.NET_WWW_START, () => requests++);
		UI.OnZombieInfo(lead, 0);	// its card's press
		Action equipButton = () => { panel.OnSoulEquip(); EngineHost.RunFrames(2); };
		equipButton();
		// A grade 1 zombie has one socket.
		Assert.Equal(new[] { true, false, false }, sockets.Select(s => s.gameObject.activeSelf));

		// Put on the socket and taken back, then the panel's equip with nothing changed: no request.
		Drag(Cards<ZBUIDDSoulInvenItem>(grid)[0], sockets[0]);
		Drag(sockets[0], grid);
		Assert.Null(sockets[0].SoulInfo);
		Assert.Equal(2, Cards<ZBUIDDSoulInvenItem>(grid).Count);
		panel.OnDNAEquipSucess();
		EngineHost.RunFrames(5);
		Assert.True(requests == 0 && !panel.gameObject.activeSelf);

		equipButton();
		ZBUIDDSoulInvenItem card = Cards<ZBUIDDSoulInvenItem>(grid)[0];
		ZBSoulInfo soul = Get<ZBSoulInfo>(card, "_SoulInfo");
		Drag(card, sockets[0]);
		Assert.True(sockets[0].SoulInfo == soul && lead.GetSoulInfo(0) == null);
		Reply(panel.OnDNAEquipSucess);
		Assert.Equal(soul.SoulIndex, lead.GetSoulInfo(0).SoulIndex);
		Assert.NotEqual(soul.SoulIndex, Assert.Single(User.SoulInven.SoulInvenList).SoulIndex);
		Assert.False(panel.gameObject.activeSelf);	// back on the info view

		equipButton();
		Assert.True(panel.EquipClearBtns[0].activeSelf);
		Reply(() => Drag(sockets[0], grid));
		Assert.Null(lead.GetSoulInfo(0));
		Assert.Equal(2, User.SoulInven.SoulInvenList.Count);
		Assert.True(panel.gameObject.activeSelf && sockets[0].SoulInfo == null && !panel.EquipClearBtns[0].activeSelf);
		Assert.Equal(2, Cards<ZBUIDDSoulInvenItem>(grid).Count);
	}

	[Fact]
	public void DnaTutorialsDragStepCompletesOnTheDropSoItsEquipStepEquips()
	{
		ZBUIDlgCharacterInfo info = InfoDialog();
		ZBUIDNAEquip panel = info.DNAEpuip;
		SignIn(info);
		Reply(() => _Srv.SendBuyDNA(1));
		ZBZombieInfo lead = User.ZombieSlot.ZombieSlotList[0];
		ZBTutorialManager tutorials = ZBSingletonObj<ZBTutorialManager>.Instance;
		tutorials.SetupTutorials("111110" + new string('1', 100));	// only tutorial 1005 (DNA equip) not done
		ZBUILobbyTutorial tpanel = UI.TopInfo.TutorialPanel;
		UI.OnZombieInfo(lead, 0);
		// 1005005 points at the info dialog's equip button; its touch opens the DNA panel (and marks 1005 done on the server).
		Reply(() => tutorials.TutorialTaskDone(ZBTTID.TUTORIAL_COMPLETE, null, 1005004, null));
		tpanel.OnTouchRect();
		EngineHost.RunFrames(2);
		ZBUIDDSoulInvenItem card = Cards<ZBUIDDSoulInvenItem>(Get<UIGrid>(panel, "_InvenGrid"))[0];
		ZBSoulInfo soul = Get<ZBSoulInfo>(card, "_SoulInfo");

		// 1005006: the DNA dropped on the socket; then 1005007's touch on the panel's equip button sends it.
		Drag(card, Get<ZBUIDDSoulEquipItem[]>(panel, "_EquipSlots")[0]);
		Reply(tpanel.OnTouchRect);
		Assert.Equal(soul.SoulIndex, lead.GetSoulInfo(0).SoulIndex);
	}

	// The friend list for a stage (which the top bar holds) with the parts that its Activate finds by name and the row it adds.
	static ZBUIFriendSelect FriendList()
	{
		ZBUIFriendSelect list = Dlg<ZBUIFriendSelect>(ZBRes.EDlgID.FriendSelect);
		ZBUIFriendSelectList row = Show(Prefab<ZBUIFriendSelectList>("row"));
		Set(row, "_FriendStars", Kids<UISprite>(row, 6).Select(s => s.gameObject).ToArray());
		Set(list, "_FriendSelectList", row);
		// The parts that the list's Activate finds by name.
		foreach (string path in new[] { "list_friend", "list_friend/grid", "txt_title", "txt_state", "lab_tip", "grp_btn", "grp_btn/btn_friend", "grp_btn/btn_friend_disable" }) {
			int cut = path.LastIndexOf('/');
			new GameObject(path.Substring(cut + 1)).transform.SetParent(cut < 0 ? list.transform : list.transform.Find(path.Substring(0, cut)), false);
		}
		list.transform.Find("list_friend").gameObject.AddComponent<UIScrollView>().gameObject.AddComponent<UIPanel>();
		list.transform.Find("list_friend/grid").gameObject.AddComponent<UIGrid>();
		list.transform.Find("txt_title").gameObject.AddComponent<UILabel>();
		list.transform.Find("txt_state").gameObject.AddComponent<UILabel>();
		return list;
	}

	[Fact]
	public void TutorialsFriendStepStartsWhenTheFriendListClosesNotWhenItOpens()
	{
		ZBUIFriendSelect list = FriendList();
		ZBUITopInformation top = Show(Prefab<ZBUITopInformation>("_top", list));
		Set(UI, "_TopInfo", top);
		ZBTutorialManager tutorials = ZBSingletonObj<ZBTutorialManager>.Instance;
		tutorials.SetupTutorials(new string('1', 99) + "0");	// only tutorial index 99 (1099) not done

		// 1099011 (the ready screen's quick start) done: its request for the friends opens the list.
		tutorials.TutorialTaskDone(ZBTTID.TUTORIAL_COMPLETE, null, 1099011, null);
		ZBMessenger.Broadcast(ZBMsgID.GAME_START_FRIEND);
		Assert.True(list.gameObject.activeSelf);
		Assert.False(tutorials.IsTutorialActive(1099));
		top.OnFriendSelectHide();
		Assert.True(tutorials.IsTutorialActive(1099));
	}

	// A friend picked, the list closed and opened again: the stage starts with the built-in helper checked on top.
	[Fact]
	public void ReopenedFriendListStartsTheStageWithTheBuiltInHelper()
	{
		ZBUIFriendSelect list = FriendList();
		Get<ZBUIFriendSelectList>(list, "_FriendSelectList").gameObject.SetActive(false);	// the row prefab, an asset in the game
		ZBUITopInformation top = Show(Prefab<ZBUITopInformation>("_top", list));
		Set(UI, "_TopInfo", top);
		ZBFriendInfo friend = new ZBFriendInfo(ZBMapInfoTable.LastMapID) { UserIndex = 7, IsFriend = true };
		User.GameFriendList.Add(friend);
		ZBMessenger.Broadcast(ZBMsgID.GAME_START_FRIEND);
		Cards<ZBUIFriendSelectList>(list.transform.Find("list_friend/grid").GetComponent<UIGrid>()).Single(r => r.FriendInfo == friend).OnSelectClick();
		Assert.Equal(7, list.FriendUserIndex);
		top.OnFriendSelectHide();

		ZBMessenger.Broadcast(ZBMsgID.GAME_START_FRIEND);
		Assert.Equal(0, list.FriendUserIndex);
	}

	// The friend screen from the lobby: a gift sent to a friend, then the list rebuilt a moment later by another
	// friend's delete; the gift row counts down from the send, not from four hours again.
	[Fact]
	public void FriendsGiftCooldownRunsOnAcrossRebuildsOfTheFriendList()
	{
		SignIn();
		OpenLobby();
		UI.TopInfo.OnGoFriend();
		ZBUIGameFriend screen = Get<ZBUIGameFriend>(Get<GameObject>(UI, "_FriendScene").GetComponent<ZBUIHUDFriend>(), "_GameFriend");
		Assert.True(Wait(() => screen.gameObject.activeSelf));	// the friend list's reply
		User.GameFriendList.Add(new ZBFriendInfo { UserIndex = 7, IsFriend = true });
		User.GameFriendList.Add(new ZBFriendInfo { UserIndex = 8, IsFriend = true });

		screen.FriendIndex = 7;
		ZBMessenger.Broadcast(ZBMsgID.SEND_PILL);	// the gift's reply
		DateTime end = DateTime.Now.AddHours(4);
		System.Threading.Thread.Sleep(50);
		screen.FriendIndex = 8;
		ZBMessenger.Broadcast(ZBMsgID.FRIEND_DELETE);	// the delete's reply
		ZBUIGameFriendList row = Assert.Single(Cards<ZBUIGameFriendList>(Get<UIGrid>(screen, "_FriendGrid")));
		Assert.True(Get<DateTime>(Get<ZBUITimeCheck>(row, "_TimeCheckSend"), "_RemainTime") <= end);
	}

	// The back key over two open dialogs of the top bar closes the one opened last.
	[Fact]
	public void BackKeyClosesTheDialogOpenedLast()
	{
		ZBUIDlgSoulMessage message = Dlg<ZBUIDlgSoulMessage>(ZBRes.EDlgID.SoulMessage);
		ZBUIGameQuitDlg quit = Dlg<ZBUIGameQuitDlg>(ZBRes.EDlgID.QUIT);
		ZBUITopInformation top = Show(Prefab<ZBUITopInformation>("_top", message, quit));
		Set(UI, "_TopInfo", top);
		top.ShowDlg(ZBRes.EDlgID.SoulMessage, "bought");
		top.ShowDlg(ZBRes.EDlgID.QUIT);

		Input.SetKey(KeyCode.Escape, true);
		EngineHost.RunFrame();
		Input.SetKey(KeyCode.Escape, false);
		EngineHost.RunFrame();
		Assert.False(quit.gameObject.activeSelf);
		Assert.True(message.gameObject.activeSelf);
	}

	// The map select's info panel, shared by raids and maps: a cleared raid shows only the disabled ready
	// button, and a map opened after it only the ready button.
	[Fact]
	public void AreaInfoShowsOneReadyButtonForAClearedRaidThenAMap()
	{
		ZBUIMapAeraInfo panel = Show(Prefab<ZBUIMapAeraInfo>("Panel_area_info"));
		Set(panel, "_DifficultSprites", Kids<UISprite>(panel, 3));
		Set(panel, "_QuestObj", Kids<UIWidget>(panel, 4).Select(q => q.gameObject).ToArray());
		Set(panel, "_QuestLabels", Kids<UILabel>(panel, 4));
		Set(panel, "_QuestChecks", Kids<UIWidget>(panel, 4).Select(q => q.gameObject).ToArray());
		UI.CurrentDifficult = 1;
		GameObject ready = new GameObject("btn_leady"), disabled = new GameObject("btn_leady_disable");
		ready.transform.SetParent(panel.transform, false);
		disabled.transform.SetParent(panel.transform, false);

		panel.SetRaidAreaInfo(new ZBMapRaidInfo { MapRaidID = 90101001, IsClear = true });
		Assert.Equal((false, true), (ready.activeSelf, disabled.activeSelf));
		panel.SetAreaInfo(ZBMapInfoTable.GetMapInfo(31001001));
		Assert.Equal((true, false), (ready.activeSelf, disabled.activeSelf));
	}

	// The endless game's result: a touch finishes Lala's text, the next shows the rankers passed, the one after leaves.
	[Fact]
	public void EndlessResultShowsThePassedRankersOnceThenLeaves()
	{
		GameObject go = new GameObject("grp_tt_LM");
		go.SetActive(false);
		go.AddComponent<TweenPosition>();
		ZBUIResultLala_grp_tt_LM lala = go.AddComponent<ZBUIResultLala_grp_tt_LM>();
		EngineHost.FillSceneData(lala);
		go.SetActive(true);
		ZBSingletonObj<ZBApp>.Instance.GameData.GameResult.DefeatedRankers.Add(new ZBRankerInfo());
		lala.StartTextEffect("Well done");

		Assert.True(lala.HandleTouchScreen());
		Assert.True(lala.HandleTouchScreen());
		Assert.True(Get<ZBUIResultRankPanel>(lala, "_ResultRankPanel").gameObject.activeSelf);
		Assert.False(lala.HandleTouchScreen());
	}

	// The draw screen from the lobby: the gold panel's draw and the gem panel's each give a zombie of the pool that the panel shows.
	[Fact]
	public void GoldAndGemDrawsGiveAZombieOfTheirPanelsPool()
	{
		SignIn();
		OpenLobby().GotoChoose();
		EngineHost.RunFrames(2);
		ZBUIChoose choose = UI.ChooseScene.GetComponent<ZBUIChoose>();
		ZBZombieInfo drawn = null;
		ZBMessenger<ZBZombieInfo>.AddListener(ZBMsgID.GACHA_ZOMBIE, z => drawn = z);

		// The lobby's own requests are answered too: each draw waits for its zombie.
		choose.OnChooseGold();
		choose.ChooseGold.OnChoose();
		Assert.True(Wait(() => drawn != null));
		Assert.Contains(drawn.CharID, ZBBaseZombieInfoTable.ZombieGoldChooses);
		choose.Init();
		choose.OnChooseGem();
		drawn = null;
		Get<ZBUIChooseGem>(choose, "_ChooseGem").OnChoose();
		Assert.True(Wait(() => drawn != null));
		Assert.Contains(drawn.CharID, ZBBaseZombieInfoTable.ZombieGemChooses);
		Assert.Equal((5000 - 2000, 50 - 10), (User.UserInfo.Gold, User.UserInfo.Gem));
	}

	// The zombie shop from the lobby: its laboratory grid holds the zombies that the table sells there; a book's
	// price request opens the info dialog, whose gold button and yes buy the zombie at the table's price.
	[Fact]
	public void ZombieShopsLaboratoryListsTheLaboratoryZombiesSoldAtTheirTablePrice()
	{
		SignIn();
		OpenLobby();
		ZBUIDlgCharacterInfo info = InfoDialog();
		info.transform.SetParent(UI.TopInfo.transform, false);
		info.OwnerHUD = UI.TopInfo;
		Get<ZBUIDlgManager>(UI.TopInfo, "_DlgManager").AddDlg(info);
		ZBUIMsgBoxYesNo yesNo = YesNo();
		UI.GotoZombieShop();
		EngineHost.RunFrames(3);
		List<ZBUIZombieShopInfo> books = Cards<ZBUIZombieShopInfo>(Get<UIGrid>(UI.ZombieShopScene.GetComponent<ZBUIHUDZombieShop>(), "_LaboratoryGrid"));
		Assert.Equal(new[] { 100050, 100053, 100081, 100091, 100126, 100136, 110001, 120001, 120002, 140001, 140010 },
			books.Select(b => Get<ZBBaseZombieInfo>(b, "_ZombieInfo").CharID).OrderBy(id => id));

		// The lobby's own requests are answered too: each step waits for its screen or its gold.
		books.Single(b => Get<ZBBaseZombieInfo>(b, "_ZombieInfo").CharID == 120001).OnZombieInfo();
		Assert.True(Wait(() => info.gameObject.activeSelf));
		info.OnZombieBuyGold();
		yesNo.OnYesButtonClick();
		Assert.True(Wait(() => User.UserInfo.Gold != 5000));
		Assert.Equal(5000 - 1500, User.UserInfo.Gold);
	}
}
