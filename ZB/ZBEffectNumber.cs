/*
 * Shows an integer through a tk2d sprite on the "NUM_label" child. Callers set Number before Play,
 * and Play then picks the sprite named by the number's decimal text and restarts the animation.
 * Each Update stops the effect once more than three seconds of effect time have passed since play
 * started.
 */
using UnityEngine;

public class ZBEffectNumber : ZBEffect
{
    new const float         PLAY_TIME = 3.0f;
    
    Transform               _Model;
    tk2dSprite              _Sprite;
    Animation               _Anim;
    int                     _Number    = 0;

    public int         Number               { set { _Number = value; } }

    protected override void Awake()
    {
        base.Awake();
        _Model = transform.Find("NUM_label");
        _Sprite = _Model.GetComponent<tk2dSprite>();
        _Anim = _Model.GetComponent<Animation>();
        
        SetSortingOrder(_DefSortingOrder);
    }

    protected override void Update()
    {
        base.Update();
        CheckAlive();
    }

    void SetSortingOrder(int order)
    {
        _Sprite.SortingOrder = order;
    }

    void CheckAlive()
    {
        if (CurFxTime - _PlayStartTime > PLAY_TIME)
        {
            Stop();
        }
    }

    public override void Play(bool bLoop, bool bIgnoreTimeScale, float param1,float param2)
    {
        base.Play(bLoop, bIgnoreTimeScale, param1, param2);

        // If Number was never set, _Number stays 0 and the sprite named "0" is used.
        _Sprite.SetSprite(_Number.ToString());

        _Anim.Rewind();
        _Anim.Play();
    }

    public override void Stop()
    {
        _Anim.Stop();
        base.Stop();
    }
}
