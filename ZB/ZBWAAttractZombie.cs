/*
 * World action that holds one 2D position, AttractPos, which starts at the origin; its constructor
 * only passes the owning world to the base class.
 */
using UnityEngine;

public class ZBWAAttractZombie : ZBWorldAction
{
    private Vector2 _AttractPos = Vector2.zero;

    public Vector2 AttractPos
    {
        get { return _AttractPos; }
        set { _AttractPos = value; }
    }

    public ZBWAAttractZombie(ZBWorld ownerWorld)
        : base(ownerWorld)
    {
    }
}
