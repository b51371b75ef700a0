/*
 * Handles the visual side of the ZBCharacter on the parent transform: the sprite animator, shadow,
 * attached effects, HP bar and speech balloon. AttachModel loads the animation library for a model
 * ID, takes the sprite bounds and feeds them back as the character's collider, then shows the
 * shadow, the character effect and an optional HP bar. Animations are chosen by a base name plus a
 * suffix for the four-way rotation, and a horizontal flip supplies the mirrored facings.
 * ClearAvatar detaches everything attached so a pooled character can be reused.
 */
using UnityEngine;
using System;
using System.Collections;

public class ZBCharacterAvatar : MonoBehaviour
{
	/// <summary>
	/// Rotations 0 and 1 share one clip suffix and 2 and 3 share the other; rotations 1 and 2 are
	/// drawn by flipping, so two drawn clips cover all four facings.
	/// </summary>
	private static string[] ANIM_ROT_POSTFIX = new string[4] { "_135", "_135", "_045", "_045" };
	/// <summary>
	/// Rows are skill levels 2 and 3; columns are indexed by the character's SizeRating.
	/// </summary>
	private static string[,] SKILL_LVL_FX_NAME = new string[2, 3] {
		{ "Aura_Skill_LV2_S", "Aura_Skill_LV2_M", "Aura_Skill_LV2_L" },
		{ "Aura_Skill_LV3_S", "Aura_Skill_LV3_M", "Aura_Skill_LV3_L" }
	};
	
	[SerializeField]
	private Transform _Shadow;
	
	private ZBCharacter _OwnerChar;
	
	private Transform _Trans;
	
	private Bounds _Bounds;
	
	private tk2dSpriteAnimator _Animator;
	
	private tk2dSprite _ShadowSprite;
	
	protected ZBEffect _CharEffect;
	protected ZBEffect _SkillLvlEffect;
	
	private ZBDummyHpBar _HPBar;
	private ZBDummyBalloon _Balloon;
	private float _LastBalloonTime = 0.0f;
	
	public tk2dSpriteAnimator Animator
	{
		get { return _Animator; }
	}
	
	public Transform Shadow
	{
		get { return _Shadow; }
	}
	
	public ZBDummyBalloon Balloon
	{
		get { return _Balloon; }
	}
	
	public Bounds BBox
	{
		get { return _Bounds; }
	}
	
	public void Awake()
	{
		_Trans = transform;
		// Requires the avatar to sit under a parent that carries ZBCharacter.
		_OwnerChar = _Trans.parent.gameObject.GetComponent<ZBCharacter>();
		_Animator = GetComponent<tk2dSpriteAnimator>();
		_ShadowSprite = _Shadow.GetComponent<tk2dSprite>();
	}
	
	public void ResetAvatar()
	{
		ClearAnimEventHandler();
	}
	
	public void ClearAvatar()
	{
		ClearAnimEventHandler();
		
		DetachCharEffect();
		DetachSkillLvlEffect();
		DetachHpBar();
		DetachBalloon();
	}
	
	public void AttachModel(int modelID)
	{
		string szBundleName = "characters";
		string szAssetName = string.Format("{0}_Animation", modelID);
		GameObject go = ZBAssetServer.LoadAsset<GameObject>(szBundleName, szAssetName);
		if (go == null)
		{
			// Fallback when the model asset is missing: for example, CharID 123456 divided by
			// 100000 is 1, which selects ZBID.ZOMBIE_WOMAN; any other result selects
			// ZBID.HUMAN_MAN. If that load also fails, nothing is attached.
			int idPrefix = _OwnerChar.CharInfo.CharID / 100000;
			int replacementID = idPrefix == 1 ? ZBID.ZOMBIE_WOMAN : ZBID.HUMAN_MAN;
			szAssetName = string.Format("{0}_Animation", replacementID);
			go = ZBAssetServer.LoadAsset<GameObject>(szBundleName, szAssetName);
			if (go == null)
			{
				return;
			}
		}
		
		tk2dSpriteAnimation anim = go.GetComponent<tk2dSpriteAnimation>();
		if (anim == null)
			return ;
		
		tk2dSpriteAnimationClip clip = anim.FirstValidClip;
		if (clip == null)
			return ;
		
		_Animator.Library = anim;
		// Shows the first frame of the first valid clip until an animation is played.
		_Animator.SetSprite(clip.frames[0].spriteCollection, clip.frames[0].spriteId);
		
		_Bounds = _Animator.Sprite.GetBounds();
		// The collider radius is half the smaller side of the sprite bounds: 2 by 3 bounds give a
		// radius of 1.
		float boundRadius = Mathf.Min(_Bounds.size.x, _Bounds.size.y) * 0.5f;
		_OwnerChar.SetColliderInfo(_Bounds.center, boundRadius);
		
		ShowShadow(true);
		AttachCharEffect();
		if (_OwnerChar.bShowHpBar)
			AttachHpBar();
	}
	
