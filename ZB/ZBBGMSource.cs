/*
 * Plays background music on an AudioSource it adds to its own GameObject in Awake, with optional
 * fades run as coroutines. The volume moves by Time.deltaTime each frame, so a full fade from 0 to
 * 1, or back down, takes about one second. At 60 fps each frame moves it by roughly 0.017.
 */
using System.Collections;
using UnityEngine;

[AddComponentMenu("ZBase/Audio/BGMSource")]
public class ZBBGMSource : MonoBehaviour 
{
	public ZBBGMSource()
    {
    }

    public bool IsPlaying
    {
        get { return audio.isPlaying; }
    }

    void Awake()
    {
        gameObject.AddComponent<AudioSource>();
    }

    public void Play(AudioClip ac, bool bLoop, bool bFadeIn)
    {
        audio.Stop();
        // Stopping coroutines first keeps a fade-out still running from the previous track from
        // lowering the volume of this new clip or stopping it.
        StopAllCoroutines();

        audio.clip = ac;
        audio.loop = bLoop;
        audio.Play();

        if (bFadeIn)
        {
            StartCoroutine(FadeIn());
        }
        else
        {
            // Resets the volume, because an earlier fade-out leaves it at 0.
            audio.volume = 1.0f;
        }
    }

    public void Stop(bool bFadeOut)
    {
        if (!audio.isPlaying)
        {
            return;
        }

        if (bFadeOut)
        {
            StartCoroutine(FadeOut());
        }
        else
        {
            audio.Stop();
        }
    }

    public void Mute(bool bOn)
    {
        audio.mute = bOn;
    }

    IEnumerator FadeIn()
    {
        float volume = 0.0f;
        audio.volume = volume;
        while (volume < 1.0f)
        {
            volume += Time.deltaTime;
            if (volume > 1.0f)
            {
                volume = 1.0f;
            }
            audio.volume = volume;
            yield return null;
        }
    }

    IEnumerator FadeOut()
    {
        float volume = audio.volume;
        while (volume > 0.0f)
        {
            volume -= Time.deltaTime;
            if (volume < 0.0f)
            {
                volume = 0.0f;
            }
            audio.volume = volume;
            yield return null;
        }

        audio.Stop();
    }
}
