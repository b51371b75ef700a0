/*
 * Keeps mail in three separate lists for pill, help and gift mail. Each list grows through its own
 * Set method and is searched one entry at a time by MailIndex. DeleteMailInfo removes the first
 * match from each list and then sets MailIndex on the ZBUIManager singleton to 0, so it changes
 * shared UI state even when nothing matched. The gift and pill lists can be sorted by remaining
 * time, longest first.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ZBMailInventory
{
	private List<ZBMailInfo> _MailPillList = new List<ZBMailInfo>();

	public List<ZBMailInfo> MailPill
	{
		get { return _MailPillList; }
	}

	private List<ZBMailInfo> _MailHelpList = new List<ZBMailInfo>();

	public List<ZBMailInfo> MailHelp
	{
		get { return _MailHelpList; }
	}

	private List<ZBMailInfo> _MailGiftList = new List<ZBMailInfo>();

	public List<ZBMailInfo> MailGift
	{
		get { return _MailGiftList; }
	}

	public ZBMailInfo GetMailPillInfo(int mailIndex)
	{
		// Returns the first mail whose MailIndex matches, or null when none does.
		foreach (ZBMailInfo info in _MailPillList)
		{
			if (info.MailIndex.Equals(mailIndex))
			{
				return info;
			}
		}
		return null;
	}

	public ZBMailInfo GetMailHelpInfo(int mailIndex)
	{
		foreach (ZBMailInfo info in _MailHelpList)
		{
			if (info.MailIndex.Equals(mailIndex))
			{
				return info;
			}
		}
		return null;
	}

	public ZBMailInfo GetMailGiftInfo(int mailIndex)
	{
		foreach (ZBMailInfo info in _MailGiftList)
		{
			if (info.MailIndex.Equals(mailIndex))
			{
				return info;
			}
		}
		return null;
	}

	/// <summary>
	/// Appends without checking whether a mail with the same index is already present.
	/// </summary>
	public void SetMailPillInfo(ZBMailInfo info)
	{
		_MailPillList.Add(info);
	}

	public void SetMailHelpInfo(ZBMailInfo info)
	{
		_MailHelpList.Add(info);
	}

	public void SetMailGiftInfo(ZBMailInfo info)
	{
		_MailGiftList.Add(info);
	}

	public void DeleteMailInfo(int mailIndex)
	{
		// The break right after Remove matters: if the foreach kept enumerating a list it had just
		// changed, it would throw on the next step.
		foreach (ZBMailInfo info in _MailPillList)
		{
			if (info.MailIndex.Equals(mailIndex))
			{
				_MailPillList.Remove(info);
				break;
			}
		}

		foreach (ZBMailInfo info in _MailHelpList)
		{
			if (info.MailIndex.Equals(mailIndex))
			{
				_MailHelpList.Remove(info);
				break;
			}
		}

		foreach (ZBMailInfo info in _MailGiftList)
		{
			if (info.MailIndex.Equals(mailIndex))
			{
				_MailGiftList.Remove(info);
				break;
			}
		}

		// Runs every time, after all three lists have been searched.
		ZBSingletonObj<ZBUIManager>.Instance.MailIndex = 0;
	}

	public void ClearMail()
	{
		_MailPillList.Clear();
		_MailHelpList.Clear();
		_MailGiftList.Clear();
	}

	public int GetTotalMailCount()
	{
		return _MailPillList.Count + _MailHelpList.Count + _MailGiftList.Count;
	}

	public void SortGift()
	{
		_MailGiftList.Sort(SortTime);
	}

	public void SortPill()
	{
		_MailPillList.Sort(SortTime);
	}

	/// <summary>
	/// Sorts by descending RemainTime, so a mail with 30 left comes before one with 10. List.Sort
	/// is not stable, so mails with equal times may change order.
	/// </summary>
	private int SortTime(ZBMailInfo mail1, ZBMailInfo mail2)
	{
		if (mail1.RemainTime > mail2.RemainTime)
		{
			return -1;
		}
		else if (mail1.RemainTime < mail2.RemainTime)
		{
			return 1;
		}
		return 0;
	}
}
