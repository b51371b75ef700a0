/*
 * Base for world actions, holding the ZBWorld each was built for so subclasses can reach it.
 */
using UnityEngine;

public class ZBWorldAction : ZBAction
{
    protected ZBWorld _OwnerWorld;

    //////////////////////////////////////////////////////////////////////////////////////////
    public ZBWorldAction(ZBWorld ownerWorld)
    {
        _OwnerWorld = ownerWorld;
    }
}
