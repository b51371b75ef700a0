namespace AnimationOrTween {

/// <summary>
/// How to handle enabling of tweened objects.
/// </summary>

public enum EnableCondition
{
	/// <summary>
	/// DoNothing is 0, the value of an unassigned field.
	/// </summary>
	DoNothing = 0,
	EnableThenPlay = 1,
}
}
