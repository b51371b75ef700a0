/*
 * Pooled component that plays one clip on its GameObject's AudioSource, with looping, stopping and
 * muting for pooled looping sounds.
 */
using UnityEngine;

[AddComponentMenu("ZBase/Audio/AudioSource")]
public class ZBAudioSource : ZBPooledObject {

	public ZBAudioSource()
    {
    }

    public void Play(AudioClip clip, bool bLoop)
    {
        audio.clip = clip;
        audio.loop = bLoop;
        audio.Play();
    }

    public void Stop()
    {
        audio.Stop();
    }

    public void Mute(bool bOn)
    {
        audio.mute = bOn;
    }
}
