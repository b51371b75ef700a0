/*
 * Inspector data pairing a human character ID and info index with a ZBHumanInfo and a total spawn
 * count; ZBMapModeInfo reads these from its own GameObject.
 */
using UnityEngine;

[AddComponentMenu("Zombie/Map/ZBMapHumanInfo")]
public class ZBMapHumanInfo : MonoBehaviour
{
    [SerializeField]
    private ZBID.EHumanID _CharID = ZBID.EHumanID._210001;
    [SerializeField]
    private int _CharInfoIndex = 0;
    [SerializeField]
    private int _TotSpawnCount = 0;
    [SerializeField]
    private ZBHumanInfo _HumanInfo = null;

    public int CharID { get { return (int)_CharID; } }
    public int CharInfoIndex { get { return _CharInfoIndex; } }
    public int TotSpawnCount { get { return _TotSpawnCount; } }
    public ZBHumanInfo HumanInfo { get { return _HumanInfo; } }

    /// <summary>
    /// Unity calls Reset when the component is added or reset in the editor.
    /// </summary>
    void Reset()
    {
        _CharID = ZBID.EHumanID._210001;
        _CharInfoIndex = 0;
        _TotSpawnCount = 0;
        _HumanInfo = null;
    }
}
