/*
 * Places a box collider at a local position with a given size.
 */
using UnityEngine;

public class ZBUITTTouchRectPanel : MonoBehaviour 
{
    private BoxCollider _BC;

    private void Awake()
    {
        _BC = GetComponent<BoxCollider>();
    }

    //------------------
    // Interface method
    //------------------

    public void Show(bool bShow)
    {
        gameObject.SetActive(bShow);
    }

    public void SetRect(Vector2 pos, Vector2 size)
    {
        transform.localPosition = pos;

        // The Vector2 size becomes a Vector3 with z = 0.
        _BC.size = size;
    }
}
