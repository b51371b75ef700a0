/*
 * Runs the lobby tutorial overlay. Awake copies each child of the touch-point container into a
 * table keyed by a number parsed from the child's name, then destroys that container. It also
 * indexes the input-block groups by object name. After that, callers pass point IDs or group names
 * to the show/hide methods, and the class turns them into cursor positions, highlight rectangles
 * and drag rectangles. InitPanel hides every part before showing or hiding the whole overlay. The
 * two touch handlers report finished tasks to the tutorial manager singleton.
 */
using UnityEngine;
using System.Collections.Generic;
using static ZBTT;

public class ZBUILobbyTutorial : MonoBehaviour
{
	[SerializeField] private Transform _TouchPoints;
	[SerializeField] private GameObject _InputBlockPanel;
	[SerializeField] private Transform _InputBlockGroups;
	[SerializeField] private GameObject _SpeechBGPanel;
	[SerializeField] private GameObject _TouchScreenPanel;
	[SerializeField] private ZBUITTTouchRectPanel _TouchRectPanel;
	[SerializeField] private ZBUIDragPanel _DragPanel;
	[SerializeField] private ZBUITTScreenMessage _ScreenMsgPanel;
	[SerializeField] private ZBUITTDoctorPanel _DoctorPanel;
	[SerializeField] private ZBUITTLalaPanel _LalaPanel;
	[SerializeField] private ZBUITTCursor[] _Cursor;

	public ZBUITTDoctorPanel DoctorPanel { get { return _DoctorPanel; } }
	public ZBUITTLalaPanel LalaPanel { get { return _LalaPanel; } }
	public ZBUIDragPanel DragPanel { get { return _DragPanel; } }

	private ZBUITopInformation _OwnerHUD;
	/// <summary>
	/// Filled once in Awake and then only read, so point IDs must match the numbers encoded in the
	/// touch-point child names.
	/// </summary>
	private Dictionary<int, TouchPoint> _TouchPointDic = new Dictionary<int, TouchPoint>();
	private Dictionary<string, GameObject> _InputBlockGroupDic = new Dictionary<string, GameObject>();

	/// <summary>
	/// Keeps a touch point's local position and its box collider's center and size as Vector2, so
	/// any z component is dropped.
	/// </summary>
	public struct TouchPoint
	{
		public Vector2 pos;
		public Vector2 bcCenter;
		public Vector2 bcSize;
	}


	void Awake()
	{
		SetupTouchPointDic();
		SetupInputBlockDic();
	}

	private void SetupTouchPointDic()
	{
		_TouchPointDic.Clear();
		for (int i = 0; i < _TouchPoints.childCount; i++)
		{
			Transform child = _TouchPoints.GetChild(i);
			int point = 0;
			// Parses every character after the first three, so a child named "tp_12" gives 12. A
			// failed parse leaves point at 0, and a name shorter than three characters makes
			// Substring throw.
			int.TryParse(child.name.Substring(3, child.name.Length - 3), out point);

			// Each child must carry a BoxCollider. Two children that parse to the same ID make Add
			// throw.
			BoxCollider bc = child.GetComponent<BoxCollider>();
			TouchPoint touchPoint;
			touchPoint.pos = child.localPosition;
			touchPoint.bcCenter = bc.center;
			touchPoint.bcSize = bc.size;

			_TouchPointDic.Add(point, touchPoint);
		}

		// The container is destroyed once its data is copied, so the table is the only remaining
		// source of touch-point geometry.
		Destroy(_TouchPoints.gameObject);
	}

	private void SetupInputBlockDic()
	{
		_InputBlockGroupDic.Clear();
		for (int i = 0; i < _InputBlockGroups.childCount; i++)
		{
			Transform tfGroup = _InputBlockGroups.GetChild(i);
			// Group names must be unique among the children, or Add throws.
			_InputBlockGroupDic.Add(tfGroup.name, tfGroup.gameObject);
		}
	}

	public Vector2 GetTouchPointPos(int pointID)
	{
		TouchPoint touchPoint;
		if (_TouchPointDic.TryGetValue(pointID, out touchPoint))
		{
			return touchPoint.pos;
		}

		// An unknown ID returns the origin, which looks the same as a real point placed at (0,0).
		return Vector2.zero;
	}

	public void InitPanel(ZBUITopInformation ownerHUD, bool bShow)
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

		// The group container is switched on while each group inside it is hidden, so
		// ShowInputBlockGroup later only has to activate one group.
		_InputBlockGroups.gameObject.SetActive(true);
		HideAllInputBlockGroups();

