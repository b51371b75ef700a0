// Stands in for UnityEngine.Component and UnityEngine.Behaviour: a part of a GameObject (lookups forward to
// it; the old shortcut properties return GetComponent of their type) and the enabled switch that
// sends OnEnable/OnDisable.
using System;

namespace UnityEngine
{
	public class Component : Object
	{
		internal GameObject _GameObject;

		public GameObject gameObject { get { return _GameObject; } internal set { _GameObject = value; } }

		public Transform transform { get { return _GameObject.transform; } }

		public Animation animation { get { return GetComponent<Animation>(); } }

		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		public Camera camera { get { return GetComponent<Camera>(); } }

		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		public T GetComponent<T>() { return _GameObject.GetComponent<T>(); }

		public T[] GetComponents<T>() { return _GameObject.GetComponents<T>(); }

		public T GetComponentInChildren<T>() { return _GameObject.GetComponentInChildren<T>(); }

		public T[] GetComponentsInChildren<T>() { return _GameObject.GetComponentsInChildren<T>(); }

		public T[] GetComponentsInChildren<T>(bool includeInactive) { return _GameObject.GetComponentsInChildren<T>(includeInactive); }

		public T GetComponentInParent<T>() { return _GameObject.GetComponentInParent<T>(); }
	}

	public class Behaviour : Component
	{
		internal bool _Enabled = true;

		public bool enabled {
			get { return _Enabled; }
			set {
				if (_Enabled == value) return;
				_Enabled = value;
				if ((object)gameObject != null) Engine.SyncComponent(this);
			}
		}
	}
}
