/*
 * Runs a state machine whose states are bundles of optional begin, process and end delegates,
 * registered by name with a priority. ChangeState queues a target and keeps the higher-priority
 * request. Update applies the queued change, calling the old state's end handler and then the new
 * state's begin handler, and then runs the current process handler. Unlike ZBFSM, it has no forced
 * change, no veto before entering and no re-entry call.
 */
using UnityEngine;
using System.Collections.Generic;

public class ZBSimpleFSM {

    // 상태변경시 불려지는 핸들러
    public delegate void BeginStateHandler(State prevState, object param1, object param2);
    public delegate void EndStateHandler(State nextState);
    public delegate void ProcessStateHandler();

    public class State {

        public BeginStateHandler BeginState;
        public ProcessStateHandler ProcessState;
        public EndStateHandler EndState;
        public int Priority;

        public State(BeginStateHandler bsh, ProcessStateHandler psh, EndStateHandler esh) {
            BeginState = bsh;
            ProcessState = psh;
            EndState = esh;
        }
    }

    // 바꾸려는 상태
    struct NextStateInfo {

        public State NextState;
        public object Param1;
        public object Param2;
    }

    State _CurrentState;

    Dictionary<string, State> _StateDic = new Dictionary<string, State>();
    NextStateInfo _NextStateInfo = new NextStateInfo();

    /// <summary>
    /// Its handlers are all null, so Update does nothing until a real state is entered.
    /// </summary>
    State _EmptyState = new State(null, null, null);

    public ZBSimpleFSM() {

        _CurrentState = _EmptyState;

        ClearNextStateInfo();
    }

    public State CurrentState {

        get { return _CurrentState; }
    }

    // priority가 높을수록 상위 우선순위! (최고는 Int32 max)
    public void RegisterState(string stateName, State state, int priority) {

        if (state == null) {

            return;
        }

        if (_StateDic.ContainsKey(stateName)) {

            _StateDic.Remove(stateName);
        }

        _StateDic.Add(stateName, state);

        // Priority lives on the State object, so one State registered under two names keeps the
        // last priority given.
        state.Priority = priority;
    }

    // 시작 상태 지정.
    public void SetStartState(string stateName) {

        // Not forced: a pending request of higher priority queued earlier still wins over the
        // start state.
        ChangeState(stateName, null, null);
        CommitStateChange();
    }

    void ClearNextStateInfo() {

        _NextStateInfo.NextState = null;
        _NextStateInfo.Param1 = null;
        _NextStateInfo.Param2 = null;
    }

    // 상태변경 시작
    public void ChangeState(string stateName, object param1, object param2) {

        State state = null;

        if (!_StateDic.TryGetValue(stateName, out state)) {

            return;
        }

        // 우선순위 비교
        if (_NextStateInfo.NextState != null && state.Priority < _NextStateInfo.NextState.Priority) {
            return;
        }

        // Reached when nothing is pending or this priority is at least the pending one's: with
        // pending 5, a new 5 replaces it and a new 3 is dropped.
        _NextStateInfo.NextState = state;
        _NextStateInfo.Param1 = param1;
        _NextStateInfo.Param2 = param2;
    }

    // 상태변경
    void CommitStateChange() {

        if (_NextStateInfo.NextState == null) {
            return;
        }

        // 동일한 상태로 변경이면 스킵.
        if (_NextStateInfo.NextState == _CurrentState) {

            // A request for the current state is dropped along with its parameters, and no handler
            // is called.
            ClearNextStateInfo();
            return;
        }

        State prevState = _CurrentState;
        State nextState = _NextStateInfo.NextState;
        object param1 = _NextStateInfo.Param1;
        object param2 = _NextStateInfo.Param2;

        // NextState정보를 초기화 해주는 이유는 next state에 Begin에서 
        // 바뀔 상태로 또 바꾸는 경우도 있으니깐.
        ClearNextStateInfo();

        if (prevState != null && prevState.EndState != null) {
            prevState.EndState(nextState);
        }

        // The new state becomes current unconditionally once the end handler has run.
        _CurrentState = nextState;

        if (_CurrentState.BeginState != null) {
            _CurrentState.BeginState(prevState, param1, param2);
        }
    }

    public void Update() {

        //다음상태가 있다면
        if (_NextStateInfo.NextState != null) {
            //다음상태 진입전 재설정
            CommitStateChange();
        }

        if (_CurrentState != null && _CurrentState.ProcessState != null) {
            _CurrentState.ProcessState();
        }
    }
}
