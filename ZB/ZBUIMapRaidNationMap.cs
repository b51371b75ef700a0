/*
 * Raid map HUD that picks a raid city, hands it to the area panel, and draws the boss portrait,
 * name and health bar.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class ZBUIMapRaidNationMap : ZBUIHUD {
	
	[SerializeField]
	private ZBUIMapAeraInfo		_AreaInfo;
	[SerializeField]
	private UISprite		_BossSprite;
	[SerializeField]
	private UISprite		_BossHPSprite;
	[SerializeField]
	private UILabel 		_BossNameLabel;
	
	protected override void Awake () {
		// The boss widgets are found under grp_boss before the base Awake runs.
		_BossSprite = transform.FindChild("grp_boss").FindChild("icon_boss").GetComponent<UISprite>();
		_BossHPSprite = transform.FindChild("grp_boss").FindChild("img_energy").GetComponent<UISprite>();
		_BossNameLabel = transform.FindChild("grp_boss").FindChild("txt_name").GetComponent<UILabel>();
		base.Awake();
	}
	
	public virtual  void Init() {
		_AreaInfo = GameObject.Find("Panel_area_info").GetComponent<ZBUIMapAeraInfo>();
		// This call must come before the lookup below, because it chooses CurrentCityID.
		AreaLockCheck();
		ZBMapRaidInfo info = ZBMapInfoTable.GetMapRaidInfo(ZBSingletonObj<ZBUIManager>.Instance.CurrentCityID);
		_AreaInfo.SetRaidAreaInfo(info);
		_BossNameLabel.text = info.BossName;
		_BossSprite.spriteName = info.BossSpriteName;
		// The bar's fill is the boss's remaining health as a share of its maximum.
		_BossHPSprite.fillAmount = info.BossHP / info.BossMaxHP;
	}
	
	protected virtual void AreaLockCheck() {
		// Each unlocked entry overwrites CurrentCityID, so the last unlocked one in enumeration
		// order wins. Entries with MapRaidID 99999999 are skipped. If no entry is unlocked, the ID
		// is left unchanged.
		foreach(KeyValuePair<int, ZBMapRaidInfo > item in ZBMapInfoTable.GetCurrentRaidInfoDic()) {
			if( item.Value.MapRaidID.Equals(99999999) ) continue;
			
			if( item.Value.IsMapRaidLock == false ) {
				ZBSingletonObj<ZBUIManager>.Instance.CurrentCityID  = item.Key;
			}
		}
	}
}
