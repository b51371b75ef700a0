// Stands in for UnityEngine.Transform: the parent/child tree of GameObjects and their position, rotation and
// scale, stored local to the parent and composed through the parent chain for the world values.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component, IEnumerable
	{
		Vector3 _LocalPosition = Vector3.zero;
		Quaternion _LocalRotation = Quaternion.identity;
		Vector3 _LocalScale = Vector3.one;
		internal Transform _Parent;
		internal List<Transform> _Children = new List<Transform>();

		internal Transform() { }

		public Vector3 localPosition { get { return _LocalPosition; } set { _LocalPosition = value; } }

		public Quaternion localRotation { get { return _LocalRotation; } set { _LocalRotation = value; } }

		public Vector3 localScale { get { return _LocalScale; } set { _LocalScale = value; } }

		public Vector3 position {
			get { return (object)_Parent == null ? _LocalPosition : _Parent.TransformPoint(_LocalPosition); }
			set { _LocalPosition = (object)_Parent == null ? value : _Parent.InverseTransformPoint(value); }
		}

		public Quaternion rotation {
			get { return (object)_Parent == null ? _LocalRotation : _Parent.rotation * _LocalRotation; }
			set { _LocalRotation = (object)_Parent == null ? value : Quaternion.Inverse(_Parent.rotation) * value; }
		}

		public Vector3 lossyScale {
			get { return (object)_Parent == null ? _LocalScale : Mul(_Parent.lossyScale, _LocalScale); }
		}

		public Vector3 forward { get { return rotation * Vector3.forward; } }

		static Vector3 Mul(Vector3 a, Vector3 b) { return new Vector3(a.x * b.x, a.y * b.y, a.z * b.z); }

		static float Div(float a, float b) { return b == 0f ? 0f : a / b; }

		static Vector3 Div(Vector3 a, Vector3 b) { return new Vector3(Div(a.x, b.x), Div(a.y, b.y), Div(a.z, b.z)); }

		public Vector3 TransformPoint(Vector3 p)
		{
			for (Transform t = this; (object)t != null; t = t._Parent) p = t._LocalRotation * Mul(t._LocalScale, p) + t._LocalPosition;
			return p;
		}

		public Vector3 InverseTransformPoint(Vector3 p)
		{
			if ((object)_Parent != null) p = _Parent.InverseTransformPoint(p);
			return Div(Quaternion.Inverse(_LocalRotation) * (p - _LocalPosition), _LocalScale);
		}

		public Vector3 TransformDirection(Vector3 d) { return rotation * d; }

		public Transform parent { get { return _Parent; } set { SetParent(value, true); } }

		public void SetParent(Transform p, bool worldPositionStays)
		{
			if ((object)p == _Parent) return;
			if ((object)p != null && p.IsChildOf(this)) {
				Debug.LogError("Cannot make '" + name + "' a child of its own child.");
				return;
			}
			Vector3 wp = position, ws = lossyScale;
			Quaternion wr = rotation;
			if ((object)_Parent != null) _Parent._Children.Remove(this);
			_Parent = p;
			if ((object)p != null) p._Children.Add(this);
			if (worldPositionStays) {
				position = wp;
				rotation = wr;
				_LocalScale = (object)p == null ? ws : Div(ws, p.lossyScale);
			}
			Engine.SyncTree(gameObject);
		}

		public Transform root {
			get {
				Transform t = this;
				while ((object)t._Parent != null) t = t._Parent;
				return t;
			}
		}

		public int childCount { get { return _Children.Count; } }

		/// <summary>
		/// An index out of range throws the list's ArgumentOutOfRangeException here, where Unity
		/// throws a UnityException saying the transform child is out of bounds.
		/// </summary>
		public Transform GetChild(int index) { return _Children[index]; }

		/// <summary>
		/// Unity's Find returns null as soon as a part of the path has no matching child. Here, on
		/// a blank placeholder, Find makes the missing parts instead, so it does not return null.
		/// </summary>
		public Transform Find(string name) { return Seek(name, true); }

		// The child at the path; on a blank placeholder, a part it lacks is made as a blank child.
		internal Transform Seek(string name, bool blank)
		{
			Transform t = this;
			foreach (string part in name.Split('/')) {
				Transform next = null;
				foreach (Transform c in t._Children)
					if (c.name == part) { next = c; break; }
				if ((object)next == null) {
					if (!blank || !t.gameObject._Blank) return null;
					next = Engine.Blank(part, t).transform;
				}
				t = next;
			}
			return t;
		}

		public Transform FindChild(string name) { return Find(name); }

		public bool IsChildOf(Transform parent)
		{
			for (Transform t = this; (object)t != null; t = t._Parent)
				if ((object)t == parent) return true;
			return false;
		}

		public IEnumerator GetEnumerator() { return _Children.ToArray().GetEnumerator(); }
	}
}
