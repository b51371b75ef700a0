/*
 * Starting camera state; it adds nothing, so forwarded touch input is ignored.
 */
using UnityEngine;

public class ZBCameraStateInit : ZBCameraState
{
    public ZBCameraStateInit(ZBCamera ownerCam)
        : base(ownerCam)
    {
    }
}
