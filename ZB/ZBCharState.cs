/*
 * Base class for per-character states: it holds the owning character and supplies empty virtual
 * hooks that ZBCharacter forwards think ticks, movement, damage, pull, buff and drag events to, so
 * subclasses override only the events they handle.
 */
using UnityEngine;

public class ZBCharState : ZBState
{
	protected ZBCharacter _OwnerChar;
	
	public ZBCharState()
	{
	}
	
	public ZBCharState(ZBCharacter ownerChar)
	{
		_OwnerChar = ownerChar;
	}
	
	public virtual void Think()
	{
	}
	
	public virtual void MoveDirChanged(Vector2 dir)
	{
	}
	
	public virtual void ReachedDestPos()
	{
	}
	
	public virtual void GetDamaged()
	{
	}
	
	public virtual void BePulled(Vector2 pullPos, float pullForce)
	{
	}
	
	public virtual void BuffStatusChanged(ZBCharBuff buff, ZBBuffStatus newStatus)
	{
	}
	
	public virtual void BeginDrag(Vector2 touchPos)
	{
	}
	
	public virtual void Drag(Vector2 touchPos)
	{
	}
	
	public virtual void EndDrag()
	{
	}
}
