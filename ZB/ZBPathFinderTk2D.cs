/*
 * Builds the pathfinding grid from a tk2d tile map. Tile sizes and dimensions come from the map.
 * Each cell's node gets the tile's world position and a row-major ID that matches the list size
 * passed to SetListsSize.
 */
using UnityEngine;

public class ZBPathFinderTk2D : ZBPathFinder
{
    tk2dTileMap _Tk2dMap;

    public void GenerateMapData(tk2dTileMap tileMap)
    {
        _Tk2dMap = tileMap;
        _TileSizeX = _Tk2dMap.data.tileSize.x;
        _TileSizeY = _Tk2dMap.data.tileSize.y;

        _Map = new ZBPathNode[_Tk2dMap.width, _Tk2dMap.height];

        int listSize = _Tk2dMap.width * _Tk2dMap.height;
        SetListsSize(listSize);
        for (int r = 0; r < _Tk2dMap.height; ++r)
        {
            for (int c = 0; c < _Tk2dMap.width; ++c)
            {
                // Example: with a width of 10, the cell in column 3, row 2 gets ID 23.
                int nodeId = r * _Tk2dMap.width + c;
                int tileNo = _Tk2dMap.GetTileId(c, r, 0);
                Vector3 pos = _Tk2dMap.GetTilePosition(c, r);
                // A cell is walkable only when layer 0 holds a tile whose tile info has a positive
                // intVal; empty cells (negative ID) and all other tiles are blocked.
                if (tileNo >= 0)
                {
                    tk2dRuntime.TileMap.TileInfo info = _Tk2dMap.GetTileInfoForTileId(tileNo);
                    if (info != null && info.intVal > 0)
                    {
                        _Map[c, r] = new ZBPathNode(c, r, pos.x, pos.y, nodeId, true, null); ;
                        continue;
                    }
                }
                _Map[c, r] = new ZBPathNode(c, r, pos.x, pos.y, nodeId, false, null);
            }
        }
    }
}
