// Stands in for the engine's drawing types: Renderer, MeshRenderer, Material, Shader, TextMesh, ParticleSystem,
// GUI, GUIStyle, GUIStyleState. They hold their settings; nothing is drawn.
using System;

namespace UnityEngine
{
	public class Renderer : Component
	{
		Material[] _Materials;

		public bool enabled { get; set; } = true;
		public int sortingOrder { get; set; }
		public string sortingLayerName { get; set; } = "Default";

		// No mesh is drawn, so the bounds are a point at the object's position.
		public Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }

		// An object here comes without its art: a renderer starts with one blank material.
		public Material[] sharedMaterials
		{
			get { return _Materials ?? (_Materials = new Material[] { new Material((Shader)null) }); }
			set { _Materials = value; }
		}

		public Material sharedMaterial
		{
			get { return sharedMaterials.Length > 0 ? sharedMaterials[0] : null; }
			set { sharedMaterials = new Material[] { value }; }
		}

		public Material material { get { return sharedMaterial; } set { sharedMaterial = value; } }
	}

	public class MeshRenderer : Renderer { }

	public class Shader : Object
	{
		public static Shader Find(string name) { return new Shader { name = name }; }
	}

	public class Material : Object
	{
		public Material(Shader shader) { this.shader = shader; }
		public Material(Material source) { shader = source.shader; color = source.color; mainTexture = source.mainTexture; renderQueue = source.renderQueue; }

		public Shader shader { get; set; }
		public Color color { get; set; } = Color.white;
		public Texture mainTexture { get; set; }
		public int renderQueue { get; set; } = 2000;
	}

	[RequireComponent(typeof(MeshRenderer))]
	public class TextMesh : Component
	{
		public string text { get; set; } = "";
		public Color color { get; set; } = Color.white;
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }

		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public class GUIStyleState
	{
		public Texture2D background { get; set; }
		public Color textColor { get; set; }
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
