/*
 * Shared draw screen for the gold and gem panels: subclasses supply animation names, prices and
 * server requests, while this class runs the reveal sequence. Enabling runs Init, which resets
 * state, plays the stop animation and starts a coroutine chain. That chain waits for the stop
 * animation, plays the start animations, waits 1.5 seconds and then starts the button animation
 * and a looping sound. A subclass's OnChoose sends the request. The GACHA_ZOMBIE message, listened
 * to only while enabled, delivers the result to OnStartChoosePlay.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public class ZBUIChooseBase : ZBUIHUD
{
    [SerializeField]
    protected ZBUIChoose _UIChoose;

    [SerializeField]	
    protected Animation[] _StartAnims;
    [SerializeField]
    protected Animation _ChooseAnim;
    [SerializeField]
    protected TweenPosition _ChooseTweenF;
    [SerializeField]
    protected TweenPosition _ChooseTweenB;

    [SerializeField]	
    protected UISprite _ZombieSprite;
    [SerializeField]	
    protected UISprite _ZombieSprite_a;
    [SerializeField]	
    protected UISprite _ZombieSprite_b;
    [SerializeField]	
    protected UISprite _ZombieSprite_c;
    [SerializeField]
    protected GameObject[] _ZombieStarObjs;
    [SerializeField]	
    protected UILabel _ZombiePriceLabel;
    [SerializeField]	
    protected UILabel _ZombieNameLabel;
    [SerializeField]
    protected GameObject _ZombieEndBtnObj;
    [SerializeField]
    protected GameObject _ZombieEndMailBtnObj;

    [SerializeField]
    protected GameObject _PriceIcoObj;
    [SerializeField]
    protected GameObject _PriceImgObj;

    protected string _ChooseStopIdleAnimName;
    protected string _ChooseStopAnimName;
    protected string _ChoosePlayAnimName;
    protected string _ChooseBtnAnimName;

    /// <summary>
    /// _IsEnd marks panels whose picking animation is followed by an idle animation; subclasses set
    /// it in SetChooseAnimName.
    /// </summary>
    protected bool _IsEnd = false;
    /// <summary>
    /// _bSend blocks a second request until the button phase starts again; _bSeverCheck blocks
    /// closing while a request waits for its GACHA_ZOMBIE reply.
    /// </summary>
    protected bool _bSend = false;
    protected bool _bSeverCheck = false;

    /// <summary>
    /// True from a result until Update has switched to the idle animation. It is only set when
    /// _IsEnd is true, and while it is set, closing and re-drawing are ignored.
    /// </summary>
    private bool _bAnimStart = false;
    protected bool _bReChoose = false;

    private ZBAudioSource _LoopSound;
	
    void OnEnable()
    {
		RegisterMessengerListener ();

        _bReChoose = false;
        Init();
    }

    void OnDisable()
    {
        UnregisterMessengerListener();
    }

    protected override void Update()
    {
        // Polled every frame: once the picking animation has finished on an _IsEnd panel, the idle
        // animation takes over and the block on closing is lifted.
        if (_bAnimStart && !_ChooseAnim.IsPlaying(_ChoosePlayAnimName))
        {
            if (_IsEnd)
            {
                _ChooseAnim.Play(_ChooseStopIdleAnimName);
                _bAnimStart = false;
            }
        }
		base.Update();
    }

	protected void RegisterMessengerListener()
	{
        ZBMessenger<ZBZombieInfo>.AddListener(ZBMsgID.GACHA_ZOMBIE, OnStartChoosePlay);
	}
	protected void UnregisterMessengerListener()
	{
        ZBMessenger<ZBZombieInfo>.RemoveListener(ZBMsgID.GACHA_ZOMBIE, OnStartChoosePlay);
	}

    protected virtual void Init()
    {        
        SetChooseAnimName();

        if(_IsEnd)
            _ChooseAnim.Stop(_ChooseStopIdleAnimName);

        transform.localPosition = new Vector3(0, 0, 0);
        transform.localScale = new Vector3(1, 1, 1);
        // Parks both tweens at their start positions, so the button phase restarts them from the
        // same place.
        ChooseEvent();
        _ChooseAnim.Play(_ChooseStopAnimName);
        StartCoroutine( StopAnimEnd() );
    }

    /// <summary>
    /// Base part of the setup: clears the names and price, then shows the mail button and hides the
    /// price icons in the mail-choose state, and the reverse otherwise. Overrides call it first and
    /// then fill in their own names.
    /// </summary>
    protected virtual void SetChooseAnimName()
    {
        _IsEnd = false;
        _ChoosePlayAnimName = string.Empty;
        _ChooseStopAnimName = string.Empty;
        _ChooseBtnAnimName = string.Empty;
        _ZombiePriceLabel.text = string.Empty;

        if (ZBSingletonObj<ZBUIManager>.Instance.CurrentState == UISTATE.E_MAILCHOOSE)
        {
            _ZombieEndBtnObj.SetActive(false);
            _ZombieEndMailBtnObj.SetActive(true);
            _PriceIcoObj.SetActive(false);
            _PriceImgObj.SetActive(false);
        }
        else
        {
            _ZombieEndBtnObj.SetActive(true);
            _ZombieEndMailBtnObj.SetActive(false);
            _PriceIcoObj.SetActive(true);
            _PriceImgObj.SetActive(true);
        }
    }

    IEnumerator StopAnimEnd()
    {   
        // Waits one frame, then checks again, restarting itself until the stop animation is done,
        // so the start animations never overlap it.
        yield return null;

        if (!_ChooseAnim.IsPlaying(_ChooseStopAnimName))
        {
            for (int i = 0; i < _StartAnims.Length; i++)
                _StartAnims[i].Play();

            StartCoroutine( StartAnimEnd() );
        }
        else
            StartCoroutine( StopAnimEnd() );
    }

    IEnumerator StartAnimEnd()
    {
        ZBSingletonObj<ZBSoundManager>.Instance.PlaySound("gacha_start lock", "wav");

        yield return new WaitForSeconds(1.5f);

        // Clears the request flag left from a previous draw, so OnChoose can send again only once
        // the button phase starts.
        _bSend = false;
        _ChooseTweenF.enabled = true;
        _ChooseTweenB.enabled = true;
        _ChooseAnim.Play(_ChooseBtnAnimName);

        _LoopSound = ZBSingletonObj<ZBSoundManager>.Instance.PlayLoopSound("gacha_roll", "wav");
    }

    public virtual void ChooseEvent()
    {
        _ChooseTweenF.enabled = false;
        _ChooseTweenF.transform.localPosition = new Vector3(0, -23, 0);
        _ChooseTweenB.enabled = false;
        _ChooseTweenB.transform.localPosition = new Vector3(5, 30, 0);
    }

    public virtual void OnChoose()
    {
        ZBSingletonObj<ZBSoundManager>.Instance.StopLoopSound(_LoopSound);
        ZBSingletonObj<ZBSoundManager>.Instance.PlaySound("gatch_end", "wav");
    }

    public virtual void OnOkCancle()
    {
        ZBSingletonObj<ZBSoundManager>.Instance.StopLoopSound(_LoopSound);

        // Closing is refused while a request awaits its reply or the picking animation is still
        // running; the loop sound is stopped either way.
        if (_bSeverCheck)
            return;
        if (_bAnimStart)
            return;

        if (ZBSingletonObj<ZBUIManager>.Instance.CurrentState == UISTATE.E_MAILCHOOSE)
            ZBSingletonObj<ZBUIManager>.Instance.GotoBack();
        else
            _UIChoose.Init();
    }

    public virtual void OnReChoose()
    {
        if (_bAnimStart)
            return;

        // Marks the next Init as a re-draw, which subclasses read to choose the price and the
        // request; OnEnable clears the mark.
        _bReChoose = true;
        Init();
    }


    protected virtual void OnStartChoosePlay(ZBZombieInfo info)
    {
        if (info == null)
            return;

        _bSeverCheck = false;
        _ZombieNameLabel.text = info.Name;
        _ZombieSprite.atlas = ZBSingletonObj<ZBUIManager>.Instance.GetZombieImgAtlas(info.AtlasImgType);
        _ZombieSprite.spriteName = info.SpriteName;
        _ZombieSprite_a.atlas = ZBSingletonObj<ZBUIManager>.Instance.GetZombieImgAtlas(info.AtlasImgType);
        _ZombieSprite_a.spriteName = info.SpriteName;
        _ZombieSprite_b.atlas = ZBSingletonObj<ZBUIManager>.Instance.GetZombieImgAtlas(info.AtlasImgType);
        _ZombieSprite_b.spriteName = info.SpriteName;
        _ZombieSprite_c.atlas = ZBSingletonObj<ZBUIManager>.Instance.GetZombieImgAtlas(info.AtlasImgType);
        _ZombieSprite_c.spriteName = info.SpriteName;

        for (int i = 0; i < _ZombieStarObjs.Length; i++)
        {
            // Only the star whose position equals the grade is shown, and none for an exp card;
            // for example, grade 3 lights index 2 alone.
            if (info.Grade.Equals(i+1) && !info.bExpCard)
                _ZombieStarObjs[i].SetActive(true);
            else
                _ZombieStarObjs[i].SetActive(false);
        }

        _ChooseAnim.Play(_ChoosePlayAnimName);
        if (_IsEnd)
            _bAnimStart = true;
    }

    /// <summary>
    /// Fills the three decoy sprites with three distinct random entries of ChooseList, retrying
    /// draws until the indices differ. ChooseList must hold at least three entries for the retry
    /// loops to end. OnStartChoosePlay later overwrites all three sprites with the result.
    /// </summary>
    protected virtual void SetZombieChoose(List<int> ChooseList)
    {
        bool bCheck = false;
        int[] rand = new int[3];

        rand[0] = UnityEngine.Random.Range(0, ChooseList.Count);
        ZBBaseZombieInfo zombie = ZBBaseZombieInfoTable.GetBaseZombieInfo(ChooseList[rand[0]]);		
        _ZombieSprite_a.atlas = ZBSingletonObj<ZBUIManager>.Instance.GetZombieImgAtlas(zombie.AtlasImgType);
        _ZombieSprite_a.spriteName = zombie.SpriteName;
        
        bCheck = false;
        while (!bCheck)
        {
            rand[1] = UnityEngine.Random.Range(0, ChooseList.Count);
            if(!rand[0].Equals(rand[1]))
                bCheck = true;
        }
        zombie = ZBBaseZombieInfoTable.GetBaseZombieInfo(ChooseList[rand[1]]);
        _ZombieSprite_b.atlas = ZBSingletonObj<ZBUIManager>.Instance.GetZombieImgAtlas(zombie.AtlasImgType);
        _ZombieSprite_b.spriteName = zombie.SpriteName;

        bCheck = false;
        while (!bCheck)
        {
            rand[2] = UnityEngine.Random.Range(0, ChooseList.Count);
            if(!rand[0].Equals(rand[1]) && !rand[0].Equals(rand[2]) && !rand[1].Equals(rand[2]))
                bCheck = true;
        }
        zombie = ZBBaseZombieInfoTable.GetBaseZombieInfo(ChooseList[rand[2]]);		
        _ZombieSprite_c.atlas = ZBSingletonObj<ZBUIManager>.Instance.GetZombieImgAtlas(zombie.AtlasImgType);
        _ZombieSprite_c.spriteName = zombie.SpriteName;
    }

    public override bool OnABB()
    {
        // Lets the base HUD handle back first; otherwise back acts as the close button, and the
        // press is always reported as handled.
        if (base.OnABB())
            return true;

        OnOkCancle();
        return true;
    }
}
