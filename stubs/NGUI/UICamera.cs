// Stands in for NGUI's UICamera: the UI's event system. The first enabled UICamera reads the engine
// stand-in's Input each Update (touches, else the left mouse button), raycasts through the UI cameras and
// sends the NGUI messages to the objects hit: OnPress(bool), OnDragStart, OnDrag(Vector2), OnDragEnd,
// OnDrop(GameObject), OnClick and OnHover(bool).
using UnityEngine;
using System.Collections.Generic;

public class UICamera : MonoBehaviour
{
	public class MouseOrTouch
	{
		public Vector2 pos;
		public Vector2 delta;
		public Vector2 totalDelta;
		public GameObject current;
		public GameObject pressed;
		public bool dragStarted;
	}

	static List<UICamera> list = new List<UICamera>();
	static MouseOrTouch mMouse = new MouseOrTouch();
	static Dictionary<int, MouseOrTouch> mTouches = new Dictionary<int, MouseOrTouch>();

	public static MouseOrTouch currentTouch;
	public static int currentTouchID = -1;
	public static GameObject hoveredObject;
	public static Camera currentCamera;

	public LayerMask eventReceiverMask = -1;
	public float mouseDragThreshold = 4f;
	public float touchDragThreshold = 40f;

	void OnEnable() { list.Add(this); }

	void OnDisable() { list.Remove(this); }

	// The nearest collider under the screen point, through the UI cameras from the front one back; it
	// becomes hoveredObject.
	public static bool Raycast(Vector3 inPos, out RaycastHit hit)
	{
		var cams = new List<UICamera>(list);
		cams.Sort((a, b) => Depth(b).CompareTo(Depth(a)));
		foreach (UICamera uc in cams) {
			Camera cam = uc.GetComponent<Camera>();
			if (cam == null || !cam.enabled) continue;
			Vector3 vp = cam.ScreenToViewportPoint(inPos);
			if (vp.x < 0f || vp.x > 1f || vp.y < 0f || vp.y > 1f) continue;
			if (Physics.Raycast(cam.ScreenPointToRay(inPos), out hit, cam.farClipPlane - cam.nearClipPlane, cam.cullingMask & uc.eventReceiverMask)) {
				hoveredObject = hit.collider.gameObject;
				currentCamera = cam;
				return true;
			}
		}
		hit = new RaycastHit();
		hoveredObject = null;
		return false;
	}

	static float Depth(UICamera uc)
	{
		Camera cam = uc.GetComponent<Camera>();
		return cam != null ? cam.depth : float.MinValue;
	}

	void Update()
	{
		if (list.Count == 0 || list[0] != this) return;
		Touch[] touches = Input.touches;
		if (touches.Length > 0) {
			foreach (Touch t in touches) {
				MouseOrTouch mt;
				if (!mTouches.TryGetValue(t.fingerId, out mt)) mTouches[t.fingerId] = mt = new MouseOrTouch();
				bool up = t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled;
				Process(t.fingerId, mt, t.position, t.phase == TouchPhase.Began, up, touchDragThreshold);
				if (up) mTouches.Remove(t.fingerId);
			}
		}
		else {
			GameObject before = mMouse.current;
			Process(-1, mMouse, Input.mousePosition, Input.GetMouseButtonDown(0), Input.GetMouseButtonUp(0), mouseDragThreshold);
			if (mMouse.pressed == null && before != mMouse.current) {
				Notify(before, "OnHover", false);
				Notify(mMouse.current, "OnHover", true);
			}
		}
		currentTouch = null;
	}

	/// <summary>
	/// Only OnPress, OnDragStart, OnDrag, OnDrop, OnDragEnd, OnClick and, for the mouse, OnHover
	/// are sent here; NGUI's UICamera also sends OnDoubleClick, OnSelect and OnScroll, which never
	/// arrive in this stub.
	/// </summary>
	void Process(int id, MouseOrTouch t, Vector2 pos, bool down, bool up, float dragThreshold)
	{
		currentTouchID = id;
		currentTouch = t;
		t.delta = down ? Vector2.zero : pos - t.pos;
		t.pos = pos;
		RaycastHit hit;
		t.current = Raycast(pos, out hit) ? hit.collider.gameObject : null;

		if (down) {
			t.pressed = t.current;
			t.dragStarted = false;
			t.totalDelta = Vector2.zero;
			Notify(t.pressed, "OnPress", true);
		}
		else if (t.pressed != null && t.delta != Vector2.zero) {
			t.totalDelta += t.delta;
			if (!t.dragStarted && t.totalDelta.magnitude > dragThreshold) {
				t.dragStarted = true;
				Notify(t.pressed, "OnDragStart", null);
			}
			if (t.dragStarted) Notify(t.pressed, "OnDrag", t.delta);
		}

		if (up && t.pressed != null) {
			GameObject pressed = t.pressed;
			t.pressed = null;
			if (t.dragStarted) {
				Notify(t.current, "OnDrop", pressed);
				Notify(pressed, "OnDragEnd", null);
			}
			Notify(pressed, "OnPress", false);
			if (!t.dragStarted && pressed == t.current) Notify(pressed, "OnClick", null);
			t.dragStarted = false;
		}
	}

	public static void Notify(GameObject go, string funcName, object obj)
	{
		if (go != null && go.activeInHierarchy) go.SendMessage(funcName, obj, SendMessageOptions.DontRequireReceiver);
	}
}
