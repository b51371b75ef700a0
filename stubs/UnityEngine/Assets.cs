// Stands in for UnityEngine.Resources, AssetBundle, AssetBundleRequest, TextAsset, Texture and Texture2D.
// Assets are files in a folder (ZB_RESOURCES_DIR, default <app folder>/Resources; a bundle is the sub-folder
// named after the bundle's file) found by path with any extension: text files load as TextAsset, sounds as
// AudioClip, images as blank Texture2D. A typed Resources.Load with no file gives a blank placeholder of the
// type (a GameObject/component prefab kept outside the scene, to Instantiate), and so does a bundle asset with no
// file (a GameObject when untyped, holding the root components that EngineHost.BlankAssetRoots names); an untyped
// Resources.Load with no file gives null as in Unity (the callers test for it).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
	public class TextAsset : Object
	{
		internal byte[] _Bytes = new byte[0];

		public string text
		{
			get
			{
				int skip = _Bytes.Length >= 3 && _Bytes[0] == 0xEF && _Bytes[1] == 0xBB && _Bytes[2] == 0xBF ? 3 : 0;
				return Encoding.UTF8.GetString(_Bytes, skip, _Bytes.Length - skip);
			}
		}

		public byte[] bytes { get { return _Bytes; } }
	}

	public class Texture : Object
	{
		public int width { get; internal set; }
		public int height { get; internal set; }
	}

	public class Texture2D : Texture
	{
		Color[] _Pixels;

		public Texture2D(int width, int height) { this.width = width; this.height = height; _Pixels = new Color[width * height]; }

		public void SetPixel(int x, int y, Color color) { if (x >= 0 && y >= 0 && x < width && y < height) _Pixels[y * width + x] = color; }

		// Nothing to upload to: there is no graphics device.
		public void Apply() { }
	}

	public static class Resources
	{
		static readonly Dictionary<string, Object> _Cache = new Dictionary<string, Object>();

		internal static string Root
		{
			get
			{
				string dir = Environment.GetEnvironmentVariable("ZB_RESOURCES_DIR");
				return string.IsNullOrEmpty(dir) ? Path.Combine(AppContext.BaseDirectory, "Resources") : dir;
			}
		}

		public static Object Load(string path) { return Load(path, typeof(Object)); }

		public static Object Load(string path, Type systemTypeInstance)
		{
			string key = Root + "|" + path + "|" + systemTypeInstance.FullName;
			Object o;
			if (_Cache.TryGetValue(key, out o) && o) return o;
			o = Assets.Load(Root, path, systemTypeInstance);
			if ((object)o == null && systemTypeInstance != typeof(Object)) o = Assets.Placeholder(systemTypeInstance, Path.GetFileName(path));
			if ((object)o != null) _Cache[key] = o;
			return o;
		}

		public static AsyncOperation UnloadUnusedAssets()
		{
			AsyncOperation op = new AsyncOperation();
			op._Done = true;
			return op;
		}
	}

	public class AssetBundle : Object
	{
		readonly string _Dir;
		readonly Dictionary<string, Object> _Loaded = new Dictionary<string, Object>();

		internal AssetBundle(string dir) { _Dir = dir; }

		// A downloaded bundle's assets sit in the resources folder under the bundle file's name ("x/ui.unity3d" -> "ui").
		internal static AssetBundle FromUrl(string url)
		{
			string file = Path.GetFileNameWithoutExtension(new Uri(url).AbsolutePath);
			return new AssetBundle(Path.Combine(Resources.Root, file)) { name = file };
		}

		public Object Load(string name) { return Load(name, typeof(Object)); }

		public Object Load(string name, Type type)
		{
			string key = name + "|" + type.FullName;
			Object o;
			if (_Loaded.TryGetValue(key, out o) && o) return o;
			o = Assets.Load(_Dir, name, type);
			if ((object)o == null) {
				Func<string, string, Type[]> roots = EngineHost.BlankAssetRoots;
				o = Assets.Placeholder(type == typeof(Object) ? typeof(GameObject) : type, name, roots == null ? null : roots(this.name, name));
			}
			if ((object)o != null) _Loaded[key] = o;
			return o;
		}

		public AssetBundleRequest LoadAsync(string name, Type type)
		{
			AssetBundleRequest r = new AssetBundleRequest();
			r._Asset = Load(name, type);
			r._Done = true;
			return r;
		}

		public void Unload(bool unloadAllLoadedObjects)
		{
			if (unloadAllLoadedObjects)
				foreach (Object o in _Loaded.Values) DestroyImmediate(o);
			_Loaded.Clear();
		}
	}

	public class AssetBundleRequest : AsyncOperation
	{
		internal Object _Asset;

		public Object asset { get { return _Asset; } }
	}

	internal static class Assets
	{
		static readonly string[] _Text = { ".txt", ".json", ".xml", ".csv", ".bytes", ".html", ".htm", ".yaml" };
		static readonly string[] _Sound = { ".wav", ".ogg", ".mp3", ".aif", ".aiff" };
		static readonly string[] _Image = { ".png", ".jpg", ".jpeg", ".tga", ".psd" };

		// The file at dir/path with any extension made into an asset of the asked type; null if there is none.
		internal static Object Load(string dir, string path, Type type)
		{
			string file = Find(dir, path);
			if (file == null) return null;
			string ext = Path.GetExtension(file).ToLowerInvariant();
			string name = Path.GetFileNameWithoutExtension(file);
			bool any = type == typeof(Object);
			if (type == typeof(TextAsset) || (any && Array.IndexOf(_Text, ext) >= 0))
				return new TextAsset { name = name, _Bytes = File.ReadAllBytes(file) };
			if (type == typeof(AudioClip) || (any && Array.IndexOf(_Sound, ext) >= 0))
				return new AudioClip { name = name };
			if (type == typeof(Texture2D) || type == typeof(Texture) || (any && Array.IndexOf(_Image, ext) >= 0))
				return new Texture2D(2, 2) { name = name };
			return null;
		}

		static string Find(string dir, string path)
		{
			string full = Path.Combine(dir, path.Replace('/', Path.DirectorySeparatorChar));
			string folder = Path.GetDirectoryName(full);
			if (!Directory.Exists(folder)) return null;
			if (File.Exists(full)) return full;
			string stem = Path.GetFileName(full);
			foreach (string f in Directory.GetFiles(folder, stem + ".*"))
				if (Path.GetFileNameWithoutExtension(f) == stem) return f;
			return null;
		}

		// A blank asset of the type: GameObjects and components sit on a blank object kept outside the scene (not found,
		// not updated, not destroyed by a level load) that Instantiate copies into it, with the given root components.
		internal static Object Placeholder(Type type, string name, Type[] roots = null)
		{
			if (type.IsAbstract) return null;
			if (type != typeof(GameObject) && !typeof(Component).IsAssignableFrom(type))
			{
				Object o = (Object)Activator.CreateInstance(type, true);
				o.name = name;
				return o;
			}
			GameObject go = Engine.Blank(name, null);
			foreach (Type t in roots ?? new Type[0]) EngineHost.FillSceneData(go.AddComponent(t));
			return type == typeof(GameObject) ? go : go.GetComponent(type);
		}
	}
}
