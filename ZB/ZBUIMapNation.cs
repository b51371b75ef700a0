/*
 * One entry in the map screen's selection list, standing for a nation in normal mode or a raid
 * area in raid mode. The owning ZBUIMapSelect fills it through SetNationInfo or SetRaidAreaInfo.
 * Select redraws the entry according to the lock state of the current game mode. OnNationClick
 * reports an unlocked entry that is not already current back through ChoiceNation.
 */
using UnityEngine;

public class ZBUIMapNation : MonoBehaviour {

	[SerializeField]
	private UISprite 	_NationSprite;
	[SerializeField]
	private UILabel 	_NationName;
	
	[SerializeField]
	private UISprite 	_NationBack;
	
	[SerializeField]
	private GameObject	_ClearObj;
	
	private UIButtonScale _ButtonScale;
	
	/// <summary>
	/// Holds the nation ID, or the area ID for raid entries.
	/// </summary>
	private int _NationID;
	public int NationID { get{ return _NationID; } }

	private	ZBUIMapSelect 	_MapSelect;
	
	private ZBMapNationInfo 	_NationInfo;
	private ZBMapRaidAreaInfo 	_RaidAreaInfo;
	
	void Start () {
		
	}
	
	void Update () {
	
	}

	public void SetNationInfo(ZBUIMapSelect uimapselect, ZBMapNationInfo info) {
		// _ButtonScale is fetched only in the two setters, so Select needs one of them to run
		// first.
		_ButtonScale = gameObject.GetComponent<UIButtonScale>();
		
		_MapSelect = uimapselect;
		
		_NationInfo = info;
		_NationSprite.spriteName = info.NationSprite;
		_NationName.text = info.NationName;
		
		_NationID = info.NationID;
		
		if(info.IsNationLock) {
			_NationBack.spriteName = "btn_nationList_disable";
		} else {
			_NationBack.spriteName = "btn_nationList_normal";
		}
	}

	public void SetRaidAreaInfo(ZBUIMapSelect uimapselect, ZBMapRaidAreaInfo info) {
		_ButtonScale = gameObject.GetComponent<UIButtonScale>();
		
		_MapSelect = uimapselect;
		
		_RaidAreaInfo = info;
		_NationSprite.spriteName = info.AreaSprite;
		_NationName.text = info.AreaName;
		
		_NationID = info.AreaID;
		
		if(info.IsAreaLock) {
			_NationBack.spriteName = "btn_nationList_disable";
		} else if( ZBMapInfoTable.IsMapRaidAreaClear(_RaidAreaInfo.AreaID) ) {
			_ClearObj.SetActive(true);
			_NationBack.spriteName = "btn_nationList_disable";
		} else {
			_NationBack.spriteName = "btn_nationList_normal";
		}
	}
	
	public void Select(bool bSelect) {
		if( bSelect ) {
			_ButtonScale.enabled = true;
			_NationBack.spriteName = "btn_nationList_select";
		} else {
			// The lock is read from the info field that matches the current game mode, so the
			// entry must have been filled by the matching setter; a mode that is neither keeps the
			// entry locked.
			bool bLock = true;
			
			if( ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.GameMode.Equals(EZBGAMEMODE.E_RAID) ) {
				if( ZBMapInfoTable.IsMapRaidAreaClear(_RaidAreaInfo.AreaID) ) {
					_ClearObj.SetActive(true);
					bLock = false;
				} else	 bLock = _RaidAreaInfo.IsAreaLock;
				
			} else if( ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.GameMode.Equals(EZBGAMEMODE.E_NORMAL) ) {
				bLock = _NationInfo.IsNationLock;
			}
			
			if( bLock ) {
				_ButtonScale.enabled = false;
				_NationBack.spriteName = "btn_nationList_disable";
			} else {
				_ButtonScale.enabled = true;
				_NationBack.spriteName = "btn_nationList_normal";
			}
		}
	}
	
	public void OnNationClick(){
		
		bool bLock = true;
			
		if( ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.GameMode.Equals(EZBGAMEMODE.E_RAID) ) {
			bLock = _RaidAreaInfo.IsAreaLock;
		} else if( ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.GameMode.Equals(EZBGAMEMODE.E_NORMAL) ) {
			bLock = _NationInfo.IsNationLock;
		}
		
		// A locked entry, or a click on the entry that is already current, is ignored, so
		// ChoiceNation runs only on a real change.
		if( bLock == true || ZBSingletonObj<ZBUIManager>.Instance.CurrentNationID.Equals(_NationID) == true ) return;
		ZBSingletonObj<ZBUIManager>.Instance.CurrentNationID = _NationID;
		_MapSelect.ChoiceNation(_NationID);
	}
}
