// Stands in for UnityEngine.AudioClip and AudioSource: what would sound and for how long, in game time; no sound.
namespace UnityEngine
{
	public class AudioClip : Object
	{
		public float length { get; internal set; }
	}

	public class AudioSource : Behaviour
	{
		bool _Playing;
		float _Start;

		public AudioClip clip { get; set; }
		public bool loop { get; set; }
		public bool mute { get; set; }
		public float volume { get; set; } = 1f;

		// A clip that does not loop has ended once its length has passed (at once for a clip of no length).
		public bool isPlaying
		{
			get
			{
				if (!_Playing || (object)clip == null) return false;
				if (!loop && Time.time - _Start >= clip.length) _Playing = false;
				return _Playing;
			}
		}

		public void Play()
		{
			_Playing = true;
			_Start = Time.time;
		}

		public void Stop() { _Playing = false; }

		public void PlayOneShot(AudioClip clip) { }
	}
}
