/*
 * Grid cell and A* search record in one class, plus the queued request record used by
 * ZBPathManager. Map nodes describe cells. The path finder copies them for each search, and the
 * copy carries the parent, the costs and the heap slot.
 */
using UnityEngine;

public class ZBPathNode
{
    /// <summary>
    /// Column and row indices in the map; xCoord and yCoord hold the cell's world position.
    /// </summary>
    public int x;
    public int y;
    public float xCoord;
    public float yCoord;
    public int ID;
    public bool walkable = true;
    public ZBPathNode parent;
    //G=Actual distance travelled H=estimatedistancetogoal F=G+H
    public float F;
    public float H;
    public float G;

    /// <summary>
    /// The node's slot in the path finder's heap while it is open; -1 until it is inserted.
    /// </summary>
    public int sortedIndex = -1;

    public ZBPathNode(int indexX, int indexY, float xcoord, float ycoord, int idValue, bool w, ZBPathNode p)
    {
        x = indexX;
        y = indexY;
        xCoord = xcoord;
        yCoord = ycoord;
        ID = idValue;
        walkable = w;
        parent = p;
        F = 0f;
        G = 0f;
        H = 0f;
    }
}

public class ZBQueuePath
{
    public Vector2 StartPos;
    public Vector2 EndPos;
    public bool bMoveDiagonal;
    /// <summary>
    /// Callback that receives the finished path list.
    /// </summary>
    public System.Action<System.Collections.Generic.List<UnityEngine.Vector2>> StoreRef;

    public ZBQueuePath(Vector2 startPos, Vector2 endPos, bool moveDiagonal, System.Action<System.Collections.Generic.List<UnityEngine.Vector2>> theRefMethod)
    {
        StartPos = startPos;
        EndPos = endPos;
        bMoveDiagonal = moveDiagonal;
        StoreRef = theRefMethod;
    }
}
