using System;
using UnityEngine;

/// <summary>
/// The application object: lives across scenes, holds the player's and the session's data, the
/// app's settings and the game being played, and loads the scenes.
/// Start flow: ZBAssetLoad -> ZBLogin -> ZBTutorial (new user) or ZBGameLoad(GOTO_LOBBY) -> ZBLobby
/// -> ZBGameLoad(GOTO_GAME) -> ZBGame -> ZBGameClean -> ZBLobby.
/// </summary>
public class ZBApp : ZBSingletonObj<ZBApp>
{
	// Settings come from the environment; the defaults point at this machine.
	public readonly string APPID = Setting("ZB_APP_ID", "zb-app");
	public readonly string COMPANYID = Setting("ZB_COMPANY_ID", "zb-company");
	public readonly int GAMENUMBER = int.Parse(Setting("ZB_GAME_NUMBER", "0"));
	public readonly string GAMENAME = Setting("ZB_GAME_NAME", "ZB");
	public readonly string GAMEVERSION = Setting("ZB_GAME_VERSION", "1.0.0");
	public readonly string AssetURL = Setting("ZB_ASSET_URL", "http://" + Setting("ZB_SERVER_ADDRESS", "127.0.0.1:18080") + "/Assets/");

	ZBUserData _UserData = new ZBUserData();
	ZBGameData _GameData = new ZBGameData();

	public ZBGame CurGame;
	public ZBHSPCallBackManager.AfterLoginListener AfterLogin;

	/// <summary>
	/// The value passed with the last LoadLevel; the loading scenes read it to pick where to go
	/// (ZBUIHUDGameLoad.GOTO_*, ZBUIHUDGameClean.GOTO_*).
	/// </summary>
	public static int LevelLoadingParam;

	public ZBUserData UserData {
		get { return _UserData; }
	}

	public ZBGameData GameData {
		get { return _GameData; }
	}

	static string Setting(string name, string def)
	{
		string val = Environment.GetEnvironmentVariable(name);
		return string.IsNullOrEmpty(val) ? def : val;
	}

	void Awake()
	{
		// The string table comes first: the data tables read their names from it.
		ZBStringTable.Setup();
		ZBDataTables.Setup();
		ZBRealTime.Init();
	}

	// The real-time clock (ZBTimer, ZBAlarm, ZBAnimationR, paused-world movement) steps once a frame here.
	void Update()
	{
		ZBRealTime.Update();
	}

	public static void LoadLevel(string name, int param = 0)
	{
		LevelLoadingParam = param;
		Application.LoadLevel(name);
	}

	public static AsyncOperation LoadLevelAsync(string name)
	{
		return Application.LoadLevelAsync(name);
	}

	public void GotoLogin()
	{
		LoadLevel("ZBLogin");
	}

	public static void Quit()
	{
		Application.Quit();
	}
}
