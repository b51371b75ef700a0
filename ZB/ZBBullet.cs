/*
 * Runs a pooled projectile from spawn to death. The pool's spawn hook resets it, then
 * ResetBulletInfo loads a ZBBulletInfo, picks a move delegate and a hit delegate from its types,
 * sets the collider, model and trail effect, and enters Move. While in Move, Update steps the
 * bullet and kills it once it leaves the map or reaches its destination. A hit on a valid object
 * not owned by its shooter applies the hit delegate and plays a scattered destroy effect. It then
 * kills the bullet unless the info allows penetration.
 */
using UnityEngine;

public class ZBBullet : ZBGameObject
{
	protected enum EState
	{
		Init,
		Move,
		MoveEnd,
	}
	
	
	private ZBPooledObject			_PooledObject;
	
	
	protected ZBBulletInfo			_BulletInfo;
	
	protected ZBWorldObj			_Owner;
	protected float					_DamageVal;
	
	protected Vector2				_MoveDir;							// 이동 방향
	protected float					_MoveSpeed;							// 이동 속도
	
	protected bool					_bToDest;							// 목표 위치로 이동
	protected Vector2				_DestPos;							// 목표 위치
	
	private ZBEffect				_BulletEffect;
	
	protected EState				_State		= EState.Init;
	
	
	/// <summary>
	/// Both are set to the no-op Move_Unknown and Give_Unknown on spawn and despawn, so a bullet
	/// without info neither moves nor affects what it hits.
	/// </summary>
	private System.Action			_MoveInner;
	private System.Action<ZBGameObject>	_GiveDamageInner;
	
	
	public override Vector2 Position
	{
		set
		{
			// Z=Y
			this._Trans.localPosition	= new Vector3(value.x, value.y, ZBWorld.CalcZ(value.y) * ZBGameDef.BULLET_Z_SCALE_FACTOR + ZBGameDef.BULLET_Z);
		}
	}
	
	
	public ZBBulletInfo BulletInfo
	{
		get	{	return this._BulletInfo;	}
	}
	
	
	protected virtual void AttachModel() {}
	
	
	/// <summary>
	/// _Owner is created before InitPooledObject hooks ResetObject, which calls _Owner.Init() on
	/// every spawn.
	/// </summary>
	protected override void Awake()
	{
		base.Awake();
		
		this._Owner	= new ZBWorldObj();
		
		this.InitPooledObject();
	}
	
	protected override void Update()
	{
		base.Update();
		
		if (this._State == EState.Move)
			this.Move();
	}
	
	
	
	private void InitPooledObject()
	{
		this._PooledObject			= base.GetComponent<ZBPooledObject>();
		this._PooledObject.OnSpawn	= this.ResetObject;
		this._PooledObject.OnDespawn	= this.ClearObject;
	}
	
	protected override void ResetObject()
	{
		base.ResetObject();
		
		this._BulletInfo		= null;
		this._Owner.Init();
		this._DamageVal			= 0f;
		this._MoveDir			= Vector2.zero;
		this._MoveSpeed			= 0f;
		this._bToDest			= false;
		this._DestPos			= Vector2.zero;
		
		this._MoveInner			= this.Move_Unknown;
		this._GiveDamageInner		= this.Give_Unknown;
		
		this._BulletEffect		= null;

		this._State				= EState.Init;
	}
	
	protected override void ClearObject()
	{
		this.StopBulletEffect();
		
		this._BulletInfo		= null;
		this._Owner.Init();
		
		this._MoveInner			= this.Move_Unknown;
		this._GiveDamageInner		= this.Give_Unknown;

		this._State				= EState.Init;
		
		base.ClearObject();
	}
	
