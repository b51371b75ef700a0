// Stands in for UnityEngine.Input (with Touch, TouchPhase, KeyCode): input state that the host or a test sets
// through SetMouseButton, SetKey and SetTouches (plus the mousePosition setter). As on a device, a change made
// between frames shows in the next frame: the Down/Up calls answer true in that one frame, and touches set
// once turn Stationary after their frame, Ended or Canceled ones then going away.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public int fingerId { get; set; }
		public Vector2 position { get; set; }
		public TouchPhase phase { get; set; }
	}

	public enum KeyCode { None = 0, Escape = 27 }

	public static class Input
	{
		class State { public bool held; public int downFrame = -1, upFrame = -1; }

		static readonly Dictionary<int, State> _Buttons = new Dictionary<int, State>();
		static readonly Dictionary<KeyCode, State> _Keys = new Dictionary<KeyCode, State>();
		static Touch[] _Touches = new Touch[0];
		static int _TouchFrame;

		public static Vector3 mousePosition { get; set; }

		static void Change<TKey>(Dictionary<TKey, State> map, TKey key, bool down)
		{
			State s;
			if (!map.TryGetValue(key, out s)) map[key] = s = new State();
			if (s.held == down) return;
			s.held = down;
			if (down) s.downFrame = Time.frameCount + 1;
			else s.upFrame = Time.frameCount + 1;
		}

		static State Get<TKey>(Dictionary<TKey, State> map, TKey key)
		{
			State s;
			return map.TryGetValue(key, out s) ? s : new State();
		}

		// Everything released, for EngineHost.Reset (frame numbers start again there).
		internal static void Clear()
		{
			_Buttons.Clear();
			_Keys.Clear();
			_Touches = new Touch[0];
			_TouchFrame = 0;
			mousePosition = Vector3.zero;
		}

		public static void SetMouseButton(int button, bool down) { Change(_Buttons, button, down); }

		public static void SetKey(KeyCode key, bool down) { Change(_Keys, key, down); }

		public static void SetTouches(params Touch[] touches)
		{
			_Touches = touches ?? new Touch[0];
			_TouchFrame = Time.frameCount + 1;
		}

		public static bool GetMouseButton(int button) { return Get(_Buttons, button).held; }
		public static bool GetMouseButtonDown(int button) { return Get(_Buttons, button).downFrame == Time.frameCount; }
		public static bool GetMouseButtonUp(int button) { return Get(_Buttons, button).upFrame == Time.frameCount; }

		public static bool GetKey(KeyCode key) { return Get(_Keys, key).held; }
		public static bool GetKeyDown(KeyCode key) { return Get(_Keys, key).downFrame == Time.frameCount; }
		public static bool GetKeyUp(KeyCode key) { return Get(_Keys, key).upFrame == Time.frameCount; }

		// In the default input settings the first fire button is the left mouse button.
		public static bool GetButtonDown(string buttonName) { return buttonName == "Fire1" && GetMouseButtonDown(0); }

		public static Touch[] touches
		{
			get
			{
				if (Time.frameCount <= _TouchFrame) return (Touch[])_Touches.Clone();
				List<Touch> later = new List<Touch>();
				foreach (Touch t in _Touches)
				{
					if (t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled) continue;
					Touch s = t;
					s.phase = TouchPhase.Stationary;
					later.Add(s);
				}
				return later.ToArray();
			}
		}

		public static int touchCount { get { return touches.Length; } }

		public static Touch GetTouch(int index) { return touches[index]; }
	}
}
