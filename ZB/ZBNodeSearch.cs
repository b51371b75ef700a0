/*
 * Plain pair of a node ID and a float score F, with no behaviour of its own.
 */
using UnityEngine;

public class ZBNodeSearch
{
    public int ID;
    public float F;

    public ZBNodeSearch(int i, float f)
    {
        ID = i;
        F = f;
    }
}
