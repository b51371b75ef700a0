using UnityEngine;

/// <summary>
/// The player's options, kept in PlayerPrefs: sound and music on by default, game recording off.
/// </summary>
public static class ZBAppOption
{
	public static bool BGMOn {
		get { return PlayerPrefs.GetInt("BGMOn", 1) != 0; }
		set { PlayerPrefs.SetInt("BGMOn", value ? 1 : 0); }
	}

	public static bool EffectSoundOn {
		get { return PlayerPrefs.GetInt("EffectSoundOn", 1) != 0; }
		set { PlayerPrefs.SetInt("EffectSoundOn", value ? 1 : 0); }
	}

	public static bool RecordGame {
		get { return PlayerPrefs.GetInt("RecordGame", 0) != 0; }
		set { PlayerPrefs.SetInt("RecordGame", value ? 1 : 0); }
	}
}
