using UnityEngine;

/// <summary>
/// Base class for ZBFSM states; StateName and Priority are set by RegisterState.
/// </summary>
public abstract class ZBState
{
    protected int _Priority;                    // 상태의 우선순위

    protected float _EnterTime;                 // 상태 진입 타이밍

    protected bool _bInState;                   // 상태 진입 여부

    protected string _StateName = string.Empty; // 스테이트 이름

    public string StateName { 
		get { return _StateName; }
		set { _StateName = value; }
	}
	
    public int Priority {
        get { return _Priority; }
        set { _Priority = value; }
    }
    public float EnterTime {
        get { return _EnterTime; }
    }
	
    /// <summary>
    /// Returning false refuses entry, and ZBFSM then switches to its empty state.
    /// </summary>
    public virtual bool OnPreEnter(ZBState prevState, object param1, object param2) {

        return true;
    }

    public virtual void OnEnter(ZBState prevState, object param1, object param2) {

        // Overrides must call base so that EnterTime and the in-state flag stay correct.
        _EnterTime = Time.time;
        _bInState = true;
    }

    public virtual void OnReEnter(object param1, object param2) {
    }
	
    //상태에서 빠져나올 때 불려 질 함수
    public virtual void OnExit(ZBState nextState) {

        _bInState = false;
    }

    /// <summary>
    /// Called once for every registered state by ZBFSM.Start, whether or not the state is active.
    /// </summary>
    public virtual void Start() {
    }

    //상태가 돌아가고 있을 때 불려지는 함수
    public virtual void Update() {
    }

    public virtual void LateUpdate(){
    }
}
