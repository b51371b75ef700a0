/*
 * Marks a regen location; Position is its local position with z dropped.
 */
using UnityEngine;

[AddComponentMenu("Zombie/Map/ZBRegenPoint")]
public class ZBRegenPoint : MonoBehaviour
{
    public Vector2 Position { get { return base.transform.localPosition; } }
}
