/*
 * Base for item-use panels: Show toggles the GameObject, IsShown reads activeSelf, and by default
 * nothing is in use.
 */
using UnityEngine;

public class ZBUIGmItemUseGrp : MonoBehaviour
{
    public virtual void Init()
    {
    }

    public virtual void Show(bool bShow)
    {
        gameObject.SetActive(bShow);
    }

    public virtual bool IsShown()
    {
        return gameObject.activeSelf;
    }
    
    public virtual bool IsUsing()
    {
        return false;
    }
}
