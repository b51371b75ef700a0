// Stands in for 2D Toolkit's tk2dSpriteAnimation (a library of clips), tk2dSpriteAnimationClip and
// tk2dSpriteAnimationFrame. No art ships: a library that holds no real clip answers a clip name with a
// blank placeholder clip of that name (a few frames, no events), so what plays it still runs and ends.
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class tk2dSpriteAnimationFrame
{
	public tk2dSpriteCollectionData spriteCollection;
	public int spriteId;
	public bool triggerEvent;
	public string eventInfo = "";
	public int eventInt;
	public float eventFloat;
}

[System.Serializable]
public class tk2dSpriteAnimationClip
{
	public enum WrapMode { Loop, LoopSection, Once, PingPong, RandomFrame, RandomLoop, Single }

	public string name = "Default";
	public tk2dSpriteAnimationFrame[] frames = new tk2dSpriteAnimationFrame[0];
	public float fps = 30f;
	public int loopStart;
	public WrapMode wrapMode = WrapMode.Loop;

	[SerializeField] internal bool placeholder;

	public bool Empty { get { return string.IsNullOrEmpty(name) || frames == null || frames.Length == 0; } }
}

public class tk2dSpriteAnimation : MonoBehaviour
{
	const int PLACEHOLDER_FRAMES = 8;

	public tk2dSpriteAnimationClip[] clips = new tk2dSpriteAnimationClip[0];

	public tk2dSpriteAnimationClip FirstValidClip {
		get {
			foreach (tk2dSpriteAnimationClip c in clips)
				if (c != null && !c.Empty) return c;
			return null;
		}
	}

	public tk2dSpriteAnimationClip GetClipById(int id)
	{
		return id >= 0 && id < clips.Length && clips[id] != null && !clips[id].Empty ? clips[id] : null;
	}

	public int GetClipIdByName(string name)
	{
		for (int i = 0; i < clips.Length; i++)
			if (clips[i] != null && clips[i].name == name) return i;
		if (!IsBlank()) return -1;
		var frames = new tk2dSpriteAnimationFrame[PLACEHOLDER_FRAMES];
		for (int i = 0; i < frames.Length; i++) frames[i] = new tk2dSpriteAnimationFrame();
		var list = new List<tk2dSpriteAnimationClip>(clips);
		list.Add(new tk2dSpriteAnimationClip { name = name, frames = frames, placeholder = true });
		clips = list.ToArray();
		return clips.Length - 1;
	}

	// A missing name gives null when the library has real clips, a placeholder when it has none.
	public tk2dSpriteAnimationClip GetClipByName(string name)
	{
		int id = GetClipIdByName(name);
		return id < 0 ? null : clips[id];
	}

	bool IsBlank()
	{
		foreach (tk2dSpriteAnimationClip c in clips)
			if (c != null && !c.placeholder) return false;
		return true;
	}
}