	public override void DestroySelf()
	{
		ZBObjectPool.DespawnObject(this._PooledObject);
	}
	
	
	private void SetColliderInfo(Vector2 center, float radius)
	{
		this._ColliderZB.Center	= center;
		this._ColliderZB.Radius	= radius;
	}
	
	
	/// <summary>
	/// Call after the bullet has been placed, since the destination is measured from the current
	/// Position. The direction is normalized, so speed alone sets units per second. A moveDist of 0
	/// or less sets no destination, and the bullet flies until it leaves the map or is killed.
	/// Example: at (0,0) with dir (3,4) and moveDist 10, _MoveDir is (0.6,0.8) and _DestPos is
	/// (6,8).
	/// </summary>
	public void ResetBulletInfo(ZBBulletInfo bi, ZBGameObject owner, ZBGameObject target, float damage, Vector2 dir, float speed, float moveDist)
	{
		this._BulletInfo	= bi;
		
		this._DamageVal		= damage;
		this._MoveDir		= dir.normalized;
		this._MoveSpeed		= speed;
		
		this._bToDest		= (moveDist > 0f) ? true : false;
		if (this._bToDest)
			this._DestPos	= this.Position + (this._MoveDir * moveDist);
			

		// owner World Object copy
		if (owner != null)
			this._Owner.Copy(owner.WorldObj);


		// move work
		switch (this._BulletInfo.MoveType)
		{
		// Only Straight has a mover; any other move type leaves the bullet where it was placed.
		case EBulletMoveType.Straight:
			this._MoveInner		= this.Move_Straight;
			break;
		
		default:
			this._MoveInner		= this.Move_Unknown;
			break;
		}


		// Give Type
		switch (this._BulletInfo.DamageType)
		{
		case EBulletDmgType.Damage:
			this._GiveDamageInner	= this.Give_Damage;
			break;
		
		case EBulletDmgType.Heal:
			this._GiveDamageInner	= this.Give_Heal;
			break;
		
		default:
			this._GiveDamageInner	= this.Give_Unknown;
			break;
		}


		// 방향을 바라보게 회전
		if (this._BulletInfo.bRotToDir)
			this.RotateFromDir(this._MoveDir);

		// 충돌 정보 설정
		this.SetColliderInfo(this._BulletInfo.CollCenter, this._BulletInfo.CollRadius);

		
		// Attach Model
		this.AttachModel();

		
		// Bullet Effect
		this.PlayBulletEffect();
		
		
		// 상태 변경
		this._State	= EState.Move;
	}
	
	/// <summary>
	/// Treats +Y as the sprite's forward axis; dir (1,0) gives a -90 degree turn about Z.
	/// </summary>
	private void RotateFromDir(Vector2 dir)
	{
		Quaternion rot	= Quaternion.FromToRotation(new Vector2(0f, 1f), dir);	// forward axis, target dir
		this._Trans.localRotation	= rot;
	}
		
	/// <summary>
	/// The step comes first, then the map check with a margin of 1, then the arrival test; each
	/// kill returns so nothing else runs for that bullet this frame.
	/// </summary>
	private void Move()
	{
		// 이동
		this._MoveInner();		

		// 맵안에 있는지 확인
		if (!this._OwnerWorld.Map.IsInMapRect(this.Position, 1f))	// 임계치
		{
			this._OwnerWorld.KillObject(this);
			return;
		}

		// 위치 도달 체크
		if (this._bToDest && this.ReachThresholdTest(this.Position, this._DestPos, this._MoveDir, ZBGameDef.REACH_THRESHOLD_SQ))	// 임계치 0.5^2
		{
			this.ReachedDestPos();
			return;
		}
	}
	
