// Stands in for UnityEngine.GameObject: a named node holding a Transform and components, active or not,
// with component lookup, SendMessage/BroadcastMessage and the static Find calls; plus SendMessageOptions.
// A blank placeholder (_Blank: a blank asset, its clones, the objects that FillSceneData makes) answers a lookup of
// one component that it lacks by adding one, its scene data filled (see Engine.Answer); an asset (_Asset) is kept outside the
// scene: not found, not updated, never awake.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public enum SendMessageOptions { RequireReceiver = 0, DontRequireReceiver = 1 }

	public sealed class GameObject : Object
	{
		internal List<Component> _Comps = new List<Component>();
		internal bool _ActiveSelf = true;
		internal bool _Keep, _Dying, _Blank, _Asset;
		Transform _Transform;

		public string tag { get; set; } = "Untagged";
		public int layer { get; set; }

		public GameObject(string name)
		{
			this.name = name;
			_Transform = new Transform();
			_Transform.gameObject = this;
			_Comps.Add(_Transform);
			Engine._All.Add(this);
		}

		public Transform transform { get { return _Transform; } }

		public GameObject gameObject { get { return this; } }

		public bool activeSelf { get { return _ActiveSelf; } }

		public bool activeInHierarchy {
			get {
				for (Transform t = _Transform; (object)t != null; t = t._Parent)
					if (!t.gameObject._ActiveSelf) return false;
				return true;
			}
		}

		public void SetActive(bool value)
		{
			if (_ActiveSelf == value) return;
			_ActiveSelf = value;
			Engine.SyncTree(this);
		}

		public Component AddComponent(Type componentType)
		{
			if (componentType == typeof(Transform)) return _Transform;
			return AddNew(componentType, true);
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		internal Component AddNew(Type type, bool withRequired)
		{
			if (withRequired) {
				foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
					foreach (Type need in new[] { r.m_Type0, r.m_Type1, r.m_Type2 })
						if (need != null && !need.IsAbstract && (object)Lookup(need) == null) AddComponent(need);
			}
			Component c = (Component)Activator.CreateInstance(type, true);
			c.gameObject = this;
			_Comps.Add(c);
			if (c is MonoBehaviour && !_Asset) Engine._Behaviours.Add((MonoBehaviour)c);
			Engine.SyncComponent(c);
			return c;
		}

		public Component GetComponent(Type type)
		{
			Component c = Lookup(type);
			// When no live component matches, this stub returns what Engine.AddFilled gives
			// instead of the null that Unity's GetComponent returns for a missing component.
			return (object)c == null ? Engine.AddFilled(this, type) : c;
		}

		internal Component Lookup(Type type)
		{
			foreach (Component c in _Comps)
				if (!c._Destroyed && type.IsInstanceOfType(c)) return c;
			return null;
		}

		public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }

		public Component[] GetComponents(Type type)
		{
			var list = new List<Component>();
			foreach (Component c in _Comps)
				if (!c._Destroyed && type.IsInstanceOfType(c)) list.Add(c);
			return list.ToArray();
		}

		public T[] GetComponents<T>() { return Cast<T>(GetComponents(typeof(T))); }

		static T[] Cast<T>(Component[] cs)
		{
			T[] r = new T[cs.Length];
			for (int i = 0; i < cs.Length; i++) r[i] = (T)(object)cs[i];
			return r;
		}

		public Component GetComponentInChildren(Type type, bool includeInactive)
		{
			Component c = InChildren(type, includeInactive);
			// If the search finds nothing, this stub returns what Engine.AddFilled gives, but only
			// when includeInactive is set or this object is active in the hierarchy; Unity returns
			// null when no component is found.
			return (object)c == null && (includeInactive || activeInHierarchy) ? Engine.AddFilled(this, type) : c;
		}

		Component InChildren(Type type, bool includeInactive)
		{
			if (!includeInactive && !activeInHierarchy) return null;
			Component c = Lookup(type);
			if ((object)c != null) return c;
			foreach (Transform child in _Transform._Children) {
				c = child.gameObject.InChildren(type, includeInactive);
				if ((object)c != null) return c;
			}
			return null;
		}

		public T GetComponentInChildren<T>() { return (T)(object)GetComponentInChildren(typeof(T), false); }

		public Component[] GetComponentsInChildren(Type type, bool includeInactive)
		{
			var list = new List<Component>();
			Collect(type, includeInactive, list);
			return list.ToArray();
		}

		void Collect(Type type, bool includeInactive, List<Component> list)
		{
			if (!includeInactive && !activeInHierarchy) return;
			list.AddRange(GetComponents(type));
			foreach (Transform child in _Transform._Children) child.gameObject.Collect(type, includeInactive, list);
		}

		public T[] GetComponentsInChildren<T>() { return Cast<T>(GetComponentsInChildren(typeof(T), false)); }

		public T[] GetComponentsInChildren<T>(bool includeInactive) { return Cast<T>(GetComponentsInChildren(typeof(T), includeInactive)); }

		public T GetComponentInParent<T>()
		{
			for (Transform t = _Transform; (object)t != null; t = t._Parent) {
				Component c = t.gameObject.activeInHierarchy ? t.gameObject.Lookup(typeof(T)) : null;
				if ((object)c != null) return (T)(object)c;
			}
			return default(T);
		}

		public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }

		public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			if (!Deliver(methodName, value) && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		public void BroadcastMessage(string methodName, object parameter = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			bool got = false;
			foreach (Component c in GetComponentsInChildren(typeof(Transform), true)) got |= c.gameObject.Deliver(methodName, parameter);
			if (!got && options == SendMessageOptions.RequireReceiver) Debug.LogError("BroadcastMessage " + methodName + " has no receiver!");
		}

		// Calls the named method (any visibility, none or one parameter) on each MonoBehaviour of an active object.
		bool Deliver(string methodName, object value)
		{
			if (_Destroyed || !activeInHierarchy) return false;
			bool got = false;
			foreach (Component c in _Comps.ToArray()) {
				if (c._Destroyed || !(c is MonoBehaviour)) continue;
				MethodInfo m = Engine.FindMethod(c.GetType(), methodName, true);
				if (m == null) continue;
				got = true;
				Engine.Call(c, m, m.GetParameters().Length == 0 ? null : new object[] { value });
			}
			return got;
		}

		public static GameObject Find(string name)
		{
			if (name.IndexOf('/') >= 0) {
				string path = name.TrimStart('/');
				int i = path.IndexOf('/');
				foreach (GameObject go in Engine._All.ToArray()) {
					if (go._Destroyed || (object)go._Transform._Parent != null || !go.activeInHierarchy) continue;
					if (i < 0) { if (go.name == path) return go; continue; }
					if (go.name != path.Substring(0, i)) continue;
					Transform t = go._Transform.Seek(path.Substring(i + 1), false);
					if ((object)t != null && t.gameObject.activeInHierarchy) return t.gameObject;
				}
				return null;
			}
			foreach (GameObject go in Engine._All.ToArray())
				if (!go._Destroyed && go.name == name && go.activeInHierarchy) return go;
			return null;
		}

		public static GameObject FindWithTag(string tag)
		{
			foreach (GameObject go in Engine._All.ToArray())
				if (!go._Destroyed && go.tag == tag && go.activeInHierarchy) return go;
			return null;
		}
	}
}
