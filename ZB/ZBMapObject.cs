/*
 * Map object whose Start, which also runs in edit mode, copies the local transform position into
 * Position.
 */
using UnityEngine;

[ExecuteInEditMode]
public class ZBMapObject : ZBGameObject
{
    public virtual bool Destructible { get { return false; } }

    protected override void Start()
    {
        base.Start();

        this.Position = _Trans.localPosition;
    }
}
