/*
 * Drives the tutorial overlay: input blocking, speech background, a full-screen touch catcher, a
 * highlighted touch rectangle, drag guides and pointing cursors. On Awake it records each marker
 * child of _TouchPoints under a numeric ID parsed from its name, keeping its local position and
 * box collider, and then destroys the markers. Later calls position cursors and rectangles from
 * that stored data by ID. The touch listeners report finished tasks to the tutorial manager.
 */
using UnityEngine;
using System.Collections.Generic;
using static ZBTT;

public class ZBUIGmPanelTutorial : MonoBehaviour
{
    /// <summary>
    /// Cached marker data in this panel's local space; z is dropped when the values are stored as
    /// Vector2.
    /// </summary>
    public struct TouchPoint
    {
        public Vector2 pos;
        public Vector2 bcCenter;
        public Vector2 bcSize;
    }

    #region Inspector Settings

    [SerializeField]
    private Transform _TouchPoints;

    [SerializeField]
    private GameObject _InputBlockPanel;

    [SerializeField]
    private GameObject _SpeechBGPanel;

    [SerializeField]
    private GameObject _TouchScreenPanel;

    [SerializeField]
    private ZBUITTTouchRectPanel _TouchRectPanel;

    [SerializeField]
    private ZBUIDragPanel _DragPanel;

    [SerializeField]
    private ZBUITTDoctorPanel _DoctorPanel;

    [SerializeField]
    private ZBUITTLalaPanel _LalaPanel;

    [SerializeField]
    private ZBUITTCursor[] _Cursor;

    #endregion

    #region Member Variables

    private ZBUIHUDGame _OwnerHUD;
    private Dictionary<int, TouchPoint> _TouchPointDic = new Dictionary<int, TouchPoint>();

    #endregion

    #region Properties

    public ZBUITTDoctorPanel DoctorPanel { get { return _DoctorPanel; } }
    public ZBUITTLalaPanel LalaPanel { get { return _LalaPanel; } }
    public ZBUIDragPanel DragPanel { get { return _DragPanel; } }

    #endregion

    #region MonoBehaviour Functions

    private void Awake()
    {
        SetupTouchPointList();
    }

    /// <summary>
    /// The ID comes from each child name after its first three characters, e.g. a child named
    /// "pt_12" gives 12. A name that doesn't parse gives 0, a duplicate ID makes Add throw, a name
    /// shorter than three characters makes Substring throw, and each child needs a BoxCollider.
    /// </summary>
    void SetupTouchPointList()
    {
        _TouchPointDic.Clear();
        for (int i = 0; i < _TouchPoints.childCount; ++i)
        {
            Transform child = _TouchPoints.GetChild(i);            
            int pointID = 0;
            int.TryParse(child.name.Substring(3, child.name.Length - 3), out pointID);

            BoxCollider bc = child.GetComponent<BoxCollider>();
            TouchPoint touchPoint = new TouchPoint
            {
                pos = child.localPosition,
                bcCenter = bc.center,
                bcSize = bc.size
            };
            _TouchPointDic.Add(pointID, touchPoint);
        }
        // After caching, the markers are destroyed, so the dictionary is the only source of
        // positions from here on.
        Destroy(_TouchPoints.gameObject);
    }

    #endregion

    #region Member Functions- Misc

    public Vector2 GetTouchPointPos(int pointID)
    {
        TouchPoint touchPoint;
        if (_TouchPointDic.TryGetValue(pointID, out touchPoint))
        {
            return touchPoint.pos;
        }
        // An unknown ID gives the origin rather than an error.
        return Vector2.zero;

    }

    /// <summary>
    /// Starts with every sub-element hidden; tutorial steps then turn on what they need.
    /// </summary>
    public void InitPanel(ZBUIHUDGame ownerHUD, bool bShow)
    {
        _OwnerHUD = ownerHUD;
        _DoctorPanel.Show(false);
        _LalaPanel.Show(false);
        HideInputBlockPanel();
        HideTouchScreenPanel();
        HideDragPanel();
        HideCursor();
        _DoctorPanel.Show(false);
        _LalaPanel.Show(false);
        Show(bShow);
    }

    public void Show(bool bShow)
    {
        gameObject.SetActive(bShow);
    }

    public void Clear()
    {
        // Deactivates every direct child of this panel, not only the elements hidden in InitPanel.
        for (int i = 0; i < transform.childCount; ++i)
        {
            transform.GetChild(i).gameObject.SetActive(false);
        }
    }

    #endregion

    #region TutorialMethod

    public void ShowInputBlockPanel()
    {
        _InputBlockPanel.SetActive(true);
    }

    public void HideInputBlockPanel()
    {
        _InputBlockPanel.SetActive(false);
    }

