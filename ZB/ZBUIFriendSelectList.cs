/*
 * One row of the friend selection grid, showing a friend's zombie icon, nickname, level and grade
 * stars plus a check mark. In game mode rows coordinate through the FRIEND_GAME_SELECT message,
 * which every enabled row listens for, so that only the clicked row stays checked; in raid mode
 * the owning dialog decides the check state through OnRaidSelect.
 */
using UnityEngine;

public class ZBUIFriendSelectList : MonoBehaviour 
{
	[SerializeField] private UISprite _FriendSprite;
	[SerializeField] private UILabel _FriendNick;
	[SerializeField] private UILabel _FriendLevel;
	[SerializeField] private UISprite _FriendCheck;	// 채크표시
	[SerializeField] private GameObject[] _FriendStars;	// 별

	public ZBFriendInfo FriendInfo;

	private ZBUIFriendSelect _HUD;

	void Start () {
	
	}
	
	void Update () {
	
	}

	void OnEnable()
	{
		RegisterMessengerListener();
	}

	void OnDisable()
	{
		UnregisterMessengerListener();
	}

	private void RegisterMessengerListener()
	{
		ZBMessenger<int>.AddListener(ZBMsgID.FRIEND_GAME_SELECT, OnGameSelect);
	}

	private void UnregisterMessengerListener()
	{
		ZBMessenger<int>.RemoveListener(ZBMsgID.FRIEND_GAME_SELECT, OnGameSelect);
	}

	public void SetFriend(ZBUIFriendSelect hud, ZBFriendInfo info)
	{
		if(info == null)
		{
			return;
		}
		FriendInfo = info;
		
		_HUD = hud;
		_FriendNick.text = info.NickName;
		_FriendSprite.atlas = ZBSingletonObj<ZBUIManager>.Instance.GetZombieIconAtlas(info.ZombieInfo.AtlasIconType);
		_FriendSprite.spriteName = info.ZombieInfo.SpriteName;
		// Level is padded to two digits, so level 5 reads Lv. 05; one star object is switched on
		// per grade point.
		_FriendLevel.text = string.Format("Lv. {0:D2}", info.ZombieInfo.Level);
		for(int i=0;i<info.ZombieInfo.Grade;i++)
		{
			_FriendStars[i].SetActive(true);
		}

		if(info.UserIndex.Equals(0))		// 처음은 항상 체크
		{
			_FriendCheck.gameObject.SetActive(true);
		}
		else
		{
			_FriendCheck.gameObject.SetActive(false);
		}
	}

    public void OnSelectClick()
    {
        if (_HUD.IsGame)
        {
            _FriendCheck.gameObject.SetActive(true);
            // This row is checked before broadcasting; it receives its own index too and so keeps
            // its check, while rows with other indices clear theirs.
            ZBMessenger<int>.Broadcast(ZBMsgID.FRIEND_GAME_SELECT, FriendInfo.UserIndex);
            _HUD.FriendUserIndex = FriendInfo.UserIndex;
            ZBSingletonObj<ZBApp>.Instance.UserData.ZombieInven.SetFriendZombie(FriendInfo.ZombieInfo);
        }
        else
        {
            _HUD.OnHelpSelect(this);
        }
    }

	public void OnGameSelect(int idx)
	{
		if(!idx.Equals(FriendInfo.UserIndex))
		{
			_FriendCheck.gameObject.SetActive(false);
		}
	}

	public void OnRaidSelect(bool IsCheck)
	{
		if(IsCheck)
		{
			_FriendCheck.gameObject.SetActive(true);
		}
		else
		{
			_FriendCheck.gameObject.SetActive(false);
		}
	}
}
