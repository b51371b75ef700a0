/*
 * Marks an event location; Position is its local position with z dropped.
 */
using UnityEngine;

[AddComponentMenu("Zombie/Map/ZBEventPoint")]
public class ZBEventPoint : MonoBehaviour
{
    public Vector2 Position { get { return base.transform.localPosition; } }
}
