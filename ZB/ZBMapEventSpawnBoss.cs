/*
 * Waits until the world's dead-human count reaches a set threshold, then pauses the world, shows
 * the raid boss warning and spawns a boss that walks to a destination point and roars. One second
 * later a scenario dialog opens, and closing it ends the event: the warning closes, the world
 * resumes, the boss switches to roaming, and the component disables itself, which also stops its
 * state machine and timer. If the spawn fails, the event ends at once.
 */
using UnityEngine;

[AddComponentMenu("Zombie/Map/Event/ZBMapEventSpawnBoss")]
public class ZBMapEventSpawnBoss : ZBMapEvent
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
    private ZBHuman _Boss;
    /// <summary>
    /// Real-time timer, ticked only from this component's Update.
    /// </summary>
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
        // Checked every frame while in this state; a null world means not ready, and with a
        // threshold of 0 the event starts on the first frame after the world is set.
        if (_OwnerMap.OwnerWorld == null || _OwnerMap.OwnerWorld.DeadCount[ZBWorld.HUMAN].val < _DeadHumanCount)
            return;

        GotoState("StartDirection");
    }

    void Begin_StartDirection(ZBSimpleFSM.State prevState, object param1, object param2)
    {
        _bDirectionEnd = false;
        ZBMessenger<ZBGameObject>.Broadcast(ZBMsgID.PAUSE_WORLD, null);
        _OwnerMap.OwnerWorld.OwnerGame.HUD.BossWarningPanel.WarnRaidBoss();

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

        ZBMessenger<ZBHuman>.Broadcast(ZBMsgID.BOSS_SPAWNED, _Boss);
        ZBHumanState_MoveTo.EnterParam enterParam = new ZBHumanState_MoveTo.EnterParam(_DestPos.Position, "Idle", BossReachedDestPos);
        _Boss.GotoState("_MoveTo", enterParam, null);

        _Timer.Set(1f, ShowScenarioDlg);
    }

    void BossReachedDestPos(ZBCharacter ch)
    {
        ch.GotoState("_Roar");
    }

    void ShowScenarioDlg()
    {
        _OwnerMap.OwnerWorld.OwnerGame.HUD.ShowDlg(ZBRes.EDlgID.GM_Scenario, ZBUIGmDlgScenario.Type.BossCameOut, new System.Action(OnScenarioDlgHide));
    }

    void OnScenarioDlgHide()
    {
        GotoState("EndDirection");
    }

    void Begin_EndDirection(ZBSimpleFSM.State prevState, object param1, object param2)
    {
        // Stops the event from ending twice; the flag is cleared again only when StartDirection
        // begins.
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
            // Hands the boss back to roaming wherever it stands, even if it has not yet reached
            // the destination.
            _Boss.GotoStateEx("Roam", null, null, true);
            _Boss = null;
        }
        base.enabled = false;
    }
}
