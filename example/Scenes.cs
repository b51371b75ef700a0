// Plays the Unity player's part for the game: starts the HSP and game-server stand-ins, builds each scene that the
// game loads from the root objects that the game's code names for it (the rest of a scene's data as blank
// placeholders), and runs frames in real time, since WWW is real HTTP. It also types the one thing that a new
// player must type, a nickname, when the login scene asks for it.
using System;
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

		static UIInput _NickInput;
		static GameObject _NickOK;

		/// <summary>
		/// Starts the stand-in services and the first scene, then runs frames until Application.Quit, maxFrames,
		/// or until done says so. Returns the frames run.
		/// </summary>
		public static int Run(int maxFrames, Func<bool> done = null)
		{
			Action<string> builder = EngineHost.SceneBuilder;
			GameServer.Start();
			try {
				EngineHost.SceneBuilder = Build;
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
					GameObject tutorial = Hud(typeof(ZBUIHUDTutorial));
					tutorial.GetComponentInChildren(typeof(ZBUITextBoard), true).gameObject.AddComponent<UILabel>();
					Show(tutorial);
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

		// The player: types the nickname and presses OK once the panel shows.
		static void PlayerInput()
		{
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
