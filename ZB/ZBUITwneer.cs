/*
 * Plays every tweener on a transform and its children forward from the start, or backward.
 */
using UnityEngine;

public static class ZBUITwneer
{
    public static void PlayRecurs(Transform root, bool bForward)
    {
        UITweener[] tweenrArray = root.GetComponentsInChildren<UITweener>();

        foreach(var tweener in tweenrArray)
        {
            if(bForward)
            {
                // Resetting the factor to 0 makes a forward play start from the beginning, even if
                // the tween ended last time.
                tweener.tweenFactor = 0;

                tweener.PlayForward();

                // Delayed tweeners are reset to their start values so they hold them while the
                // delay runs.
                if(tweener.delay > 0)
                    tweener.ResetToBeginning();
            }
            else
            {
                tweener.PlayReverse();
            }
        }
    }
}
