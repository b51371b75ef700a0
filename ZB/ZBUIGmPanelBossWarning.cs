/*
 * Drives the boss warning overlay. WarnNormalBoss fills the name and description from string-table
 * keys and restarts the slide-in tweens. WarnRaidBoss builds the text from the current raid map's
 * data. Both then activate the panel, and Close deactivates it.
 */
using UnityEngine;

public class ZBUIGmPanelBossWarning : MonoBehaviour
{
	[SerializeField]
	private GameObject _BossNameGrp;
	[SerializeField]
	private UILabel _BossDesc;
	[SerializeField]
	private UILabel _BossName;
	[SerializeField]
	private TweenPosition _BossNameTP;
	[SerializeField]
	private TweenPosition _TitleTP;
	
	private ZBUIHUDGame _OwnerHUD = null;
	
	public void InitPanel(ZBUIHUDGame ownerHUD, bool bShow)
	{
		_OwnerHUD = ownerHUD;
		
		Show(bShow);
	}
	
	public void Show(bool bShow)
	{
		gameObject.SetActive(bShow);
	}
	
	public void WarnNormalBoss(string nameKey, string descKey)
	{
		Reset_NormalBoss(nameKey, descKey);
		Show(true);		
	}
	
	public void WarnRaidBoss()
	{
		Reset_RaidBoss();
		Show(true);
	}
	
	public void Close()
	{
		Show(false);
	}
	
	void ReplayTweeners()
	{
		_BossNameTP.PlayForward();
		// Playing forward and then resetting to the start makes each tween run again from its
		// beginning on every warning.
		_BossNameTP.ResetToBeginning();
		
		_TitleTP.PlayForward();
		_TitleTP.ResetToBeginning();		
	}
	
	void Reset_NormalBoss(string nameKey, string descKey)
	{
		_BossName.text = ZBStringTable.Get(nameKey);
		_BossDesc.text = ZBStringTable.Get(descKey);
					
		// The name group is hidden only when both looked-up strings are empty.
		bool bSet = (_BossName.text.Length > 0) || (_BossDesc.text.Length > 0);
		_BossNameGrp.SetActive(bSet);

		ReplayTweeners();
	}
	
	void Reset_RaidBoss()
	{
		_BossNameGrp.SetActive(true);
		_BossDesc.text = string.Empty;
		_BossName.text = string.Empty;
		
		int mapID = ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.MapID;
		ZBMapRaidInfo mapRaidInfo = ZBMapInfoTable.GetMapRaidInfo(mapID);
		// With no raid entry for the map, the group stays shown with an empty name and
		// description.
		if(mapRaidInfo == null) return;
		
		_BossName.text = mapRaidInfo.BossName;
		ZBMapRaidAreaInfo areaInfo = mapRaidInfo.Parent;
		if(areaInfo != null)
		{
			ZBMapRaidShipInfo shipInfo = areaInfo.Parent;
			if(shipInfo != null)
			{
				// The description needs both parent links; if either one is null it stays empty.
				_BossDesc.text = shipInfo.ShipName + " " + mapRaidInfo.MapRaidName;
			}
		}
	}
}
