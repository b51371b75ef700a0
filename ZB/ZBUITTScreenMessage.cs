/*
 * Sets a screen message label and replays every tween under it each time it is enabled.
 */
using UnityEngine;

public class ZBUITTScreenMessage : MonoBehaviour 
{
    [SerializeField]
    private UILabel _MsgLabel;

    private void OnEnable()
    {
        ZBUITwneer.PlayRecurs(transform, true);
    }

    //------------------
    // Interface method
    //------------------

    public void SetMessage(string msg)
    {
        _MsgLabel.text = msg;
    }
}
