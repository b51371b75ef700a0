/*
 * Static helpers that broadcast TASK_DONE with a task type and up to two parameters. A missing
 * instigator or target is filled with null, and a missing parameter with ZBParam.Null. All
 * overloads use the same five type arguments, so a single listener signature such as
 * ZBChallengeManager.TaskDone receives every one of them.
 */
using UnityEngine;

using TaskRef = System.Int32;

public static class ZBTaskManager 
{
    //-------------------------------------------------------
    // static routines
    //-------------------------------------------------------
    public static void TaskDone(TaskRef taskType)
    {
        ZBMessenger<TaskRef, Object, Object, ZBParam, ZBParam>.Broadcast(ZBMsgID.TASK_DONE, 
            taskType, 
            null, null,
            ZBParam.Null, ZBParam.Null);
    }

    public static void TaskDone(TaskRef taskType, ZBParam param1)
    {
        ZBMessenger<TaskRef, Object, Object, ZBParam, ZBParam>.Broadcast(ZBMsgID.TASK_DONE, 
            taskType, 
            null, null,
            param1, ZBParam.Null);
    }

    public static void TaskDone(TaskRef taskType, ZBParam param1, ZBParam param2)
    {
        ZBMessenger<TaskRef, Object, Object, ZBParam, ZBParam>.Broadcast(ZBMsgID.TASK_DONE, 
            taskType, 
            null, null,
            param1, param2);
    }

    /// <summary>
    /// The only overload that passes an instigator and a target.
    /// </summary>
    public static void TaskDone(TaskRef taskType, Object instigator, Object target, ZBParam param1, ZBParam param2)
    {
        ZBMessenger<TaskRef, Object, Object, ZBParam, ZBParam>.Broadcast(ZBMsgID.TASK_DONE, 
            taskType, 
            instigator, target,
            param1, param2);
    }
}
