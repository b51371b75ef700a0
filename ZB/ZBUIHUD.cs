/*
 * A Unity HUD component that, in Awake, adds a camera fade component, looks up the GUI-layer
 * camera, and hands the inspector-assigned message boxes and dialogs to two managers, giving each
 * the HUD as its owner. Public methods forward show, hide and lookup calls to those managers, with
 * overloads that fill in defaults. The managers exist only once Awake has run.
 */
using UnityEngine;

public class ZBUIHUD : MonoBehaviour
{
    [SerializeField]
    private ZBUIDlg[] _DlgList;         // 可以在inspector层次动态设定并显示在inspector层次
    [SerializeField]
    private ZBUIMsgBox[] _MsgBoxList;   // 同上

    private ZBUIMsgBoxManager _MsgBoxManager;
    private ZBUIDlgManager _DlgManager;
	
    private ZBCameraFade _CameraFade;
    protected Camera _UICamera;

    public Camera UICamera {
        get { return _UICamera;}
    }

    protected virtual void Awake () 
    {
        // Each Awake adds a new ZBCameraFade; StartAlphaFade forwards every fade to it.
        _CameraFade = gameObject.AddComponent<ZBCameraFade>();
        _UICamera = NGUITools.FindCameraForLayer(ZBGameDef.LAYER_GUI);
		
        // Message boxes are set up before dialogs; an empty inspector array leaves that manager
        // with nothing registered.
        SetupMsgBoxManager();
        SetupDlgManager();
    }
	
    protected virtual void Start () 
    {

    }

    protected virtual void Update () 
    {
	
    }
	
    protected virtual void LateUpdate()
    {
    }

    public void StartAlphaFade(Color newScreenOverlayColor, bool isFadeIn, float fadeDuration, float fadeDelay, System.Action<bool> onFadeFinish)
    {
        _CameraFade.StartAlphaFade(newScreenOverlayColor, isFadeIn, fadeDuration, fadeDelay, onFadeFinish);
    }

    // ------ msg box ------ 
    private void SetupMsgBoxManager()
    {
        _MsgBoxManager = new ZBUIMsgBoxManager();
        foreach (ZBUIMsgBox msgBox in _MsgBoxList)
        {
            // OwnerHUD is set before registration so a box can call back into this HUD, for
            // example through HideMsgBox.
            msgBox.OwnerHUD = this;
            _MsgBoxManager.AddMsgBox(msgBox);
        }
    }
	
    public void ShowMsgBox(ZBRes.EMsgBoxType type, string message)
    {
        // The short overload passes an empty icon name, user data 0 and no close callback.
        ShowMsgBox(type, message, string.Empty, 0, null);
    }
	
    public void ShowMsgBox(ZBRes.EMsgBoxType type, string message, int userData, System.Action<int, int> onClose)
    {
        ShowMsgBox(type, message, string.Empty, userData, onClose);
    }
	
    public void ShowMsgBox(ZBRes.EMsgBoxType type, string message, string iconName, int userData, System.Action<int, int> onClose)
    {
        _MsgBoxManager.ShowMsgBox(type, message, iconName, userData, onClose);
    }
	
    public void HideMsgBox(ZBUIMsgBox msgBox)
    {
        _MsgBoxManager.HideMsgBox(msgBox);
    }
	
    public void HideAllMsgBoxes()
    {
        _MsgBoxManager.HideAllMsgBoxes();
    }
	
    // ------ dialog box ------ 
    private void SetupDlgManager()
    {
        _DlgManager = new ZBUIDlgManager();
        foreach (ZBUIDlg dlg in _DlgList)
        {
            dlg.OwnerHUD = this;
            _DlgManager.AddDlg(dlg);
        }
    }
	
    public void ShowDlg(ZBRes.EDlgID dlgID)
    {
        // Dialogs opened this way get param1 as a boxed 0 and param2 as null.
        ShowDlg(dlgID, 0, null);
    }

    public void ShowDlg(ZBRes.EDlgID dlgID, object param1, object param2 = null)
    {
        _DlgManager.ShowDlg(dlgID, param1, param2);
    }

    public void HideDlg(ZBRes.EDlgID dlgID)
    {
        _DlgManager.HideDlg(dlgID);
    }

    public void HideDlg(ZBUIDlg dlg)
    {
        _DlgManager.HideDlg(dlg);
    }

    public void HideAllDlgs()
    {
        _DlgManager.HideAllDlgs();
    }

    public void HideTypedDlgs(ZBRes.EDlgType dlgType)
    {
        _DlgManager.HideTypedDlgs(dlgType);
    }
	
    public bool IsDlgOpened(ZBRes.EDlgID dlgID)
    {
        // A dialog counts as opened while the dialog manager still holds its ID in its stack.
        return _DlgManager.IsInStack(dlgID);
    }
	
    public ZBUIDlg FindDlg(ZBRes.EDlgID dlgID)
    {
        return _DlgManager.FindDlg(dlgID);
    }

    public virtual bool OnABB()
    {
        // Message boxes get the first chance to handle the call. Dialogs get it only if no message
        // box did, and false means neither handled it.
        if (_MsgBoxManager.OnABB())
        {
            return true;
        }

        if (_DlgManager.OnABB())
        {
            return true;
        }
	
        return false;
    }
}
