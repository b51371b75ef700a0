/*
 * A pooled world item with a tk2d sprite model, a shadow sprite, an optional legacy Animation for
 * extra clips and an optional item skill. ResetItemInfo loads the model and clips named after the
 * item and attaches the skill; Activated then shows the item, starts its lifespan clock and casts
 * the skill. Update drives the skill and kills the item once its lifespan has passed. On death a
 * visible item fades out before being marked dead. Pool despawn detaches the skill and removes the
 * extra clips.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ZBItem : ZBItemBase
{
	[UnityEngine.SerializeField] Transform _Model;
	public Vector2 AnimPos=new Vector2(0,0);
	public float AnimShadowPosY=0;
    // 애니메이션 관리
    private tk2dSpriteAnimator _Animator;

    // Shadow
    private tk2dSprite _Shadow;
    /// <summary>
    /// Small positive local z that keeps the shadow just behind the sprite.
    /// </summary>
    private float SHADOW_Z = 0.001f;

    /// <summary>
    /// Set by Activated and used as the start of the lifespan measurement.
    /// </summary>
    private float _BirthTime;

    /// <summary>
    /// Sprite bounds taken when the model is attached; the collider center and radius are derived
    /// from them.
    /// </summary>
    private Bounds _Bounds;

    private ZBItemSkill _Skill;

    #region Properties

    public tk2dSpriteAnimator Animator { get { return _Animator; } }

    public bool IsShown { get { return _Animator.Sprite.renderer.enabled; } }

    public Bounds BBox { get { return _Bounds; } }

    #endregion

    #region MonoBehavior Methods

    protected override void Awake()
    {
        base.Awake();

        _Animator = _Model.GetComponent<tk2dSpriteAnimator>();
        // Requires a child named "shadow" under the model with a tk2dSprite, or Awake throws.
        _Shadow = _Model.Find("shadow").GetComponent<tk2dSprite>();

        SetSortingOrder((int)TK2dSortingOrder.Sort_Item);
    }

	protected override void Update ()
	{
		base.Update();
		
		if(_Skill != null)
			_Skill.Process();
		
		// A lifespan of 0 or less means the item has no time limit.
		if(_LifeSpan > 0f)
			CheckLifespan();
	}

	#endregion
	
	private void CheckLifespan()
    {
        // The IsAlive check keeps an item that is already dying from being killed again each
        // frame.
        if(IsAlive && Time.time - _BirthTime > _LifeSpan)
            _OwnerWorld.KillObject(this);
    }

    #region Private Methods

    private void SetSortingOrder(int order)
    {
        _Animator.Sprite.SortingOrder = order;
        _Shadow.SortingOrder = order;
    }

	protected override void ResetObject ()
	{
		base.ResetObject ();
		
		_Skill = null;
        AnimPos=Vector2.zero;
        // Extra clip playback stays off until ResetNtyAnim has loaded clips for the new item.
        animation.enabled = false;

        InitShadow();
	}

    protected override void ClearObject()
    {
		DetachSkill();
        ClearNtyAnim();

		base.ClearObject ();
	}

	public override void ResetItemInfo(ZBItemInfo itemInfo, ZBGameObject owner)
	{
		base.ResetItemInfo (itemInfo, owner);

        // The model must be attached before the skill, because the skill is created for this item
        // with the model already in place.
        AttachModel();
		AttachSkill();
	}
	
	public override void Activated()
	{
		base.Activated ();
		
		Show(!_ItemInfo.bHideOnUse);
		
		_BirthTime = Time.time;
		
		if(_Skill != null)
			_Skill.Cast();
	}

	public void Show(bool bShow)
    {
        _Animator.Sprite.renderer.enabled = bShow;
        ShowShadow(bShow);
    }

    public void ShowShadow(bool bShow)
    {
        _Shadow.renderer.enabled = bShow;
    }

    private void InitShadow()
    {
        _Shadow.transform.localScale = Vector3.one;
        _Shadow.transform.localPosition = new Vector3(0, 0, SHADOW_Z);
    }

    public void SetShadowPosY(float y)
    {
        _Shadow.transform.localPosition = new Vector3(0, y, SHADOW_Z);
    }

    public void SetShadowScale(float val)
    {
        _Shadow.transform.localScale = new Vector3(val, val, val);
    }

    private void AttachModel()
    {
        string categoryName = "items";

        // The asset name is the item ID followed by "_Animation", loaded from the "items"
        // category; any missing piece leaves the previous model in place.
        string modelName = string.Format("{0}_Animation", _ItemInfo.ItemID);
        GameObject model = ZBAssetServer.LoadAsset<GameObject>(categoryName, modelName);
        if(model == null)
            return;

        var _library = model.GetComponent<tk2dSpriteAnimation>();
        if(_library == null)
            return;

        tk2dSpriteAnimationClip clip = _library.FirstValidClip;
        if(clip == null)
            return;

        _Animator.Library = _library;
        // Shows the first frame of the first valid clip, so the sprite and its bounds exist before
        // any clip plays.
        _Animator.SetSprite(clip.frames[0].spriteCollection, clip.frames[0].spriteId);

        Color color = _Animator.Sprite.color;
        color.a = 1f;
        _Animator.Sprite.color = color;
        _Shadow.color = color;

        // Bounds Ahead of Sprite Realization!!
        _Bounds = _Animator.Sprite.GetBounds();

        // The collider radius is half the smaller bounds side; for example, a 2 by 1 sprite gives
        // radius 0.5.
        float radius = Mathf.Min(_Bounds.size.x, _Bounds.size.y) * 0.5f;
        SetColliderInfo(_Bounds.center, radius);

        ResetNtyAnim();
    }

    /// <summary>
    /// 전체 애니메이션 클립을 지움
    /// </summary>
    private void RemoveAllNtyAnimClips()
    {
        if(animation.GetClipCount() <= 0)
            return;

        // The enumerator is reset after each removal so the loop keeps taking the first remaining
        // clip until none are left.
        System.Collections.IEnumerator etor = animation.GetEnumerator();
        while(etor.MoveNext())
        {
            animation.RemoveClip(((AnimationState)etor.Current).name);
            etor.Reset();
        }
    }

    private void ClearNtyAnim()
    {
        RemoveAllNtyAnimClips();
        animation.enabled = false;
    }

    private void ResetNtyAnim()
    {
        ClearNtyAnim();

        if(_ItemInfo.NtyAnimName == null || _ItemInfo.NtyAnimName.Length <= 0)   // NULL 이면 초기화만 필요.
            return;

        string     _CategoryName = "items";
        // Clip names are separated by semicolons; for example "a;b" loads two assets named a and
        // b.
        string[]   _EachClipNames = _ItemInfo.NtyAnimName.Split(new char[] {';'});

        foreach(string eachClipName in _EachClipNames)
        {
            GameObject model = ZBAssetServer.LoadAsset<GameObject>(_CategoryName, eachClipName);
            // A missing asset or component stops loading there and returns early, leaving playback
            // disabled.
            if(model == null)
                return;

            var ani = model.GetComponent<Animation>();
            if(ani == null)
                return;

            // Each clip is registered under its asset name, which is the name PlayNtyAnim expects.
            animation.AddClip(ani.clip, eachClipName);
        }

        animation.enabled = true;
    }

    private void AttachSkill()
    {
		_Skill = ZBItemSkillFactory.NewItemSkill(this, _ItemInfo.ItemID);
		if(_Skill == null)
			return;
	
		_Skill.Attached ();
    }
	
	private void DetachSkill()
    {
        if(_Skill != null)
        {
            _Skill.Finish();
            _Skill.Detached();
            _Skill = null;
        }
	}

	#endregion

    public void PlayNtyAnim(string animName, bool bLoop)
    {
        // Unknown clip names are ignored.
        if(animation[animName] == null)
            return;

        animation[animName].wrapMode = (bLoop ? WrapMode.Loop : WrapMode.Once);
        animation.Play(animName);
    }

    public void StopNtyAnim()
    {
        animation.Stop();
    }

    public void PlayAnim(string animName, bool bLoop, bool bFlipX)
    {
        tk2dSpriteAnimationClip clip = _Animator.Library.GetClipByName(animName);
        if(clip == null)
		{
            return;
		}

        clip.wrapMode = (bLoop ? tk2dSpriteAnimationClip.WrapMode.Loop : tk2dSpriteAnimationClip.WrapMode.Once);
        _Animator.Play(clip);
        // The flip is applied after Play, so it holds for the clip just started.
        _Animator.Sprite.FlipX = bFlipX;
    }

    /// <summary>
    /// 에니메이션 진행 도중에 필요한 듯한 지점에서 호출됨.
    /// animEventTriggered는 한번의 에니메이션에 대해 한개의 clip에 한번만 호출된다
    /// </summary>
    /// <param name="animEventTriggered">n번째의 frame에서 호출됨. Paricle이 필요한 callback시 쓰임</param>
    /// <param name="animCompleted">끝날때 호출됨.</param>
    public void SetAnimEventHandler(System.Action<tk2dSpriteAnimator, tk2dSpriteAnimationClip, int> animEventTriggered, System.Action<tk2dSpriteAnimator, tk2dSpriteAnimationClip> animCompleted)
    {
        _Animator.AnimationEventTriggered = animEventTriggered;
        _Animator.AnimationCompleted = animCompleted;
    }

    public void ClearAnimEventHandler()
    {
        _Animator.AnimationEventTriggered = null;
        _Animator.AnimationCompleted = null;
    }

	public override void OnCollideWith (ZBGameObject other)
	{
		if(!IsAlive)
			return;
		
		// Collision effects come only from the skill; an item without a skill ignores contacts.
		if(_Skill != null)
			_Skill.OnCollideWith(other);
	}

    public override void Died()
    {
        // A visible item is left Dying while it fades and becomes Dead when the fade ends; a
        // hidden one is Dead at once.
        if (IsShown)
        {
            _LifeStatus = ELife.Dying;
            StartCoroutine(FadeOut());
        }
        else
            _LifeStatus = ELife.Dead;

        if(_Skill != null)
            _Skill.OwnerItemDied();
		
		ZBMessenger<ZBItem>.Broadcast(ZBMsgID.ITEM_DIED, this);
    }

    private IEnumerator FadeOut()
    {
        Color c = _Animator.Sprite.color;

        float alpha = c.a;

        while (alpha > 0)
        {
            // Alpha drops by the frame time, so a fully opaque item takes about one second to
            // vanish.
            alpha -= Time.deltaTime;

            if (alpha < 0) alpha = 0f;

            c.a = alpha;
            _Animator.Sprite.color = c;
            _Shadow.color = c;

            yield return null;
        }

        // Marked dead only after alpha reaches zero, so the fade finishes before the item counts
        // as gone.
        _LifeStatus = ELife.Dead;
    }
}
