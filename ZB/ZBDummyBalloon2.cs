/*
 * Same balloon as its base class, but with its own sizing: for the same text the label sits higher
 * and the background grows wider and taller.
 */
using UnityEngine;

public class ZBDummyBalloon2 : ZBDummyBalloon 
{
	protected override void ResetBalloonSize ()
	{
		Bounds lblBounds = _BalloonLabel.renderer.bounds;

		_LabelTrans.localPosition = new Vector3(0, lblBounds.size.y * 0.676f + 1.21f, -0.1f);
		// For example, label bounds of 2 by 1 give 2 * 1.3 * 20 + 50 = 102 by 1 * 2 * 20 + 50 =
		// 90.
		_BalloonBg.dimensions = new Vector2(lblBounds.size.x * 1.3f * 20 + 50, lblBounds.size.y * 2f * 20 + 50);
	}
}
