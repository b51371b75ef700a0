/*
 * Drag state that makes the zombie follow a finger. OnEnter unpacks the touch position and stores
 * the offset between its world point and the zombie, so the grab point stays under the finger.
 * Drag turns each new touch into a target in the parent's local space, and Update moves the zombie
 * toward it. EndDrag returns to Idle.
 */
using UnityEngine;

public class ZBZombieStateDrag : ZBZombieState 
{
    private const float DRAG_MOVE_RATE          = 1f;
    private const float ZERO_DIST_THRESHOLD_SQ  = 0.0001f;

    private Vector2     _WorldOffsetPos = Vector2.zero;
    private Vector2     _LocalTargetPos = Vector2.zero;

    public ZBZombieStateDrag(ZBZombie ownerZombie)
        : base(ownerZombie)
    {

    }

    public override void OnEnter(ZBState prevState, object param1, object param2)
    {
        base.OnEnter(prevState, param1, param2);

        int encodedXY = (int)param1;
        // Reverses the packing in ZBZombieState.BeginDrag: 300<<16 | 120 decodes back to (300,
        // 120). x survives only in the signed 16-bit range and y only in 0 to 65535.
        Vector2 touchPos = new Vector2((encodedXY >> 16), (encodedXY & 0xFFFF));
        Vector2 worldPos = _OwnerZombie.OwnerWorld.OwnerGame.GameCamera.ScreenToWorldPos(touchPos);
        _WorldOffsetPos = worldPos - (Vector2)_OwnerZombie.gameObject.transform.position;
        _LocalTargetPos = _OwnerZombie.Position;
    }

    public override void Update()
    {
        base.Update();

        Vector2 mv = (_LocalTargetPos - _OwnerZombie.Position) * DRAG_MOVE_RATE;
        // Moves the full remaining gap each frame, since DRAG_MOVE_RATE is 1. Gaps under 0.01
        // units are ignored.
        if (mv.sqrMagnitude > ZERO_DIST_THRESHOLD_SQ)
        {
            _OwnerZombie.MoveTo(_OwnerZombie.Position + mv);
        }
    }

    public override void Drag(Vector2 touchScrPos)
    {
        Vector2 worldPos = _OwnerZombie.OwnerWorld.OwnerGame.GameCamera.ScreenToWorldPos(touchScrPos);
        worldPos -= _WorldOffsetPos;

        _LocalTargetPos = _OwnerZombie.Parent.InverseTransformPoint(worldPos);
    }

    public override void EndDrag()
    {
        _OwnerZombie.GotoState("Idle");
    }


}
