/*
 * Platform abstraction with lifecycle hooks and feature calls. Every method is an empty virtual,
 * so a subclass overrides only what its platform supports and the rest silently do nothing.
 */
using UnityEngine;

public class ZBPlatformBase
{
    public ZBPlatformBase()
    {

    }

    public virtual void Start()
    {

    }

    public virtual void Update()
    {

    }

    public virtual void Destroy()
    {

    }

    public virtual void AchievementShow()
    { 

    }

    public virtual void AchievementUnLock(string googleId)
    {
    }

    public virtual void HideButton()
    {
    }

    public virtual void SetAlarm(int alarmNum, string alarmMessage, int alarmTime)
    {
    }

    public virtual void DeleteAlarm(int alarmNum)
    {
    }
}
