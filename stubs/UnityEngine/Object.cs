// Stands in for UnityEngine.Object: the base of every engine object (name, identity, a destroyed object
// equal to null), Destroy/DestroyImmediate, Instantiate (copies a GameObject tree and its components'
// serialized fields, references inside the tree pointing at the copies), DontDestroyOnLoad and FindObjectOfType.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		static int _NextID;
		int _ID = ++_NextID;
		string _Name = "";
		internal bool _Destroyed;

		public string name {
			get { Component c = this as Component; return (object)c != null && (object)c.gameObject != null ? c.gameObject.name : _Name; }
			set { Component c = this as Component; if ((object)c != null && (object)c.gameObject != null) c.gameObject.name = value; else _Name = value; }
		}

		public override string ToString() { return name + " (" + GetType().FullName + ")"; }

		public override bool Equals(object o) { return o is Object ? this == (Object)o : o == null && _Destroyed; }

		public override int GetHashCode() { return _ID; }

		static bool IsNull(Object o) { return (object)o == null || o._Destroyed; }

		public static bool operator ==(Object a, Object b)
		{
			bool an = IsNull(a), bn = IsNull(b);
			if (an || bn) return an && bn;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }

		public static implicit operator bool(Object o) { return !IsNull(o); }

		public static void Destroy(Object obj) { Destroy(obj, 0f); }

		public static void Destroy(Object obj, float t)
		{
			if (IsNull(obj)) return;
			Engine.ScheduleDestroy(obj, Time.time + t);
		}

		public static void DestroyImmediate(Object obj) { Engine.DestroyNow(obj); }

		/// <summary>
		/// Unlike Unity, this stub ignores allowDestroyingAssets. Unity refuses to destroy an asset
		/// unless that flag is true.
		/// </summary>
		public static void DestroyImmediate(Object obj, bool allowDestroyingAssets) { Engine.DestroyNow(obj); }

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject;
			if ((object)go == null && target is Component) go = ((Component)target).gameObject;
			// In this stub a child object, or a component on one, marks its root as kept. Unity
			// applies DontDestroyOnLoad only to root objects and their components, and logs a
			// warning for anything else.
			if (!IsNull(go)) go.transform.root.gameObject._Keep = true;
		}

		public static Object Instantiate(Object original)
		{
			if (IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject src = original as GameObject ?? (original is Component ? ((Component)original).gameObject : null);
			if ((object)src == null) {
				Object copy = (Object)original.MemberwiseClone();
				copy._ID = ++_NextID;
				copy.name = original.name + "(Clone)";
				return copy;
			}
			var map = new Dictionary<Object, Object>();
			GameObject clone = CloneTree(src, map);
			clone.name = src.name + "(Clone)";
			clone.transform.position = src.transform.position;
			clone.transform.rotation = src.transform.rotation;
			foreach (var pair in map) {
				if (pair.Key is Component && !(pair.Key is Transform)) CopyFields((Component)pair.Key, (Component)pair.Value, map);
			}
			Engine.SyncTree(clone);
			return map[original];
		}

		// Builds the copy's objects and components (not yet awake); fields are copied once the whole map exists.
		static GameObject CloneTree(GameObject src, Dictionary<Object, Object> map)
		{
			Engine._Suspend++;
			GameObject go;
			try {
				go = new GameObject(src.name);
				go._Blank = src._Blank;
				go.tag = src.tag;
				go.layer = src.layer;
				go._ActiveSelf = src._ActiveSelf;
				map[src] = go;
				map[src.transform] = go.transform;
				go.transform.localPosition = src.transform.localPosition;
				go.transform.localRotation = src.transform.localRotation;
				go.transform.localScale = src.transform.localScale;
				foreach (Component c in src._Comps.ToArray()) {
					if (c is Transform || c._Destroyed) continue;
					Component copy = go.AddNew(c.GetType(), false);
					if (c is Behaviour) ((Behaviour)copy)._Enabled = ((Behaviour)c)._Enabled;
					map[c] = copy;
				}
				foreach (Transform child in src.transform._Children.ToArray())
					CloneTree(child.gameObject, map).transform.SetParent(go.transform, false);
			}
			finally { Engine._Suspend--; }
			return go;
		}

		static void CopyFields(Component src, Component dst, Dictionary<Object, Object> map)
		{
			bool engine = !(src is MonoBehaviour);
			for (Type t = src.GetType(); t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType) {
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					if (engine ? !f.IsInitOnly : IsSerialized(f)) f.SetValue(dst, CopyValue(f.GetValue(src), map, 0));
				}
			}
		}

		internal static bool IsSerialized(FieldInfo f)
		{
			if (f.IsStatic || f.IsInitOnly || f.IsLiteral || f.IsDefined(typeof(NonSerializedAttribute), false)) return false;
			if (!f.IsPublic && !f.IsDefined(typeof(SerializeField), false)) return false;
			return Serializable(f.FieldType);
		}

		static bool Serializable(Type t)
		{
			if (t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t)) return true;
			if (t.IsArray) return t.GetArrayRank() == 1 && Serializable(t.GetElementType());
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return Serializable(t.GetGenericArguments()[0]);
			if (t.Assembly == typeof(object).Assembly || t.IsAbstract || t.IsGenericType) return false;
			return (t.IsValueType && t.Namespace == "UnityEngine") || t.IsDefined(typeof(SerializableAttribute), false);
		}

		// A field's value as Unity's copy makes it: objects of the copied tree remapped, arrays, lists and
		// [Serializable] classes copied by value, everything else shared. Engine components copy all their
		// fields (their state is what Unity keeps natively); scripts copy their serialized ones.
		static object CopyValue(object v, Dictionary<Object, Object> map, int depth)
		{
			if (v == null || depth > 7) return v;
			Object o = v as Object;
			if ((object)o != null) { Object m; return map.TryGetValue(o, out m) ? m : o; }
			Type t = v.GetType();
			if (t.IsPrimitive || t.IsEnum || v is string) return v;
			if (v is Array) {
				Array a = (Array)((Array)v).Clone();
				for (int i = 0; i < a.Length; i++) a.SetValue(CopyValue(a.GetValue(i), map, depth + 1), i);
				return a;
			}
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) {
				IList l = (IList)Activator.CreateInstance(t);
				foreach (object e in (IList)v) l.Add(CopyValue(e, map, depth + 1));
				return l;
			}
			if (t.IsValueType || t.Assembly == typeof(object).Assembly || !t.IsDefined(typeof(SerializableAttribute), false)) return v;
			object copy = System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(t);
			for (Type b = t; b != null && b != typeof(object); b = b.BaseType)
				foreach (FieldInfo f in b.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					f.SetValue(copy, CopyValue(f.GetValue(v), map, depth + 1));
			return copy;
		}

		public static Object FindObjectOfType(Type type)
		{
			Object[] all = FindObjectsOfType(type);
			return all.Length > 0 ? all[0] : null;
		}

		public static Object[] FindObjectsOfType(Type type)
		{
			var list = new List<Object>();
			foreach (GameObject go in Engine._All.ToArray()) {
				if (go._Destroyed || !go.activeInHierarchy) continue;
				if (type.IsInstanceOfType(go)) list.Add(go);
				foreach (Component c in go._Comps)
					if (!c._Destroyed && type.IsInstanceOfType(c)) list.Add(c);
			}
			return list.ToArray();
		}
	}
}
