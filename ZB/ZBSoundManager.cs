/*
 * Central audio component. Sound effects play as one-shots on an AudioSource added to this object,
 * and looping sounds come from an object pool and are tracked while active. Background music
 * alternates between two child BGM sources, so a new track can fade in while the previous one
 * fades out. A fixed list of game sounds can be preloaded into a dictionary and played by asset
 * name. Awake builds all of this before Start applies the stored on/off options, which mute the
 * BGM sources, the effect source, every tracked loop source and NGUI's sound volume.
 */
using System.Collections.Generic;
using UnityEngine;

[AddComponentMenu("ZBase/Audio/SoundManager")]
public class ZBSoundManager : ZBSingletonObj<ZBSoundManager> 
{
    private const string AUDIO_SRC_POOL_NAME = "AudioSource";
    private const string AUDIO_SRC_PREFAB_PATH = "Sound/AudioSource";

    private ZBBGMSource[] _BGMs;
    private int _CurBGMIndex = -1;

    private List<ZBAudioSource> _ActiveAudioSources;

    public class SoundAssetInfo
    {
        public string AssetName;
        public string Ext;
    }

    private List<SoundAssetInfo> _GameSoundAssetInfos;
    private Dictionary<string, AudioClip> _GameSoundDic;
    private bool _bGameSoundLoaded;

	public ZBSoundManager()
    {
    }

    void Awake()
    {
        AddAudioSourcePool();

        // for sound effects
        gameObject.AddComponent<AudioSource>();

        _ActiveAudioSources = new List<ZBAudioSource>();
        _GameSoundAssetInfos = new List<SoundAssetInfo>();
        _GameSoundDic = new Dictionary<string, AudioClip>();

        CreateBGMObjs();
        _CurBGMIndex = -1;

        SetupGameSoundInfos();
        _bGameSoundLoaded = false;

        // emprical experience. scale overall volume to avoid blast...

        audio.volume = audio.volume * 0.8f;
    }

    void Start()
    {
        // Runs in Start because the BGM objects and the effect source exist only after Awake.
        TurnBGM(ZBAppOption.BGMOn);
        TurnEffectSound(ZBAppOption.EffectSoundOn);
    }

    private void AddAudioSourcePool()
    {
        GameObject prefab = Resources.Load(AUDIO_SRC_PREFAB_PATH) as GameObject;
        if (prefab == null)
        {
            return;
        }

        ZBPooledObject ptmpl = prefab.GetComponent<ZBPooledObject>();

        ZBObjectPool.NewPool(gameObject, AUDIO_SRC_POOL_NAME, 
            ptmpl, 2, 5, 10,
            ZBObjectPool.EPoolExceededMode.Ignore,
            true, 1.0f);
    }

    private void CreateBGMObjs()
    {
		// Two sources let the outgoing track fade out while the incoming one plays.
		_BGMs = new ZBBGMSource[2];
        for (int i = 0; i < _BGMs.Length; ++i)
        {
            GameObject bgmObj = new GameObject("_BGM" + i);
            bgmObj.transform.parent = transform;
            _BGMs[i] = bgmObj.AddComponent<ZBBGMSource>();
        }
    }

    private AudioClip LoadSound(string assetName, string ext)
    {
        return ZBAssetServer.LoadAsset<AudioClip>("sounds", assetName, ext);
    }

    public AudioClip PlayBGM(string bgmName, string ext, bool bLoop, bool bFadeIn)
    {
        // The current track stops first, fading when the new one fades in. If the clip then fails
        // to load, the music stays stopped and null is returned.
        StopBGM(bFadeIn);

        AudioClip ac = LoadSound(bgmName, ext);
        if (ac == null)
        {
            return null;
        }
        
        // Moves to the other source. Starting from -1, the index goes 0, 1, 0, so the new clip
        // never lands on the source that is still fading out.
        _CurBGMIndex = (_CurBGMIndex + 1) % _BGMs.Length;
        _BGMs[_CurBGMIndex].Play(ac, bLoop, bFadeIn);

        return ac;
    }

    public AudioClip PlayBGM(string bgmName, string ext)
    {
        return PlayBGM(bgmName, ext, true, true);
    }

    public void StopBGM(bool bFadeOut)
    {
        // -1 means no track has been played yet.
        if (_CurBGMIndex < 0 || _CurBGMIndex >= _BGMs.Length)
        {
            return;
        }

        if (_BGMs[_CurBGMIndex].IsPlaying)
        {
            _BGMs[_CurBGMIndex].Stop(bFadeOut);
        }
    }

