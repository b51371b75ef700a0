/*
 * Base for events placed on a map and driven by a ZBSimpleFSM: Awake finds the ZBMap on the parent
 * and calls RegisterAllStates, where subclasses register their states and pick a start state, and
 * Update advances the machine each frame.
 */
using UnityEngine;

public abstract class ZBMapEvent : MonoBehaviour
{
    protected ZBMap _OwnerMap;
    private ZBSimpleFSM _FSM;

    protected virtual void Awake()
    {
        _OwnerMap = transform.parent.GetComponent<ZBMap>();
        _FSM = new ZBSimpleFSM();
        RegisterAllStates();
    }

    protected virtual void Update()
    {
        _FSM.Update();
    }

    protected virtual void LateUpdate()
    {
    }

    protected void RegisterState(string stateName, ZBSimpleFSM.State state, int priority)
    {
        _FSM.RegisterState(stateName, state, priority);
    }

    /// <summary>
    /// Runs inside base Awake, before any code a subclass puts after its base.Awake call.
    /// </summary>
    protected virtual void RegisterAllStates()
    {
    }

    protected void SetStartState(string stateName)
    {
        _FSM.SetStartState(stateName);
    }

    protected void GotoState(string stateName, object param1, object param2)
    {
        _FSM.ChangeState(stateName, param1, param2);
    }

    protected void GotoState(string stateName)
    {
        GotoState(stateName, null, null);
    }
}
