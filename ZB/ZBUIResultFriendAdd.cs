/*
 * Shows a friend-request popup for the first entry in the user's FindFriendList, and hides itself
 * in Start when that list is empty. The popup shows the friend's zombie icon, level, grade stars
 * and a formatted description. OK sends a friend request for that user index and closes the popup,
 * while cancel and OnABB only close it.
 */
using UnityEngine;

public class ZBUIResultFriendAdd : MonoBehaviour
{
	[SerializeField] private UISprite _ZombieSprite;
	[SerializeField] private UILabel _NickName;
	[SerializeField] private UILabel _FriendDesc;
	[SerializeField] private GameObject[] _ZombieStars;
	[SerializeField] private UILabel _ZombieLevel;

	ZBFriendInfo _FriendInfo;

	public void Start()
	{
		if (ZBSingletonObj<ZBApp>.Instance.UserData.FindFriendList.Count > 0)
		{
			_FriendInfo = ZBSingletonObj<ZBApp>.Instance.UserData.FindFriendList[0];
		}
		else
		{
			gameObject.SetActive(false);
			return;
		}
		

		_ZombieSprite.atlas = ZBSingletonObj<ZBUIManager>.Instance.GetZombieIconAtlas(_FriendInfo.ZombieInfo.AtlasIconType);
		_ZombieSprite.spriteName = _FriendInfo.ZombieInfo.SpriteName;

		_NickName.text = _FriendInfo.NickName;
		// D2 pads the level to two digits, so level 7 shows as "Lv. 07".
		_ZombieLevel.text = string.Format("Lv. {0:D2}", _FriendInfo.ZombieInfo.Level);
			
		// The first Grade stars are shown and the rest are hidden, so grade 3 with five star
		// objects lights stars 0 to 2. A grade larger than the array lights them all.
		for (int i=0; i<_ZombieStars.Length; i++){
			if (i < _FriendInfo.ZombieInfo.Grade)
				_ZombieStars[i].SetActive(true);
			else
				_ZombieStars[i].SetActive(false);
		}

		_FriendDesc.text = string.Format(ZBStringTable.Get("FRIEND_ADD_DESC"), _FriendInfo.NickName);
	}

	public void OnOK()
	{
		ZBSingletonObj<ZBServerManager>.Instance.SendFriendReq(_FriendInfo.UserIndex);
		gameObject.SetActive(false);
	}

	public void OnCancle()
	{
		gameObject.SetActive(false);
	}

	public void OnABB()
	{
		OnCancle();
	}
}
