// Plays the Unity player's part for the game: starts the HSP and game-server stand-ins, builds each scene that the
// game loads from the root objects that the game's code names for it (the rest of a scene's data as blank
// placeholders), and runs frames in real time, since WWW is real HTTP. It serves the asset bundles (blank files
// named in Assets/bundles.txt, whose assets the engine gives as blank placeholders) and names the root class of each
// screen prefab that the game loads from the ui bundle. It also types the one thing that a new player must type, a
// nickname, when the login scene asks for it; a returning player has finished the tutorials and signs in again.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using UnityEngine;

namespace ZBExample
{
	public static class Scenes
	{
		public const string FIRST = "ZBAssetLoad";
		const int FRAME_SLEEP_MS = 5;

		/// <summary>
		/// The nickname that the player types when the game asks for one (a new user).
		/// </summary>
		public static string Nickname = "Player";

		/// <summary>
		/// Whether the player is a returning one: at the first tutorial the tutorials are marked done on the server
		/// (through the game's tutorial manager) and the game starts again from its first scene.
		/// </summary>
		public static bool Returning;

		static bool _Tutorial;
		static UIInput _NickInput;
		static GameObject _NickOK;

		/// <summary>
		/// Starts the stand-in services and the first scene, then runs frames until Application.Quit, maxFrames,
		/// or until done says so. Returns the frames run.
		/// </summary>
		public static int Run(int maxFrames, Func<bool> done = null)
		{
			Action<string> builder = EngineHost.SceneBuilder;
			if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("ZB_ASSET_DIR")))
				Environment.SetEnvironmentVariable("ZB_ASSET_DIR", Path.Combine(AppContext.BaseDirectory, "Assets"));
			GameServer.Start();
			try {
				EngineHost.SceneBuilder = Build;
				EngineHost.BlankAssetRoots = PrefabRoots;
				EngineHost.BuildSceneRoot("HSPUnityPlugin", typeof(HSPUnityPluginController));
				Application.LoadLevel(FIRST);

				int frame = 0;
				for (; frame < maxFrames && !EngineHost.QuitRequested && (done == null || !done()); frame++) {
					EngineHost.RunFrame();
					PlayerInput();
					Thread.Sleep(FRAME_SLEEP_MS);
				}
				return frame;
			}
			finally {
				EngineHost.SceneBuilder = builder;
				EngineHost.BlankAssetRoots = null;
				GameServer.Stop();
			}
		}

		/// <summary>
		/// The scene table: the root objects of each scene that the game loads.
		/// </summary>
		public static void Build(string name)
		{
			ZBUserInfo user = ZBSingletonObj<ZBApp>.IsValid() ? ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo : null;
			if (user != null && user.UserIndex > 0)
				Console.WriteLine("[Example] scene " + name + " (user " + user.UserIndex + " \"" + user.UserNickName + "\", HSP member " + user.HSPMemberID + ", gold " + user.Gold + ", gem " + user.Gem + ")");
			else
				Console.WriteLine("[Example] scene " + name);
			switch (name) {
				case "ZBAssetLoad":
					Show(Hud(typeof(ZBUIHUDAssetLoad)));
					break;
				case "ZBLogin":
					GameObject login = Hud(typeof(ZBUIHUDLogin));
					NicknameButton((ZBUINicknamePanel)login.GetComponentInChildren(typeof(ZBUINicknamePanel), true));
					Show(login);
					break;
				case "ZBTutorial":
					Show(Hud(typeof(ZBUIHUDTutorial)));
					_Tutorial = true;
					break;
				case "ZBGameLoad":
					Show(Hud(typeof(ZBUIHUDGameLoad)));
					break;
				case "ZBLobby":
					UICameraRoot();
					Show(Root("ZBUISceneLoader", typeof(ZBUISceneLoader)));
					break;
				case "ZBGame":
					GameCamera();
					GameObject world = Root("World", typeof(ZBWorld));
					world.tag = "World";
					Show(world);
					Show(Root("ZBPathManager", typeof(ZBPathManager)));
					Show(Root("ZBEffectManager", typeof(ZBEffectManager)));	// finds the World in its Awake
					UICameraRoot();
					Show(Root("ZBGameController", typeof(ZBGameController)));
					break;
				case "ZBGameClean":
					Show(Hud(typeof(ZBUIHUDGameClean)));
					break;
				default:
					Debug.LogError("[Example] no scene " + name);
					break;
			}
		}

		/// <summary>
		/// The prefab table: the root class of each screen prefab in the ui bundle, as the game's code uses it.
		/// </summary>
		static readonly Dictionary<string, Type> Prefabs = new Dictionary<string, Type> {
			["Scene Top"] = typeof(ZBUITopInformation), ["Scene Lobby"] = typeof(ZBUIHUDLobby), ["Scene MapSelect"] = typeof(ZBUIMapSelect),
			["Scene Character"] = typeof(ZBUIHUDCharacter), ["Scene Ready"] = typeof(ZBUIReady), ["Scene Soul"] = typeof(ZBUIHUDSoul),
			["Scene Result"] = typeof(ZBUIHUDGameResult), ["Scene Draw"] = typeof(ZBUIChoose), ["Scene Achievement"] = typeof(ZBUIHUDAchievement),
			["Scene friend"] = typeof(ZBUIHUDFriend), ["Scene ZombieBook"] = typeof(ZBUIHUDZombieBook), ["Scene Shop"] = typeof(ZBUIHUDShop),
			["Scene Rank"] = typeof(ZBUIHUDRank), ["Scene ZombieShop"] = typeof(ZBUIHUDZombieShop), ["Scene Game"] = typeof(ZBUIHUDGame)
		};

		public static Type[] PrefabRoots(string bundle, string asset)
		{
			Type root;
			return bundle == "ui" && Prefabs.TryGetValue(asset, out root) ? new[] { root } : null;
		}

		// A root object, built inactive so that its scene data is in place before its Awake.
		static GameObject Root(string name, params Type[] components)
		{
			GameObject go = new GameObject(name);
			go.SetActive(false);
			foreach (Type t in components)
				EngineHost.FillSceneData(go.AddComponent(t));
			return go;
		}

		static void Show(GameObject go)
		{
			go.SetActive(true);
		}

		// A HUD scene: the UI camera and the HUD with its message boxes, one of each kind.
		static GameObject Hud(Type hud)
		{
			UICameraRoot();
			GameObject go = Root(hud.Name, hud);
			ZBUIMsgBox[] boxes = {
				MsgBox(go, typeof(ZBUIMsgBoxOK), ZBRes.EMsgBoxType.MB_OK),
				MsgBox(go, typeof(ZBUIMsgBoxYesNo), ZBRes.EMsgBoxType.MB_YesNo),
				MsgBox(go, typeof(ZBUIMsgBoxAutoHide), ZBRes.EMsgBoxType.MB_AutoHide)
			};
			Set(go.GetComponent(hud), typeof(ZBUIHUD), "_MsgBoxList", boxes);
			return go;
		}

		static ZBUIMsgBox MsgBox(GameObject hud, Type type, ZBRes.EMsgBoxType kind)
		{
			GameObject go = new GameObject(type.Name);
			go.SetActive(false);
			go.transform.SetParent(hud.transform, false);
			Component box = go.AddComponent(type);
			Set(box, typeof(ZBUIMsgBox), "_MsgBoxType", kind);
			EngineHost.FillSceneData(box);
			return (ZBUIMsgBox)box;
		}

		static void UICameraRoot()
		{
			GameObject go = new GameObject("UI Root");
			GameObject cam = new GameObject("Camera");
			cam.transform.SetParent(go.transform, false);
			cam.layer = ZBGameDef.LAYER_GUI;
			cam.AddComponent<Camera>().cullingMask = 1 << ZBGameDef.LAYER_GUI;
			cam.AddComponent<UICamera>();
		}

		// The game's camera, tagged MainCamera, with the tk2dCamera child that ZBCamera.Awake looks up.
		static void GameCamera()
		{
			GameObject go = Root("MainCamera", typeof(ZBCamera));
			go.tag = "MainCamera";
			GameObject cam = new GameObject("tk2dCamera");
			cam.transform.SetParent(go.transform, false);
			cam.AddComponent<Camera>().cullingMask = ~(1 << ZBGameDef.LAYER_GUI);
			cam.AddComponent<tk2dCamera>();
			cam.AddComponent<Animation>();
			Show(go);
		}

		// The nickname panel's OK button, sending OnOKButtonClick to the panel.
		static void NicknameButton(ZBUINicknamePanel panel)
		{
			GameObject ok = new GameObject("OK");
			ok.transform.SetParent(panel.transform, false);
			UIButtonMessage msg = ok.AddComponent<UIButtonMessage>();
			msg.target = panel.gameObject;
			msg.functionName = "OnOKButtonClick";
			_NickOK = ok;
			_NickInput = (UIInput)panel.gameObject.GetComponentInChildren(typeof(UIInput), true);
		}

		// The player: types the nickname and presses OK once the panel shows; a returning one, at the first tutorial,
		// has the tutorials marked done and starts again.
		static void PlayerInput()
		{
			if (_Tutorial && Returning) {
				_Tutorial = false;
				Console.WriteLine("[Example] the tutorials are done; the player signs in again");
				foreach (int index in new[] { 1, 2, 99, 3, 4, 5, 6, 7 })
					ZBSingletonObj<ZBTutorialManager>.Instance.MarkTutorialDone(index);
				Application.LoadLevel(FIRST);
			}
			if (_NickOK == null || !_NickOK.activeInHierarchy) return;
			Console.WriteLine("[Example] player types the nickname " + Nickname);
			_NickInput.value = Nickname;
			_NickOK.SendMessage("OnClick");
			_NickOK = null;
		}

		static void Set(object target, Type owner, string field, object value)
		{
			owner.GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(target, value);
		}
	}
}
