/*
 * Replays every tween under this object forward each time it is enabled.
 */
using UnityEngine;

public class ZBUITTTouchScreenPanel : MonoBehaviour 
{
    private void OnEnable()
    {
        ZBUITwneer.PlayRecurs(transform, true);
    }
}
