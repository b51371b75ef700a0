// Stands in for 2D Toolkit's tk2dTileMap, tk2dTileMapData and tk2dRuntime.TileMap.TileInfo: a grid of
// tile ids per layer (-1 = empty) with per-tile-id info and tile positions; nothing is rendered.
using UnityEngine;

namespace tk2dRuntime.TileMap
{
	[System.Serializable]
	public class TileInfo
	{
		public string stringVal = "";
		public int intVal;
		public float floatVal;
		public bool enablePrefabOffset;
	}
}

[System.Serializable]
public class tk2dTileMapData
{
	public Vector3 tileSize = new Vector3(1f, 1f, 0f);
	public Vector3 tileOrigin;
	public tk2dRuntime.TileMap.TileInfo[] tileInfo = new tk2dRuntime.TileMap.TileInfo[0];
}

public class tk2dTileMap : MonoBehaviour
{
	public int width = 128;
	public int height = 128;
	public tk2dTileMapData data = new tk2dTileMapData();
	public GameObject renderData;

	[SerializeField] int[] tiles;	// layer after layer, row after row

	int Index(int x, int y, int layer) { return (layer * height + y) * width + x; }

	public int GetTileId(int x, int y, int layer)
	{
		int i = Index(x, y, layer);
		if (tiles == null || x < 0 || y < 0 || x >= width || y >= height || i >= tiles.Length) return -1;
		return tiles[i];
	}

	public void SetTile(int x, int y, int layer, int tile)
	{
		if (x < 0 || y < 0 || x >= width || y >= height || layer < 0) return;
		int size = (layer + 1) * width * height;
		if (tiles == null || tiles.Length < size) {
			int old = tiles == null ? 0 : tiles.Length;
			System.Array.Resize(ref tiles, size);
			for (int i = old; i < size; i++) tiles[i] = -1;
		}
		tiles[Index(x, y, layer)] = tile;
	}

	public tk2dRuntime.TileMap.TileInfo GetTileInfoForTileId(int tileId)
	{
		return tileId >= 0 && tileId < data.tileInfo.Length ? data.tileInfo[tileId] : null;
	}

	// World position of a tile's origin.
	public Vector3 GetTilePosition(int x, int y)
	{
		Vector3 local = new Vector3(data.tileOrigin.x + x * data.tileSize.x, data.tileOrigin.y + y * data.tileSize.y, 0f);
		return transform.TransformPoint(local);
	}
}
