/*
 * Shows the player's own ranking row. Init fills the icon from zombie slot 0 and the nickname, and
 * blanks the rank and kill count; UpdateInfo fills those two from the user info after ranking data
 * arrives.
 */
using UnityEngine;

public class ZBUIMyRank : MonoBehaviour
{
	#region INSPECTOR FIELDS

	[SerializeField]	private UISprite		_ZombieIcon;
	[SerializeField]	private UILabel			_NickNameLabel;
	[SerializeField]	private UILabel			_RankLabel;
	[SerializeField]	private UILabel			_KillCountLabel;

	#endregion


	#region PUBLIC METHODS

	public void Init()
	{
		ZBZombieInfo zombie	= ZBSingletonObj<ZBApp>.Instance.UserData.ZombieSlot.GetZombieInfo( 0 ) ;
		
		// An empty slot 0 leaves the icon with no sprite.
		_ZombieIcon.spriteName = ( zombie != null ) ? zombie.SpriteName : string.Empty;
		_NickNameLabel.text = ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserNickName;
		_RankLabel.text = string.Empty;
		_KillCountLabel.text = string.Empty;
	}
	public void UpdateInfo()
	{
		ZBUserInfo userInfo = ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo;
		// Rank 0 shows "0", ranks 1 to 100 use the RANK format, and higher ranks show a truncated
		// percentage, e.g. a RankRatio of 0.237 shows "23%".
		if (userInfo.Rank == 0)
		{
			_RankLabel.text = "0";
		}
		else if (userInfo.Rank <= 100)
		{
			_RankLabel.text = string.Format(ZBStringTable.Get("RANK"), userInfo.Rank);
		}
		else
		{
			_RankLabel.text = string.Format("{0}%", (int)(userInfo.RankRatio * 100));
		}

		_KillCountLabel.text = string.Format(ZBStringTable.Get("HUMAN_COUNT"), userInfo.KillCntInLimitless);
	}

	#endregion
}
