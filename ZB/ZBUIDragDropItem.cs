/*
 * Drag handler that leaves the original item in place and drags a clone of it instead. OnDragStart
 * repeats the start checks for restriction and touch, disables the scroll view and collider, and
 * records the parents. It then creates the clone under the drag root. Moves shift the clone and
 * ending destroys it, while release does nothing here.
 */
using UnityEngine;

public class ZBUIDragDropItem : UIDragDropItem
{
    protected GameObject _DragObject;

    void OnDragStart ()
    {
        // Ignored when disabled or when a touch is already tracked.
        if (!enabled || mTouchID != int.MinValue) return;

        if (restriction != Restriction.None)
        {
            if (restriction == Restriction.Horizontal)
            {
                Vector2 totalDelta = UICamera.currentTouch.totalDelta;
                if (Mathf.Abs(totalDelta.x) < Mathf.Abs(totalDelta.y)) return;
            }
            else if (restriction == Restriction.Vertical)
            {
                Vector2 totalDelta = UICamera.currentTouch.totalDelta;
                if (Mathf.Abs(totalDelta.x) > Mathf.Abs(totalDelta.y)) return;
            }
            else if (restriction == Restriction.PressAndHold)
            {
                // Press-and-hold drags start only after one second of holding.
                if (mPressTime + 1f > RealTime.time) return;
            }
        }

        if (mDragScrollView != null)
            mDragScrollView.enabled = false;

        if (mCollider != null)
            mCollider.enabled = false;

        mTouchID = UICamera.currentTouchID;
        mParent = mTrans.parent;
        mRoot = NGUITools.FindInParents<UIRoot>(mParent);
        mGrid = NGUITools.FindInParents<UIGrid>(mParent);
        mTable = NGUITools.FindInParents<UITable>(mParent);
        OnDragDropStart();
    }
    
    protected override void OnDragDropStart()
    {
        // The clone copies this object, including this component.
        _DragObject = Instantiate(gameObject) as GameObject;

        if (UIDragDropRoot.root != null)
            _DragObject.transform.parent = UIDragDropRoot.root;

        _DragObject.transform.position = mTrans.position;
        _DragObject.transform.localScale = mTrans.localScale;

        NGUITools.MarkParentAsChanged(_DragObject);
    }

    protected override void OnDragDropMove(Vector3 delta)
    {
        if (_DragObject == null)
            return;

        _DragObject.transform.localPosition += delta;
    }

    protected override void OnDragDropRelease(GameObject zombieslot)
    {
    }
    
    protected override void OnDragDropEnd()
    {
        // Only the clone is destroyed; the original never moved.
        NGUITools.DestroyImmediate(_DragObject);
    }
}
