/*
 * Holds editor-set data for humans present when a map starts: a human character ID, a character
 * info index and a spawn count. Unlike the ID and index, SpawnCount has a public setter, so
 * runtime code can change it. Reset restores the initializer defaults when Unity resets the
 * component.
 */
using UnityEngine;

[AddComponentMenu("Zombie/Map/ZBMapStartHumanInfo")]
public class ZBMapStartHumanInfo : MonoBehaviour
{
    [SerializeField]
    private ZBID.EHumanID _CharID = ZBID.EHumanID._210001;

    [SerializeField]
    private int _CharInfoIndex = 0;

    [SerializeField]
    private int _SpawnCount = 0;

    //------------------------------------------------------------------------------
    public int CharID
    {
        // The enum is cast so that callers get the plain numeric ID.
        get { return (int)_CharID; }
    }
    //------------------------------------------------------------------------------
    public int CharInfoIndex
    {
        get { return _CharInfoIndex; }
    }
    //------------------------------------------------------------------------------
    public int SpawnCount
    {
        get { return _SpawnCount; }
        set { _SpawnCount = value; }
    }
    //------------------------------------------------------------------------------
    void Reset()
    {
        _CharID = ZBID.EHumanID._210001;
        _CharInfoIndex = 0;
        _SpawnCount = 0;
    }
}
