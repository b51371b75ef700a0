/*
 * Holds the active challenges and one mission, and passes task completions on to them. After
 * RegisterMessengerListener, each TASK_DONE broadcast reaches TaskDone, which hands it to every
 * unfinished challenge and then to the mission. Update ticks only unfinished challenges, while
 * BattleStarted reaches all of them, finished or not, and then the mission. The listener is this
 * instance's method, so UnregisterMessengerListener must be called on the same instance to stop
 * delivery.
 */
using System.Collections.Generic;
using UnityEngine;

public class ZBChallengeManager
{
    private List<ZBChallenge> _ChallengeList;
    public List<ZBChallenge> ChallengeList
    {
        get { return _ChallengeList; }
    }

    private ZBMission _Mission;
    public ZBMission Mission
    {
        get { return _Mission; }
    }

    public ZBChallengeManager() 
    {
        _ChallengeList = new List<ZBChallenge>();
        _Mission = new ZBMission();
    }

    public void Update()
    {
        if (_ChallengeList.Count > 0)
        {
            UpdateChallenges();
        }
    }

    public void RegisterMessengerListener()
    {
        // The type arguments must match those of the broadcast. ZBTaskManager broadcasts TASK_DONE
        // with TaskRef, which is an alias of int, so they agree.
        ZBMessenger<int, Object, Object, ZBParam, ZBParam>.AddListener(
            ZBMsgID.TASK_DONE, TaskDone);
    }

    public void UnregisterMessengerListener()
    {
        ZBMessenger<int, Object, Object, ZBParam, ZBParam>.RemoveListener(
            ZBMsgID.TASK_DONE, TaskDone);
    }

    private void TaskDone(int taskType, Object instigator, Object target, ZBParam param1, ZBParam param2)
    {
        for (int i = 0; i < _ChallengeList.Count; ++i) 
        {
            ZBChallenge challenge = _ChallengeList[i];
            if (challenge.IsFinished)
            {
                continue;
            }

            challenge.TaskDone(taskType, instigator, target,
                param1, param2);
        }

        _Mission.TaskDone(taskType, instigator, target, param1, param2);
    }

    private ZBChallenge FindChallenge(int challengeID)
    {
        for (int i = 0; i < _ChallengeList.Count; ++i)
        {
            ZBChallenge challenge = _ChallengeList[i];
            if (challenge.ChallengeInfo.ChallengeID == challengeID)
            {
                return challenge;
            }
        }

        return null;
    }

    /// <summary>
    /// Ignores null info, a challenge ID already in the list, and a type the factory cannot build.
    /// A challenge is initialised before it is added, so Update and TaskDone never see one that has
    /// not been initialised.
    /// </summary>
    public void AddChallenge(int index, ZBChallengeInfo ci)
    {
        if (ci == null)
        {
            return;
        }

        if (FindChallenge(ci.ChallengeID) != null)
        {
            // already exist
            return;
        }

        ZBChallenge challenge = ZBChallengeFactory.NewChallenge(ci.ChallengeType);
        if (challenge == null)
        {
            return;
        }

        challenge.Init(index, ci);

        _ChallengeList.Add(challenge);
    }

    public void RemoveAllChallenges()
    {
        // Leaves the mission untouched.
        _ChallengeList.Clear();
    }

    private void UpdateChallenges()
    {
        for (int i = 0; i < _ChallengeList.Count; ++i)
        {
            ZBChallenge challenge = _ChallengeList[i];
            if (challenge.IsFinished)
            {
                continue;
            }

            challenge.Update();
        }
    }

    public void BattleStarted()
    {
        for (int i = 0; i < _ChallengeList.Count; ++i)
        {
            _ChallengeList[i].BattleStarted();
        }
        _Mission.BattleStarted();
    }
}
