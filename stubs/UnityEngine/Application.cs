// Stands in for UnityEngine.Application: level loading (done at the end of the frame: the scene's root objects
// that DontDestroyOnLoad did not keep are destroyed and the host's EngineHost.SceneBuilder builds the named
// scene), Quit (sets EngineHost.QuitRequested), the system language and the calls that need a device.
using System.Globalization;

namespace UnityEngine
{
	public enum SystemLanguage { Chinese = 6, English = 10, French = 14, Japanese = 22, Korean = 23, Spanish = 34, Unknown = 42 }

	public static class Application
	{
		public static bool isPlaying { get { return true; } }

		public static string loadedLevelName { get { return Engine._LevelName; } }

		public static void LoadLevel(string name)
		{
			Engine._PendingLevel = name;
			Engine._PendingOp = null;
		}

		public static AsyncOperation LoadLevelAsync(string name)
		{
			Engine._PendingLevel = name;
			return Engine._PendingOp = new AsyncOperation();
		}

		public static void Quit() { EngineHost.QuitRequested = true; }

		public static SystemLanguage systemLanguage {
			get {
				switch (CultureInfo.CurrentUICulture.TwoLetterISOLanguageName) {
				case "zh": return SystemLanguage.Chinese;
				case "en": return SystemLanguage.English;
				case "fr": return SystemLanguage.French;
				case "ja": return SystemLanguage.Japanese;
				case "ko": return SystemLanguage.Korean;
				case "es": return SystemLanguage.Spanish;
				}
				return SystemLanguage.Unknown;
			}
		}

		public static void OpenURL(string url) { Debug.Log("OpenURL: " + url); }

		// No renderer, so there is no picture to save.
		public static void CaptureScreenshot(string filename) { }
	}
}
