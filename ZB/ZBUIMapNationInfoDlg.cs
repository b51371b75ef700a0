/*
 * Dialog that shows facts about the nation or raid area that holds the current city. Activate
 * takes a boolean raid flag as its first parameter and looks up the parent record from
 * CurrentCityID. It hides itself when there is no such record; otherwise UpdateInfo fills every
 * label from string-table keys.
 */
using UnityEngine;

public class ZBUIMapNationInfoDlg : ZBUIDlg {

	[SerializeField]
	private UISprite 	_SpriteNation;
	[SerializeField]
	private UILabel 	_Nation;
	[SerializeField]
	private UILabel 	_Capital;
	[SerializeField]
	private UILabel 	_Area;
	[SerializeField]
	private UILabel 	_Human;
	[SerializeField]
	private UILabel 	_GDP;
	[SerializeField]
	private UILabel 	_Climate;
	[SerializeField]
	private UILabel 	_Religion;
	[SerializeField]
	private UILabel 	_Vacationland;
	[SerializeField]
	private UILabel 	_Language;
	
	private ZBMapNationInfo _NationInfo;
	private ZBMapRaidAreaInfo _RaidAreaInfo;
	
	private bool _IsRaid;
	
	protected ZBUIHUD 	_HUD;
	public override ZBUIHUD  OwnerHUD { set{ base.OwnerHUD = value; _HUD = value; } }
	
	public override void Activate(object param1, object param2) {
		
		ZBMapInfo info = null;
		ZBMapRaidInfo raidInfo = null;
		// The unboxing cast needs param1 to be a boxed bool; anything else throws before the
		// dialog shows.
		_IsRaid = (bool)param1;
		
		if( _IsRaid == false ) {
			info = ZBMapInfoTable.GetMapInfo(ZBSingletonObj<ZBUIManager>.Instance.CurrentCityID);
		} else {
			raidInfo = ZBMapInfoTable.GetMapRaidInfo(ZBSingletonObj<ZBUIManager>.Instance.CurrentCityID);
		}
		
		// Only the lookup that matches the flag is made, so at most one of these branches can take
		// effect.
		if( info != null ) {
			_NationInfo = info.Parent;
		} else if( raidInfo != null ) {
			_RaidAreaInfo = raidInfo.Parent;
		}
		
		if( _IsRaid == false ) {
			if( _NationInfo == null) {
				HideSelf();
				return;
			}
		} else if( _RaidAreaInfo == null ){
			HideSelf();
			return;
		}
	
		base.Activate(param1, param2);
		
		UpdateInfo();
	}
	
	public override void Deactivate() {
		
		base.Deactivate();
	}
	
	/// <summary>
	/// Each label's key is the ID followed by a suffix: NationID 12 gives "12", "12_Capital",
	/// "12_Area" and so on. Raid areas use their parent's ShipID instead, while the sprite comes
	/// from the area itself.
	/// </summary>
	private void UpdateInfo() {
		if( _IsRaid == false ) {
			_SpriteNation.spriteName = _NationInfo.NationSprite;
			_Nation.text = ZBStringTable.Get(_NationInfo.NationID.ToString());
			_Capital.text = ZBStringTable.Get(_NationInfo.NationID.ToString() + "_Capital");
			_Area.text = ZBStringTable.Get(_NationInfo.NationID.ToString() + "_Area");
			_Human.text = ZBStringTable.Get(_NationInfo.NationID.ToString() + "_Human");
			_GDP.text = ZBStringTable.Get(_NationInfo.NationID.ToString() + "_GDP");
			_Climate.text = ZBStringTable.Get(_NationInfo.NationID.ToString() + "_Climate");
			_Religion.text = ZBStringTable.Get(_NationInfo.NationID.ToString() + "_Religion");
			_Vacationland.text = ZBStringTable.Get(_NationInfo.NationID.ToString() + "_Vacationland");
			_Language.text = ZBStringTable.Get(_NationInfo.NationID.ToString() + "_Language");
		} else {
			_SpriteNation.spriteName = _RaidAreaInfo.AreaSprite;
			_Nation.text = ZBStringTable.Get(_RaidAreaInfo.Parent.ShipID.ToString());
			_Capital.text = ZBStringTable.Get(_RaidAreaInfo.Parent.ShipID.ToString() + "_Capital");
			_Area.text = ZBStringTable.Get(_RaidAreaInfo.Parent.ShipID.ToString() + "_Area");
			_Human.text = ZBStringTable.Get(_RaidAreaInfo.Parent.ShipID.ToString() + "_Human");
			_GDP.text = ZBStringTable.Get(_RaidAreaInfo.Parent.ShipID.ToString() + "_GDP");
			_Climate.text = ZBStringTable.Get(_RaidAreaInfo.Parent.ShipID.ToString() + "_Climate");
			_Religion.text = ZBStringTable.Get(_RaidAreaInfo.Parent.ShipID.ToString() + "_Religion");
			_Vacationland.text = ZBStringTable.Get(_RaidAreaInfo.Parent.ShipID.ToString() + "_Vacationland");
			_Language.text = ZBStringTable.Get(_RaidAreaInfo.Parent.ShipID.ToString() + "_Language");
		}
	}

	public override void OnABB () {
		HideSelf();
	}
}
