using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using UnityEngine;
using Xunit;

/// <summary>
/// Messages and tutorial tasks that the game reports reaching the listeners and tutorial steps that wait on them,
/// and the messenger's rules under them.
/// </summary>
public class MessengerTests : GameTest
{
	[Fact]
	public void ServerRequestShowsTheTopBarsLoadingPanelUntilItsReply()
	{
		ZBServerManager srv = StartServer();
		bool? onAtReply = null;
		GameObject panel = null;
		// Added before the bar's own listener, so it sees the panel as the request notice left it.
		ZBMessenger.AddListener(ZBMsgID.NET_PROCESS_DONE, () => onAtReply = panel.activeSelf);
		GameObject top = EngineHost.BuildSceneRoot("_top", typeof(ZBUITopInformation));
		panel = top.transform.Find("_LoadingPanel").gameObject;
		panel.SetActive(false);
		srv.SendLogin("device-1");
		Assert.True(Wait(() => onAtReply != null));
		Assert.True(onAtReply.Value);
		Assert.False(panel.activeSelf);

		// A disabled bar has dropped its listeners.
		top.SetActive(false);
		ZBMessenger.Broadcast(ZBMsgID.NET_PROCESSING);
		Assert.False(panel.activeSelf);
	}

	[Fact]
	public void HumanKillSucceedsTheChallengeAndTheMissionOnce()
	{
		ZBStringTable.LanguageSetup();
		ZBWorld world = BuildWorld<ZBGameTutorial>();
		ZBObjectPool.NewPool(new GameObject("_pools"), "Human", CharPrefab<ZBHuman>("human"), 2, 1, 4, ZBObjectPool.EPoolExceededMode.Ignore, false, 1f);
		ZBHumanInfo hi = new ZBHumanInfo { CharID = 210001, HP = 100f };
		ZBHuman first = world.SpawnHuman(hi, 210001, Vector2.zero, ZBCharacter.ESpawnType.Tutorial);
		ZBHuman second = world.SpawnHuman(hi, 210001, Vector2.one, ZBCharacter.ESpawnType.Tutorial);

		ZBChallengeManager cm = new ZBChallengeManager();
		cm.RegisterMessengerListener();
		cm.AddChallenge(0, new ZBChallengeInfo { ChallengeID = 7, ChallengeType = ZBTaskType.KILL_HUMAN, Param1 = new ZBParam(1) });
		cm.Mission.Init(1);
		int succeeded = 0, completed = 0;
		// ZBGame's listeners, in their form.
		ZBMessenger<ZBChallenge>.AddListener(ZBMsgID.CHALLENGE_SUCCEEDED, ch => { Assert.Same(cm.ChallengeList[0], ch); succeeded++; });
		ZBMessenger<ZBMission>.AddListener(ZBMsgID.MISSION_COMPLETED, m => { Assert.Same(cm.Mission, m); completed++; });
		EngineHost.RunFrames(2);

		first.TakeDamage(null, ZBType.ATK_HIT, 1000f);
		Assert.True(cm.ChallengeList[0].IsSucceeded && cm.Mission.IsSucceeded);
		second.TakeDamage(null, ZBType.ATK_HIT, 1000f);
		Assert.Equal(2, world.DeadCount[(int)ZBWorld.EType.Human].val);
		Assert.Equal((1, 1), (succeeded, completed));
	}

	[Fact]
	public void LobbyTutorialStepCompletesOnTheScreensReports()
	{
		ZBServerManager srv = StartServer();
		srv.SendLogin("tutee");
		srv.SendSignIn("tutee");
		Assert.True(Wait(() => ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserIndex > 0));
		// Only tutorial index 2 (ZBTutorial_1002) not done.
		ZBSingletonObj<ZBTutorialManager>.Instance.SetupTutorials("110" + new string('1', 100));

		// The lobby's Start reports ENTER_LOBBY: step 1002001 opens the doctor, whose DOCTOR_OPENED puts up the touch panel.
		ZBUILobbyTutorial panel = OpenLobby().TopInfo.TutorialPanel;
		EngineHost.RunFrames(2);
		Assert.True(panel.DoctorPanel.gameObject.activeSelf);
		Assert.True(panel.transform.Find("_TouchScreenPanel").gameObject.activeSelf);

		// TUTORIAL_SCREEN_TOUCH closes the doctor; DOCTOR_CLOSED completes 1002001, whose TUTORIAL_COMPLETE opens 1002002's Lala.
		panel.OnTouchScreen();
		EngineHost.RunFrames(3);
		Assert.False(panel.DoctorPanel.gameObject.activeSelf);
		Assert.True(panel.LalaPanel.gameObject.activeSelf);
	}

	[Fact]
	public void MessengerKeepsOneFormPerIdAndEachHandlerOnce()
	{
		int calls = 0;
		ZBCallback<int> onReqError = status => calls++;
		ZBMessenger<int>.AddListener(ZBMsgID.NET_REQ_ERROR, onReqError);
		ZBMessenger<int>.AddListener(ZBMsgID.NET_REQ_ERROR, onReqError);
		ZBMessenger<int>.Broadcast(ZBMsgID.NET_REQ_ERROR, 9999);
		Assert.Equal(1, calls);
		Assert.Throws<Exception>(() => ZBMessenger.AddListener(ZBMsgID.NET_REQ_ERROR, () => { }));
		Assert.Throws<Exception>(() => ZBMessenger.Broadcast(ZBMsgID.NET_REQ_ERROR));

		// Without listeners only REQUIRE_LISTENER objects, and the id takes another form again.
		ZBMessenger<int>.RemoveListener(ZBMsgID.NET_REQ_ERROR, onReqError);
		ZBMessenger.Broadcast(ZBMsgID.NET_REQ_ERROR);
		Assert.Throws<Exception>(() => ZBMessenger.Broadcast(ZBMsgID.NET_REQ_ERROR, ZBMessengerMode.REQUIRE_LISTENER));
		ZBMessenger.AddListener(ZBMsgID.NET_REQ_ERROR, () => calls++);
		ZBMessenger.Broadcast(ZBMsgID.NET_REQ_ERROR, ZBMessengerMode.REQUIRE_LISTENER);
		Assert.Equal(2, calls);

		// A listener that drops itself in its call, as a screen closed by the message does, costs the next one nothing.
		ZBCallback once = null;
		once = () => ZBMessenger.RemoveListener(ZBMsgID.NET_CRITICAL_ERROR, once);
		ZBMessenger.AddListener(ZBMsgID.NET_CRITICAL_ERROR, once);
		ZBMessenger.AddListener(ZBMsgID.NET_CRITICAL_ERROR, () => calls++);
		ZBMessenger.Broadcast(ZBMsgID.NET_CRITICAL_ERROR);
		Assert.Equal(3, calls);
	}

	[Fact]
	public void MessageAndTaskIdsDoNotClash()
	{
		foreach (Type t in new[] { typeof(ZBMsgID), typeof(ZBTTID), typeof(ZBTaskType) }) {
			int[] ids = t.GetFields().Select(f => (int)f.GetValue(null)).ToArray();
			Assert.True(ids.Length == ids.Distinct().Count(), t.Name);
		}
	}
}
