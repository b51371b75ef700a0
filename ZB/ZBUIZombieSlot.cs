/*
 * Lobby slot showing a zombie's icon: SetZombie stores the info and the owning HUD and picks the
 * sprite, and SetActive toggles the slot through NGUITools.
 */
using UnityEngine;

public class ZBUIZombieSlot : MonoBehaviour 
{
	[SerializeField]
    private UISprite _ZombieSprite;

	private ZBUIHUDLobby _Hud;
    private ZBZombieInfo _ZombieInfo;
	
	void Start()
	{
	}

	void Update()
	{
	}
	
	public void SetZombie(ZBZombieInfo info, ZBUIHUDLobby hud)
	{
		_Hud = hud;
		_ZombieInfo = info;
		// The atlas is chosen from the info's icon type before the sprite name is set, since the
		// name is looked up in that atlas.
		_ZombieSprite.atlas = ZBSingletonObj<ZBUIManager>.Instance.GetZombieIconAtlas(info.AtlasIconType);
		_ZombieSprite.spriteName = _ZombieInfo.SpriteName;
	}

	public void SetActive(bool bActive)
	{
		NGUITools.SetActive(gameObject, bActive);
	}

	public void OnZombieInfo()
	{		
		if (null == _ZombieInfo)
        {
            return;
        }
	}
}
