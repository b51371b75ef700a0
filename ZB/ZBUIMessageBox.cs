/*
 * Message boxes and a queue that shows them one at a time. Each box type has one instance
 * registered with ZBUIMsgBoxManager. Ordinary requests are queued under increasing indices, and
 * only the head of the queue is on screen. When a box is hidden, the manager drops its entry and,
 * if it was the head, shows the next entry. Auto-hide boxes bypass the queue. A box closes itself
 * by handing itself to its owner HUD through HideSelf.
 */
using UnityEngine;
using System.Collections.Generic;

#region ZBUIMsgBox

public class ZBUIMsgBox : MonoBehaviour
{
    public const int BT_OK = 0;
    public const int BT_YES = 1;
    public const int BT_NO = 2;

    [SerializeField]
    private ZBRes.EMsgBoxType   _MsgBoxType;

    protected int               _MsgBoxIndex;
    protected System.Action<int, int>   _OnClose;
    protected int               _UserData;
    protected ZBUIHUD           _OwnerHUD;

    //----------------
    // 상속관계 함수
    //----------------

    public ZBRes.EMsgBoxType    MsgBoxType { get { return _MsgBoxType; } }
    public int                  MsgBoxIndex { get { return _MsgBoxIndex; } }

    public ZBUIHUD              OwnerHUD { set { _OwnerHUD = value; } }

    protected virtual void Awake()
    {
    }

    protected virtual void Start()
    {

    }

    protected virtual void Update()
    {

    }

    protected virtual void LateUpdate()
    {
    }

    public virtual void OnABB() // On Android back button
    {
    }

    /// <summary>
    /// Stores the close data, shows the box and replays its tweens forward, then reports the open
    /// to the tutorial manager.
    /// </summary>
    public virtual void Activate(int msgBoxIndex, string msg, int userData, System.Action<int, int> onClose)
    {
        _MsgBoxIndex = msgBoxIndex;
        _UserData = userData;
        _OnClose = onClose;

        gameObject.SetActive(true);

        ZBUITwneer.PlayRecurs(transform, true);

        ZBSingletonObj<ZBTutorialManager>.Instance.TutorialTaskDone(ZBTTID.MSG_BOX_OPENED);
    }

    /// <summary>
    /// The manager calls this overload; because it calls the virtual four-argument Activate,
    /// subclass overrides of that overload still run.
    /// </summary>
    public virtual void Activate(int msgBoxIndex, string msg, string iconName, int userData, System.Action<int, int> onClose)
    {
        Activate(msgBoxIndex, msg, userData, onClose);
    }

    public virtual void Deactivate()
    {
        gameObject.SetActive(false);
        _OnClose = null;

        ZBSingletonObj<ZBTutorialManager>.Instance.TutorialTaskDone(ZBTTID.MSG_BOX_CLOSED);
    }

    //------------
    // 보조 함수
    //------------

    protected void HideSelf()
    {
        _OwnerHUD.HideMsgBox(this);
    }
}

public class ZBUIMsgBoxAutoHide : ZBUIMsgBox
{
    [SerializeField]
    private UISprite    _SprImage;
    [SerializeField]
    private UILabel     _LblMsg;

    [SerializeField]
    private float       _HideTime = 2f;

    //----------------
    // 상속관계 함수
    //----------------

    public override void Activate(int msgBoxIndex, string msg, string iconName, int userData, System.Action<int, int> onClose)
    {
        base.Activate(msgBoxIndex, msg, iconName, userData, onClose);

        _SprImage.spriteName = iconName;
        _LblMsg.text = msg;

        // Cancelling first makes a re-show restart the hide delay, e.g. a full _HideTime of 2 s
        // from the latest show.
        base.CancelInvoke();
        base.Invoke("HideAuto", _HideTime);
    }

    //------------
    // 보조 함수
    //------------

    private void HideAuto()
    {
        HideSelf();
    }

