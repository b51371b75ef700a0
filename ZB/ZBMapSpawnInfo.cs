/*
 * Holds spawn-point data set in the editor: a human character ID, a character info index and a
 * ZBSpawnInfo reference, all read-only at runtime. Reset, which Unity calls when the component is
 * added or reset in the editor, restores the same defaults the field initializers give.
 */
using UnityEngine;

[AddComponentMenu("Zombie/Map/ZBMapSpawnInfo")]
public class ZBMapSpawnInfo : MonoBehaviour
{
    [SerializeField]
    private ZBID.EHumanID _CharID = ZBID.EHumanID._210001;

    [SerializeField]
    private int _CharInfoIndex = 0;

    [SerializeField]
    private ZBSpawnInfo _SpawnInfo = null;

    //--------------------------------------------------------------------------
    public int CharID
    {
        // The enum is cast so that callers get the plain numeric ID.
        get { return (int)_CharID; }
    }
    //--------------------------------------------------------------------------
    public int CharInfoIndex
    {
        get { return _CharInfoIndex; }
    }
    //--------------------------------------------------------------------------
    public ZBSpawnInfo SpawnInfo
    {
        get { return _SpawnInfo; }
    }
    //--------------------------------------------------------------------------
    void Reset()
    {
        _CharID = ZBID.EHumanID._210001;
        _CharInfoIndex = 0;
        _SpawnInfo = null;
    }
}
