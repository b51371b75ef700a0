/*
 * Fills one zombie slot of the ready screen from a ZBZombieInfo: name, sprite from the atlas
 * ZBUIManager returns, a two-digit level, grade stars, DNA sockets and a skill icon. A null info
 * switches the slot to its empty placeholder.
 */
using UnityEngine;

public class ZBUIReadyZombieSlot : MonoBehaviour
{
    [SerializeField]
    private GameObject _NormalObj;
    [SerializeField]
    private GameObject _EmptyObj;

    [SerializeField]
    private UISprite _ZombieSprite;
    [SerializeField]
    private UILabel _ZombieName;
    [SerializeField]
    private UILabel _ZombieLevel;
    [SerializeField]
    private UISprite[] _ZombieStars;
    [SerializeField]
    private UISprite _ZombieSkill;
    [SerializeField]
    private UISprite[] _ZombieDna;

    private ZBZombieInfo _ZombieInfo = null;
    private ZBUIReady _HUD = null;

    public ZBZombieInfo ZombieInfo { get { return _ZombieInfo; } }
    public ZBUIReady Hud { get { return _HUD; } set { _HUD = value; } }

    void Start()
    {

    }

    public void SetZombieInfo(ZBZombieInfo info, ZBUIReady hud)
    {
        _ZombieInfo = info;

        // The null case returns before _HUD is assigned, so an empty slot keeps whatever HUD it
        // held before, while ZombieInfo becomes null.
        if (info == null)
        {
            _NormalObj.SetActive(false);
            _EmptyObj.SetActive(true);
            return;
        }

        _HUD = hud;
        _NormalObj.SetActive(true);
        _EmptyObj.SetActive(false);

        _ZombieName.text = info.Name;
        _ZombieSprite.atlas = ZBSingletonObj<ZBUIManager>.Instance.GetZombieImgAtlas(info.AtlasImgType);
        _ZombieSprite.spriteName = info.SpriteName;

        // D2 pads to two digits, so level 5 shows as Lv.05.
        _ZombieLevel.text = "Lv." + string.Format("{0:D2}", info.Level);

        // Stars with an index below Grade are lit, so grade 3 lights the first three.
        for (int c = 0; c < _ZombieStars.Length; c++)
        {
            if (c < _ZombieInfo.Grade)
            {
                NGUITools.SetActive(_ZombieStars[c].gameObject, true);
            }
            else
            {
                NGUITools.SetActive(_ZombieStars[c].gameObject, false);
            }
        }

        // Exactly three sockets are processed. A socket's frame (the icon's parent) appears only
        // when its index is below SoketCount, and the icon only when Soulinfo has an entry at that
        // index.
        for (int i = 0; i < 3; i++)
        {
            if (i < info.SoketCount)
            {
                _ZombieDna[i].gameObject.transform.parent.gameObject.SetActive(true);

                if (info.Soulinfo[i] != null)
                {
                    _ZombieDna[i].gameObject.SetActive(true);
                    _ZombieDna[i].spriteName = info.Soulinfo[i].SoulSprite;
                }
                else
                {
                    _ZombieDna[i].spriteName = string.Empty;
                    _ZombieDna[i].gameObject.SetActive(false);
                }
            }
            else
            {
                _ZombieDna[i].gameObject.transform.parent.gameObject.SetActive(false);
            }
        }

        // The skill icon appears only above grade 3 and is named from SkillLevel; for example,
        // level 2 gives ico_skillLv2.
        if (_ZombieInfo.Grade > 3)
        {
            _ZombieSkill.gameObject.SetActive(true);
            _ZombieSkill.spriteName = string.Format("ico_skillLv{0}", _ZombieInfo.SkillLevel);
        }
        else
        {
            _ZombieSkill.gameObject.SetActive(false);
        }
    }

    public void OnZombieInfo()
    {
        if (_ZombieInfo == null)
        {
            return;
        }
    }
}
