/*
 * Chooses between a random character card and a tip line each time this loading panel is enabled.
 * On the first enable it finds both child panels by name, caches them and hides them. After that,
 * a positive MailIndex on the UI manager forces the tip, and otherwise a random roll decides.
 */
using System;
using UnityEngine;

public class ZBUILoading : MonoBehaviour
{
    private ZBUILoadingCharInfo _LoadingChar;

    private ZBUILoadingTip _LoadingTip;

    private void OnEnable()
    {
        if (this._LoadingChar == null)
        {
            this._LoadingChar = base.transform.FindChild("grp_cha").GetComponent<ZBUILoadingCharInfo>();
            this._LoadingChar.gameObject.SetActive(false);
        }
        if (this._LoadingTip == null)
        {
            this._LoadingTip = base.transform.FindChild("grp_tip").GetComponent<ZBUILoadingTip>();
            this._LoadingTip.gameObject.SetActive(false);
        }
        if (0 < ZBSingletonObj<ZBUIManager>.Instance.MailIndex)
        {
            this._LoadingChar.gameObject.SetActive(false);
            this._LoadingTip.gameObject.SetActive(true);
        }
        else if (UnityEngine.Random.Range(0, 10) > 4)
        {
            // The int Range call returns 0 to 9. The five values 5 to 9 pick the character card
            // and 0 to 4 pick the tip, so the split is even.
            this._LoadingChar.gameObject.SetActive(true);
            this._LoadingTip.gameObject.SetActive(false);
        }
        else
        {
            this._LoadingChar.gameObject.SetActive(false);
            this._LoadingTip.gameObject.SetActive(true);
        }
    }
}
