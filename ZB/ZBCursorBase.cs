/*
 * Base for cursors that ease toward a drag target: Drag turns the touch into a target in the
 * parent's local space, and each Update moves the cursor a DRAG_FACTOR fraction of the remaining
 * gap.
 */
using UnityEngine;

public class ZBCursorBase : ZBObject
{
	protected ZBGame			_OwnerGame;					// 소유 게임
	
	
	protected bool				_bDropAnywhere;				// 어디에든 모두 놓기 가능
	
	
	protected Vector2			_WorldOffsetPos	= Vector2.zero;
	
	protected Vector2			_LocalTargetPos	= Vector2.zero;		// 현재 로컬 타겟 위치
	
	
	
	public ZBGame OwnerGame
	{
		set	{	this._OwnerGame		= value;	}
	}
	
	public override Vector2 Position
	{
		set
		{
			this._Trans.localPosition	= new Vector3(value.x, value.y, ZBGameDef.CURSOR_Z);
		}
	}
	
	public bool DropAnywhere
	{
		set	{	this._bDropAnywhere		= value;	}
	}
	
	
	
	
	
	public virtual void AttachModel(int itemID, int itemType)	{}
	
	
	protected override void Update()
	{
		base.Update();
		
		
		// With a factor of 0.2 and a gap of 10 units, the steps are 2, then 1.6, and so on; once a
		// step's squared length is 0.0001 or less the cursor stays put.
		Vector2 toTarget			= (this._LocalTargetPos - this.Position) * ZBGameDef.DRAG_FACTOR;
		if (toTarget.sqrMagnitude > 0.0001f)
			this.Position			+= toTarget;
	}
	
	
	
	public virtual void Show(bool bShow)
	{
		this.gameObject.SetActive(bShow);
		
		if (bShow)
			this._LocalTargetPos	= this.Position;
	}
	

	
	public override void Drag(Vector2 touchScrPos)
	{
		Vector2 worldPos		= this._OwnerGame.GameCamera.UnityCamera.ScreenToWorldPoint(touchScrPos);
		
		worldPos				-= this._WorldOffsetPos;
		
		// calc local pos
		this._LocalTargetPos	= this.Parent.InverseTransformPoint(worldPos);
	}
}
