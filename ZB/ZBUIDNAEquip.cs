using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// DNA panel of the character info dialog: the zombie's sockets and the user's DNA inventory. DNA
/// dragged onto a socket waits there until the equip button sends it; an installed DNA dragged back
/// to the inventory is uninstalled (paid in gold).
/// </summary>
public class ZBUIDNAEquip : MonoBehaviour
{
	[SerializeField] private ZBUIDDSoulEquipItem[]	_EquipSlots;		// socket SLOTNUM 1..3
	[SerializeField] private GameObject[]			_EquipClearBtns;	// per socket, shown while it holds an installed DNA
	[SerializeField] private UIGrid					_InvenGrid;
	[SerializeField] private GameObject				_InvenItemPrefab;	// ZBUIDDSoulInvenItem

	private ZBUIDlgCharacterInfo _CharacterInfoHUD;
	private List<ZBSoulInfo> _InvenSouls = new List<ZBSoulInfo>();

	public ZBUIDlgCharacterInfo CharacterInfoHUD {
		get { return _CharacterInfoHUD; }
		set { _CharacterInfoHUD = value; }
	}

	public GameObject[] EquipClearBtns {
		get { return _EquipClearBtns; }
	}

	void OnEnable()
	{
		ResetEquip();
	}

	/// <summary>
	/// Starts over from what the zombie has installed and what the user owns.
	/// </summary>
	void ResetEquip()
	{
		if (_CharacterInfoHUD == null || _CharacterInfoHUD.ZombieInfo == null)
			return;

		ZBZombieInfo zombie = _CharacterInfoHUD.ZombieInfo;
		for (int i = 0; i < _EquipSlots.Length; i++) {
			_EquipSlots[i].SetSoulInfo(zombie.GetSoulInfo(_EquipSlots[i].SLOTNUM - 1), this);
		}
		_InvenSouls.Clear();
		_InvenSouls.AddRange(ZBSingletonObj<ZBApp>.Instance.UserData.SoulInven.SoulInvenList);

		SoulEquipSetup();
		SoulInventorySetup();
	}

	/// <summary>
	/// Equip button on the info panel: opens this panel.
	/// </summary>
	public void OnSoulEquip()
	{
		_CharacterInfoHUD.OnSoulEquip();
		ResetEquip();
	}

	public void SoulEquipSetup()
	{
		ZBZombieInfo zombie = _CharacterInfoHUD.ZombieInfo;
		for (int i = 0; i < _EquipSlots.Length; i++) {
			int socket = _EquipSlots[i].SLOTNUM - 1;
			NGUITools.SetActive(_EquipSlots[i].gameObject, socket < zombie.SoketCount);
			if (socket < _EquipClearBtns.Length) {
				ZBSoulInfo installed = zombie.GetSoulInfo(socket);
				NGUITools.SetActive(_EquipClearBtns[socket], installed != null && installed == _EquipSlots[i].SoulInfo);
			}
		}
	}

	public void SoulInventorySetup()
	{
		for (int i = _InvenGrid.transform.childCount - 1; i >= 0; --i) {
			GameObject go = _InvenGrid.transform.GetChild(i).gameObject;
			go.transform.parent = null;
			NGUITools.DestroyImmediate(go);
		}
		foreach (ZBSoulInfo soul in _InvenSouls) {
			ZBUIDDSoulInvenItem item = NGUITools.AddChild(_InvenGrid.gameObject, _InvenItemPrefab).GetComponent<ZBUIDDSoulInvenItem>();
			item.SetSoulInfo(soul, _CharacterInfoHUD.ZombieInfo, this);
		}
		_InvenGrid.Reposition();
	}

	/// <summary>
	/// A DNA from the inventory goes onto a socket; the one it displaces (if any) goes back.
	/// </summary>
	public void SetDNAEquip(ZBSoulInfo oldSoul, ZBSoulInfo newSoul)
	{
		_InvenSouls.Remove(newSoul);
		if (oldSoul != null)
			_InvenSouls.Add(oldSoul);
		ZBSingletonObj<ZBTutorialManager>.Instance.TutorialTaskDone(ZBTTID.SOUL_EQUIP_DONE);
	}

	/// <summary>
	/// A socket was dragged to the inventory.
	/// </summary>
	public void OnSoulUnequip(ZBUIDDSoulEquipItem slot)
	{
		ZBSoulInfo soul = slot.SoulInfo;
		if (soul == null)
			return;

		ZBZombieInfo zombie = _CharacterInfoHUD.ZombieInfo;
		if (zombie.GetSoulInfo(slot.SLOTNUM - 1) == soul) {
			if (soul.UnInstallPrice(true) > ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.Gold) {
				ZBSingletonObj<ZBUIManager>.Instance.ShowMessageOk(ZBStringTable.Get("MSG_ERROR_ITEMBUY_GOLD"));
				return;
			}
			ZBSingletonObj<ZBServerManager>.Instance.SendUninstallDNA(zombie.Index, slot.SLOTNUM - 1, 1);
			return;
		}

		// Not installed yet: it only goes back to the inventory.
		_InvenSouls.Add(soul);
		slot.SetSoulInfo(zombie.GetSoulInfo(slot.SLOTNUM - 1), this);
		if (slot.SoulInfo != null)
			_InvenSouls.Remove(slot.SoulInfo);
		SoulEquipSetup();
		SoulInventorySetup();
	}

	/// <summary>
	/// Equip button of this panel: sends the sockets as they now stand; with nothing changed the
	/// equip is cancelled.
	/// </summary>
	public void OnDNAEquipSucess()
	{
		ZBZombieInfo zombie = _CharacterInfoHUD.ZombieInfo;
		ZBSoulInfo[] souls = new ZBSoulInfo[3];
		bool bChanged = false;
		for (int i = 0; i < _EquipSlots.Length; i++) {
			int socket = _EquipSlots[i].SLOTNUM - 1;
			souls[socket] = _EquipSlots[i].SoulInfo;
			if (souls[socket] != zombie.GetSoulInfo(socket))
				bChanged = true;
		}

		if (!bChanged) {
			_CharacterInfoHUD.ShowInfo();
			ZBSingletonObj<ZBTutorialManager>.Instance.TutorialTaskDone(ZBTTID.SOUL_EQUIP_CANCEL);
			return;
		}
		ZBSingletonObj<ZBServerManager>.Instance.SendInstallDNA(zombie.Index, souls[0], souls[1], souls[2]);
	}

	/// <summary>
	/// Power-up of the DNA in a socket, on the soul screen.
	/// </summary>
	public void OnPowerSoul(int zombieIndex, int slotIndex)
	{
		_CharacterInfoHUD.HideSelf();
		ZBSingletonObj<ZBUIManager>.Instance.GotoSoul(zombieIndex, slotIndex);
	}
}
