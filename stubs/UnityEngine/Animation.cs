// Stands in for UnityEngine.Animation, AnimationState, AnimationClip and WrapMode: which clip plays and since when,
// in game time; a clip that does not loop stops when its length has passed (at once for a clip of no length).
// A scene here has no art, so asking for a state by a name the component lacks gives it a blank clip of that name.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum WrapMode { Default = 0, Once = 1, Clamp = 1, Loop = 2, PingPong = 4, ClampForever = 8 }

	public class AnimationClip : Object
	{
		public float length { get; internal set; }
		public WrapMode wrapMode { get; set; }
	}

	public class AnimationState
	{
		internal Animation _Owner;
		internal bool _Playing;
		float _Start, _Time;

		public string name { get; set; }
		public AnimationClip clip { get; internal set; }
		public float speed { get; set; } = 1f;
		public WrapMode wrapMode { get; set; }
		public bool enabled { get; set; }
		public float weight { get; set; }
		public int layer { get; set; }

		public float length { get { return clip.length; } }

		public float time
		{
			get { return _Playing ? _Time + (Time.time - _Start) * speed : _Time; }
			set { _Time = value; _Start = Time.time; }
		}

		public float normalizedTime
		{
			get { return length > 0f ? time / length : 1f; }
			set { time = value * length; }
		}

		internal bool IsPlaying
		{
			get
			{
				if (!_Playing) return false;
				WrapMode mode = wrapMode == WrapMode.Default ? _Owner.wrapMode : wrapMode;
				if (mode == WrapMode.Loop || mode == WrapMode.PingPong || mode == WrapMode.ClampForever) return true;
				if (speed >= 0f ? time < length : time > 0f) return true;
				_Time = 0f;
				_Playing = enabled = false;
				return false;
			}
		}

		internal void Start(bool rewind)
		{
			if (rewind || !IsPlaying) _Time = 0f;
			_Start = Time.time;
			_Playing = enabled = true;
			weight = 1f;
		}

		internal void Stop()
		{
			_Time = 0f;
			_Playing = enabled = false;
			weight = 0f;
		}
	}

	public class Animation : Behaviour, IEnumerable
	{
		readonly List<AnimationState> _States = new List<AnimationState>();

		public AnimationClip clip { get; set; }
		public bool playAutomatically { get; set; } = true;
		public WrapMode wrapMode { get; set; }

		public AnimationState this[string name]
		{
			get
			{
				foreach (AnimationState s in _States)
					if (s.name == name) return s;
				AnimationClip blank = new AnimationClip { name = name };
				AddClip(blank, name);
				return _States[_States.Count - 1];
			}
		}

		public bool isPlaying
		{
			get
			{
				foreach (AnimationState s in _States)
					if (s.IsPlaying) return true;
				return false;
			}
		}

		public bool IsPlaying(string name)
		{
			foreach (AnimationState s in _States)
				if (s.name == name) return s.IsPlaying;
			return false;
		}

		public void AddClip(AnimationClip clip, string newName)
		{
			if ((object)clip == null) return;
			RemoveClip(newName);
			_States.Add(new AnimationState { _Owner = this, name = newName, clip = clip, wrapMode = clip.wrapMode });
		}

		public void RemoveClip(string clipName) { _States.RemoveAll(s => s.name == clipName); }

		public int GetClipCount() { return _States.Count; }

		public IEnumerator GetEnumerator() { return _States.ToArray().GetEnumerator(); }

		public bool Play()
		{
			if ((object)clip == null) return false;
			if (!_States.Exists(s => s.name == clip.name)) AddClip(clip, clip.name);
			return Play(clip.name);
		}

		// Plays the named clip and stops the others; a clip already playing goes on from where it is.
		public bool Play(string animation)
		{
			AnimationState state = this[animation];
			foreach (AnimationState s in _States)
				if (s != state) s.Stop();
			state.Start(false);
			return true;
		}

		public void CrossFade(string animation) { Play(animation); }

		public void CrossFade(string animation, float fadeLength) { Play(animation); }

		public void Stop()
		{
			foreach (AnimationState s in _States) s.Stop();
		}

		public void Stop(string name)
		{
			foreach (AnimationState s in _States)
				if (s.name == name) s.Stop();
		}

		public void Rewind()
		{
			foreach (AnimationState s in _States) s.time = 0f;
		}

		public void Rewind(string name)
		{
			foreach (AnimationState s in _States)
				if (s.name == name) s.time = 0f;
		}

		// Nothing is posed: there is no skeleton or property to apply the sampled clips to.
		public void Sample() { }
	}
}
