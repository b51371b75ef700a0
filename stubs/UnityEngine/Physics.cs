// Stands in for UnityEngine.Physics, Ray, RaycastHit, LayerMask and the colliders: Raycast tests the ray for real
// against the enabled Box/Sphere colliders of active objects in the layer mask and reports the nearest hit.
using System;

namespace UnityEngine
{
	public struct Ray
	{
		Vector3 _Origin, _Direction;

		public Ray(Vector3 origin, Vector3 direction) { _Origin = origin; _Direction = direction.normalized; }

		public Vector3 origin { get { return _Origin; } set { _Origin = value; } }
		public Vector3 direction { get { return _Direction; } set { _Direction = value.normalized; } }

		public Vector3 GetPoint(float distance) { return _Origin + _Direction * distance; }

		public override string ToString() { return string.Format("Origin: {0}, Dir: {1}", _Origin, _Direction); }
	}

	public struct RaycastHit
	{
		public Vector3 point { get; set; }
		public Vector3 normal { get; set; }
		public float distance { get; set; }
		public Collider collider { get; internal set; }
		public Transform transform { get { return (object)collider == null ? null : collider.transform; } }
	}

	public struct LayerMask
	{
		static readonly string[] _Names = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI" };

		public int value { get; set; }

		public static implicit operator int(LayerMask mask) { return mask.value; }
		public static implicit operator LayerMask(int intVal) { return new LayerMask { value = intVal }; }

		// The engine's built-in layers; a project's own layer names are not known here (-1, as for an unknown name).
		public static int NameToLayer(string layerName) { return string.IsNullOrEmpty(layerName) ? -1 : Array.IndexOf(_Names, layerName); }

		public static string LayerToName(int layer) { return layer >= 0 && layer < _Names.Length ? _Names[layer] : ""; }
	}

	public class Collider : Component
	{
		public bool enabled { get; set; } = true;
		public bool isTrigger { get; set; }

		public virtual Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }

		public virtual bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			return false;
		}

		protected bool Hit(Ray ray, Vector3 localPoint, Vector3 localNormal, float maxDistance, out RaycastHit hitInfo)
		{
			Vector3 p = transform.TransformPoint(localPoint);
			float d = Vector3.Dot(p - ray.origin, ray.direction);
			hitInfo = new RaycastHit { point = p, normal = transform.TransformDirection(localNormal).normalized, distance = d, collider = this };
			return d <= maxDistance;
		}
	}

	public class BoxCollider : Collider
	{
		public Vector3 center { get; set; }
		public Vector3 size { get; set; } = Vector3.one;

		public override Bounds bounds
		{
			get
			{
				Bounds b = new Bounds(transform.TransformPoint(center), Vector3.zero);
				Vector3 h = size * 0.5f;
				for (int i = 0; i < 8; i++)
					b.Encapsulate(transform.TransformPoint(center + new Vector3((i & 1) == 0 ? -h.x : h.x, (i & 2) == 0 ? -h.y : h.y, (i & 4) == 0 ? -h.z : h.z)));
				return b;
			}
		}

		// Slab test in the box's own space.
		public override bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			Vector3 o = transform.InverseTransformPoint(ray.origin) - center;
			Vector3 d = transform.InverseTransformPoint(ray.origin + ray.direction) - center - o;
			Vector3 h = size * 0.5f;
			float tMin = float.NegativeInfinity, tMax = float.PositiveInfinity;
			int axis = 0;
			for (int i = 0; i < 3; i++)
			{
				if (Math.Abs(d[i]) < 1E-12f)
				{
					if (o[i] < -h[i] || o[i] > h[i]) return false;
					continue;
				}
				float t1 = (-h[i] - o[i]) / d[i], t2 = (h[i] - o[i]) / d[i];
				if (t1 > t2) { float s = t1; t1 = t2; t2 = s; }
				if (t1 > tMin) { tMin = t1; axis = i; }
				tMax = Math.Min(tMax, t2);
			}
			// as in Unity, a ray starting inside the box does not hit it
			if (tMin < 0f || tMax < tMin) return false;
			float t = tMin;
			Vector3 n = Vector3.zero;
			n[axis] = d[axis] > 0f ? -1f : 1f;
			return Hit(ray, o + d * t + center, n, maxDistance, out hitInfo);
		}
	}

	public class SphereCollider : Collider
	{
		public Vector3 center { get; set; }
		public float radius { get; set; } = 0.5f;

		float WorldRadius
		{
			get { Vector3 s = transform.lossyScale; return radius * Math.Max(Math.Abs(s.x), Math.Max(Math.Abs(s.y), Math.Abs(s.z))); }
		}

		public override Bounds bounds { get { float r = WorldRadius * 2f; return new Bounds(transform.TransformPoint(center), new Vector3(r, r, r)); } }

		public override bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			Vector3 c = transform.TransformPoint(center);
			float r = WorldRadius;
			Vector3 oc = ray.origin - c;
			float b = Vector3.Dot(oc, ray.direction), disc = b * b - (oc.sqrMagnitude - r * r);
			if (disc < 0f) return false;
			float t = -b - (float)Math.Sqrt(disc);
			if (t < 0f || t > maxDistance) return false;
			Vector3 p = ray.GetPoint(t);
			hitInfo = new RaycastHit { point = p, normal = (p - c).normalized, distance = t, collider = this };
			return true;
		}
	}

	public static class Physics
	{
		public const int DefaultRaycastLayers = ~(1 << 2);

		public static bool Raycast(Ray ray, out RaycastHit hitInfo) { return Raycast(ray, out hitInfo, float.PositiveInfinity, DefaultRaycastLayers); }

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
