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
}
