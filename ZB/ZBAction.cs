/// <summary>
/// Base for named per-frame actions: overridable Start, Update and LateUpdate hooks plus an active
/// flag.
/// </summary>
public abstract class ZBAction {
	protected bool		_bActive;
	
	protected ZBAction() {
	}
	
	public virtual void Start() {
	}
	
	public virtual void Update() {
	}
	
	public virtual void LateUpdate() {
	}
	
	public bool IsActive() {
		return _bActive;
	}
	
	public void SetActive(bool bActive) {
		_bActive = bActive;
	}
}
