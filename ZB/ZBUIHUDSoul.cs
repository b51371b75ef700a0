/*
 * Keeps the chosen base soul and an ordered list of material souls, and redraws the base slot, the
 * pow slots and the inventory grid from them on each change. SetBasePowSoulInfo picks the base
 * soul and empties the materials; SetPowSoul and RemovePowSoul edit the list; PowSoul sends it to
 * the server. The server's UPGRADE_DNA message clears the materials and opens the result dialog.
 * DNA_POW_DONE and SOUL_CHANGE_MONEY redraw the screen, but only while it is enabled.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Soul (DNA) power-up screen: the soul in one socket of a zombie is fed with souls from the
/// inventory, which are dragged into the pow slots.
/// </summary>
public class ZBUIHUDSoul : ZBUIHUD
{
	[SerializeField] private UIGrid						_InvenGrid;
	[SerializeField] private GameObject					_InvenItemPrefab;	// ZBUIDragDropSoulItem
	[SerializeField] private ZBUIDragDropSoulPowItem	_SoulBasePowItem;
	[SerializeField] private ZBUIDragDropSoulPowItem[]	_SoulPowItems;

	/// <summary>
	/// Set only by SetBasePowSoulInfo; PowSoul sends it with the base soul.
	/// </summary>
	private int _ZombieIndex;
	private ZBSoulInfo _BaseSoul;
	/// <summary>
	/// The base soul's exp just before the send, handed to the result dialog along with the soul.
	/// </summary>
	private int _PrevExp;
	private List<ZBSoulInfo> _SoulPowList = new List<ZBSoulInfo>();

	public ZBUIDragDropSoulPowItem SoulBasePowItem {
		// Null until a base soul is chosen, even though the slot object exists.
		get { return _BaseSoul != null ? _SoulBasePowItem : null; }
	}

	public List<ZBSoulInfo> SoulPowList {
		get { return _SoulPowList; }
	}

	protected override void Start()
	{
		base.Start();
		ZBSingletonObj<ZBTutorialManager>.Instance.TutorialTaskDone(ZBTTID.ENTER_SOUL);
	}

	void OnEnable()
	{
		ZBMessenger<bool>.AddListener(ZBMsgID.UPGRADE_DNA, OnUpgradeDNA);
		ZBMessenger.AddListener(ZBMsgID.DNA_POW_DONE, OnPowDone);
		ZBMessenger.AddListener(ZBMsgID.SOUL_CHANGE_MONEY, Refresh);
	}

	void OnDisable()
	{
		ZBMessenger<bool>.RemoveListener(ZBMsgID.UPGRADE_DNA, OnUpgradeDNA);
		ZBMessenger.RemoveListener(ZBMsgID.DNA_POW_DONE, OnPowDone);
		ZBMessenger.RemoveListener(ZBMsgID.SOUL_CHANGE_MONEY, Refresh);
	}

	/// <summary>
	/// The soul in socket slotIndex of the zombie zombieIndex is the one powered up.
	/// </summary>
	public void SetBasePowSoulInfo(int zombieIndex, int slotIndex)
	{
		_ZombieIndex = zombieIndex;
		ZBZombieInfo zombie = ZBSingletonObj<ZBApp>.Instance.UserData.ZombieInven.GetZombieInfoIndex(zombieIndex);
		_BaseSoul = zombie != null ? zombie.GetSoulInfo(slotIndex) : null;
		_SoulPowList.Clear();
		Refresh();
	}

	void Refresh()
	{
		_SoulBasePowItem.SetSoul(_BaseSoul, this);
		for (int i = 0; i < _SoulPowItems.Length; i++) {
			// Pow slots past the list's end are emptied: with 2 materials and 5 slots, slots 0 and
			// 1 show them and slots 2 to 4 are cleared.
			_SoulPowItems[i].SetSoul(i < _SoulPowList.Count ? _SoulPowList[i] : null, this);
		}

		for (int i = _InvenGrid.transform.childCount - 1; i >= 0; --i) {
			GameObject go = _InvenGrid.transform.GetChild(i).gameObject;
			go.transform.parent = null;
			NGUITools.DestroyImmediate(go);
		}
		foreach (ZBSoulInfo soul in ZBSingletonObj<ZBApp>.Instance.UserData.SoulInven.SoulInvenList) {
			// A soul already in a pow slot is left out of the grid, so it can't be picked a second
			// time.
			if (_SoulPowList.Contains(soul))
				continue;
			ZBUIDragDropSoulItem item = NGUITools.AddChild(_InvenGrid.gameObject, _InvenItemPrefab).GetComponent<ZBUIDragDropSoulItem>();
			item.Hud = this;
			item.SetSoul(soul);
		}
		_InvenGrid.Reposition();
	}

	public bool IsPowSoul(ZBUIDragDropSoulPowItem item, ZBSoulInfo info)
	{
		return _SoulPowList.Contains(info);
	}

	public void SetPowSoul(ZBUIDragDropSoulPowItem item, ZBSoulInfo info)
	{
		// Dropping onto a filled pow slot takes its old soul out of the list, so that soul
		// reappears in the grid.
		if (item.SoulInfo != null)
			_SoulPowList.Remove(item.SoulInfo);
		_SoulPowList.Add(info);
		Refresh();
	}

	public void RemovePowSoul(ZBUIDragDropSoulPowItem item, ZBSoulInfo info)
	{
		_SoulPowList.Remove(info);
		Refresh();
	}

	/// <summary>
	/// Sends the power-up; false when there is no base soul or no material.
	/// </summary>
	public bool PowSoul()
	{
		if (_BaseSoul == null || _SoulPowList.Count == 0)
			return false;

		int[] matIdx = new int[_SoulPowList.Count];
		for (int i = 0; i < matIdx.Length; i++)
			matIdx[i] = _SoulPowList[i].SoulIndex;

		_PrevExp = _BaseSoul.Exp;
		ZBSingletonObj<ZBServerManager>.Instance.SendUpgradeDNA(_ZombieIndex, _BaseSoul.SoulIndex, matIdx);
		return true;
	}

	void OnUpgradeDNA(bool bDelete)
	{
		// Only the list is cleared here; the slots and grid are redrawn when DNA_POW_DONE arrives.
		_SoulPowList.Clear();
		ShowDlg(ZBRes.EDlgID.SoulPowResult, _BaseSoul, _PrevExp);
	}

	void OnPowDone()
	{
		Refresh();
	}
}
