/*
 * Packs two shorts into one int and splits them back, and maps a 2D direction to one of four
 * diagonal or eight compass sectors and back.
 */
using UnityEngine;

public static class ZBConvert
{
	private const float _RL = 0.8660254f;		// 코-사이
	private static Vector2[]	_ROT_DIR = new Vector2[4]
	{
		(new Vector2(1f, 1f)).normalized,
		(new Vector2(-1f, 1f)).normalized,
		(new Vector2(-1f, -1f)).normalized,
		(new Vector2(1f, -1f)).normalized
	};
	
	public static int MAKEINT(short p1, short p2)
	{
		// p2 is masked to 16 bits so a negative low half doesn't fill the high half with sign
		// bits; MAKEINT(1, -1) gives 0x0001FFFF.
		return (p1 << 16) | (p2 & 0xffff);
	}
	
	public static short HISHORT(int val)
	{
		return (short)(val >> 16);
	}
	
	public static short LOSHORT(int val)
	{
		return (short)(val & 0xffff);
	}
	
// dir->rot4
	public static int GetRotFromDir4(Vector2 dir)
	{
		int	rot = 0;
		
		// A zero component counts as not positive, so (0, 0) gives 2.
		if(dir.x > 0f)
		{
			rot = dir.y > 0f ? 0 : 3;
		}
		else
		{
			rot = dir.y > 0f ? 1 : 2;
		}
		
		return rot;
	}
	
	// rot4->dir
	public static Vector2 GetDirFromRot4(int rot)
	{
		if(rot >= 0 && rot < _ROT_DIR.Length)
			return _ROT_DIR[rot];
		
		return new Vector2(0f, -1f);
	}
	
	// dir->rot8
	public static int GetRotFromDir8(Vector2 dir)
	{
		int		rot = 0;
		
		// With a unit-length dir, x above the cosine of 30 degrees means within 30 degrees of +x,
		// so each axis sector is 60 degrees wide and each diagonal 30; (0.8, 0.6) fails all four
		// tests and gives 1.
		if(dir.x > _RL)
		{
			// 동-북동, 동-남동
			rot = 0;
		}
		else if(dir.x < -_RL)
		{
			// 서-북서, 서-남서
			rot = 4;
		}
		else if(dir.y > _RL)
		{
			// 북-북동, 북-북서
			rot = 2;
		}
		else if(dir.y < -_RL)
		{
			// 남-남서, 남-남동
			rot = 6;
		}
		else if(dir.x > 0f)
		{
			// 중간방향
			rot = dir.y > 0f ? 1 : 7;
		}
		else
		{
			rot = dir.y > 0f ? 3 : 5;
		}
		
		return rot;
	}
}