	public void PlayAnim(string name, int rot, float speed, bool bLoop)
	{
		tk2dSpriteAnimationClip.WrapMode wm = bLoop ? 
			tk2dSpriteAnimationClip.WrapMode.Loop : tk2dSpriteAnimationClip.WrapMode.Once;
		PlayAnimEx(name, rot, speed, wm);
	}
	
	public void PlayAnimEx(string name, int rot, float speed, tk2dSpriteAnimationClip.WrapMode wrapMode)
	{
		// Rotations are clamped to 0 to 3 before the suffix lookup.
		rot = Mathf.Clamp(rot, 0, ANIM_ROT_POSTFIX.Length - 1);
		
		string animClipName = name + ANIM_ROT_POSTFIX[rot];
		tk2dSpriteAnimationClip clip = _Animator.Library.GetClipByName(animClipName);
		if (clip == null)
			return;
		
		clip.wrapMode = wrapMode;
		// Playback rate is the clip's fps times speed: a 12 fps clip at speed 1.5 plays at 18 fps.
		_Animator.Play(clip, 0.0f, clip.fps * speed);
		_Animator.Sprite.FlipX = (rot == 1 || rot == 2);
	}
	
	public void StopAnim()
	{
		_Animator.Stop();
	}
	
	public void UpdateAnim(float deltaTime)
	{
		_Animator.UpdateAnimation(deltaTime);
	}
	
	public float GetCurAnimClipFps()
	{
		return _Animator.ClipFps;
	}
	
	public int GetCurAnimClipLength()
	{
		return _Animator.CurrentClip.frames.Length;
	}
	
	/// <summary>
	/// Returns the first frame tagged with the event, or -1 when there is no current clip or no
	/// frame has that tag.
	/// </summary>
	public int GetCurAnimClipFrameByEventName(string eventName)
	{
		tk2dSpriteAnimationClip clip = _Animator.CurrentClip;
		if (clip != null)
		{
			for (int i = 0; i < clip.frames.Length; ++i)
			{
				if (clip.frames[i].eventInfo.Equals(eventName))
				{
					return i;
				}
			}
		}
		return -1;
	}
	
	public bool HasAnimClip(string animName)
	{
		tk2dSpriteAnimationClip clip = _Animator.GetClipByName(animName);
		return (clip != null);
	}
	
	public void SetAnimEventHandler(Action<tk2dSpriteAnimator, tk2dSpriteAnimationClip, int> animEventTriggered,
		Action<tk2dSpriteAnimator, tk2dSpriteAnimationClip> animCompleted)
	{
		_Animator.AnimationEventTriggered = animEventTriggered;
		_Animator.AnimationCompleted = animCompleted;
	}
	
	public void ClearAnimEventHandler()
	{
		_Animator.AnimationEventTriggered = null;
		_Animator.AnimationCompleted = null;
	}
	
	public void SetSortingOrder(int order)
	{
		_Animator.Sprite.SortingOrder = order;
		_ShadowSprite.SortingOrder = order;
	}
	
	public void ShowShadow(bool bShow)
	{
		_Shadow.gameObject.SetActive(bShow);
	}
	
	private void AttachCharEffect()
	{
		DetachCharEffect();
		
		if (_OwnerChar.CharInfo.EffectName.Length > 0)
		{
			_CharEffect = ZBEffectManager.Instance.PlayEffect(
				_OwnerChar.CharInfo.EffectName, true, _OwnerChar.gameObject);
		}
	}
	
	private void DetachCharEffect()
	{
		if (_CharEffect != null)
		{
			_CharEffect.Stop();
			_CharEffect = null;
		}
	}
	
	public void AttachSkillLvlEffect()
	{
		DetachSkillLvlEffect();
		
		// Below skill level 2 no aura is shown; level 2 maps to row 0 and level 3 to row 1.
		if (_OwnerChar.CharInfo.SkillLevel < 2)
			return;
		
		int skillLevelIndex = _OwnerChar.CharInfo.SkillLevel - 2;
		int sizeRatingIndex = (int)_OwnerChar.CharInfo.SizeRating;
		string skillLevelFxName = SKILL_LVL_FX_NAME[skillLevelIndex, sizeRatingIndex];
		_SkillLvlEffect = ZBEffectManager.Instance.PlayEffect(skillLevelFxName,
		                                                      true, _OwnerChar.gameObject);
	}
	
