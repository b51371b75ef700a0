using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Character screen: the zombie inventory, the team slots (manage tab) and the upgrade slots
/// (upgrade tab; pow slot 0 holds the zombie being upgraded, the others its materials).
/// </summary>
public class ZBUIHUDCharacter : ZBUIHUD
{
	enum ELineup { Normal, Grade, Material }

	[SerializeField] private UIGrid					_InvenGrid;
	[SerializeField] private GameObject				_InvenItemPrefab;	// ZBUIDragDropInvenItem
	[SerializeField] private ZBUIDragDropSlotItem[]	_Slots;
	[SerializeField] private ZBUIDragDropPowItem[]	_PowSlots;
	[SerializeField] private GameObject				_SlotObj;			// manage tab
	[SerializeField] private GameObject				_PowObj;			// upgrade tab
	[SerializeField] private UIButton				_PowBtn;

	private ZBZombieInfo _PowZombie;
	private ZBZombieInfo _PowResultOld;
	private List<ZBZombieInfo> _PowZombieList = new List<ZBZombieInfo>();
	private ELineup _Lineup = ELineup.Normal;

	// Set by tutorials: while true the cards do not open the character info dialog.
	public bool LockCharInfo;

	public ZBZombieInfo PowZombie {
		get { return _PowZombie; }
		set { _PowZombie = value; }
	}

	public List<ZBZombieInfo> PowZombieList {
		get { return _PowZombieList; }
	}

	protected override void Awake()
	{
		base.Awake();

		for (int i = 0; i < _Slots.Length; i++) {
			_Slots[i].Hud = this;
			_Slots[i].SlotNum = i;
		}
		for (int i = 0; i < _PowSlots.Length; i++) {
			_PowSlots[i].Hud = this;
			_PowSlots[i].SlotNum = i;
		}
	}

	protected override void Start()
	{
		base.Start();

		ShowPow(ZBSingletonObj<ZBUIManager>.Instance.CurrentState.Equals(UISTATE.E_CHARACTER_UPGRADE));
		InventorySetup();
		RefreshSlot();
		RefreshPowSlot();

		ZBSingletonObj<ZBTutorialManager>.Instance.TutorialTaskDone(ZBTTID.ENTER_CHARACTER);
	}

	void OnEnable()
	{
		ZBMessenger.AddListener(ZBMsgID.ZOMBIE_LIST_UPDATE, OnZombieListUpdate);
		ZBMessenger.AddListener(ZBMsgID.INVENTORY_UPDATE, OnZombieListUpdate);
		ZBMessenger.AddListener(ZBMsgID.CHAR_SELECT_RESOURCE, OnZombieListUpdate);
		ZBMessenger.AddListener(ZBMsgID.UPDATE_ZOMBIE_DECK, OnZombieListUpdate);
		ZBMessenger.AddListener(ZBMsgID.UPGRADE_ZOMBIE, OnUpgradeZombie);
		ZBMessenger<ZBZombieInfo>.AddListener(ZBMsgID.ZOMBIEINFO_SET, SetInvenZombieInfo);
	}

	void OnDisable()
	{
		ZBMessenger.RemoveListener(ZBMsgID.ZOMBIE_LIST_UPDATE, OnZombieListUpdate);
		ZBMessenger.RemoveListener(ZBMsgID.INVENTORY_UPDATE, OnZombieListUpdate);
		ZBMessenger.RemoveListener(ZBMsgID.CHAR_SELECT_RESOURCE, OnZombieListUpdate);
		ZBMessenger.RemoveListener(ZBMsgID.UPDATE_ZOMBIE_DECK, OnZombieListUpdate);
		ZBMessenger.RemoveListener(ZBMsgID.UPGRADE_ZOMBIE, OnUpgradeZombie);
		ZBMessenger<ZBZombieInfo>.RemoveListener(ZBMsgID.ZOMBIEINFO_SET, SetInvenZombieInfo);
	}

	void ShowPow(bool bPow)
	{
		NGUITools.SetActive(_SlotObj, !bPow);
		NGUITools.SetActive(_PowObj, bPow);
	}

	/// <summary>
	/// Rebuilds the inventory grid in the current lineup order.
	/// </summary>
	void InventorySetup()
	{
		for (int i = _InvenGrid.transform.childCount - 1; i >= 0; --i) {
			GameObject go = _InvenGrid.transform.GetChild(i).gameObject;
			go.transform.parent = null;
			NGUITools.DestroyImmediate(go);
		}

		List<ZBZombieInfo> zombieList = new List<ZBZombieInfo>(ZBSingletonObj<ZBApp>.Instance.UserData.ZombieInven.ZombieInvenList);
		if (_Lineup == ELineup.Grade)
			zombieList.Sort((a, b) => b.Grade.CompareTo(a.Grade));
		else if (_Lineup == ELineup.Material)
			zombieList.Sort((a, b) => a.Grade.CompareTo(b.Grade));

		foreach (ZBZombieInfo info in zombieList) {
			ZBUIDragDropInvenItem item = NGUITools.AddChild(_InvenGrid.gameObject, _InvenItemPrefab).GetComponent<ZBUIDragDropInvenItem>();
			item.Hud = this;
			item.SetZombie(info);
		}
		_InvenGrid.Reposition();
	}

