// Stands in for NGUI's NGUITools: helpers for adding, (de)activating, finding and destroying UI objects.
using UnityEngine;

public static class NGUITools
{
	static float mVolume = 1f;

	public static float soundVolume { get { return mVolume; } set { mVolume = Mathf.Clamp01(value); } }

	// A copy of prefab under parent, at its origin with unit scale, on the parent's layer.
	public static GameObject AddChild(GameObject parent, GameObject prefab)
	{
		GameObject go = (GameObject)Object.Instantiate(prefab);
		if (parent != null) {
			Transform t = go.transform;
			t.parent = parent.transform;
			t.localPosition = Vector3.zero;
			t.localRotation = Quaternion.identity;
			t.localScale = Vector3.one;
			go.layer = parent.layer;
		}
		return go;
	}

	public static void SetActive(GameObject go, bool state)
	{
		if (go) go.SetActive(state);
	}

	public static void SetActiveChildren(GameObject go, bool state)
	{
		Transform t = go.transform;
		for (int i = 0; i < t.childCount; i++) t.GetChild(i).gameObject.SetActive(state);
	}

	public static bool GetActive(GameObject go) { return go && go.activeInHierarchy; }

	public static bool GetActive(Behaviour mb) { return mb && mb.enabled && mb.gameObject.activeInHierarchy; }

	public static T FindInParents<T>(GameObject go) where T : Component
	{
		return go == null ? null : FindInParents<T>(go.transform);
	}

	// The nearest T on t or its parents, active or not.
	public static T FindInParents<T>(Transform t) where T : Component
	{
		for (; t != null; t = t.parent) {
			Component c = t.gameObject.Lookup(typeof(T));
			if (c != null) return (T)c;
		}
		return null;
	}

	// The first camera that draws the layer.
	public static Camera FindCameraForLayer(int layer)
	{
		int mask = 1 << layer;
		foreach (Camera cam in Camera.allCameras)
			if ((cam.cullingMask & mask) != 0) return cam;
		return null;
	}

	// NGUI lets the widgets below find their new panel here; nothing is drawn, so there is none to find.
	public static void MarkParentAsChanged(GameObject go) { }

	public static void DestroyImmediate(Object obj)
	{
		if (obj) Object.DestroyImmediate(obj);
	}
}
