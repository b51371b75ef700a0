/*
 * Runs the touch path, then maps mouse buttons onto the same gesture callbacks: the left button
 * acts as one finger and the right button as a pinch whose change comes from horizontal mouse
 * motion. The first button check that matches in a frame fires its callback and returns true.
 */
using UnityEngine;

public class ZBGameInputEditor : ZBGameInput {
    private Vector2 _PrevRightMousePos = Vector2.zero;

    public ZBGameInputEditor(ZBGame ownerGame) : base(ownerGame) {
    }

    public override bool HandleInput() {
        base.HandleInput();

        if(Input.GetMouseButtonDown(0)) {
            _OnOneTouchDown(Input.mousePosition);
            return true;
        }

        if(Input.GetMouseButtonUp(0)) {
            _OnOneTouchUp(Input.mousePosition);
            return true;
        }

        if(Input.GetMouseButton(0)) {
            _OnOneTouchMove(Input.mousePosition);
            return true;
        }

        if(Input.GetMouseButtonDown(1)) {
            _PrevRightMousePos = Input.mousePosition;

            _OnTwoTouchDown(Input.mousePosition, Input.mousePosition);
            return true;
        }

        if(Input.GetMouseButtonUp(1)) {
            _OnTwoTouchUp();
            return true;
        }

        if(Input.GetMouseButton(1)) {
            // The sign follows horizontal motion only. From (100,50) to (103,54) the distance is 5
            // and x grew, so the change is +5; moving left, or moving straight up with x
            // unchanged, gives a negative change.
            float dir = Input.mousePosition.x > _PrevRightMousePos.x ? 1.0f : -1.0f;
            float deltaDist = Vector2.Distance(Input.mousePosition, _PrevRightMousePos) * dir;

            _OnTwoTouchMove(deltaDist);
            _PrevRightMousePos = Input.mousePosition;
            return true;
        }

        return false;
    }
}
