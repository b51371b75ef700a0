// Stands in for NGUI's UIDragDropItem, UIDragDropContainer and UIDragDropRoot. An item picked up by a drag
// (OnDragStart) follows OnDrag and on OnDragEnd is released onto the object under the touch; subclasses
// act through the virtual OnDragDropStart/Move/Release/End. UIDragDropRoot names the parent for what is
// dragged; a container marks a drop area.
using UnityEngine;

public class UIDragDropItem : MonoBehaviour
{
	public enum Restriction { None, Horizontal, Vertical, PressAndHold }

	public Restriction restriction = Restriction.None;

	protected Transform mTrans;
	protected Transform mParent;
	protected Collider mCollider;
	protected UIRoot mRoot;
	protected UIGrid mGrid;
	protected UITable mTable;
	protected int mTouchID = int.MinValue;
	protected float mPressTime;
	protected UIDragScrollView mDragScrollView;

	protected virtual void Start()
	{
		mTrans = transform;
		mCollider = GetComponent<Collider>();
		mDragScrollView = GetComponent<UIDragScrollView>();
	}

	void OnPress(bool isPressed)
	{
		if (isPressed) mPressTime = RealTime.time;
	}

	void OnDragStart()
	{
		if (!enabled || mTouchID != int.MinValue) return;
		if (mDragScrollView != null) mDragScrollView.enabled = false;
		if (mCollider != null) mCollider.enabled = false;
		mTouchID = UICamera.currentTouchID;
		mParent = mTrans.parent;
		mRoot = NGUITools.FindInParents<UIRoot>(mParent);
		mGrid = NGUITools.FindInParents<UIGrid>(mParent);
		mTable = NGUITools.FindInParents<UITable>(mParent);
		OnDragDropStart();
	}

	void OnDrag(Vector2 delta)
	{
		if (enabled && mTouchID == UICamera.currentTouchID) OnDragDropMove(delta);
	}

	// Releases onto the hovered object, then gives back the touch, the collider and the scroll view.
	void OnDragEnd()
	{
		if (!enabled || mTouchID != UICamera.currentTouchID) return;
		OnDragDropRelease(UICamera.hoveredObject);
		OnDragDropEnd();
		mTouchID = int.MinValue;
		if (mCollider != null) mCollider.enabled = true;
		if (mDragScrollView != null) mDragScrollView.enabled = true;
	}

	protected virtual void OnDragDropStart() { }

	protected virtual void OnDragDropMove(Vector3 delta) { mTrans.localPosition += delta; }

	protected virtual void OnDragDropRelease(GameObject surface) { }

	protected virtual void OnDragDropEnd() { }
}

public class UIDragDropContainer : MonoBehaviour
{
}

public class UIDragDropRoot : MonoBehaviour
{
	public static Transform root;

	void OnEnable() { root = transform; }

	void OnDisable() { if (root == transform) root = null; }
}