    public void StopBGM()
    {
        StopBGM(true);
    }

    public AudioClip PlaySound(string sndName, string ext)
    {
        AudioClip ac = LoadSound(sndName, ext);
        if (ac == null)
        {
            return null;
        }

        audio.PlayOneShot(ac);

        return ac;
    }

    public ZBAudioSource PlayLoopSound(AudioClip ac)
    {
        if (ac != null)
        {
            ZBAudioSource asrc = ZBObjectPool.SpawnObject(AUDIO_SRC_POOL_NAME) as ZBAudioSource;
            if (asrc != null)
            {
                asrc.Play(ac, true);
                // The spawned source copies the effect source's mute state and is tracked so
                // TurnEffectSound can mute it later.
                asrc.Mute(audio.mute);
                _ActiveAudioSources.Add(asrc);
                return asrc;
            }
        }

        return null;
    }

    public ZBAudioSource PlayLoopSound(string sndName, string ext)
    {
        AudioClip ac = LoadSound(sndName, ext);
        if (ac == null)
        {
            return null;
        }
        return PlayLoopSound(ac);
    }

    public void StopLoopSound(ZBAudioSource src)
    {
        if (src != null)
        {
            src.Stop();
            ZBObjectPool.DespawnObject(src);
            // Removing it from the tracked list keeps TurnEffectSound from touching a source that
            // has gone back to the pool.
            _ActiveAudioSources.Remove(src);
        }
    }

    #region game sounds
    private void AddGameSoundInfo(string assetName, string ext)
    {
        SoundAssetInfo sai = new SoundAssetInfo();
        sai.AssetName = assetName;
        sai.Ext = ext;

        _GameSoundAssetInfos.Add(sai);
    }

    private void SetupGameSoundInfos()
    {
        // The asset names also serve as the keys that PlayGameSound and PlayLoopGameSound look up.
        AddGameSoundInfo("Zombie_die", "wav");
        AddGameSoundInfo("male_die00", "wav");
        AddGameSoundInfo("male_die01", "wav");
        AddGameSoundInfo("female_die00", "wav");
        AddGameSoundInfo("female_die01", "wav");
        AddGameSoundInfo("dorothy_damage", "wav");
        AddGameSoundInfo("get_coin", "wav");

        AddGameSoundInfo("Explo_Car01", "wav");
        AddGameSoundInfo("Explo_Mine01", "wav");
    }

    public void ConditionalLoadGameSounds()
    {
        // The flag makes loading happen once per unload. Without it, a second pass would call
        // Dictionary.Add with keys that already exist, which throws.
        if (!_bGameSoundLoaded)
        {
            foreach (SoundAssetInfo sai in _GameSoundAssetInfos)
            {
                AudioClip ac = LoadSound(sai.AssetName, sai.Ext);
                // Clips that fail to load are skipped, so playing them by name later returns null.
                if (ac != null)
                {
                    _GameSoundDic.Add(sai.AssetName, ac);
                }
            }

            _bGameSoundLoaded = true;
        }
    }

    public void ConditionalUnloadGameSounds()
    {
        if (_bGameSoundLoaded)
        {
            // Clearing drops the dictionary's references and lets the next
            // ConditionalLoadGameSounds load every clip again.
            _GameSoundDic.Clear();
            _bGameSoundLoaded = false;
        }
    }

    public AudioClip PlayGameSound(string sndName)
    {
        AudioClip ac;
        if (!_GameSoundDic.TryGetValue(sndName, out ac))
        {
            return null;
        }
        
        audio.PlayOneShot(ac);

        return ac;
    }

    public ZBAudioSource PlayLoopGameSound(string sndName)
    {
        AudioClip ac;
        if (!_GameSoundDic.TryGetValue(sndName, out ac))
        {
            return null;
        }
        return PlayLoopSound(ac);
    }
    #endregion

    #region Sound Options
    public void TurnBGM(bool bOn)
    {
        for (int i = 0; i < _BGMs.Length; ++i)
        {
            // Mutes both sources, so a track that is still fading out is silenced too.
            _BGMs[i].Mute(!bOn);
        }
    }

    public void TurnEffectSound(bool bOn)
    {
        audio.mute = !bOn;

        foreach (ZBAudioSource audioSrc in _ActiveAudioSources)
        {
            audioSrc.Mute(!bOn);
        }

        // NGUI's UI sounds follow the same switch through its global sound volume.
        NGUITools.soundVolume = (bOn ? 1.0f : 0.0f);
    }
    #endregion
}
