/*
 * Holds one group's civilian IDs in insertion order; Add appends without checking for duplicates.
 */
using UnityEngine;
using System.Collections.Generic;

public class ZBCivilianGroupInfo
{
	public List<int> CivilianList = new List<int>();

	public ZBCivilianGroupInfo()
	{
	}

	public void Add(int civilianID)
	{
		CivilianList.Add(civilianID);
	}
};