    public void ShowSpeechBGPanel()
    {
        _SpeechBGPanel.SetActive(true);
    }

    public void HideSpeechBGPanel()
    {
        _SpeechBGPanel.SetActive(false);
    }

    public void ShowTouchScreenPanel()
    {
        _TouchScreenPanel.SetActive(true);
    }

    public void HideTouchScreenPanel()
    {
        _TouchScreenPanel.SetActive(false);
    }

    public void ShowDragPanel()
    {
        _DragPanel.gameObject.SetActive(true);
    }

    public void HideDragPanel()
    {
        _DragPanel.gameObject.SetActive(false);
    }

    /// <summary>
    /// Builds each rectangle from the marker position plus the collider centre, extended by half
    /// the collider size. For example, pos (100,50), centre (0,10) and size (40,20) give x 80..120
    /// and y 50..70. If either ID is unknown, the drag panel keeps its previous rectangles.
    /// </summary>
    public void SetDragRectInfo(int fromPointID, int toPointID)
    {        
        TouchPoint fromTP;
        TouchPoint toTP;
        if (!_TouchPointDic.TryGetValue(fromPointID, out fromTP)
            || !_TouchPointDic.TryGetValue(toPointID, out toTP))
        {
            return;
        }        

        Rect fromRect = new Rect();        
        Vector2 pos = fromTP.pos + fromTP.bcCenter;
        Vector2 halfSize = fromTP.bcSize * 0.5f;
        fromRect.xMin = pos.x - halfSize.x;
        fromRect.xMax = pos.x + halfSize.x;
        fromRect.yMin = pos.y - halfSize.y;
        fromRect.yMax = pos.y + halfSize.y;

        Rect toRect = new Rect();
        pos = toTP.pos + toTP.bcCenter;
        halfSize = toTP.bcSize * 0.5f;
        toRect.xMin = pos.x - halfSize.x;
        toRect.xMax = pos.x + halfSize.x;
        toRect.yMin = pos.y - halfSize.y;
        toRect.yMax = pos.y + halfSize.y;

        _DragPanel.SetDragRectInfo(fromRect, toRect);
    }

    public void ShowCursor(int pointID, ZBTT.ECursorType cursorType)
    {
        // Hiding first leaves at most one cursor and one touch rectangle visible; an unknown ID
        // leaves everything hidden.
        HideCursor();
        TouchPoint touchPoint;
        if (!_TouchPointDic.TryGetValue(pointID, out touchPoint))
        {
            return;
        }

        // The enum value is used directly as the array index, so _Cursor must be ordered like
        // ECursorType.
        int cursorIndex = (int)cursorType;
		_Cursor[cursorIndex].Show(true);
        _Cursor[cursorIndex].transform.localPosition = touchPoint.pos;

        _TouchRectPanel.Show(true);
        // The highlight is centred on the collider centre offset, while the cursor sits on the
        // marker position itself.
        _TouchRectPanel.SetRect(touchPoint.pos + touchPoint.bcCenter, touchPoint.bcSize);
    }


    public void ShowDragCursor(int fromPointID, int toPointID, float duration)
    {
        HideCursor();

        TouchPoint fromTP;
        TouchPoint toTP;
        if (!_TouchPointDic.TryGetValue(fromPointID, out fromTP)
            || !_TouchPointDic.TryGetValue(toPointID, out toTP))
        {
            return;
        }

        ZBUITTCursor cursor = _Cursor[(int)ECursorType.Drag];
        // The tween is given zero and the offset from the start marker to the end marker, plus the
        // duration, while the cursor itself is placed at the start marker.
        cursor.SetTweenPosInfo(Vector3.zero, toTP.pos - fromTP.pos, 0, duration);
        cursor.transform.localPosition = fromTP.pos;

        cursor.Show(true);

        // No touch rectangle is shown during a drag hint.
        _TouchRectPanel.Show(false);
    }

    public void HideCursor()
    {
        for (int i = 0; i < _Cursor.Length; ++i)
        {
            _Cursor[i].Show(false);
        }
        _TouchRectPanel.Show(false);
    }
    #endregion

    #region Listener
    public void OnTouchScreen()
    {
        // Tells the tutorial manager that the screen-touch task is done; OnTouchRect does the same
        // for the rectangle-touch task.
        ZBSingletonObj<ZBTutorialManager>.Instance.TutorialTaskDone(ZBTTID.TUTORIAL_SCREEN_TOUCH);
    }


    public void OnTouchRect()
    {
        ZBSingletonObj<ZBTutorialManager>.Instance.TutorialTaskDone(ZBTTID.TUTORIAL_RECT_TOUCH);
    }
    #endregion
}
