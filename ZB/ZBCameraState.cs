/*
 * Base for camera states, holding the owning camera; the touch hooks are empty, so a state that
 * does not override them ignores the input ZBCamera forwards.
 */
using UnityEngine;

public class ZBCameraState : ZBState
{
    protected ZBCamera _OwnerCam = null;

    public ZBCameraState()
    {
    }

    public ZBCameraState(ZBCamera ownerCam)
    {
        _OwnerCam = ownerCam;
    }

    public virtual void BeginTouchMove(Vector2 touchPos)
    {
    }

    public virtual void TouchMove(Vector2 touchPos)
    {
    }

    public virtual void EndTouchMove()
    {
    }

    public virtual void BeginTouchSize(Vector2 touchCenterPos)
    {
    }

    public virtual void TouchSize(float deltaDist)
    {
    }

    public virtual void EndTouchSize()
    {
    }
}
