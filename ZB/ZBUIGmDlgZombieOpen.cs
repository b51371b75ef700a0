/*
 * Announcement for a newly unlocked zombie, filled from the ZBBaseZombieInfo passed as param1:
 * fixed title and description strings plus the zombie's name and image.
 */
using UnityEngine;

public class ZBUIGmDlgZombieOpen : ZBUIGameDlg
{
    [SerializeField]
    private UILabel _Title;

    [SerializeField]
    private UILabel _Desc;

    [SerializeField]
    private UILabel _ZombieName;
    
    [SerializeField]
    private UISprite _ZombieSprite;

    private ZBBaseZombieInfo _ZombieInfo;
    
    public override void Activate(object param1, object param2)
    {
        base.Activate(param1, param2);
                
        // Any other param1 type gives null here, and the Name read below then throws.
        _ZombieInfo = param1 as ZBBaseZombieInfo;
                
        _Title.text = ZBStringTable.Get("CONGRATULATIONS");
        _Desc.text = ZBStringTable.Get("NEW_OPEN_ZOMBIE");
        _ZombieName.text = _ZombieInfo.Name;
        _ZombieSprite.atlas = ZBSingletonObj<ZBUIManager>.Instance.GetZombieImgAtlas(_ZombieInfo.AtlasImgType);
        _ZombieSprite.spriteName = _ZombieInfo.SpriteName;
    }
}
