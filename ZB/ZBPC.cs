/*
 * Desktop platform layer whose lifecycle calls go to the base and whose feature calls keep the
 * base's empty behavior.
 */
using UnityEngine;

public class ZBPC : ZBPlatformBase {
    public ZBPC()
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
