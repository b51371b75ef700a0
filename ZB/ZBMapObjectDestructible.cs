/*
 * Gives a map object hit points that fall as it takes damage. Each hit makes it flash red, and
 * when its HP reaches zero it asks the owning world to kill it. On death it can switch to a
 * destroyed sprite, plays an explosion sound, starts staggered explosion and fire effects at
 * random nearby points, and damages humans within a range. Awake stores the starting HP as the
 * maximum that TakeRateDamage scales from. CreateZBCollider builds a single or compound collider
 * from ZBColliderEdit components, or from the sprite bounds if there are none.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[AddComponentMenu("Zombie/Object/ZBMapObjectDestructible")]
public class ZBMapObjectDestructible : ZBMapObject
{
    /// <summary>
    /// Starting hit points, which Awake copies into _MaxHP before any damage lowers them.
    /// </summary>
    [SerializeField]
    private float _HP = 100;

    [SerializeField]
    private int _GoldCount = 1;

    /// <summary>
    /// Sprite that Died switches to; an empty name leaves the current sprite in place.
    /// </summary>
    [SerializeField]
    private string _DestructedSpriteName = string.Empty;

    /// <summary>
    /// Damage given to each human in range on death; a value of zero or less, or a range of zero or
    /// less, turns the area damage off.
    /// </summary>
    [SerializeField]
    private float _Damage = 0;

    [SerializeField]
    private float _DamageRange = 2f;

    /// <summary>
    /// Full HP taken in Awake, used by TakeRateDamage so that rates scale from full health and not
    /// from the HP that remains.
    /// </summary>
    private float _MaxHP;

    /// <summary>
    /// The tk2dSprite on the same GameObject, used for sorting order, the red flash and the
    /// destroyed sprite.
    /// </summary>
    private tk2dSprite _Sprite;

    //------------------------------------------------------------------------------
    public override bool Destructible
    {
        get { return true; }
    }
    //------------------------------------------------------------------------------
    public int GoldCount
    {
        get { return _GoldCount; }
    }
    //------------------------------------------------------------------------------
    protected override void Awake()
    {
        base.Awake();

        // This must be fetched before SetSortingOrder, which reads _Sprite.
        _Sprite = GetComponent<tk2dSprite>();

        _MaxHP = _HP;

        SetSortingOrder(ZBGameDef.SORT_ORDER_GAME_OBJ);
    }
    //------------------------------------------------------------------------------
    protected override void CreateZBCollider()
    {
        ZBColliderEdit[] colliderEdits = GetComponents<ZBColliderEdit>();

        //콜리젼이 여러개면 콤플렉스 콜리젼객체를 만든다
        if (colliderEdits.Length > 1)
        {
            // Each edit component adds one circular sub-collider with its own center and radius,
            // and UpdateCollider runs only after all of them are added.
            ZBComplexCollider collider = new ZBComplexCollider(this);
            _ColliderZB = collider;

            for (int i = 0; i < colliderEdits.Length; ++i)
                collider.AddSubCollider(colliderEdits[i].Center, colliderEdits[i].Radius);

            collider.UpdateCollider();
        }
        else
        {
            _ColliderZB = new ZBCollider(this);

            // A single edit component gives the exact center and radius to use.
            if (colliderEdits.Length == 1)
            {
                _ColliderZB.Center = colliderEdits[0].Center;
                _ColliderZB.Radius = colliderEdits[0].Radius;
            }
            else
            {
                // With no edit components, a circle is built from the sprite bounds using half the
                // smaller side; bounds 4 by 2 give a radius of 1 at the bounds center.
                Bounds bound = GetComponent<tk2dSprite>().GetBounds();

                _ColliderZB.Center = new Vector2(bound.center.x, bound.center.y);
                _ColliderZB.Radius = Mathf.Min(bound.size.x, bound.size.y) * 0.5f;
            }                
        }

        // The edit components are removed only while playing, so in the editor they stay editable;
        // their values are already copied into the collider by this point.
        if (Application.isPlaying == true)
        {
            for (int i = 0; i < colliderEdits.Length; ++i)
                Destroy(colliderEdits[i]);
        }            
    }
    //------------------------------------------------------------------------------
    void SetSortingOrder(int order)
    {
        _Sprite.SortingOrder = order;
    }
    //------------------------------------------------------------------------------
    public override void TakeDamage(ZBWorldObj attacker, int attackType, float damage)
    {
        // Once the object is no longer alive, hits have no effect at all: no flash, no HP change
        // and no second kill request.
        if (IsAlive == false)
            return;

        base.TakeDamage(attacker, attackType, damage);

        StartCoroutine(PlayDamageEffect());

        PlayDamageSound();

        // HP is not clamped, so 30 HP hit for 50 becomes -20, which still passes the check below.
        _HP -= damage;

        if (_HP <= 0)
            _OwnerWorld.KillObject(this);
    }
    //------------------------------------------------------------------------------
    public override void TakeRateDamage(ZBWorldObj attacker, int attackType, float damageRate)
    {
        // The rate is a fraction of full HP, so with 100 max HP a rate of 0.5 deals 50 on every
        // call and two calls kill.
        float damage = _MaxHP * damageRate;

        TakeDamage(attacker, attackType, damage);
    }
    //------------------------------------------------------------------------------
    IEnumerator PlayDamageEffect()
    {
        // Tints the sprite red for 0.1 s and then sets it to white, not back to whatever color it
        // had before.
        _Sprite.color = Color.red;

        yield return new WaitForSeconds(0.1f);

        _Sprite.color = Color.white;
    }
    //------------------------------------------------------------------------------
    IEnumerator PlayExplosionEffect()
    {
        // The integer Random.Range excludes its upper bound, so this plays 2 or 3 explosions.
        int count = Random.Range(2, 4);

        for (int i = 0; i < count; ++i)
        {
            Vector3 effPos = Position3 + (Vector3)ZBWorld.GetRandomAroundPos(Vector2.zero, 3);

            ZBEffectManager.Instance.PlayEffect("Back_EF_Explosion", false, effPos);

            // The explosions are spread 0.2 to 0.6 s apart.
            yield return new WaitForSeconds(Random.Range(0.2f, 0.6f));
        }
    }
    //------------------------------------------------------------------------------
    IEnumerator PlayDestroyEffect()
    {
        // Fires start half a second after death, so they follow the first explosion.
        yield return new WaitForSeconds(0.5f);

        int count = Random.Range(2, 4);

        for (int i = 0; i < count; ++i)
        {
            Vector3 effPos = Position3 + (Vector3)ZBWorld.GetRandomAroundPos(Vector2.zero, 3);

            ZBEffectManager.Instance.PlayEffect("Back_EF_Fire", true, effPos);

            // Each fire is 0.5 to 1.5 s after the one before it; there are 2 or 3 in all.
            yield return new WaitForSeconds(Random.Range(0.5f, 1.5f));
        }
    }
    //------------------------------------------------------------------------------
    void PlayDamageSound()
    {

    }
    //------------------------------------------------------------------------------
    void GiveDamage()
    {
        if (_Damage <= 0 || _DamageRange <= 0)
            return;

        // A fresh list is filled by the world with the objects near this one that match
        // ZBWorld.HUMAN.
        List<ZBGameObject> objList = new List<ZBGameObject>();
        _OwnerWorld.GetObjectsInRange(this, _DamageRange, ZBWorld.HUMAN, objList);

        for (int i = 0; i < objList.Count; ++i)
            objList[i].TakeDamage(_WorldObj, 0, _Damage);
    }
    //------------------------------------------------------------------------------
    public override void Died()
    {
        base.Died();

        // An empty name keeps the intact sprite.
        if (_DestructedSpriteName.Length > 0)
            _Sprite.SetSprite(_DestructedSpriteName);

        ZBSingletonObj<ZBSoundManager>.Instance.PlayGameSound("Explo_Car01");

        // Both coroutines start at the same time; the fire coroutine adds its own 0.5 s delay.
        StartCoroutine(PlayExplosionEffect());

        StartCoroutine(PlayDestroyEffect());

        // The area damage lands at once, at the moment of death, not timed with the visual
        // effects.
        GiveDamage();
    }
    //------------------------------------------------------------------------------
    public override void DestroySelf()
    {

    }
}
