/*
 * Base for dialog panels: it records the dialog's id and type for the dialog manager. It turns
 * itself on with recursive tweens on Activate and off on Deactivate. It closes through its owner
 * HUD, so OwnerHUD must be set before HideSelf is called.
 */
using UnityEngine;

public class ZBUIDlg : MonoBehaviour
{
    [SerializeField]
    protected ZBRes.EDlgID _DlgID;
    [SerializeField]
    protected ZBRes.EDlgType _DlgType;
    protected ZBUIHUD _OwnerHUD = null;

    public ZBRes.EDlgID DlgID { get { return _DlgID; } }
    public ZBRes.EDlgType DlgType { get { return _DlgType; } }
    public virtual ZBUIHUD OwnerHUD { get { return _OwnerHUD; } set { _OwnerHUD = value; } }

    protected virtual void Awake() { }
    protected virtual void Start() { }
    protected virtual void Update() { }
    protected virtual void LateUpdate() { }
    public virtual void OnABB() { }

    public virtual void Activate(object param1, object param2)
    {
        gameObject.SetActive(true);
        ZBUITwneer.PlayRecurs(transform, true);
    }

    public virtual void Deactivate()
    {
        gameObject.SetActive(false);
    }

    public virtual void HideSelf()
    {
        _OwnerHUD.HideDlg(this);
    }
}
