/*
 * Marks a start location, exposing its local position and an inspector-set rotation value.
 */
using UnityEngine;

[AddComponentMenu("Zombie/Map/ZBStartPoint")]
public class ZBStartPoint : MonoBehaviour
{
    [SerializeField]
    private int _CharRot = 0;

    public Vector2 Position { get { return base.transform.localPosition; } }
    public int CharRot { get { return _CharRot; } }
}
