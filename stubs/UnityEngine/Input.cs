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
		public Vector2 deltaPosition { get; set; }
		public float deltaTime { get; set; }
		public int tapCount { get; set; }
		public TouchPhase phase { get; set; }
	}

	public enum KeyCode
	{
		None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32, Delete = 127,
		KeypadEnter = 271, UpArrow = 273, DownArrow = 274, RightArrow = 275, LeftArrow = 276,
		Home = 278, End = 279, PageUp = 280, PageDown = 281, Menu = 319, Mouse0 = 323, Mouse1 = 324, Mouse2 = 325
	}

	public static class Input
	{
		class State { public bool held; public int downFrame = -1, upFrame = -1; }

		static readonly Dictionary<int, State> _Buttons = new Dictionary<int, State>();
		static readonly Dictionary<KeyCode, State> _Keys = new Dictionary<KeyCode, State>();
		static Touch[] _Touches = new Touch[0];
		static int _TouchFrame;

		public static Vector3 mousePosition { get; set; }

		public static bool multiTouchEnabled { get; set; } = true;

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

		// The default input settings' fire buttons are the mouse buttons.
		public static bool GetButtonDown(string buttonName)
		{
			switch (buttonName)
			{
				case "Fire1": return GetMouseButtonDown(0);
				case "Fire2": return GetMouseButtonDown(1);
				case "Fire3": return GetMouseButtonDown(2);
			}
			return false;
		}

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
					s.deltaPosition = Vector2.zero;
					later.Add(s);
				}
				return later.ToArray();
			}
		}

		public static int touchCount { get { return touches.Length; } }

		public static Touch GetTouch(int index) { return touches[index]; }
	}
}