	/// <summary>
	/// Arrival means being within the threshold or having passed the target, which shows as the
	/// direction to the target opposing moveDir. With moveDir (1,0) and target (5,0): at (4.8,0)
	/// the squared distance 0.04 passes a 0.25 threshold. At (6,0) the squared distance 1 fails,
	/// but (-1,0)·(1,0) = -1 &lt; 0, so a bullet that overshoots in one frame still stops.
	/// </summary>
	private bool ReachThresholdTest(Vector2 curPos, Vector2 targetPos, Vector2 moveDir, float thresholdSq)
	{
		// 거리 체크
		Vector2 toTarget	= targetPos - curPos;
		if (toTarget.sqrMagnitude < thresholdSq)
			return true;
		
		// 방향 체크
		toTarget.Normalize();
		if (Vector2.Dot(toTarget, moveDir) < 0f)
			return true;
		
		// 도착이 아니다
		return false;
	}
	
	
	/// <summary>
	/// MoveEnd is set first so Update stops moving the bullet even when an override delays the
	/// kill.
	/// </summary>
	protected virtual void ReachedDestPos()
	{
		// 상태 변환
		this._State	= EState.MoveEnd;
		
		this._OwnerWorld.KillObject(this);
	}
	
	
	public override void OnCollideWith(ZBGameObject other)
	{
		if (!this.IsAlive)
			return;

		// 유효한 목표인지 확인
		if (!ZBWorld.IsValidGameObj(other)
		 || ZBWorld.IsSameWorldObj(other.WorldObj, this._Owner))
			return;

		
		// 피해/회복 부여
		this._GiveDamageInner(other);

		
		// 파괴 연출
		this.PlayDestroyEffect(other.Position3 + (Vector3)other.ColliderZB.Center);

		
		// 관통 확인
		if (!this._BulletInfo.bPenetrate)
			this._OwnerWorld.KillObject(this);
	}
	
	
	public void KillSelf()
	{
		if (!this.IsAlive)
			return;
		
		this.PlayDestroyEffect(this.Position3 + (Vector3)this.ColliderZB.Center);
			
		this._OwnerWorld.KillObject(this);
	}
	
	private void PlayDestroyEffect(Vector3 pos)
	{
		// 파괴 효과
		Vector3 effectPos	= pos + (Vector3)ZBWorld.GetRandomAroundPos(Vector2.zero, 2f);
		ZBEffectManager.Instance.PlayEffect(this._BulletInfo.DestroyFxName, false, effectPos);
	}


	private void PlayBulletEffect()
	{
		if (this._BulletEffect != null)
			return;


		if (this._BulletInfo.BulletFxName.Length > 0)
			this._BulletEffect	= ZBEffectManager.Instance.PlayEffect(this._BulletInfo.BulletFxName, true, gameObject);
	}

	private void StopBulletEffect()
	{
		if (this._BulletEffect != null)
		{
			this._BulletEffect.Stop();
			this._BulletEffect = null;
		}
	}
	
	
	
	#region Move Methods
	private void Move_Unknown()		{}

	/// <summary>
	/// At speed 10 and a 0.02 s frame this moves 0.2 units along _MoveDir.
	/// </summary>
	private void Move_Straight()
	{
		this.Position = this.Position + (this._MoveDir * this._MoveSpeed) * Time.deltaTime;
	}
	#endregion // Move Methods
	
	
	
	#region Give Methods
	private void Give_Unknown(ZBGameObject other)	{}
	
	/// <summary>
	/// DamageValType 0 deals _DamageVal as a flat amount, and 1 passes it as a percentage turned
	/// into a fraction (25 becomes 0.25). Any other value deals nothing, but the buff below is
	/// still applied.
	/// </summary>
	private void Give_Damage(ZBGameObject other)
	{
		if (this._BulletInfo.DamageValType == 0) {
			other.TakeDamage(this._Owner, 0, this._DamageVal);
		}
		else if (this._BulletInfo.DamageValType == 1) {
			other.TakeRateDamage(this._Owner, 0, this._DamageVal * 0.01f);
		}
		
		
		// 디버프 부여
		if (this._BulletInfo.DamageSubType == EBulletDmgSubType.Buff)
			other.TakeBuff(this._Owner, this._BulletInfo.Param1.IntVal, this._BulletInfo.Param2.FloatVal, this._BulletInfo.Param3.FloatVal, this._BulletInfo.Param4.FloatVal, this._DamageVal);
	}
	
	private void Give_Heal(ZBGameObject other)
	{
		other.TakeHeal(this._Owner, this._DamageVal);
	}
	#endregion // Give Methods
}
