// Stands in for 2D Toolkit's tk2dCamera and tk2dCameraSettings: a pixel-perfect orthographic set-up
// applied to the Camera beside it (orthographicSize from native height, pixels per meter and zoom).
using UnityEngine;

[System.Serializable]
public class tk2dCameraSettings
{
	public float orthographicPixelsPerMeter = 100f;
	public Rect rect = new Rect(0f, 0f, 1f, 1f);
}

public class tk2dCamera : MonoBehaviour
{
	public int nativeResolutionWidth = 960;
	public int nativeResolutionHeight = 640;
	[SerializeField] tk2dCameraSettings cameraSettings = new tk2dCameraSettings();
	[SerializeField] float zoomFactor = 1f;

	public tk2dCameraSettings CameraSettings { get { return cameraSettings; } }

	public float ZoomFactor { get { return zoomFactor; } set { zoomFactor = Mathf.Max(0.01f, value); } }

	void OnEnable() { UpdateCameraMatrix(); }

	public void UpdateCameraMatrix()
	{
		Camera cam = GetComponent<Camera>();
		if (cam == null) return;
		cam.orthographic = true;
		cam.orthographicSize = nativeResolutionHeight * 0.5f / cameraSettings.orthographicPixelsPerMeter / zoomFactor;
		cam.rect = cameraSettings.rect;
	}
}
