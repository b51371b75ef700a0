/*
 * Fills the loading character card with a randomly drawn zombie each time it is enabled, showing
 * its sprite from the matching atlas, its name, its localized description and a row of grade
 * stars.
 */
using System;
using UnityEngine;

public class ZBUILoadingCharInfo : MonoBehaviour
{
    [SerializeField]
    private GameObject[] _StarObjs;

    [SerializeField]
    private UILabel _ZombieName;

    [SerializeField]
    private UISprite _ZombieSprite;

    [SerializeField]
    private UILabel _ZombieDesc;

    private void OnEnable()
    {
        ZBBaseZombieInfo baseZombieInfo = null;
        // Draws again until the table lookup returns an entry. The int Range excludes its upper
        // bound, so indexes 1 to Length-1 of ZombieOder can be drawn and index 0 never is.
        while (baseZombieInfo == null)
        {
            baseZombieInfo = ZBBaseZombieInfoTable.GetBaseZombieInfo(ZBBaseZombieInfoTable.ZombieOder[UnityEngine.Random.Range(1, ZBBaseZombieInfoTable.ZombieOder.Length)]);
        }
        if (this._ZombieSprite != null)
        {
            this._ZombieSprite.atlas = ZBSingletonObj<ZBUIManager>.Instance.GetZombieImgAtlas(baseZombieInfo.AtlasImgType);
            this._ZombieSprite.spriteName = baseZombieInfo.SpriteName;
        }
        if (this._ZombieName != null)
        {
            this._ZombieName.text = baseZombieInfo.Name;
        }
        if (this._ZombieDesc != null)
        {
            this._ZombieDesc.text = ZBStringTable.Get(baseZombieInfo.CharID.ToString() + "_Desc");
        }
        if (this._StarObjs != null)
        {
            // Six star slots are handled, so _StarObjs needs at least six entries. The first Grade
            // stars are shown: Grade 3 shows stars 0 to 2 and hides 3 to 5.
            for (int i = 0; i < 6; i++)
            {
                if (baseZombieInfo.Grade > i)
                {
                    this._StarObjs[i].SetActive(true);
                }
                else
                {
                    this._StarObjs[i].SetActive(false);
                }
            }
        }
    }
}
