/*
 * Holds one buff's state: a fixed ID given at construction, plus a value, active flag, activation
 * count, start time, duration and deprecated flag, all set from outside through properties. The
 * virtual hooks let subclasses react to activation, reactivation, removal, decrease and per-frame
 * updates. The base class only keeps the count.
 */
using UnityEngine;

public class ZBBuff {
	protected int		_BuffID;
	protected float		_BuffVal;
	protected bool		_bActive;
	protected int		_ActiveCount;
	protected float		_StartTime;
	protected float		_Duration;
	protected bool		_bDeprecated;

	public ZBBuff(int buffID) {
		_BuffID = buffID;
	}

	public int BuffID {
		get {
			return _BuffID;
		}
	}
	
	public float BuffVal {
		get {
			return _BuffVal;
		}
		set {
			_BuffVal = value;
		}
	}
	
	public bool Active {
		get {
			return _bActive;
		}
		set {
			_bActive = value;
		}
	}
	
	public int	ActiveCount {
		get {
			return _ActiveCount;
		}
		set {
			_ActiveCount = value;
		}
	}
	
	public float StartTime {
		get {
			return _StartTime;
		}
		set {
			_StartTime = value;
		}
	}
	
	public float Duration {
		get {
			return _Duration;
		}
		set {
			_Duration = value;
		}
	}
	
	public bool Deprecated {
		get {
			return _bDeprecated;
		}
		set {
			_bDeprecated = value;
		}
	}
	
	/// <summary>
	/// First activation resets the count to 1; each later Reactivated call adds one.
	/// </summary>
	public virtual void Activated(float param1, float param2) {
		_ActiveCount = 1;
	}
	
	public virtual void Reactivated(float param1, float param2) {
		++_ActiveCount;
	}
	
	public virtual void Removed() {
	}

	public virtual void Decrease(int param) {
	}
	
	public virtual void Update() {
	}
}
