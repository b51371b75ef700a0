// Stands in for 2D Toolkit's tk2dSpriteAnimator: plays a clip of its library on the sprite beside it,
// stepping frames at the clip's fps by Time.deltaTime in Update (or by UpdateAnimation), raising
// AnimationEventTriggered on entering a frame whose triggerEvent is set and AnimationCompleted when a
// clip that does not loop reaches its end.
using UnityEngine;
using System;

public class tk2dSpriteAnimator : MonoBehaviour
{
	[SerializeField] tk2dSpriteAnimation library;
	[SerializeField] int defaultClipId;

	public Action<tk2dSpriteAnimator, tk2dSpriteAnimationClip, int> AnimationEventTriggered;
	public Action<tk2dSpriteAnimator, tk2dSpriteAnimationClip> AnimationCompleted;

	tk2dBaseSprite _sprite;
	tk2dSpriteAnimationClip currentClip;
	float clipTime;		// in frames
	float clipFps;
	int previousFrame = -1;
	int randomStep = -1;
	bool playing;
	int playCount;	// tells a clip played again from a handler apart from the run it interrupted

	// An animator with no library gets a blank one of its own.
	public tk2dSpriteAnimation Library {
		get {
			if (library == null) {
				library = GetComponent<tk2dSpriteAnimation>();
				if (library == null) library = gameObject.AddComponent<tk2dSpriteAnimation>();
			}
			return library;
		}
		set { library = value; }
	}

	public tk2dSpriteAnimationClip DefaultClip { get { return Library.GetClipById(defaultClipId); } }

	public tk2dBaseSprite Sprite {
		get {
			if (_sprite == null) {
				_sprite = GetComponent<tk2dBaseSprite>();
				if (_sprite == null) _sprite = gameObject.AddComponent<tk2dSprite>();
			}
			return _sprite;
		}
	}

	public tk2dSpriteAnimationClip CurrentClip { get { return currentClip; } }
	public float ClipFps { get { return clipFps; } }
	public float ClipTimeSeconds { get { return clipFps > 0f ? clipTime / clipFps : 0f; } }
	public int CurrentFrame { get { return previousFrame < 0 ? 0 : previousFrame; } }
	public bool Playing { get { return playing; } }

	public bool IsPlaying(string name) { return Playing && currentClip != null && currentClip.name == name; }

	public tk2dSpriteAnimationClip GetClipByName(string name) { return Library.GetClipByName(name); }

	void Update()
	{
		UpdateAnimation(Time.deltaTime);
	}

	public void Play(string name) { Play(GetClipByName(name)); }
	public void Play(int id) { Play(Library.GetClipById(id)); }
	public void Play(tk2dSpriteAnimationClip clip) { Play(clip, 0f, 0f); }

	public void PlayFrom(float clipStartTime) { Play(currentClip ?? DefaultClip, clipStartTime, 0f); }
	public void PlayFrom(string name, float clipStartTime) { Play(GetClipByName(name), clipStartTime, 0f); }
	public void PlayFrom(tk2dSpriteAnimationClip clip, float clipStartTime) { Play(clip, clipStartTime, 0f); }

	// Starts the clip clipStartTime seconds in, at overrideFps when above 0 (else the clip's fps), and
	// shows that frame at once.
	public void Play(tk2dSpriteAnimationClip clip, float clipStartTime, float overrideFps)
	{
		if (clip == null || clip.Empty) {
			Stop();
			return;
		}
		currentClip = clip;
		playCount++;
		clipFps = overrideFps > 0f ? overrideFps : clip.fps;
		clipTime = clipStartTime * clipFps;
		previousFrame = randomStep = -1;
		playing = true;
		if (clip.wrapMode == tk2dSpriteAnimationClip.WrapMode.Single) {
			EnterFrame(0);
			playing = false;
			return;
		}
		Advance();
	}

	public void Stop() { playing = false; }

	public void SetSprite(tk2dSpriteCollectionData spriteCollection, int spriteId)
	{
		Sprite.SetSprite(spriteCollection, spriteId);
	}

	// Shows frame of the current clip without raising its event.
	public void SetFrame(int currFrame)
	{
		if (currentClip == null) return;
		previousFrame = Mathf.Clamp(currFrame, 0, currentClip.frames.Length - 1);
		clipTime = previousFrame;
		ShowFrame(previousFrame);
	}

	public void UpdateAnimation(float deltaTime)
	{
		if (!playing || currentClip == null) return;
		clipTime += deltaTime * clipFps;
		Advance();
	}

	// Moves to the frame clipTime falls on, raising the events of every frame entered on the way.
	void Advance()
	{
		tk2dSpriteAnimationClip clip = currentClip;
		int run = playCount;
		int n = clip.frames.Length;
		int step = (int)clipTime;
		switch (clip.wrapMode) {
		case tk2dSpriteAnimationClip.WrapMode.Once:
			if (step < n) {
				StepTo(run, step);
				return;
			}
			StepTo(run, n - 1);
			if (run != playCount || !playing) return;
			playing = false;
			if (AnimationCompleted != null) AnimationCompleted(this, clip);
			break;
		case tk2dSpriteAnimationClip.WrapMode.LoopSection:
			int start = Mathf.Clamp(clip.loopStart, 0, n - 1);
			StepTo(run, step < n ? step : start + (step - start) % (n - start));
			break;
		case tk2dSpriteAnimationClip.WrapMode.PingPong:
			int period = n > 1 ? 2 * n - 2 : 1;
			int p = step % period;
			int frame = p < n ? p : period - p;
			if (frame != previousFrame) EnterFrame(frame);
			break;
		case tk2dSpriteAnimationClip.WrapMode.RandomFrame:
		case tk2dSpriteAnimationClip.WrapMode.RandomLoop:
			if (step != randomStep) {
				randomStep = step;
				EnterFrame(UnityEngine.Random.Range(0, n));
			}
			break;
		default:
			StepTo(run, step % n);
			break;
		}
	}

	// Walks forward (wrapping) from the frame shown to target; a clip just started jumps straight there.
	void StepTo(int run, int target)
	{
		if (previousFrame < 0) {
			EnterFrame(target);
			return;
		}
		int f = previousFrame;
		while (f != target && run == playCount && playing) {
			f = (f + 1) % currentClip.frames.Length;
			EnterFrame(f);
		}
	}

	void EnterFrame(int frame)
	{
		tk2dSpriteAnimationClip clip = currentClip;
		previousFrame = frame;
		ShowFrame(frame);
		if (clip.frames[frame].triggerEvent && AnimationEventTriggered != null)
			AnimationEventTriggered(this, clip, frame);
	}

	void ShowFrame(int frame)
	{
		tk2dSpriteAnimationFrame f = currentClip.frames[frame];
		Sprite.SetSprite(f.spriteCollection, f.spriteId);
	}
}