    private void OnDisable()
    {
        // Stops a pending hide from firing after the box is already gone.
        base.CancelInvoke();
    }
}

public class ZBUIMsgBoxOK : ZBUIMsgBox
{
    [SerializeField]
    private UILabel _LblMsg;

    //----------------
    // 상속관계 함수
    //----------------

    public override void Activate(int msgBoxIndex, string msg, int userData, System.Action<int, int> onClose)
    {
        base.Activate(msgBoxIndex, msg, userData, onClose);

        _LblMsg.text = msg;
    }

    //------------------
    // 이벤트 핸들 함수
    //------------------

    public void OnOKButtonClick()
    {
        if(_OnClose != null)
            _OnClose(BT_OK, _UserData);

        HideSelf();
    }

    public override void OnABB()
    {
        OnOKButtonClick();
    }
}

public class ZBUIMsgBoxYesNo : ZBUIMsgBox
{
    [SerializeField]
    private UILabel _LblMsg;
    [SerializeField]
    private UILabel _LblMsg_1;
    [SerializeField]
    private UILabel _LblMsg_2;

    //----------------
    // 상속관계 함수
    //----------------

    public override void Activate(int msgBoxIndex, string msg, int userData, System.Action<int, int> onClose)
    {
        base.Activate(msgBoxIndex, msg, userData, onClose);

        _LblMsg.text = msg;
        _LblMsg_1.text = string.Empty;
        _LblMsg_2.text = string.Empty;
    }

	public override void Activate(int msgBoxIndex, string msg_1, string msg_2, int userData, System.Action<int, int> onClose)
	{
		// The base call runs this class's four-argument override first, which sets msg_1 as the
		// main text; the lines below then overwrite the labels. The manager's iconName arrives
		// here as msg_2.
		base.Activate(msgBoxIndex, msg_1, msg_2, userData, onClose);

        // A non-empty second string splits the text over the two extra labels; an empty one shows
        // msg_1 alone in the main label.
        if(msg_2.Length > 0)
        {
		    _LblMsg.text = string.Empty;
		    _LblMsg_1.text = msg_1;
            _LblMsg_2.text = msg_2;
		}
        else
        {
		    _LblMsg.text = msg_1;
		    _LblMsg_1.text = string.Empty;
		    _LblMsg_2.text = string.Empty;
        }
	}

    //------------------
    // 이벤트 핸들 함수
    //------------------

    public void OnYesButtonClick()
    {
        if(_OnClose != null)
            _OnClose(BT_YES, _UserData);

        HideSelf();
    }

    public void OnNoButtonClick()
    {
        if(_OnClose != null)
            _OnClose(BT_NO, _UserData);

        HideSelf();
    }

    /// <summary>
    /// Back closes the box as a No answer.
    /// </summary>
    public override void OnABB()
    {
        OnNoButtonClick();
    }
}

public class ZBUIMsgBoxManager
{
    private class MsgBoxInfo
    {
        public int                  MsgBoxIndex;
        public ZBRes.EMsgBoxType    Type;
        public string               Msg;
        public string               IconName;
        public int                  UserData;
        public System.Action<int, int>        OnClose;
    }

    //--------
    // 변수
    //--------

    private Dictionary<ZBRes.EMsgBoxType, ZBUIMsgBox>   _MsgBoxDic = new Dictionary<ZBRes.EMsgBoxType, ZBUIMsgBox>();
    private List<MsgBoxInfo>                            _MsgBoxInfoList = new List<MsgBoxInfo>();

    //----------------
    // 인터페이스 함수
    //----------------

    static private int _NewMsgBoxIndex = 0;
    static private int GetNewMsgBoxIndex()
    {
        return ++_NewMsgBoxIndex;
    }

    public void AddMsgBox(ZBUIMsgBox msgBox)
    {
        // Dictionary.Add throws if a box of the same type is already registered.
        _MsgBoxDic.Add(msgBox.MsgBoxType, msgBox);
    }