	public void DetachSkillLvlEffect()
	{
		if (_SkillLvlEffect != null)
		{
			_SkillLvlEffect.Stop();
			_SkillLvlEffect = null;
		}
	}
	
	private void AttachHpBar()
	{
		ZBPooledObject pooledHpBar = ZBObjectPool.SpawnObject("DummyHpBar");
		if (pooledHpBar == null)
		{
			return;
		}
		
		_HPBar = pooledHpBar.gameObject.GetComponent<ZBDummyHpBar>();
		_HPBar.Parent = _Trans;
		_HPBar.Scale = 1.0f;
		_HPBar.Rotation = Quaternion.identity;
		// The bar is placed 0.3 units above the sprite's height, relative to the avatar.
		_HPBar.Position = new Vector2(0, _Bounds.size.y + 0.3f);
	}
	
	public void DetachHpBar()
	{
		if (_HPBar != null)
		{
			_HPBar.DestroySelf();
			_HPBar = null;
		}
	}
	
	public void UpdateHpBar()
	{
		if (_HPBar != null)
		{
			// A MaxHP of zero shows an empty bar instead of dividing by zero.
			float hpRate = _OwnerChar.CharAbility.MaxHP > 0.0f ? 
				_OwnerChar.CharAbility.HP / _OwnerChar.CharAbility.MaxHP : 0.0f;
			_HPBar.SetValue(hpRate);
		}
	}
	
	public void AttachBalloon(int type, string balloonText, float delay, bool bForcedly = false)
	{
		// The cooldown counts from when the last balloon was destroyed, which OnBalloonDestroy
		// records; a forced call skips it.
		if (!bForcedly)
		{
			// Only one balloon show up at once
			float timeDiff = Time.time - _LastBalloonTime;
			if (timeDiff < ZBGameDef.CHAR_BALLOON_COOL_TIME)
				return;
		}
		
		if (_Balloon != null && _Balloon.BalloonType == type)
		{
			// A balloon of the same type is refreshed in place with new text and a random duration
			// of 2 to 4 seconds, instead of being replaced.
			_Balloon.ResetBalloonInfo(type, balloonText, UnityEngine.Random.Range(2.0f, 4.0f));
			return;
		}
		
		DetachBalloon();
		
		_Balloon = ZBBalloonManager.Instance.GetBalloon(type);
		if (_Balloon == null)
			return;
		
			_OwnerChar.OwnerWorld.AttachZBObj(_Balloon, Vector2.zero);
		// The balloon is offset 0.5 units above the sprite's height, following the owner
		// character.
		Vector2 offset = new Vector2(0, _Bounds.size.y + 0.5f);
		_Balloon.ResetBalloon(type, balloonText, delay, _OwnerChar, offset);
		// This callback clears the reference and starts the cooldown when the balloon ends.
		_Balloon.OnBallonDestroy = OnBalloonDestroy;
	}
	
	public void DetachBalloon()
	{
		/*
		 * Don't call ZBBalloonManager.Instance.BalloonDestroyed here
		 * Since balloon will be disposed after timer event expired
		 */
		if (_Balloon != null)
		{
			_Balloon.DestroySelf();
			_Balloon = null;
		}
	}
	
	private void OnBalloonDestroy()
	{
		// This only acts while the balloon is still referenced, so the manager notice and cooldown
		// stamp happen once per balloon.
		if (_Balloon != null)
		{
			ZBBalloonManager.Instance.BalloonDestroyed();
			_Balloon = null;
			_LastBalloonTime = Time.time;
		}
	}
	
	/// <summary>
	/// Must be started as a coroutine. About half the time it plays a blood effect and spawns a
	/// blood decal within 2 units; in every case the sprite is tinted red for 0.1 seconds and then
	/// reset to white.
	/// </summary>
	public IEnumerator PlayDamageEffect()
	{
		// Play blood effect
		if (UnityEngine.Random.value > 0.5f)
		{
			ZBEffectManager.Instance.PlayEffect("Blood_effect", false, _OwnerChar.Position3);
			
			Vector2 bloodPos = ZBWorld.GetRandomAroundPos(_OwnerChar.Position, 2.0f);
			ZBDummyBlood blood = _OwnerChar.OwnerWorld.SpawnDummyObj("DummyBlood", bloodPos) as ZBDummyBlood;
			if (blood != null)
			{
				blood.ResetSprite();
			}
		}
		
		_Animator.Sprite.color = Color.red;
		yield return new WaitForSeconds(0.1f);
		_Animator.Sprite.color = Color.white;
	}
}
