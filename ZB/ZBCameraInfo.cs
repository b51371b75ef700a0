/*
 * Camera position plus the scale between world meters and screen pixels, 20 by default.
 */
using UnityEngine;

public class ZBCameraInfo
{
	public Vector2 Pos = Vector2.zero;
	public int PixelsPerMeter = 20;
};
