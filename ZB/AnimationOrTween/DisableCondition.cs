namespace AnimationOrTween {

/// <summary>
/// How to handle disabling of tweened objects.
/// Note: This used to be EventDelegate.OneShot enum.
/// </summary>

public enum DisableCondition
{
	/// <summary>
	/// Numbers match Direction: -1 pairs with Reverse, 1 with Forward.
	/// </summary>
	DisableAfterReverse = -1,
	DoNotDisable = 0,
	DisableAfterForward = 1,
}
}
