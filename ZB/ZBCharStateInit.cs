/*
 * State registered under "Init" and used as the start state; it has no behaviour of its own.
 */
using UnityEngine;

public class ZBCharStateInit : ZBCharState
{
	public ZBCharStateInit(ZBCharacter ownerChar)
		: base(ownerChar)
	{
	}
}
