/*
 * Opens and closes a speaker panel with paired animations. A real-time timer, ticked in Update,
 * calls back once a clip's length has passed. After the open clip, OnDoctorOpen reports the open
 * and loops the idle clip. After the close clips, OnClose hides the panel and reports the close.
 */
using UnityEngine;

public class ZBUITTDoctorPanel : MonoBehaviour 
{
    [SerializeField]
    private ZBAnimationR    _ReporterAnim;
    [SerializeField]
    private ZBAnimationR    _TextAnim;

    [SerializeField]
    private UISprite        _SpeakerSprite;
    [SerializeField]
    private UILabel         _TextLabel;

    private ZBTimer         _Timer = new ZBTimer(ZBTimer.ETimeType.RealTime);

	// Update is called once per frame
	private void Update () 
    {
        _Timer.Update();
	}

    //------------------
    // Interface method
    //------------------

    public void Show(bool bShow)
    {
        gameObject.SetActive(bShow);
    }

    public void Open(string speakerSpriteName, string text)
    {
        Show(true);

        _SpeakerSprite.spriteName = speakerSpriteName;
        _TextLabel.text = text;

        // Stopping both first restarts the open clips even if an earlier open or close is still
        // playing.
        _ReporterAnim.Stop();
        _TextAnim.Stop();

        _ReporterAnim.Play("Tutorial_doctor_open");
        _TextAnim.Play("Tutorial_doctor_txt_open");

        _Timer.Set(_ReporterAnim["Tutorial_doctor_open"].length, OnDoctorOpen);
    }

    public void Close()
    {
        _ReporterAnim.Play("Tutorial_doctor_close");
        _TextAnim.Play("Tutorial_doctor_txt_close");

        // Waits for the longer of the two close clips, e.g. 0.5 s and 0.8 s gives 0.8 s, before
        // hiding.
        float time = Mathf.Max(_ReporterAnim["Tutorial_doctor_close"].length, _TextAnim["Tutorial_doctor_txt_close"].length);

        _Timer.Set(time, OnClose);
    }

    //-------------
    // Core method
    //-------------

    private void OnDoctorOpen()
    {
        ZBSingletonObj<ZBTutorialManager>.Instance.TutorialTaskDone(ZBTTID.DOCTOR_OPENED);

        _ReporterAnim["Tutorial_doctor_idle"].wrapMode = WrapMode.Loop;
        _ReporterAnim.Play("Tutorial_doctor_idle");
    }

    private void OnClose()
    {
        Show(false);

        ZBSingletonObj<ZBTutorialManager>.Instance.TutorialTaskDone(ZBTTID.DOCTOR_CLOSED);
    }
}
