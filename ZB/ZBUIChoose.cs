/*
 * Hosts the draw menu and switches between its main panel, the gold panel and the gem panel. The
 * gold panel also serves the point-based draw through its IsGold flag. In the mail-choose state it
 * skips the menu: it opens the gold panel when ChooseID equals 607001 and the gem panel otherwise.
 * Outside that state it reports the enter-choose tutorial step. A back press goes first to
 * whichever child panel is active, then to the HUD, and finally to GotoBack.
 */
using UnityEngine;

public class ZBUIChoose : ZBUIHUD
{
    [SerializeField]
    private GameObject _MainObj;
    [SerializeField]
    private ZBUIChooseGold _ChooseGold;
    [SerializeField]
    private ZBUIChooseGem _ChooseGem;

    public ZBUIChooseGold ChooseGold{get{return _ChooseGold;}}

    void OnEnable()
    {
		Init();

        if (ZBSingletonObj<ZBUIManager>.Instance.CurrentState == UISTATE.E_MAILCHOOSE)
        {
            if (ZBSingletonObj<ZBUIManager>.Instance.ChooseID.Equals(607001))
                OnChooseGold();
            else
                OnChooseGem();
        }
        else
            ZBSingletonObj<ZBTutorialManager>.Instance.TutorialTaskDone(ZBTTID.ENTER_CHOOSE);
    }

    public void Init()
    {
        // Restores the menu with both panels hidden; the child panels call this to return here.
        _MainObj.SetActive(true);
        _ChooseGold.gameObject.SetActive(false);
        _ChooseGem.gameObject.SetActive(false);
        ZBSingletonObj<ZBUIManager>.Instance.ShowTopBackBtn(true);
    }

    public void OnChooseGold()
    {
        _MainObj.SetActive(false);
        ZBSingletonObj<ZBUIManager>.Instance.ShowTopBackBtn(false);
        // IsGold is set before activation because enabling the panel runs its Init, which reads
        // the flag.
        _ChooseGold.IsGold = true;
        _ChooseGold.gameObject.SetActive(true);
    }

    public void OnChooseGem()
    {
        _MainObj.SetActive(false);
        ZBSingletonObj<ZBUIManager>.Instance.ShowTopBackBtn(false);
        _ChooseGem.gameObject.SetActive(true);
    }

    public void OnChooseFpoint()
    {
        _MainObj.SetActive(false);
        ZBSingletonObj<ZBUIManager>.Instance.ShowTopBackBtn(false);
        _ChooseGold.IsGold = false;
        _ChooseGold.gameObject.SetActive(true);
    }

	public void OnBack()
	{
		ZBSingletonObj<ZBUIManager>.Instance.GotoBack();
	}

	public override bool OnABB ()
    {   
        // ZBUIChooseBase.OnABB always returns true, so an active child panel consumes the back
        // press.
        if(_ChooseGold.gameObject.activeSelf)        
            if (_ChooseGold.OnABB())
                return true;

        if(_ChooseGem.gameObject.activeSelf)
            if (_ChooseGem.OnABB())
                return true;

        if (base.OnABB())
			return true;

		OnBack ();
		return true;
    }
}
