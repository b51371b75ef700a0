/*
 * Plays a scripted banner when a boss appears or a mission is cleared, then hides itself and calls
 * an optional callback. Activate takes the banner Type in param1 and an Action in param2, hides
 * all three animated groups, sets the message text and loads a list of alarm entries into a
 * ZBAlarm. Update advances that alarm every frame. OnAlarm maps each alarm id that fires to
 * showing a group and playing its open or close animation, and id 99 ends the sequence.
 */
using UnityEngine;
using System;

// 보스 등장, 미션 클리어 시

public class ZBUIGmDlgScenario : ZBUIGameDlg
{
    public enum Type
    {
        BossCameOut,
        MissionClear,
    }

    [SerializeField]
    private GameObject _GroupLala;

    [SerializeField]
    private GameObject _GroupTxt;

    [SerializeField]
    private GameObject _GroupTxt2;

    [SerializeField]
    private UILabel _MsgLabel;

    private ZBAnimationR _AnimLala;
    private ZBAnimationR _AnimTxt;
    private ZBAnimationR _AnimTxt2;

    private Type _Type;

    private ZBAlarm _Alarm;

    public Action OnHide;

    protected override void Awake()
    {
        base.Awake();
        _AnimLala = _GroupLala.GetComponent<ZBAnimationR>();
        _AnimTxt = _GroupTxt.GetComponent<ZBAnimationR>();
        _AnimTxt2 = _GroupTxt2.GetComponent<ZBAnimationR>();

        // Built once here and reused: SetupAlarm clears and refills it on every activation.
        _Alarm = new ZBAlarm(ZBAlarm.ETimeType.RealTime);
        _Alarm.OnAlarm = OnAlarm;
    }

    public override void Activate(object param1, object param2)
    {
        base.Activate(param1, param2);
        _Type = (Type)param1;
        OnHide = (Action)param2;
        ResetDlg();
    }

    public override void Deactivate()
    {
        // Drops the callback so that one supplied for an earlier banner cannot be run by a later
        // one.
        OnHide = null;
        base.Deactivate();
    }

    private void ResetDlg()
    {
        _GroupLala.SetActive(false);
        _GroupTxt.SetActive(false);
        _GroupTxt2.SetActive(false);

        if (_Type == Type.BossCameOut)
            _MsgLabel.text = ZBStringTable.Get("GM_BOSS_CAME_OUT");
        else
            _MsgLabel.text = ZBStringTable.Get("GM_MISSION_CLEAR");

        SetupAlarm();
    }

    private void SetupAlarm()
    {
        // Clearing first keeps entries from a previous run out of the new sequence.
        _Alarm.Clear();

        // The boss order is ids 1, 2, 4, 5, 99: _GroupLala opens, _GroupTxt opens, _GroupTxt
        // closes, _GroupLala closes, then hide. Mission clear uses ids 1, 2, 3, 6, 4, 5, 99, which
        // also opens and closes _GroupTxt2 between them.
        if (_Type == Type.BossCameOut)
        {
            // Type 1
            _Alarm.AddAlarm(new ZBAlarm.Elem(1, 0.0f, false, false));
            _Alarm.AddAlarm(new ZBAlarm.Elem(2, 0.3f, true, false));
            _Alarm.AddAlarm(new ZBAlarm.Elem(4, 2.0f, true, false));
            _Alarm.AddAlarm(new ZBAlarm.Elem(5, 0.3f, true, false));
            _Alarm.AddAlarm(new ZBAlarm.Elem(99, 1.0f, true, false));
        }
        else
        {
            // Type 2
            _Alarm.AddAlarm(new ZBAlarm.Elem(1, 0.0f, false, false));
            _Alarm.AddAlarm(new ZBAlarm.Elem(2, 0.4f, true, false));
            _Alarm.AddAlarm(new ZBAlarm.Elem(3, 0.6f, true, false));
            _Alarm.AddAlarm(new ZBAlarm.Elem(6, 2.0f, true, false));
            _Alarm.AddAlarm(new ZBAlarm.Elem(4, 0.3f, true, false));
            _Alarm.AddAlarm(new ZBAlarm.Elem(5, 0.6f, true, false));
            _Alarm.AddAlarm(new ZBAlarm.Elem(99, 1.0f, true, false));
        }
    }

    protected override void Update()
    {
        base.Update();
        // Without this call no alarm fires and the banner never advances.
        _Alarm.Update();
    }

    private void OnAlarm(int alarmID)
    {
        switch (alarmID)
        {
            case 1:
                _GroupLala.SetActive(true);
                _AnimLala.Play("grp_1_lala_open");
                break;

            case 2:
                _GroupTxt.SetActive(true);
                _AnimTxt.Play("grp_2_txt_open");
                break;

            case 3:
                _GroupTxt2.SetActive(true);
                _AnimTxt2.Play("grp_3_txt2_open");
                break;

            // The close cases reactivate their group before playing, so the close animation runs
            // even if the object was turned off.
            case 4:
                _GroupTxt.SetActive(true);
                _AnimTxt.Play("grp_2_txt_close");
                break;

            case 5:
                _GroupLala.SetActive(true);
                _AnimLala.Play("grp_1_lala_close");
                break;

            case 6:
                _GroupTxt2.SetActive(true);
                _AnimTxt2.Play("grp_3_txt2_close");
                break;

            case 99:
                {
                    // The callback runs before HideSelf, while it is still set.
                    if (OnHide != null)
                        OnHide();

                    HideSelf();
                }
                break;

        }
    }
}
