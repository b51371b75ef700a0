/*
 * iOS platform layer that only forwards lifecycle calls to the base, so every platform feature
 * stays a no-op.
 */
using UnityEngine;

public class ZBIPhone : ZBPlatformBase
{
    public ZBIPhone()
    {

    }

    public override void Start()
    {
        base.Start();
    }

    public override void Update()
    {
        base.Update();
    }

    public override void Destroy()
    {
        base.Destroy();
    }

}
