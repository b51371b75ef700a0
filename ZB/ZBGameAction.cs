/*
 * Base action that stores the owning game passed at construction for subclasses.
 */
using UnityEngine;

public class ZBGameAction : ZBAction
{
	protected ZBGame _OwnerGame;


	public ZBGameAction(ZBGame ownerGame)
	{
		_OwnerGame = ownerGame;
    }
}
