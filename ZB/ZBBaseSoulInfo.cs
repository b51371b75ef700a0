/*
 * Base data for one soul type; both arrays stay null until assigned.
 */
using UnityEngine;

public class ZBBaseSoulInfo
{
	public int SoulType;
	public float[,] ValueTable;
	public string[] SpriteNames;
};
