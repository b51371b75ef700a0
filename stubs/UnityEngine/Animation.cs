// Stands in for UnityEngine.Animation, AnimationState, AnimationClip and WrapMode: which clip plays and since when,
// in game time; a clip that does not loop stops (and rewinds) once it runs past its end, at once for a clip of
// no length. A scene here has no art, so asking for a state by a name the component lacks gives it a blank clip.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum WrapMode { Default = 0, Once = 1, Clamp = 1, Loop = 2, PingPong = 4, ClampForever = 8 }

	public class AnimationClip : Object
	{
		public float length { get; internal set; }
	}

	public class AnimationState
	{
		internal bool _Playing;
		float _Start, _Time;

		public string name { get; internal set; }
		public AnimationClip clip { get; internal set; }
		public float speed { get; set; } = 1f;
		public WrapMode wrapMode { get; set; }
		public bool enabled { get; set; }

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
				if (wrapMode == WrapMode.Loop || wrapMode == WrapMode.PingPong || wrapMode == WrapMode.ClampForever) return true;
				float t = time;
				if (speed >= 0f ? t < length : t > 0f) return true;
				Stop();
				return false;
			}
		}

		// Plays on from the state's time; one already playing goes on as it is.
		internal void Play()
		{
			if (IsPlaying) return;
			_Start = Time.time;
			_Playing = enabled = true;
		}

		internal void Stop()
		{
			_Time = 0f;
			_Playing = enabled = false;
		}
	}

	public class Animation : Behaviour, IEnumerable
	{
		readonly List<AnimationState> _States = new List<AnimationState>();

		public AnimationClip clip { get; set; }

		public AnimationState this[string name]
		{
			get
			{
				AnimationState s = _States.Find(x => x.name == name);
				if (s != null) return s;
				AddClip(new AnimationClip { name = name }, name);
				return _States[_States.Count - 1];
			}
		}

		public bool isPlaying { get { return _States.Exists(s => s.IsPlaying); } }

		public bool IsPlaying(string name) { return _States.Exists(s => s.name == name && s.IsPlaying); }

		public void AddClip(AnimationClip clip, string newName)
		{
			if ((object)clip == null) return;
			RemoveClip(newName);
			_States.Add(new AnimationState { name = newName, clip = clip });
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

		// Plays the named clip and stops the others.
		public bool Play(string animation)
		{
			AnimationState state = this[animation];
			foreach (AnimationState s in _States)
				if (s != state) s.Stop();
			state.Play();
			return true;
		}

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
