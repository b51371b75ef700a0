/*
 * Plain data record pairing grade and pow level with soul value, sprite name and color.
 */
using UnityEngine;

public struct ZBPowSoulInfo {
	public int Grade;
	public int PowLevel;
	public float SoulValue;
	public string SoulSprite;
	public Color SoulColor;
}
