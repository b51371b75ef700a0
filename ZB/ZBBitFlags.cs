/*
 * Keeps an int bit set; IsSet is true only when every bit of the mask is set.
 */
using UnityEngine;

public class ZBBitFlags
{
	private int			_Flags;
	
	public void Clear()
	{
		_Flags = 0;
	}
	
	public void Set(int flag)
	{
		_Flags |= flag;
	}
	
	public void Unset(int flag)
	{
		_Flags &= ~flag;
	}
	
	public bool IsSet(int flag)
	{
		return (_Flags & flag) == flag;
	}
}
