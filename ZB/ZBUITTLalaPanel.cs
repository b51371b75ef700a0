/*
 * Same open and close flow as the doctor panel, with its own clip names and tutorial task ids. The
 * close callback waits one second less for the text clip.
 */
using UnityEngine;

public class ZBUITTLalaPanel : MonoBehaviour 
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

        _ReporterAnim.Stop();
        _TextAnim.Stop();

        _ReporterAnim.Play("Tutorial_lala_open");
        _TextAnim.Play("Tutorial_lala_txt_open");

        // The timer runs for the reporter's open clip length, then OnLalaOpen reports the open and
        // loops the idle clip.
        _Timer.Set(_ReporterAnim["Tutorial_lala_open"].length, OnLalaOpen);
    }

    public void Close()
    {
        _ReporterAnim.Play("Tutorial_lala_close");
        _TextAnim.Play("Tutorial_lala_txt_close");

        // The text clip counts one second shorter, e.g. reporter 0.6 s and text 2.0 s gives
        // max(0.6, 1.0) = 1.0 s.
        float time = Mathf.Max(_ReporterAnim["Tutorial_lala_close"].length, _TextAnim["Tutorial_lala_txt_close"].length - 1f);

        _Timer.Set(time, OnClose);
    }

    //-------------
    // Core method
    //-------------

    private void OnLalaOpen()
    {
        ZBSingletonObj<ZBTutorialManager>.Instance.TutorialTaskDone(ZBTTID.LALA_OPENED);

        _ReporterAnim["Tutorial_lala_idle"].wrapMode = WrapMode.Loop;
        _ReporterAnim.Play("Tutorial_lala_idle");
    }

    private void OnClose()
    {
        Show(false);

        ZBSingletonObj<ZBTutorialManager>.Instance.TutorialTaskDone(ZBTTID.LALA_CLOSED);
    }
}
