using System.Reflection;
using UnityEngine;
using Xunit;
using ZBExample;

public class StartTests : GameTest
{
	// The example's path on a fresh server: asset load, the HSP sign-in, the server login of an unknown user, the
	// nickname, and the first tutorial for the new user.
	[Fact]
	public void StartReachesTheFirstTutorialWithTheUserFromTheServer()
	{
		Scenes.Run(3000, () => Application.loadedLevelName == "ZBTutorial" || Application.loadedLevelName == "ZBLobby");

		Assert.Equal("ZBTutorial", Application.loadedLevelName);
		ZBUserInfo user = ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo;
		Assert.NotEqual(0L, user.HSPMemberID);
		Assert.True(user.UserIndex > 0);
		Assert.Equal(Scenes.Nickname, user.UserNickName);
		Assert.True(user.Gold > 0);
	}

	// A returning player: the tutorials marked done on the server, the game started again. The login sends them through
	// the game load to the lobby, where ZBUIManager builds the top bar and the lobby screen from the ui bundle's prefabs.
	[Fact]
	public void ReturningPlayerReachesTheLobbyWithItsTopBarAndLobbyScreen()
	{
		Scenes.Returning = true;
		try { Scenes.Run(3000, () => ZBSingletonObj<ZBUIManager>.IsValid() && ZBSingletonObj<ZBUIManager>.Instance.LobbyScene != null); }
		finally { Scenes.Returning = false; }

		Assert.Equal("ZBLobby", Application.loadedLevelName);
		ZBUIManager ui = ZBSingletonObj<ZBUIManager>.Instance;
		Assert.NotNull(ui.TopInfo);
		ZBUIHUDLobby lobby = ui.LobbyScene.GetComponent<ZBUIHUDLobby>();
		Assert.Equal(Scenes.Nickname, ((UILabel)typeof(ZBUIHUDLobby).GetField("_UserNickName", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(lobby)).text);
	}
}
