/*
 * Holds a center offset and radius set in the Unity inspector, read-only from code, and runs in
 * edit mode too.
 */
using UnityEngine;

//使用球体碰撞盒
[ExecuteInEditMode]
[AddComponentMenu("Zombie/Collider/ZBCollider")]
public class ZBColliderEdit : MonoBehaviour
{
	[SerializeField]
	private Vector2 _Center = Vector2.zero;

        public Vector2 Center
	{
        		get { return _Center; }
	}

	[SerializeField]
	private float _Radius = 0.5f;

        public float Radius
	{
        		get { return _Radius; }
	}
}
