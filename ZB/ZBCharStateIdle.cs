/*
 * State registered as "Idle"; it keeps every base hook empty.
 */
using UnityEngine;

public class ZBCharStateIdle : ZBCharState
{
	public ZBCharStateIdle(ZBCharacter ownerChar)
		: base(ownerChar)
	{
	}
}
