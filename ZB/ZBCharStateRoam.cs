/*
 * State registered as "Roam"; it adds nothing to the base hooks.
 */
using UnityEngine;

public class ZBCharStateRoam : ZBCharState
{
	public ZBCharStateRoam(ZBCharacter ownerChar)
		: base(ownerChar)
	{
	}
}
