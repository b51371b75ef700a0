/*
 * Tracks a kill-count mission. Each KILL_HUMAN task counts once, and when the count reaches the
 * total set by Init, the mission finishes as a success and broadcasts MISSION_COMPLETED. Once it
 * is finished, further tasks are ignored.
 */
using UnityEngine;

using TaskRef = System.Int32;

public class ZBMission
{
    private int _TotKillCount;
    private int _CurKillCount;
    private string _Desc = string.Empty;
    public string Desc { get { return _Desc; } }

    private bool _bFinished;
    private bool _bSuccess;

    public bool IsFinished { get { return _bFinished; } }
    public bool IsSucceeded { get { return _bSuccess; } }
    
	public ZBMission()
    {
    
    }

    public void Init(int totKillCount)
    {
        _TotKillCount = totKillCount;
        string txt = ZBStringTable.Get("MISSION_DESC2");
        _Desc = string.Format(txt, _TotKillCount);
    }

    public void BattleStarted()
    {
    }

    private void Completed()
    {
        _bFinished = true;
        _bSuccess = true;
        
        ZBMessenger<ZBMission>.Broadcast(ZBMsgID.MISSION_COMPLETED, this);
    }

    public void TaskDone(TaskRef taskType, Object instigator, Object target,
        ZBParam param1, ZBParam param2)
    {
        if (_bFinished)
        { // mission already finished
            return;
        }

        switch (taskType)
        {
            case ZBTaskType.KILL_HUMAN:
                // A total of zero or less never completes, and the short-circuit then skips the
                // increment. With a total of 3, the first and second kills return, and the third
                // makes the count 3 and completes the mission.
                if (_TotKillCount <= 0 || ++_CurKillCount < _TotKillCount)
                {
                    return;
                }
                
                // kill count finished
                Completed();
                break;
        }
    }
}
