/*
 * Follows the same flow as the raid boss event, with three differences: the warning shows
 * configurable name and description keys, no spawn message is broadcast, and no dialog appears.
 * The event ends at whichever comes first: five timer seconds after the spawn, or the callback
 * handed to the boss's roar at the destination. Ending closes the warning, resumes the world,
 * returns the boss to roaming and disables the component.
 */
using UnityEngine;

[AddComponentMenu("Zombie/Map/Event/ZBMapEventSpawnNormalBoss")]
public class ZBMapEventSpawnNormalBoss : ZBMapEvent
{
    [SerializeField]
    private ZBID.EHumanID _BossID = ZBID.EHumanID._260001;
    [SerializeField]
    private int _CharInfoIndex = 0;
    [SerializeField]
    private ZBEventPoint _SpawnPos = null;
    [SerializeField]
    private ZBEventPoint _DestPos = null;
    [SerializeField]
    private int _DeadHumanCount = 0;
    [SerializeField]
    private string _NameKey = "";
    [SerializeField]
    private string _DescKey = "";
    private ZBHuman _Boss;
    private ZBTimer _Timer;
    private bool _bDirectionEnd = false;

    protected override void Awake()
    {
        base.Awake();
        _Timer = new ZBTimer(ZBTimer.ETimeType.RealTime);
    }

    protected override void Update()
    {
        base.Update();
        _Timer.Update();
    }

    protected override void RegisterAllStates()
    {
        RegisterState("CheckCondition", new ZBSimpleFSM.State(null, Process_CheckCondition, null), 0);
        RegisterState("StartDirection", new ZBSimpleFSM.State(Begin_StartDirection, null, null), 0);
        RegisterState("EndDirection", new ZBSimpleFSM.State(Begin_EndDirection, null, null), 0);
        SetStartState("CheckCondition");
    }

    void Process_CheckCondition()
    {
        if (_OwnerMap.OwnerWorld == null || _OwnerMap.OwnerWorld.DeadCount[ZBWorld.HUMAN].val < _DeadHumanCount)
            return;

        GotoState("StartDirection");
    }

    void Begin_StartDirection(ZBSimpleFSM.State prevState, object param1, object param2)
    {
        _bDirectionEnd = false;
        ZBMessenger<ZBGameObject>.Broadcast(ZBMsgID.PAUSE_WORLD, null);
        _OwnerMap.OwnerWorld.OwnerGame.HUD.BossWarningPanel.WarnNormalBoss(_NameKey, _DescKey);

        SpawnBoss();
    }

    void SpawnBoss()
    {
        _Boss = _OwnerMap.OwnerWorld.OwnerGame.SpawnEventHuman((int)_BossID, _CharInfoIndex, _SpawnPos.Position);
        if (_Boss == null)
        {
            GotoState("EndDirection");
            return;
        }
        ZBHumanState_MoveTo.EnterParam enterParam = new ZBHumanState_MoveTo.EnterParam(_DestPos.Position, "Idle", BossReachedDestPos);
        _Boss.GotoState("_MoveTo", enterParam, null);

        // If the boss never reaches its destination, or the roar callback never fires, this still
        // ends the event after five seconds.
        _Timer.Set(5f, WaitForDirection);
    }

    void BossReachedDestPos(ZBCharacter ch)
    {
        // Hands OnRoarAnimEnd to the _Roar state; when it is invoked, the event ends, possibly
        // before the timer.
        ch.GotoState("_Roar", new System.Action(OnRoarAnimEnd), null);
    }

    void OnRoarAnimEnd()
    {
        GotoState("EndDirection");
    }

    void WaitForDirection()
    {
        GotoState("EndDirection");
    }

    void Begin_EndDirection(ZBSimpleFSM.State prevState, object param1, object param2)
    {
        // Both the timer and the roar callback lead here, so the flag makes the second one do
        // nothing.
        if (_bDirectionEnd == true)
            return;
        _bDirectionEnd = true;

        _OwnerMap.OwnerWorld.OwnerGame.HUD.BossWarningPanel.Close();
        ZBMessenger<ZBGameObject>.Broadcast(ZBMsgID.RESUME_WORLD, null);

        DestroySelf();
    }

    void DestroySelf()
    {
        if (_Boss != null)
        {
            // If the timer ends first, the boss is switched to roaming even while it is still
            // walking.
            _Boss.GotoStateEx("Roam", null, null, true);
            _Boss = null;
        }
        base.enabled = false;
    }
}