		Show(bShow);
	}

	public void Show(bool bShow)
	{
		gameObject.SetActive(bShow);
	}

	/// <summary>
	/// Deactivates only the direct children of this object; the tables and this object's own active
	/// state stay unchanged.
	/// </summary>
	public void Clear()
	{
		for (int i = 0; i < transform.childCount; i++)
		{
			transform.GetChild(i).gameObject.SetActive(false);
		}
	}

	public void ShowInputBlockPanel()
	{
		_InputBlockPanel.SetActive(true);
	}

	public void HideInputBlockPanel()
	{
		_InputBlockPanel.SetActive(false);
	}

	public void ShowInputBlockGroup(string name)
	{
		GameObject go;
		// Unknown group names are ignored without any error.
		if (_InputBlockGroupDic.TryGetValue(name, out go))
		{
			go.SetActive(true);
		}
	}

	public void HideInputBlockGroup(string name)
	{
		GameObject go;
		if (_InputBlockGroupDic.TryGetValue(name, out go))
		{
			go.SetActive(false);
		}
	}

	public void HideAllInputBlockGroups()
	{
		foreach (KeyValuePair<string, GameObject> item in _InputBlockGroupDic)
		{
			item.Value.SetActive(false);
		}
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
	/// Both rectangles use the container's local space: the center is the point position plus the
	/// collider center, extended by half the collider size. For example, pos (100,50), center
	/// (0,10) and size (40,20) give x 80..120 and y 50..70. If either ID is missing, the drag panel
	/// keeps its previous rectangles.
	/// </summary>
	public void SetDragRectInfo(int fromPointID, int toPointID)
	{
		TouchPoint tpFrom;
		TouchPoint tpTo;
		if (!_TouchPointDic.TryGetValue(fromPointID, out tpFrom) || !_TouchPointDic.TryGetValue(toPointID, out tpTo))
		{
			return;
		}

		Rect startRect = new Rect();
		Vector2 centerPos = tpFrom.pos;
		centerPos += tpFrom.bcCenter;
		Vector2 halfSize = tpFrom.bcSize * 0.5f;
		startRect.xMin = centerPos.x - halfSize.x;
		startRect.xMax = centerPos.x + halfSize.x;
		startRect.yMin = centerPos.y - halfSize.y;
		startRect.yMax = centerPos.y + halfSize.y;

		Rect endRect = new Rect();
		centerPos = tpTo.pos;
		centerPos += tpTo.bcCenter;
		halfSize = tpTo.bcSize * 0.5f;
		endRect.xMin = centerPos.x - halfSize.x;
		endRect.xMax = centerPos.x + halfSize.x;
		endRect.yMin = centerPos.y - halfSize.y;
		endRect.yMax = centerPos.y + halfSize.y;

		_DragPanel.SetDragRectInfo(startRect, endRect);
	}

	public void ShowScreenMessage(string msg)
	{
		_ScreenMsgPanel.SetMessage(msg);
		_ScreenMsgPanel.gameObject.SetActive(true);
	}

	public void HideScreenMessage()
	{
		_ScreenMsgPanel.gameObject.SetActive(false);
	}

	public void ShowCursor(int pointID, ECursorType cursorType)
	{
		// Hiding first means at most one cursor is visible, and a missing point leaves all cursors
		// and the highlight hidden.
		HideCursor();

		TouchPoint touchPoint;
		if (!_TouchPointDic.TryGetValue(pointID, out touchPoint))
		{
			return;
		}

		// The enum value is used as an array index, so the order of _Cursor must follow
		// ECursorType.
		int cursorIdx = (int)cursorType;
		_Cursor[cursorIdx].Show(true);
		_Cursor[cursorIdx].transform.localPosition = touchPoint.pos;

		_TouchRectPanel.Show(true);
		// The highlight covers the collider area rather than the cursor position.
		_TouchRectPanel.SetRect(touchPoint.pos + touchPoint.bcCenter, touchPoint.bcSize);
	}

	public void ShowDragCursor(int fromPointID, int toPointID, float duration = 1.0f)
	{
		HideCursor();

		TouchPoint tpFrom;
		TouchPoint tpTo;
		if (!_TouchPointDic.TryGetValue(fromPointID, out tpFrom) || !_TouchPointDic.TryGetValue(toPointID, out tpTo))
		{
			return;
		}

		ZBUITTCursor cursor = _Cursor[(int)ECursorType.Drag];
		// Passes the offset from the start point to the end point, so from (0,0) to (200,-100)
		// gives (200,-100), while the cursor itself is placed at the start point.
		cursor.SetTweenPosInfo(Vector3.zero, tpTo.pos - tpFrom.pos, 0f, duration);
		cursor.transform.localPosition = tpFrom.pos;
		cursor.Show(true);

		_TouchRectPanel.Show(false);
	}

	public void HideCursor()
	{
		for (int i = 0; i < _Cursor.Length; i++)
		{
			_Cursor[i].Show(false);
		}

		_TouchRectPanel.Show(false);
	}


	public void OnTouchScreen()
	{
		// Marks the screen-touch tutorial task as done in the tutorial manager.
		ZBSingletonObj<ZBTutorialManager>.Instance.TutorialTaskDone(ZBTTID.TUTORIAL_SCREEN_TOUCH);
	}

	public void OnTouchRect()
	{
		// Marks the rectangle-touch tutorial task as done in the tutorial manager.
		ZBSingletonObj<ZBTutorialManager>.Instance.TutorialTaskDone(ZBTTID.TUTORIAL_RECT_TOUCH);
	}
}
