namespace AnimationOrTween
{

/// <summary>
/// How the animation will play -- forward, in reverse, or toggled?
/// Note that "Toggle" works best with "DisableCondition.DisableAfterReverse" as that will make objects disappear when
/// the animation plays in reverse. Otherwise if you aren't using "DisableAfterReverse" you should consider either
/// using "PlayTriggered" or "Trigger". "Toggle" will cause objects to appear upon HoverOver, disappear upon HoverOut.
/// </summary>

public enum Direction { Reverse = -1, Toggle = 0, Forward = 1, }
}