    private ZBUIMsgBox FindMsgBox(ZBRes.EMsgBoxType type)
    {
        ZBUIMsgBox msgBox;

        if(_MsgBoxDic.TryGetValue(type, out msgBox))
            return msgBox;
        else
            return null;
    }

    /// <summary>
    /// Drops head entries whose type has no registered box, and shows the first entry that has one.
    /// </summary>
    private void ShowFirstQueuedMsgBox()
    {
        while(_MsgBoxInfoList.Count > 0)
        {
            MsgBoxInfo info = _MsgBoxInfoList[0];
            ZBUIMsgBox msgBox = FindMsgBox(info.Type);

            if(msgBox == null)
            {
                _MsgBoxInfoList.RemoveAt(0);
            }
            else
            {
                msgBox.Activate(info.MsgBoxIndex, info.Msg, info.IconName, info.UserData, info.OnClose);
                break;
            }
        }
    }

    public void ShowMsgBox(ZBRes.EMsgBoxType type, string msg, string iconName, int userData, System.Action<int, int>  onClose)
    {
        ZBUIMsgBox msgBox = FindMsgBox(type);

        if(msgBox == null)
            return;

        if(type == ZBRes.EMsgBoxType.MB_AutoHide)
        {
            msgBox.Activate(0, msg, iconName, userData, onClose);
            return;
        }

        EnqueueMsgBox(type, msg, iconName, userData, onClose);

        // Shows the new entry only if it is the sole entry; otherwise it waits behind the box
        // already visible.
        if(_MsgBoxInfoList.Count == 1)
            ShowFirstQueuedMsgBox();
    }

    public void HideMsgBox(ZBUIMsgBox msgBox)
    {
        if(msgBox == null)
            return;

        if(msgBox.MsgBoxType == ZBRes.EMsgBoxType.MB_AutoHide)
        {
            msgBox.Deactivate();
            return;
        }

        msgBox.Deactivate();

        // Only the head entry is on screen, so the next box is shown only when the removed entry
        // was at position 0; -1 means it was not queued.
        if(DequeueMsgBox(msgBox) == 0)
            ShowFirstQueuedMsgBox();
    }

    /// <summary>
    /// Deactivates only the visible head box and drops queued entries without calling their close
    /// callbacks.
    /// </summary>
    public void HideAllMsgBoxes()
    {
        if(_MsgBoxInfoList.Count > 0)
        {
            ZBUIMsgBox msgBox = FindMsgBox(_MsgBoxInfoList[0].Type);

            if(msgBox != null)
                msgBox.Deactivate();

            _MsgBoxInfoList.Clear();
        }
    }

    //-------------
    // 보조 함수
    //-------------

    private void EnqueueMsgBox(ZBRes.EMsgBoxType type, string msg, string iconName, int userData, System.Action<int, int> onClose)
    {
        MsgBoxInfo info = new MsgBoxInfo();

        info.MsgBoxIndex = GetNewMsgBoxIndex();
        info.Type = type;
        info.Msg = msg;
        info.IconName = iconName;
        info.UserData = userData;
        info.OnClose = onClose;

        _MsgBoxInfoList.Add(info);
    }

    private int DequeueMsgBox(ZBUIMsgBox msgBox)
    {
        for(int i = 0; i < _MsgBoxInfoList.Count; ++i)
        {
            if(msgBox.MsgBoxIndex == _MsgBoxInfoList[i].MsgBoxIndex)
            {
                _MsgBoxInfoList.RemoveAt(i);

                return i;
            }
        }

        return -1;
    }

    //-------------
    // 수신함수
    //-------------

    public bool OnABB()
    {
        if(_MsgBoxInfoList.Count <= 0)
        {
            return false;
        }

        ZBUIMsgBox msgBox = FindMsgBox(_MsgBoxInfoList[0].Type);

        if(msgBox != null)
        {
            msgBox.OnABB();

            return true;
        }

        return false;
    }
}

#endregion // ZBUIMsgBox
