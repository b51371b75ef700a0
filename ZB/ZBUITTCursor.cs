/*
 * A cursor whose position tween is set by SetTweenPosInfo and replays on each show, because
 * OnEnable restarts every tween under it.
 */
using UnityEngine;

public class ZBUITTCursor : MonoBehaviour 
{
    [SerializeField]
    private TweenPosition  _TweenPos;

    private void OnEnable()
    {
        ZBUITwneer.PlayRecurs(transform, true);
    }

    public void SetTweenPosInfo(Vector3 from, Vector3 to, float startDelay, float duration)
    {
        _TweenPos.from = from;
        _TweenPos.to = to;
        _TweenPos.delay = startDelay;
        _TweenPos.duration = duration;
    }

    public void Show(bool bShow)
    {
        gameObject.SetActive(bShow);
    }
}
