// Stands in for 2D Toolkit's tk2dBaseSprite, tk2dSprite and tk2dSlicedSprite: which sprite of which
// collection is shown, with colour, flip, scale and sorting order. Nothing is drawn.
using UnityEngine;

[RequireComponent(typeof(MeshRenderer))]
public abstract class tk2dBaseSprite : MonoBehaviour, tk2dRuntime.ISpriteCollectionForceBuild
{
	[SerializeField] tk2dSpriteCollectionData collection;
	[SerializeField] int _spriteId;
	[SerializeField] Color _color = Color.white;
	[SerializeField] Vector3 _scale = Vector3.one;
	[SerializeField] int _sortingOrder;

	// A sprite with no collection gets a blank one of its own.
	public tk2dSpriteCollectionData Collection {
		get {
			if (collection == null) {
				collection = GetComponent<tk2dSpriteCollectionData>();
				if (collection == null) collection = gameObject.AddComponent<tk2dSpriteCollectionData>();
			}
			return collection;
		}
		set { collection = value; }
	}

	public int spriteId {
		get { return _spriteId; }
		set { _spriteId = value; }
	}

	public tk2dSpriteDefinition CurrentSprite {
		get { return Collection.IsValidSpriteId(_spriteId) ? Collection.spriteDefinitions[_spriteId] : null; }
	}

	public Color color { get { return _color; } set { _color = value; } }

	public Vector3 scale { get { return _scale; } set { _scale = value; } }

	public bool FlipX {
		get { return _scale.x < 0f; }
		set { _scale.x = value ? -Mathf.Abs(_scale.x) : Mathf.Abs(_scale.x); }
	}

	public bool FlipY {
		get { return _scale.y < 0f; }
		set { _scale.y = value ? -Mathf.Abs(_scale.y) : Mathf.Abs(_scale.y); }
	}

	public int SortingOrder {
		get { return _sortingOrder; }
		set {
			_sortingOrder = value;
			Renderer r = GetComponent<Renderer>();
			if (r != null) r.sortingOrder = value;
		}
	}

	/// <summary>
	/// This stub only stores the id. 2D Toolkit also rebuilds the sprite's mesh for the new id.
	/// </summary>
	public void SetSprite(int newSpriteId) { spriteId = newSpriteId; }

	/// <summary>
	/// A name the collection lacks becomes a new blank sprite here. 2D Toolkit instead keeps the
	/// current sprite and logs an error.
	/// </summary>
	public void SetSprite(string spriteName) { spriteId = Collection.GetSpriteIdByName(spriteName); }

	public void SetSprite(tk2dSpriteCollectionData newCollection, int newSpriteId)
	{
		if (newCollection != null) collection = newCollection;
		spriteId = newSpriteId;
	}

	public void SetSprite(tk2dSpriteCollectionData newCollection, string spriteName)
	{
		if (newCollection != null) collection = newCollection;
		SetSprite(spriteName);
	}

	// Local bounds of the current sprite, scaled.
	public virtual Bounds GetBounds()
	{
		tk2dSpriteDefinition def = CurrentSprite;
		if (def == null) return new Bounds(Vector3.zero, Vector3.zero);
		Vector3 c = def.boundsData[0], s = def.boundsData[1];
		return new Bounds(new Vector3(c.x * _scale.x, c.y * _scale.y, c.z * _scale.z),
			new Vector3(s.x * Mathf.Abs(_scale.x), s.y * Mathf.Abs(_scale.y), s.z * Mathf.Abs(_scale.z)));
	}

	public bool UsesSpriteCollection(tk2dSpriteCollectionData spriteCollection) { return collection == spriteCollection; }

	// 2D Toolkit rebuilds the mesh here; there is none.
	public void ForceBuild() { }
}

public class tk2dSprite : tk2dBaseSprite
{
}

public class tk2dSlicedSprite : tk2dBaseSprite
{
	[SerializeField] Vector2 _dimensions = new Vector2(50f, 50f);

	// Size in pixels.
	public Vector2 dimensions { get { return _dimensions; } set { _dimensions = value; } }
}
