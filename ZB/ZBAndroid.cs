/*
 * Android implementation of the platform layer. The constructor attaches the current thread to the
 * JVM and fetches the current Unity activity. Each platform call then invokes a Java method, by
 * name, on that activity object. Destroy releases the activity reference after the base cleanup.
 */
using UnityEngine;

public class ZBAndroid : ZBPlatformBase
{
    public AndroidJavaObject _AndroidObj;
    AndroidJavaClass _AndroidClass;
    
    public ZBAndroid()
    {
        // Attach first, so that the JNI calls made from this thread during AndroidInit are valid.
        AndroidJNI.AttachCurrentThread();
        AndroidInit();
    }

    void AndroidInit()
    {
        AndroidJavaClass playerClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        if (playerClass != null)
        {
            _AndroidObj = playerClass.GetStatic<AndroidJavaObject>("currentActivity");
        }
    }

    public override void Start()
    {
        base.Start();
    }

    public override void Update()
    {
        base.Update();
    }

    public override void Destroy()
    {
        base.Destroy();
        if (_AndroidObj != null)
        {
            _AndroidObj.Dispose();
        }
    }

    public override void AchievementShow()
    {
        // Every forwarding call assumes AndroidInit found the activity; if _AndroidObj is null,
        // the call throws here.
        _AndroidObj.Call("AchievementsunCheck");
    }

    public override void AchievementUnLock(string googleId)
    {
        _AndroidObj.Call("Achievementsunlock", googleId);
    }

    public override void HideButton()
    {
        _AndroidObj.Call("HideButton");
    }

    public override void SetAlarm(int alarmNum, string alarmMessage, int alarmTime)
    {
        _AndroidObj.Call("AlarmSetting", alarmNum, alarmMessage, alarmTime);
    }

    public override void DeleteAlarm(int alarmNum)
    {
        _AndroidObj.Call("AlarmDelete", alarmNum);
    }

}
