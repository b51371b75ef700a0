// Stands in for UnityEngine.PlayerPrefs: key/value settings kept in a file in the folder named by ZB_DATA_DIR
// (default: zb_data under the system temp folder). Loaded on first use, written on every change and on Save.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static readonly object _lock = new object();
		static Dictionary<string, object> _values;
		static string _loadedPath;

		static string FilePath
		{
			get
			{
				string dir = Environment.GetEnvironmentVariable("ZB_DATA_DIR");
				if (string.IsNullOrEmpty(dir)) dir = Path.Combine(Path.GetTempPath(), "zb_data");
				return Path.Combine(dir, "PlayerPrefs.txt");
			}
		}

		// Each line: type letter (i, f, s), tab, escaped key, tab, value (strings escaped).
		static Dictionary<string, object> Load()
		{
			string path = FilePath;
			// The store is read again whenever ZB_DATA_DIR names another folder, so one process
			// can move between files, while Unity keeps a single store for the application.
			if (_values != null && path == _loadedPath) return _values;
			_values = new Dictionary<string, object>();
			_loadedPath = path;
			if (!File.Exists(path)) return _values;
			foreach (string line in File.ReadAllLines(path, Encoding.UTF8))
			{
				string[] parts = line.Split('\t');
				if (parts.Length != 3) continue;
				string key = Uri.UnescapeDataString(parts[1]);
				switch (parts[0])
				{
					case "i": int i; if (int.TryParse(parts[2], NumberStyles.Integer, CultureInfo.InvariantCulture, out i)) _values[key] = i; break;
					case "f": float f; if (float.TryParse(parts[2], NumberStyles.Float, CultureInfo.InvariantCulture, out f)) _values[key] = f; break;
					case "s": _values[key] = Uri.UnescapeDataString(parts[2]); break;
				}
			}
			return _values;
		}

		static void Write()
		{
			StringBuilder sb = new StringBuilder();
			foreach (KeyValuePair<string, object> pair in _values)
			{
				string type = pair.Value is int ? "i" : pair.Value is float ? "f" : "s";
				string value = pair.Value is string ? Uri.EscapeDataString((string)pair.Value) : Convert.ToString(pair.Value, CultureInfo.InvariantCulture);
				sb.Append(type).Append('\t').Append(Uri.EscapeDataString(pair.Key)).Append('\t').Append(value).Append('\n');
			}
			Directory.CreateDirectory(Path.GetDirectoryName(_loadedPath));
			string tmp = _loadedPath + ".tmp";
			File.WriteAllText(tmp, sb.ToString(), Encoding.UTF8);
			File.Move(tmp, _loadedPath, true);
		}

		static void Set(string key, object value)
		{
			lock (_lock) { Load()[key] = value; Write(); }
		}

		static T Get<T>(string key, T defaultValue)
		{
			lock (_lock)
			{
				object v;
				return Load().TryGetValue(key, out v) && v is T ? (T)v : defaultValue;
			}
		}

		public static void SetInt(string key, int value) { Set(key, value); }
		public static void SetFloat(string key, float value) { Set(key, value); }
		public static void SetString(string key, string value) { Set(key, value ?? ""); }

		public static int GetInt(string key) { return Get(key, 0); }
		public static int GetInt(string key, int defaultValue) { return Get(key, defaultValue); }
		public static float GetFloat(string key) { return Get(key, 0f); }
		public static float GetFloat(string key, float defaultValue) { return Get(key, defaultValue); }
		public static string GetString(string key) { return Get(key, ""); }
		public static string GetString(string key, string defaultValue) { return Get(key, defaultValue); }

		public static bool HasKey(string key)
		{
			lock (_lock) return Load().ContainsKey(key);
		}

		public static void DeleteKey(string key)
		{
			lock (_lock) { if (Load().Remove(key)) Write(); }
		}

		public static void DeleteAll()
		{
			lock (_lock) { Load().Clear(); Write(); }
		}

		public static void Save()
		{
			lock (_lock) { Load(); Write(); }
		}
	}
}
