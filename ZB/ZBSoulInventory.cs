/*
 * An unordered list of souls with lookup and deletion by SoulIndex. Each deletion removes only the
 * first matching entry.
 */
using System;
using System.Collections.Generic;

public class ZBSoulInventory
{
	private List<ZBSoulInfo> _SoulInfoList = new List<ZBSoulInfo>();
	public List<ZBSoulInfo> SoulInvenList
	{
		get { return _SoulInfoList; }
	}

	public ZBSoulInfo GetSoulInfoIndex(int soulIndex)
	{
		foreach (ZBSoulInfo info in _SoulInfoList)
		{
			if (info.SoulIndex.Equals(soulIndex))
			{
				return info;
			}
		}
		return null;
	}

	public void AddSoulInfo(ZBSoulInfo soulInfo)
	{
		_SoulInfoList.Add(soulInfo);
	}

	public void DeleteSoul(int soulIndex)
	{
		// Breaking right after Remove stops the foreach from continuing over the list it just
		// changed, which would throw.
		foreach (ZBSoulInfo info in _SoulInfoList)
		{
			if (info.SoulIndex.Equals(soulIndex))
			{
				_SoulInfoList.Remove(info);
				break;
			}
		}
	}

	/// <summary>
	/// Matches by SoulIndex rather than by reference, so a different object with the same index
	/// still removes the stored entry.
	/// </summary>
	public void DeleteSoul(ZBSoulInfo soulInfo)
	{
		foreach (ZBSoulInfo info in _SoulInfoList)
		{
			if (info.SoulIndex.Equals(soulInfo.SoulIndex))
			{
				_SoulInfoList.Remove(info);
				break;
			}
		}
	}
}