	public void GradeLineupForcedly(bool bForce)
	{
		_Lineup = bForce ? ELineup.Grade : ELineup.Normal;
		InventorySetup();
	}

	public void MaterialLineupForcedly(bool bForce)
	{
		_Lineup = bForce ? ELineup.Material : ELineup.Normal;
		InventorySetup();
	}

	/// <summary>
	/// Redraws the inventory card that shows this zombie.
	/// </summary>
	public void SetInvenZombieInfo(ZBZombieInfo info)
	{
		for (int i = 0; i < _InvenGrid.transform.childCount; ++i) {
			ZBUIDragDropInvenItem item = _InvenGrid.transform.GetChild(i).GetComponent<ZBUIDragDropInvenItem>();
			if (item.ZombieInfo.Index.Equals(info.Index)) {
				item.SetZombie(info);
				return;
			}
		}
	}

	/// <summary>
	/// Shows the user's team in the team slots.
	/// </summary>
	public void RefreshSlot()
	{
		ZBZombieSlot zombieSlot = ZBSingletonObj<ZBApp>.Instance.UserData.ZombieSlot;
		for (int i = 0; i < _Slots.Length; i++) {
			_Slots[i].SetZombieInfo(zombieSlot.GetZombieInfo(i));
		}
	}

	/// <summary>
	/// Shows the upgrade target and materials; upgrading needs both.
	/// </summary>
	public void RefreshPowSlot()
	{
		_PowSlots[0].SetZombieInfo(_PowZombie);
		for (int i = 1; i < _PowSlots.Length; i++) {
			_PowSlots[i].SetZombieInfo(i - 1 < _PowZombieList.Count ? _PowZombieList[i - 1] : null);
		}
		_PowBtn.isEnabled = _PowZombie != null && _PowZombieList.Count > 0;
	}

	public bool IsPowZombie(ZBZombieInfo info)
	{
		return info == _PowZombie || _PowZombieList.Contains(info);
	}

	public void AddPowZombie(int slotNum, ZBZombieInfo info)
	{
		_PowZombieList.Add(info);
	}

	public void RemovePowZombie(ZBZombieInfo info)
	{
		_PowZombieList.Remove(info);
	}

	/// <summary>
	/// Called when a drag into or out of the upgrade slots ends: setInfo went in, releaseInfo (the
	/// zombie it replaced, or the one taken out) is no longer used.
	/// </summary>
	public void PowZombieSet(ZBZombieInfo setInfo, ZBZombieInfo releaseInfo)
	{
		if (releaseInfo != null && releaseInfo != setInfo && releaseInfo != _PowZombie)
			_PowZombieList.Remove(releaseInfo);
		RefreshPowSlot();
	}

	/// <summary>
	/// Upgrade tab.
	/// </summary>
	public void OnIntension()
	{
		if (!ZBSingletonObj<ZBUIManager>.Instance.CurrentState.Equals(UISTATE.E_CHARACTER_UPGRADE))
			ZBSingletonObj<ZBUIManager>.Instance.GotoPow();
		ShowPow(true);
	}

	/// <summary>
	/// Upgrade button: the materials are fed to the target on the server.
	/// </summary>
	public void OnZombiePow()
	{
		if (_PowZombie == null || _PowZombieList.Count == 0)
			return;

		int[] matIdx = new int[_PowZombieList.Count];
		for (int i = 0; i < matIdx.Length; i++)
			matIdx[i] = _PowZombieList[i].Index;

		_PowResultOld = _PowZombie;
		ZBSingletonObj<ZBServerManager>.Instance.SendUpgradeZombie(_PowZombie.Index, matIdx);
	}

	void OnUpgradeZombie()
	{
		if (_PowResultOld == null)
			return;

		ZBZombieInfo newInfo = ZBSingletonObj<ZBApp>.Instance.UserData.ZombieInven.GetZombieInfoIndex(_PowResultOld.Index);
		ShowDlg(ZBRes.EDlgID.ZombiePowResult, newInfo, _PowResultOld);

		_PowResultOld = null;
		_PowZombie = null;
		_PowZombieList.Clear();
		OnZombieListUpdate();
	}

	void OnZombieListUpdate()
	{
		InventorySetup();
		RefreshSlot();
		RefreshPowSlot();
	}
}
