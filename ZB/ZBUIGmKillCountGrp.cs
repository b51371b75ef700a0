/*
 * Kill counter popup: ShowCount activates it, sets the number and replays the object's default
 * animation, then hides it once the clip's length has passed.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ZBUIGmKillCountGrp : MonoBehaviour
{
    [SerializeField]
    private UILabel _CountLabel;

    public virtual void ShowCount(int count)
    {
        gameObject.SetActive(true);
        _CountLabel.text = count.ToString();

        // Stops an earlier pending hide so that a new count is not cut short by the previous
        // timer.
        StopAllCoroutines();
        StartCoroutine(PlayDefAnim());
    }

    protected IEnumerator PlayDefAnim()
    {
        animation.Stop();
        animation.Play(animation.clip.name);
        yield return new WaitForSeconds(animation.clip.length);
        gameObject.SetActive(false);
    }

    public bool IsShown()
    {
        return gameObject.activeSelf;
    }
}
