// Stands in for NGUI's UIPanel, UIScrollView, UIDragScrollView, UIRoot and UITable. Panels draw nothing
// here; a scroll view can be put back where it started.
using UnityEngine;

public class UIPanel : MonoBehaviour
{
	// NGUI rebuilds the panel's draw calls here; there are none to rebuild.
	public void Refresh() { }
}

public class UIScrollView : MonoBehaviour
{
	Vector3 mStartPos;

	void Awake() { mStartPos = transform.localPosition; }

	// Moves the scrolled content back to where it started.
	public void ResetPosition() { transform.localPosition = mStartPos; }
}

public class UIDragScrollView : MonoBehaviour
{
}

public class UIRoot : MonoBehaviour
{
}

public class UITable : MonoBehaviour
{
}
