/*
 * Runs a priority-aware state machine over ZBState subclasses registered by name. ChangeState only
 * queues a pending target, and it keeps the higher-priority request unless the call is forced. The
 * queued change is applied at the start of the next Update, or at once by SetStartState. Applying
 * it calls OnExit on the old state and lets the new state veto itself through OnPreEnter, which
 * falls back to the empty state; OnEnter then runs on whichever state became current, and a
 * request for the current state gets OnReEnter instead. Register states first, then set the start
 * state, then drive Update and LateUpdate each frame.
 */
using UnityEngine;
using System.Collections.Generic;

public class ZBFSM<T> where T : ZBState, new()
{
    // 바꾸려는 상태
    struct NextStateInfo{

        public T State;
        public object Param1;
        public object Param2;
    }

    T _CurrentState;
    T _EmptyState;

    Dictionary<string, T> _StateDic = new Dictionary<string, T>();
    NextStateInfo _NextStateInfo = new NextStateInfo();

    public ZBFSM(){

        _EmptyState = new T();
        // Starts in the empty state, so Update and LateUpdate have a state to call before any
        // change.
        _CurrentState = _EmptyState;

        ClearNextStateInfo();
    }

    public T CurrentState{

        get { return _CurrentState; }
    }

	// priority가 높을수록 상위 우선순위! (최고는 Int32 max)
    public void RegisterState(string stateName, T state, int priority){

        if (state == null){

            return;
        }

        // A name registered again replaces the earlier state.
        if (_StateDic.ContainsKey(stateName)){

            _StateDic.Remove(stateName);
        }

        _StateDic.Add(stateName, state);

        state.StateName = stateName;
        state.Priority = priority;
    }

    // 가장 하위 상태 지정
    public void SetEmptyState(T state){

        // Only the fallback changes; the current state stays whatever it was.
        _EmptyState = state;
    }
	
	// 시작 상태 지정.
    public void SetStartState(string stateName){

        ChangeState(stateName, null, null, true);
        CommitStateChange();
    }

    void ClearNextStateInfo(){

        _NextStateInfo.State = null;
        _NextStateInfo.Param1 = null;
        _NextStateInfo.Param2 = null;
    }
	
	// 상태변경 시작
    public void ChangeState(string stateName, object param1, object param2, bool bForcedly){

        T state = null;

        if (!_StateDic.TryGetValue(stateName, out state))
        {
            return;
        }

        // 우선순위 비교
        if (!bForcedly && _NextStateInfo.State != null && state.Priority < _NextStateInfo.State.Priority){
            return;
        }

        // Reached when the call is forced, when nothing is pending, or when this priority is at
        // least the pending one's: with pending 5, a request at 5 replaces it and one at 3 is
        // dropped unless forced.
        _NextStateInfo.State = state;
        _NextStateInfo.Param1 = param1;
        _NextStateInfo.Param2 = param2;
    }
	
	// 상태변경
    void CommitStateChange(){

        if (_NextStateInfo.State == null){
            return;
        }

        // 동일한 상태로 변경이면 상태 재 진입.
        if (_NextStateInfo.State == _CurrentState)
        {
            _CurrentState.OnReEnter(_NextStateInfo.Param1, _NextStateInfo.Param2);
            ClearNextStateInfo();
            return;
        }

		T prevState = _CurrentState;
        T nextState = _NextStateInfo.State;
        object param1 = _NextStateInfo.Param1;
        object param2 = _NextStateInfo.Param2;

        // NextState정보를 초기화 해주는 이유는 next state에 Start에서 
        // 바뀔 상태로 또 바꾸는 경우도 있으니깐.
        ClearNextStateInfo();
		
		if(prevState != null)
			prevState.OnExit(nextState);
		
		if ( nextState.OnPreEnter(prevState, param1, param2))
	        _CurrentState = nextState;
		else
			_CurrentState = _EmptyState;
		
        _CurrentState.OnEnter(prevState, param1, param2);
    }

    public void Start(){

        foreach (var stateNameAndState in _StateDic){

            stateNameAndState.Value.Start();
        }
    }

    public void Update(){

        //다음상태가 있다면
        if (_NextStateInfo.State != null)
        {
            //다음상태 진입전 재설정
            CommitStateChange();
        }

        _CurrentState.Update();
    }

    public void LateUpdate(){

        _CurrentState.LateUpdate();
    }
}
