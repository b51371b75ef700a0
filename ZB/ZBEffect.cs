/*
 * Pooled effect that can follow a target: Play records the effect's current local position as an
 * offset, and Update keeps it at the target's localPosition plus that offset. LateUpdate stops it
 * once the target goes inactive, and Stop returns it to ZBObjectPool. The _bDead flag is cleared
 * by Spawned and set by Stop or Despawned, which keeps Stop from despawning twice in one lifetime.
 */
using UnityEngine;

public class ZBEffect : ZBPooledObject
{
	protected Transform _Trans;
	protected Transform _TargetTrans;
	/// <summary>
	/// Offset from the target, captured by InitPos from wherever the effect sits when Play is
	/// called.
	/// </summary>
	protected Vector3 _LocalPos;
	
	[SerializeField]
	[HideInInspector]
	protected int _DefSortingOrder;
	public int DefSortingOrder { set { _DefSortingOrder = value; } }
	
	protected bool _bIgnoreTimeScale = false;
	protected float _PlayStartTime = 0;
	protected bool _bLoop = false;
	protected bool _bDead = false;
	
	public GameObject TargetObj { set { _TargetTrans = (value != null)? value.transform : null; } }
	
	protected float CurFxTime { get { return _bIgnoreTimeScale? ZBRealTime.time : Time.time; } }
	
	protected virtual void Awake()
	{
		_Trans = transform;	
	}
	
	protected virtual void Start()
	{
	}
	
	protected virtual void Update()
	{
		if(_TargetTrans != null)
		{
			_Trans.localPosition = _TargetTrans.localPosition + _LocalPos;
		}
	}
	
	protected virtual void LateUpdate()
	{
		if(_TargetTrans != null)
		{
			if(_TargetTrans.gameObject.activeSelf == false)
			{
				_TargetTrans = null;
				Stop();
			}
		}
	}
	
	public override void Spawned()
	{
		base.Spawned();
		
		// A target set before spawning is dropped here, so assign TargetObj after Spawned.
		_TargetTrans = null;
		_bDead = false;
	}
	
	public override void Despawned()
	{
		// Set first so any Stop arriving during or after despawn does nothing.
		_bDead = true;
		_TargetTrans = null;
		
		base.Despawned();
	}
	
	
	void InitPos()
	{
		_LocalPos = _Trans.localPosition;
		if(_TargetTrans != null)
		{
			_Trans.localPosition = _TargetTrans.localPosition + _LocalPos;
		}
	}
	
	public virtual void Play(bool bLoop, bool bIgnoreTimeScale, float param1, float param2)
	{
		_bLoop = bLoop;
		_bIgnoreTimeScale = bIgnoreTimeScale;
		
		InitPos();
		
		_PlayStartTime = CurFxTime;
	}
	
	public virtual void Stop()
	{
		if(_bDead == false)
		{
			_bDead = true;
			DestroySelf();
		}
	}
	
	public virtual void DestroySelf()
	{
		DestroySelfInner();	
	}
	
	protected void DestroySelfInner()
	{
		ZBObjectPool.DespawnObject(this);
	}
}
