// Stands in for 2D Toolkit's tk2dSpriteCollectionData and tk2dSpriteDefinition: a named list of sprite
// definitions. No art ships, so a sprite asked for by a name the collection lacks is added as a blank one.
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class tk2dSpriteDefinition
{
	public string name = "";
	// Local bounds: [0] centre, [1] size. A blank sprite has none.
	public Vector3[] boundsData = new Vector3[2];
}

public class tk2dSpriteCollectionData : MonoBehaviour
{
	public tk2dSpriteDefinition[] spriteDefinitions = new tk2dSpriteDefinition[0];

	public int GetSpriteIdByName(string name)
	{
		for (int i = 0; i < spriteDefinitions.Length; i++)
			if (spriteDefinitions[i] != null && spriteDefinitions[i].name == name) return i;
		var defs = new List<tk2dSpriteDefinition>(spriteDefinitions);
		defs.Add(new tk2dSpriteDefinition { name = name });
		spriteDefinitions = defs.ToArray();
		return spriteDefinitions.Length - 1;
	}

	public bool IsValidSpriteId(int id)
	{
		return id >= 0 && id < spriteDefinitions.Length && spriteDefinitions[id] != null;
	}
}
