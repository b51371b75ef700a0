/*
 * Singleton component that owns one platform object and forwards Unity lifecycle and game feature
 * calls to it. Awake always creates the Android implementation.
 */
using UnityEngine;

public class ZBPlatformManager : ZBSingletonObj<ZBPlatformManager>
{
	ZBPlatformBase _Platform;

    public ZBPlatformManager()
    {
    }

    private void Awake()
    {
        // Created in Awake, so Start and Update, which use _Platform without a null check, run
        // after it exists.
        _Platform = new ZBAndroid();
    }

	private void Start()
	{
        _Platform.Start();
	}

	private void Update()
	{
		_Platform.Update();
    }

    private void Destroy()
    {
        _Platform.Destroy();
    }

    public void AchievementsShow()
    {
        _Platform.AchievementShow();
    }

    public void AchievementsUnLock(string googleId)
    {
        _Platform.AchievementUnLock(googleId);
    }

    public void HideButton()
    {
        _Platform.HideButton();
    }

    public void SetAlarm(int alarmNum, string alarmMessage, int alarmTime)
    {
        _Platform.SetAlarm(alarmNum, alarmMessage, alarmTime);
    }

    public void DeleteAlarm(int alarmNum)
    {
        _Platform.DeleteAlarm(alarmNum);
    }
}
