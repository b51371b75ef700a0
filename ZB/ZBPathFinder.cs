/*
 * A* search over a staggered diamond grid of ZBPathNode cells, with world positions mapped to
 * cells by GetNodeIndexFromPos. A subclass fills _Map and calls SetListsSize with the cell count
 * before any search. FindPath snaps the start and end to walkable cells, then runs A*. _OpenList
 * and _ClosedList are arrays indexed by node ID and used as membership sets, while _SortedOpenList
 * is a binary min-heap on F. Each open node's sortedIndex tracks its slot in that heap. The
 * resulting cell centers, plus the exact goal when it was reachable, are trimmed at both ends and
 * handed to a callback.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class ZBPathFinder : MonoBehaviour{
    [SerializeField]
    bool _DrawMapInEditor = false;
    /// <summary>
    /// Indexed [column, row]; row parity decides the neighbor offsets. Each node ID must be unique
    /// and below the size given to SetListsSize, since IDs index the two list arrays.
    /// </summary>
    protected ZBPathNode[,] _Map;
    /// <summary>
    /// Slot ID holds the search copy of an open node, or null; the array is cleared at the start of
    /// each FindPath.
    /// </summary>
    ZBPathNode[] _OpenList;
    /// <summary>
    /// Slot ID is non-null once that node has been expanded.
    /// </summary>
    ZBPathNode[] _ClosedList;
    ZBPathNode _StartNode;
    ZBPathNode _EndNode;
    ZBPathNode _CurrentNode;
    protected float _TileSizeY = 1.0f;
    protected float _TileSizeX = 1.0f;
    /// <summary>
    /// Min-heap on F of (ID, F) entries, whose root is the open node with the lowest F.
    /// </summary>
    List<ZBNodeSearch> _SortedOpenList = new List<ZBNodeSearch>();
    /// <summary>
    /// Reused for every search and passed to the callback, so a caller that keeps the path must
    /// copy it before the next FindPath clears it.
    /// </summary>
    List<Vector2> _ReturnPath = new List<Vector2>();

    /// <summary>
    /// Eight-neighbor column offsets, paired by position with the row offsets below; row 0 is for
    /// even rows and row 1 for odd rows. In an even row, rows ±1 sit at columns x-1 and x; in an
    /// odd row they sit at x and x+1. Rows ±2 keep the same column, and the same row uses x±1.
    /// </summary>
    static int [,] _NeighborOffsetX8 ={
			{-1, -1, 0, -1, 0, 0, 0, 1},
			{-1,  0, 0,  0, 1, 0, 1, 1}
	};
    static int [] _NeighborOffsetY8 = { 0, 1, 2, -1, 1, -2, -1, 0};

    /// <summary>
    /// Four neighbors in rows ±1 only, the cells that meet the current one along an edge, with the
    /// same even/odd column shift.
    /// </summary>
    static int [,] _NeighborOffsetX4 ={
			{-1, -1, 0, 0},
			{ 0,  0, 1, 1}
	};
    static int [] _NeighborOffsetY4 = { 1, -1, 1, -1 };

    public ZBPathNode[,] Map
    {
        get
        {
            return _Map;
        }
    }

    /// <summary>
    /// Both arrays need one slot per node ID, so size must be the total node count.
    /// </summary>
    protected void SetListsSize(int size)
    {
        _OpenList = new ZBPathNode[size];
        _ClosedList = new ZBPathNode[size];
    }

    /// <summary>
    /// Runs synchronously and calls listMethod exactly once on every exit. An empty list means no
    /// start cell, no end cell or no route.
    /// </summary>
    public void FindPath(Vector2 startPos, Vector2 endPos, bool moveDiagonal, Action<List<Vector2>> listMethod)
    {
        _ReturnPath.Clear();
        _StartNode = FindClosestWalkableNode(startPos);
        if (_StartNode == null)
        {
            listMethod(_ReturnPath);
            return;
        }
        bool endPosValid = false;
        _EndNode = FindEndNode(startPos, endPos, out endPosValid);
        if (_EndNode == null)
        {
            listMethod(_ReturnPath);
            return;
        }

        // Clears membership left from the previous search; without this, old entries would look
        // open or closed.
        Array.Clear(_OpenList, 0, _OpenList.Length);
        Array.Clear(_ClosedList, 0, _ClosedList.Length);

        if (_SortedOpenList.Count > 0)
        {
            _SortedOpenList.Clear();
        }

        // The start copy has G, H and F of zero. It must be in _OpenList before BHInsertNode runs,
        // because that method writes the node's sortedIndex there.
        _OpenList[_StartNode.ID] = _StartNode;
        BHInsertNode(new ZBNodeSearch(_StartNode.ID, _StartNode.F));

        bool findComplete = false;
        while (!findComplete)
        {
            if (_SortedOpenList.Count == 0)
            {
                print("Empty Openlist, ClosedList");
                listMethod(_ReturnPath);
                return;
            }
            // Moves the lowest-F node from open to closed, so each node is expanded at most once.
            int lowest = BHGetLowest();
            _CurrentNode = _OpenList[lowest];
            _ClosedList[_CurrentNode.ID] = _CurrentNode;
            _OpenList[lowest] = null;
            // Compared by ID because the search works on copies, not on the map's own node
            // objects.
            if (_CurrentNode.ID == _EndNode.ID)
            {
                findComplete = true;
            }
            else
            {
                {
                    if (moveDiagonal)
                    {
                        NeighborCheck();
                    }
                    else
                    {
                        NonDiagonalNeighborCheck();
                    }
                }
            }
        }
        // Appended first, so that after the reversal the exact goal comes right after the end
        // cell's center.
        if (endPosValid)
        {
            _ReturnPath.Add(endPos);
        }
        // Parent links lead from the end copy back to the start copy, whose parent is null.
        while (_CurrentNode != null)
        {
            _ReturnPath.Add(new Vector2(_CurrentNode.xCoord, _CurrentNode.yCoord));
            _CurrentNode = _CurrentNode.parent;
        }
        _ReturnPath.Reverse();

        // If the exact goal is nearer the third-to-last point than the end cell's center is, that
        // center is dropped so the path does not overshoot and come back.
        if (_ReturnPath.Count > 2 && endPosValid && Vector2.SqrMagnitude(_ReturnPath[_ReturnPath.Count - 3] - _ReturnPath[_ReturnPath.Count - 1]) < Vector2.SqrMagnitude(_ReturnPath[_ReturnPath.Count - 3] - _ReturnPath[_ReturnPath.Count - 2]))
        {
            _ReturnPath.RemoveAt(_ReturnPath.Count - 2);
        }
        // The same trim at the start. Example: start center (0,0), next point (1,0), startPos
        // (0.4,0). The squared distance 0.36 is less than 1, so (0,0) is dropped and the walk
        // heads straight to (1,0).
        if (_ReturnPath.Count > 1 && Vector2.SqrMagnitude(_ReturnPath[1] - startPos) < Vector2.SqrMagnitude(_ReturnPath[1] - _ReturnPath[0]))
        {
            _ReturnPath.RemoveAt(0);
        }
        listMethod(_ReturnPath);
    }

    /// <summary>
    /// Even rows lie on cells tileSizeX wide and 2*tileSizeY tall. A point in a cell corner outside
    /// the inscribed diamond (offsets from center summing over half) moves to the odd row above or
    /// below, and a left corner also moves to column x-1. Example with 1x1 tiles: (0,0) gives
    /// fractions 0.5 and 0.5, so cell (0,0). (0.45,0.9) gives 0.95 and 0.95, the upper right
    /// corner, so cell (0,1). The results are not range-checked.
    /// </summary>
    void GetNodeIndexFromPos(Vector2 pos, out int x, out int y)
    {
        float indexX = (pos.x + _TileSizeX * 0.5f) / _TileSizeX;
        float indexY = (pos.y + _TileSizeY) / _TileSizeY;

        float fIndexY = indexY * 0.5f;
        int iIndexY = (int)(fIndexY);
        float y_0_0f = fIndexY - iIndexY;
        float x_0_0f = indexX % 1.0f;

        x = (int)indexX;
        y = iIndexY * 2;
        if (x_0_0f > 0.5f)
        {
            if (y_0_0f > 0.5f && ((x_0_0f - 0.5f) * 2f+ (y_0_0f - 0.5f) * 2f > 1f))
            {
                y = y + 1;
            }
            else if (y_0_0f < 0.5f && ((x_0_0f - 0.5f) * 2f + (0.5f - y_0_0f) * 2f > 1f))
            {
                y = y - 1;
            }
        }
        else if (x_0_0f < 0.5f)
        {
            if (y_0_0f > 0.5f && ((0.5f - x_0_0f) * 2f + (y_0_0f - 0.5f) * 2f > 1f))
            {
                y = y + 1;
                x = x - 1;
            }
            else if (y_0_0f < 0.5f && ((0.5f - x_0_0f) * 2f + (0.5f - y_0_0f) * 2f > 1f))
            {
                y = y - 1;
                x = x - 1;
            }
        }

    }

    /// <summary>
    /// Returns the map's own node, not a copy, or null when the position falls off the map.
    /// </summary>
    public ZBPathNode GetNodeFromPos(Vector2 pos)
    {
        int indexX;
        int indexY;
        GetNodeIndexFromPos(pos, out indexX, out indexY);

        if (indexX < 0 || indexX >= _Map.GetLength(0) ||
           indexY < 0 || indexY >= _Map.GetLength(1))
        {
            return null;
        }
        else
        {
            return _Map[indexX, indexY];
        }
    }

    /// <summary>
    /// Scans the eight neighbors in table order and returns a search copy of the first walkable
    /// one. The cell itself is not checked, and null means every in-range neighbor is blocked.
    /// </summary>
    ZBPathNode FindWalkableNeighborNode(int indexX, int indexY)
    {
        int offset = indexY % 2 == 0 ? 0 : 1;
        for (int i = 0; i < 8; ++i)
        {
            int x = indexX + _NeighborOffsetX8[offset, i];
            int y = indexY + _NeighborOffsetY8[i];
            if (x < 0 || x >= _Map.GetLength(0) || y < 0 || y >= _Map.GetLength(1))
            {
                continue;
            }
            ZBPathNode node = _Map[x, y];
            if (node.walkable)
            {
                return new ZBPathNode(node.x, node.y, node.xCoord, node.yCoord, node.ID, node.walkable, null);
            }
        }
        return null;
    }

    ZBPathNode FindClosestWalkableNode(Vector2 pos)
    {
        int indexX;
        int indexY;
        GetNodeIndexFromPos(pos, out indexX, out indexY);
        // Clamping snaps a start position that lies off the map to the nearest edge cell instead
        // of failing.
        indexX = Mathf.Clamp(indexX, 0, _Map.GetLength(0) - 1);
        indexY = Mathf.Clamp(indexY, 0, _Map.GetLength(1) - 1);
        ZBPathNode node = _Map[indexX, indexY];
        if (node.walkable)
        {
            return new ZBPathNode(node.x, node.y, node.xCoord, node.yCoord, node.ID, node.walkable, null);
        }

        return FindWalkableNeighborNode(indexX, indexY);
    }

    /// <summary>
    /// endPosValid stays true only when the goal lies on a walkable, in-range cell; otherwise
    /// FindPath leaves the goal point out of the path.
    /// </summary>
    ZBPathNode FindEndNode(Vector2 startPos, Vector2 endPos, out bool endPosValid)
    {
        endPosValid = true;
        int indexX;
        int indexY;
        GetNodeIndexFromPos(endPos, out indexX, out indexY);
        if (indexX < 0 || indexX >= _Map.GetLength(0) ||
           indexY < 0 || indexY >= _Map.GetLength(1))
        {
            endPosValid = false;
            indexX = Mathf.Clamp(indexX, 0, _Map.GetLength(0) - 1);
            indexY = Mathf.Clamp(indexY, 0, _Map.GetLength(1) - 1);
        }

        ZBPathNode node = _Map[indexX, indexY];
        if (node.walkable)
        {
            return new ZBPathNode(node.x, node.y, node.xCoord, node.yCoord, node.ID, node.walkable, null);
        }
        else
        {
            // Walks from the goal toward the start and returns the first walkable sample. The step
            // is half a tile width when horizontal distance dominates, otherwise one tile height.
            // Example with 1x1 tiles, start (0,0) and goal (3,0): div is 0.5, giving six steps of
            // (-0.5,0) that check x from 2.5 down to 0.
            endPosValid = false;
            Vector2 inc = startPos - endPos;
            float div = Mathf.Abs(inc.x) > Mathf.Abs(inc.y) ? _TileSizeX * 0.5f : _TileSizeY;
            int divide = (int)(inc.magnitude / div);
            // The goal is within one step of the start, so there is nothing to sample and no end
            // node.
            if (divide <= 0)
            {
                return null;
            }
            inc /= divide;
            Vector2 checkPos = endPos;
            for (int i = 0; i < divide; ++i)
            {
                checkPos += inc;
                GetNodeIndexFromPos(checkPos, out indexX, out indexY);
                if (indexX < 0 || indexX >= _Map.GetLength(0) ||
                    indexY < 0 || indexY >= _Map.GetLength(1))
                {
                    // Off-map samples are skipped rather than clamped.
                    continue;
                }
                node = _Map[indexX, indexY];
                if (node.walkable)
                {
                    return new ZBPathNode(node.x, node.y, node.xCoord, node.yCoord, node.ID, node.walkable, null);
                }
            }
        }
        return null;
    }

    /// <summary>
    /// A* relaxation for one candidate cell; out-of-range, blocked or closed cells are ignored.
    /// </summary>
    void NeighborCheckInner(int x, int y)
    {
        if (x >= 0 && x < _Map.GetLength(0) && y >= 0
                && y < _Map.GetLength(1))
        {
            ZBPathNode node = _Map[x, y];
            if (!node.walkable)
            {
                return;
            }
            if (OnClosedList(node.ID))
            {
                return;
            }
            else
            {
                if (OnOpenList(node.ID))
                {
                    ZBPathNode open_node = GetNodeFromOpenList(node.ID);
                    // H does not change, so a lower G lowers F, which is the only direction
                    // BHSortNode can move an entry.
                    float nG = _CurrentNode.G + GetMovementCost(open_node.xCoord, open_node.yCoord);
                    if (nG < open_node.G)
                    {
                        open_node.parent = _CurrentNode;
                        open_node.G = nG;
                        open_node.F = open_node.G + open_node.H;
                        BHSortNode(open_node.ID, open_node.F);
                    }
                }
                else
                {
                    // A fresh copy carries the search state, leaving the map node's costs and
                    // parent as they were.
                    ZBPathNode new_node = new ZBPathNode(node.x, node.y, node.xCoord, node.yCoord, node.ID, node.walkable, _CurrentNode);

                    new_node.H = GetHeuristics(node.xCoord, node.yCoord);
                    new_node.G = _CurrentNode.G + GetMovementCost(node.xCoord, node.yCoord);
                    new_node.F = new_node.H + new_node.G;

                    _OpenList[node.ID] = new_node;
                    BHInsertNode(new ZBNodeSearch(new_node.ID, new_node.F));
                }
            }
        }
    }
    void NeighborCheck()
    {
        int offset = _CurrentNode.y % 2 == 0 ? 0 : 1; //0:left,1:right
        for (int i = 0; i < 8; ++i)
        {
            int check_x = _CurrentNode.x + _NeighborOffsetX8[offset, i];
            int check_y = _CurrentNode.y + _NeighborOffsetY8[i];
            NeighborCheckInner(check_x, check_y);
        }
    }

    void NonDiagonalNeighborCheck()
    {
        int offset = _CurrentNode.y % 2 == 0 ? 0 : 1; //0:left,1:right
        for (int i = 0; i < 4; ++i)
        {
            int check_x = _CurrentNode.x + _NeighborOffsetX4[offset, i];
            int check_y = _CurrentNode.y + _NeighborOffsetY4[i];
            NeighborCheckInner(check_x, check_y);
        }
    }
    bool OnOpenList(int id)
    {
        return !(_OpenList[id] == null);
    }

    bool OnClosedList(int id)
    {
        return !(_ClosedList[id] == null);
    }
    /// <summary>
    /// Straight-line distance to the end cell. Movement costs are straight-line steps between
    /// centers, so this never overestimates the remaining cost.
    /// </summary>
    float GetHeuristics(float xcoord, float ycoord)
    {
        return Mathf.Sqrt((xcoord - _EndNode.xCoord) * (xcoord - _EndNode.xCoord) + (ycoord - _EndNode.yCoord) * (ycoord - _EndNode.yCoord));
    }
    float GetMovementCost(float xcoord, float ycoord)
    {
        return Mathf.Sqrt((xcoord - _CurrentNode.xCoord) * (xcoord - _CurrentNode.xCoord) + (ycoord - _CurrentNode.yCoord) * (ycoord - _CurrentNode.yCoord));
    }
    ZBPathNode GetNodeFromOpenList(int id)
    {
        return _OpenList[id];
    }

    /// <summary>
    /// Appends the entry and sifts it up. Every swap rewrites both entries' sortedIndex so that
    /// BHSortNode can find a node's slot, which requires the node to be in _OpenList already.
    /// </summary>
    void BHInsertNode(ZBNodeSearch ns)
    {
        if (_SortedOpenList.Count == 0)
        {
            _SortedOpenList.Add(ns);
            _OpenList[ns.ID].sortedIndex = 0;
            return;
        }

        _SortedOpenList.Add(ns);
        int i = _SortedOpenList.Count - 1;
        _OpenList[ns.ID].sortedIndex = i;

        bool done = true;
        while (done)
        {
            // Integer division already floors, so p is the parent slot; for i of 5 or 6 it is 2.
            int p = Mathf.FloorToInt((i - 1) / 2);
            if (i == 0)
            {
                done = false;
                _OpenList[_SortedOpenList[i].ID].sortedIndex = 0;
                break;
            }
            if (_SortedOpenList[i].F < _SortedOpenList[p].F)
            {
                ZBNodeSearch temp = _SortedOpenList[p];
                _SortedOpenList[p] = _SortedOpenList[i];
                _SortedOpenList[i] = temp;
                _OpenList[_SortedOpenList[i].ID].sortedIndex = i;
                _OpenList[_SortedOpenList[p].ID].sortedIndex = p;
                i = p;
            }
            else
            {
                done = false;
            }
        }
    }

    /// <summary>
    /// Decrease-key: sets a new F on the heap entry at the node's recorded slot and sifts it up. It
    /// never moves an entry down, so F must not increase.
    /// </summary>
    void BHSortNode(int id, float F)
    {
        int i = _OpenList[id].sortedIndex;
        // Works in place because the heap holds ZBNodeSearch references.
        _SortedOpenList[i].F = F;
        bool done = true;
        while (done)
        {
            int p = Mathf.FloorToInt((i - 1) / 2);
            if (i == 0)
            {
                done = false;
                _OpenList[_SortedOpenList[i].ID].sortedIndex = 0;
                break;
            }
            if (_SortedOpenList[i].F < _SortedOpenList[p].F)
            {
                ZBNodeSearch temp = _SortedOpenList[p];
                _SortedOpenList[p] = _SortedOpenList[i];
                _SortedOpenList[i] = temp;
                _OpenList[_SortedOpenList[i].ID].sortedIndex = i;
                _OpenList[_SortedOpenList[p].ID].sortedIndex = p;
                i = p;
            }
            else
            {
                done = false;
            }
        }
    }

    /// <summary>
    /// Pops the root ID. The last entry moves to the root and sifts down toward the smaller child
    /// until no child is smaller. Returns -1 on an empty heap, which FindPath avoids by checking
    /// first.
    /// </summary>
    int BHGetLowest()
    {
        int ret = -1;
        if (_SortedOpenList.Count <= 0)
        {
            return -1;
        }
        if (_SortedOpenList.Count == 1)
        {
            ret = _SortedOpenList[0].ID;
            _SortedOpenList.RemoveAt(0);
            return ret;
        }
        ret = _SortedOpenList[0].ID;
        _SortedOpenList[0] = _SortedOpenList[_SortedOpenList.Count - 1];
        _SortedOpenList.RemoveAt(_SortedOpenList.Count - 1);
        _OpenList[_SortedOpenList[0].ID].sortedIndex = 0;

        int p = 0;
        while (true)
        {
            int leftC = p * 2 + 1;
            int rightC = p * 2 + 2;
            int choose = -1;
            ZBNodeSearch child = null;
            if (leftC < _SortedOpenList.Count)
            {
                choose = leftC;
                child = _SortedOpenList[leftC];
            }
            else
            {
                break;
            }
            if (rightC < _SortedOpenList.Count)
            {
                if (_SortedOpenList[rightC].F < child.F)
                {
                    choose = rightC;
                    child = _SortedOpenList[rightC];
                }
            }
            if (_SortedOpenList[p].F > child.F)
            {
                ZBNodeSearch temp = _SortedOpenList[p];
                _SortedOpenList[p] = _SortedOpenList[choose];
                _SortedOpenList[choose] = temp;
                _OpenList[_SortedOpenList[p].ID].sortedIndex = p;
                _OpenList[_SortedOpenList[choose].ID].sortedIndex = choose;
                p = choose;
            }
            else
            {
                break;
            }
        }
        return ret;
    }

    /// <summary>
    /// Unlike the start lookup, the index is not clamped; off-map neighbors are simply skipped.
    /// </summary>
    public ZBPathNode FindWalkableNeighborNode(Vector2 pos)
    {
        int indexX; int indexY;
        GetNodeIndexFromPos(pos, out indexX, out indexY);
        return FindWalkableNeighborNode(indexX, indexY);
    }

    /// <summary>
    /// Applies the same goal snapping as FindPath but discards the validity flag; the result may be
    /// null.
    /// </summary>
    public ZBPathNode FindWalkableWarpNode(Vector2 startPos, Vector2 endPos)
    {
        bool unused;
        return FindEndNode(startPos, endPos, out unused);
    }
}
