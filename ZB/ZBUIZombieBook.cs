/*
 * Zombie book icon whose SetZombieInfo finds its child sprite and lock once and sets the atlas and
 * sprite from the base info. It shows the lock when the user's ZombieBookDic count for that CharID
 * is 0; a null info does nothing. OnZombieInfo passes the stored info on to the UI manager.
 */
using UnityEngine;

public class ZBUIZombieBook : MonoBehaviour
{
    private UISprite _ZombieImg;
    private GameObject _ZombieLock;

    private ZBBaseZombieInfo _ZombieInfo;

    public void SetZombieInfo(ZBBaseZombieInfo info)
    {
        if(info == null)
        {
            return;
        }

        if(_ZombieImg == null)
        {
            _ZombieImg = transform.FindChild("ico_zombie").GetComponent<UISprite>();
        }

        if(_ZombieLock == null)
        {
            _ZombieLock = transform.FindChild("img_lock").gameObject;
        }

        _ZombieInfo = info;

        _ZombieImg.atlas = ZBSingletonObj<ZBUIManager>.Instance.GetZombieIconAtlas(_ZombieInfo.AtlasIconType);
        _ZombieImg.spriteName = _ZombieInfo.SpriteName;

        int zombieCnt = 0;
        // If the CharID is not in ZombieBookDic, the lock keeps its current state.
        if(ZBSingletonObj<ZBApp>.Instance.UserData.ZombieBookDic.TryGetValue(_ZombieInfo.CharID, out zombieCnt))
        {
            if(zombieCnt > 0)
            {
                _ZombieLock.SetActive(false);
            }
            else
            {
                _ZombieLock.SetActive(true);
            }
        }
    }

    public void OnZombieInfo()
    {
        ZBSingletonObj<ZBUIManager>.Instance.OnBaseZombieInfo(_ZombieInfo);
    }
}
