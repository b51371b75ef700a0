// Stands in for UnityEngine.Physics, Ray, RaycastHit, LayerMask, Collider and BoxCollider: Raycast tests the ray
// for real against the enabled box colliders of active objects in the layer mask and reports the nearest hit.
using System;

namespace UnityEngine
{
	public struct Ray
	{
		Vector3 _Origin, _Direction;

		public Ray(Vector3 origin, Vector3 direction) { _Origin = origin; _Direction = direction.normalized; }

		public Vector3 origin { get { return _Origin; } }
		public Vector3 direction { get { return _Direction; } }

		public override string ToString() { return string.Format("Origin: {0}, Dir: {1}", _Origin, _Direction); }
	}

	public struct RaycastHit
	{
		public Vector3 point { get; internal set; }
		public float distance { get; internal set; }
		public Collider collider { get; internal set; }
	}

	public struct LayerMask
	{
		static readonly string[] _Names = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI" };

		public int value { get; set; }

		public static implicit operator int(LayerMask mask) { return mask.value; }
		public static implicit operator LayerMask(int intVal) { return new LayerMask { value = intVal }; }

		// The engine's built-in layers; a project's own layer names are not known here (-1, as for an unknown name).
		public static int NameToLayer(string layerName) { return string.IsNullOrEmpty(layerName) ? -1 : Array.IndexOf(_Names, layerName); }
	}

	public class Collider : Component
	{
		public bool enabled { get; set; } = true;

		// A collider of no shape is never hit.
		public virtual bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			return false;
		}
	}

	public class BoxCollider : Collider
	{
		public Vector3 center { get; set; }
		public Vector3 size { get; set; } = Vector3.one;

		// Slab test in the box's own space; as in Unity, a ray starting inside the box does not hit it.
		public override bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			Vector3 o = transform.InverseTransformPoint(ray.origin) - center;
			Vector3 d = transform.InverseTransformPoint(ray.origin + ray.direction) - center - o;
			Vector3 h = size * 0.5f;
			float tMin = float.NegativeInfinity, tMax = float.PositiveInfinity;
			for (int i = 0; i < 3; i++)
			{
				if (Math.Abs(d[i]) < 1E-12f)
				{
					if (o[i] < -h[i] || o[i] > h[i]) return false;
					continue;
				}
				float t1 = (-h[i] - o[i]) / d[i], t2 = (h[i] - o[i]) / d[i];
				tMin = Math.Max(tMin, Math.Min(t1, t2));
				tMax = Math.Min(tMax, Math.Max(t1, t2));
			}
			if (tMin < 0f || tMax < tMin || tMin > maxDistance) return false;
			hitInfo = new RaycastHit { point = ray.origin + ray.direction * tMin, distance = tMin, collider = this };
			return true;
		}
	}

	public static class Physics
	{
		public const int DefaultRaycastLayers = ~(1 << 2);

		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance) { return Raycast(ray, out hitInfo, distance, DefaultRaycastLayers); }

		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance, int layerMask)
		{
			hitInfo = new RaycastHit();
			bool found = false;
			foreach (Object o in Object.FindObjectsOfType(typeof(Collider)))
			{
				Collider c = (Collider)o;
				RaycastHit h;
				if (!c.enabled || (layerMask & (1 << c.gameObject.layer)) == 0) continue;
				if (!c.Raycast(ray, out h, distance) || (found && h.distance >= hitInfo.distance)) continue;
				hitInfo = h;
				found = true;
			}
			return found;
		}
	}
}
