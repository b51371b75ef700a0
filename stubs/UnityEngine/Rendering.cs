// Stands in for the engine's drawing types: Renderer, MeshRenderer, Material, TextMesh, ParticleSystem,
// GUI, GUIStyle, GUIStyleState. They hold their settings; nothing is drawn.
namespace UnityEngine
{
	public class Renderer : Component
	{
		Material[] _Materials;

		public bool enabled { get; set; } = true;
		public int sortingOrder { get; set; }

		// No mesh is drawn, so the bounds are a point at the object's position.
		public Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }

		// An object here comes without its art: a renderer starts with one blank material.
		public Material[] sharedMaterials { get { return _Materials ?? (_Materials = new Material[] { new Material() }); } }

		public Material sharedMaterial { get { return sharedMaterials[0]; } }
	}

	public class MeshRenderer : Renderer { }

	public class Material : Object
	{
		internal Material() { }

		public Texture mainTexture { get; set; }
		public int renderQueue { get; set; } = 2000;
	}

	[RequireComponent(typeof(MeshRenderer))]
	public class TextMesh : Component
	{
		public string text { get; set; } = "";
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }

		public void Play() { isPlaying = true; }
	}

	public class GUIStyleState
	{
		public Texture2D background { get; set; }
	}

	public class GUIStyle
	{
		public GUIStyleState normal { get; set; } = new GUIStyleState();
	}

	public static class GUI
	{
		public static int depth { get; set; }

		public static void Label(Rect position, string text) { }
		public static void Label(Rect position, Texture image, GUIStyle style) { }
	}
}
