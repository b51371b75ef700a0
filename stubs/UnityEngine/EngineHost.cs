// Stands in for the Unity player's main loop and scene loading. EngineHost is the one surface the host program
// and the tests use: run frames, build a scene's root objects (filling the fields a scene file would have
// filled with blank placeholders), reset the engine. Engine holds the loop's state and sends the messages.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class EngineHost
	{
		public static float FrameStep = 1f / 30f;
		public static Action<string> SceneBuilder;
		// The root components of a bundle asset that has no file (bundle, asset name), for the host's prefab table.
		public static Func<string, string, Type[]> BlankAssetRoots;
		public static bool QuitRequested;

		public static void RunFrame() { Engine.Frame(); }

		public static void RunFrames(int n)
		{
			for (int i = 0; i < n; i++) Engine.Frame();
		}

		public static bool RunUntil(Func<bool> done, int maxFrames)
		{
			for (int i = 0; i < maxFrames; i++) {
				if (done()) return true;
				Engine.Frame();
			}
			return done();
		}

		public static GameObject BuildSceneRoot(string name, params Type[] components)
		{
			GameObject go;
			Engine._Suspend++;
			try {
				go = new GameObject(name);
				foreach (Type t in components) go.AddComponent(t);
				foreach (Component c in go._Comps.ToArray())
					if (!(c is Transform)) Engine.Fill(c, new List<Type> { c.GetType() });
			}
			finally { Engine._Suspend--; }
			Engine.SyncTree(go);
			return go;
		}

		// Fields a scene would have filled (public or [SerializeField], of GameObject or a concrete Component
		// type) that are null get a child object named after the field, and so do the placeholders' own fields,
		// each type once along a path. A serialized array left null becomes empty, as a scene never holds a null one.
		public static void FillSceneData(Component c)
		{
			Engine._Suspend++;
			try { Engine.Fill(c, new List<Type> { c.GetType() }); }
			finally { Engine._Suspend--; }
			Engine.SyncTree(c.gameObject);
		}

		public static void Reset()
		{
			Engine._Suspend = 0;
			for (int pass = 0; pass < 4 && Engine._All.Count > 0; pass++) {
				foreach (GameObject go in Engine._All.ToArray())
					if (!go._Destroyed && (object)go.transform._Parent == null) Engine.DestroyNow(go);
				Engine._All.RemoveAll(g => g._Destroyed);
			}
			foreach (GameObject go in Engine._All) {
				foreach (Component c in go._Comps) c._Destroyed = true;
				go._Destroyed = true;
			}
			Engine._All.Clear();
			Engine._Behaviours.Clear();
			Engine._Coroutines.Clear();
			Engine._Invokes.Clear();
			Engine._Doomed.Clear();
			Engine._PendingLevel = null;
			Engine._PendingOp = null;
			Engine._LevelName = "";
			Time.Clear();
			Input.Clear();
			QuitRequested = false;
		}
	}

	internal static class Engine
	{
		internal class Invocation
		{
			public MonoBehaviour Owner;
			public string Name;
			public float Due, Rate;
			public int Frame;
		}

		internal static List<GameObject> _All = new List<GameObject>();
		internal static List<MonoBehaviour> _Behaviours = new List<MonoBehaviour>();
		internal static List<Coroutine> _Coroutines = new List<Coroutine>();
		internal static List<Invocation> _Invokes = new List<Invocation>();
		internal static List<KeyValuePair<Object, float>> _Doomed = new List<KeyValuePair<Object, float>>();
		internal static int _Suspend;
		internal static string _PendingLevel, _LevelName = "";
		internal static AsyncOperation _PendingOp;
		static Dictionary<(Type, string, bool), MethodInfo> _Methods = new Dictionary<(Type, string, bool), MethodInfo>();

		internal static void Log(Exception e) { Debug.LogException(e); }

		// The named method on the script's own classes, any visibility; with oneArg, one taking a parameter also counts.
		internal static MethodInfo FindMethod(Type type, string name, bool oneArg)
		{
			var key = (type, name, oneArg);
			MethodInfo found;
			if (_Methods.TryGetValue(key, out found)) return found;
			for (Type t = type; found == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType) {
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					int n = m.GetParameters().Length;
					if (m.Name == name && !m.ContainsGenericParameters && (n == 0 || (oneArg && n == 1))) { found = m; break; }
				}
			}
			return _Methods[key] = found;
		}

		internal static object Call(Object target, MethodInfo m, object[] args)
		{
			try { return m.Invoke(target, args); }
			catch (TargetInvocationException e) { Log(e.InnerException); }
			catch (Exception e) { Log(e); }
			return null;
		}

		static void Send(MonoBehaviour b, string message)
		{
			MethodInfo m = FindMethod(b.GetType(), message, false);
			if (m != null) Call(b, m, null);
		}

		static bool Live(MonoBehaviour b)
		{
			return !b._Destroyed && b._Awoken && b._Enabled && b.gameObject.activeInHierarchy;
		}

		// Brings a component's Awake/OnEnable/OnDisable state in line with its object's activity and its enabled flag.
		internal static void SyncComponent(Component c)
		{
			MonoBehaviour b = c as MonoBehaviour;
			if (_Suspend > 0 || (object)b == null || b._Destroyed || b.gameObject._Asset) return;
			if (b.gameObject.activeInHierarchy) {
				if (!b._Awoken) {
					b._Awoken = true;
					Send(b, "Awake");
				}
				if (b._Destroyed) return;
				bool on = b._Enabled && b.gameObject.activeInHierarchy;
				if (on == b._EnableCalled) return;
				b._EnableCalled = on;
				Send(b, on ? "OnEnable" : "OnDisable");
			}
			else {
				if (b._EnableCalled) {
					b._EnableCalled = false;
					Send(b, "OnDisable");
				}
				b.StopAllCoroutines();
			}
		}

		internal static void SyncTree(GameObject go)
		{
			if (_Suspend > 0 || go._Destroyed || go._Asset) return;
			foreach (Component c in go._Comps.ToArray()) SyncComponent(c);
			foreach (Transform child in go.transform._Children.ToArray()) SyncTree(child.gameObject);
		}

		internal static void ScheduleDestroy(Object o, float due) { _Doomed.Add(new KeyValuePair<Object, float>(o, due)); }

		internal static void DestroyNow(Object o)
		{
			if ((object)o == null || o._Destroyed) return;
			if (o is GameObject) { DestroyTree((GameObject)o); return; }
			if (o is Transform) { Debug.LogError("Destroying the transform component is not allowed."); return; }
			Component c = o as Component;
			if ((object)c != null) {
				MonoBehaviour b = c as MonoBehaviour;
				if ((object)b != null) Retire(b);
				c.gameObject._Comps.Remove(c);
			}
			o._Destroyed = true;
		}

		static void Retire(MonoBehaviour b)
		{
			if (b._EnableCalled) {
				b._EnableCalled = false;
				Send(b, "OnDisable");
			}
			if (b._Awoken) {
				b._Awoken = false;
				Send(b, "OnDestroy");
			}
			b.StopAllCoroutines();
			b.CancelInvoke();
		}

		static void DestroyTree(GameObject go)
		{
			if (go._Dying) return;
			var tree = new List<GameObject>();
			Gather(go, tree);
			foreach (GameObject g in tree)
				foreach (Component c in g._Comps.ToArray())
					if (c is MonoBehaviour && ((MonoBehaviour)c)._EnableCalled) {
						((MonoBehaviour)c)._EnableCalled = false;
						Send((MonoBehaviour)c, "OnDisable");
					}
			foreach (GameObject g in tree)
				foreach (Component c in g._Comps.ToArray())
					if (c is MonoBehaviour) Retire((MonoBehaviour)c);
			foreach (GameObject g in tree) {
				foreach (Component c in g._Comps) c._Destroyed = true;
				g._Destroyed = true;
			}
			Transform p = go.transform._Parent;
			if ((object)p != null) p._Children.Remove(go.transform);
		}

		static void Gather(GameObject go, List<GameObject> tree)
		{
			go._Dying = true;
			tree.Add(go);
			foreach (Transform child in go.transform._Children) Gather(child.gameObject, tree);
		}

		internal static void Fill(Component c, List<Type> path)
		{
			if (c.GetType().Namespace == "UnityEngine") return;
			for (Type t = c.GetType(); t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType) {
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					Type ft = f.FieldType;
					if (!Object.IsSerialized(f) || f.IsDefined(typeof(HideInInspector), false)) continue;
					if (ft.IsArray && f.GetValue(c) == null) { f.SetValue(c, Array.CreateInstance(ft.GetElementType(), 0)); continue; }
					if (ft != typeof(GameObject) && (!typeof(Component).IsAssignableFrom(ft) || ft.IsAbstract || ft.ContainsGenericParameters)) continue;
					if ((Object)f.GetValue(c) || path.Contains(ft)) continue;
					GameObject child = Blank(f.Name, c.transform);
					if (ft == typeof(GameObject)) { f.SetValue(c, child); continue; }
					Component added = child.AddComponent(ft);
					f.SetValue(c, added);
					path.Add(ft);
					Fill(added, path);
					path.RemoveAt(path.Count - 1);
				}
			}
		}

		// A blank placeholder object: a child of parent, or with no parent an asset kept outside the scene.
		internal static GameObject Blank(string name, Transform parent)
		{
			GameObject go = new GameObject(name) { _Blank = true };
			if ((object)parent == null || parent.gameObject._Asset) {
				go._Asset = true;
				_All.Remove(go);
			}
			if ((object)parent != null) go.transform.SetParent(parent, false);
			return go;
		}

		// The component that a blank object adds for a lookup of one of the type, or null where it answers none: the type
		// itself, or for an abstract type the first concrete one that its assembly declares under it.
		internal static Type Answer(GameObject go, Type type)
		{
			if (!go._Blank || go._Destroyed || !typeof(Component).IsAssignableFrom(type) || type.ContainsGenericParameters
				|| type == typeof(Component) || type == typeof(Behaviour) || type == typeof(MonoBehaviour)) return null;
			return type.IsAbstract ? Array.Find(type.Assembly.GetTypes(), t => !t.IsAbstract && type.IsAssignableFrom(t)) : type;
		}

		// One of the type added to the object with its scene data filled before its Awake; null where the object answers none.
		internal static Component AddFilled(GameObject go, Type type)
		{
			type = Answer(go, type);
			if (type == null) return null;
			Component c;
			_Suspend++;
			try {
				c = go.AddComponent(type);
				Fill(c, new List<Type> { type });
			}
			finally { _Suspend--; }
			SyncTree(go);
			return c;
		}

		internal static void Frame()
		{
			Time.Advance(EngineHost.FrameStep);
			foreach (MonoBehaviour b in _Behaviours.ToArray()) {
				if (b._Started || !Live(b)) continue;
				b._Started = true;
				MethodInfo m = FindMethod(b.GetType(), "Start", false);
				if (m == null) continue;
				IEnumerator routine = Call(b, m, null) as IEnumerator;
				if (routine != null && !b._Destroyed) b.StartCoroutine(routine);
			}
			foreach (MonoBehaviour b in _Behaviours.ToArray())
				if (b._Started && Live(b)) Send(b, "Update");
			RunCoroutines();
			RunInvokes();
			foreach (MonoBehaviour b in _Behaviours.ToArray())
				if (b._Started && Live(b)) Send(b, "LateUpdate");
			foreach (var d in _Doomed.ToArray()) {
				if (d.Value > Time.time) continue;
				_Doomed.Remove(d);
				DestroyNow(d.Key);
			}
			if (_PendingLevel != null) LoadLevel();
			_All.RemoveAll(g => g._Destroyed);
			_Behaviours.RemoveAll(b => b._Destroyed);
		}

		static void RunCoroutines()
		{
			foreach (Coroutine c in _Coroutines.ToArray()) {
				if (c._Done) continue;
				if (c._Owner._Destroyed || !c._Owner.gameObject.activeInHierarchy) c.Stop();
				else if (c.Ready()) c.Step();
			}
		}

		static void RunInvokes()
		{
			foreach (Invocation i in _Invokes.ToArray()) {
				if (!_Invokes.Contains(i)) continue;
				if (i.Owner._Destroyed) { _Invokes.Remove(i); continue; }
				if (Time.frameCount <= i.Frame || Time.time < i.Due) continue;
				if (i.Rate < 0f) _Invokes.Remove(i);
				else {
					i.Due = i.Rate > 0f ? i.Due + i.Rate : Time.time;
					i.Frame = Time.frameCount;
				}
				MethodInfo m = FindMethod(i.Owner.GetType(), i.Name, false);
				if (m != null) Call(i.Owner, m, null);
				else Debug.LogError("Trying to Invoke method: " + i.Owner.GetType().Name + "." + i.Name + " couldn't be called.");
			}
		}

		static void LoadLevel()
		{
			string name = _PendingLevel;
			AsyncOperation op = _PendingOp;
			_PendingLevel = null;
			_PendingOp = null;
			foreach (GameObject go in _All.ToArray())
				if (!go._Destroyed && (object)go.transform._Parent == null && !go._Keep) DestroyNow(go);
			_LevelName = name;
			if (EngineHost.SceneBuilder != null) {
				try { EngineHost.SceneBuilder(name); }
				catch (Exception e) { Log(e); }
			}
			if (op != null) op._Done = true;
		}
	}
}
