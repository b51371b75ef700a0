/*
 * Fits the camera's viewport on Awake so the shown aspect stays between 1.6 and 16:9, adding bars
 * on the other sides. A 1024x768 screen (about 1.33) keeps width and uses height 640, giving top
 * and bottom margins of 0.083. A 2560x1080 screen is capped to 16:9, width 1920, giving side
 * margins of 0.125.
 */
using UnityEngine;

public class ZBCameraSetting : MonoBehaviour
{
    private const float ASPECT_RATIO = 1.6f;
    private const float MAX_ASPECT_RATIO = 16.0f / 9.0f;
    private const float TINY_VAL = 0.001f;

    void Awake()
    {
        SetupCamera();
    }

    private void SetupCamera()
    {
        if (null == camera)
            return;

        float x = Screen.width;
        float y = Screen.height;
        float targetRatio = x / y;

        if (targetRatio - ASPECT_RATIO > TINY_VAL)
        {
            targetRatio = Mathf.Min(targetRatio, MAX_ASPECT_RATIO);
            x = y * targetRatio;
        }
        else if (targetRatio - ASPECT_RATIO < -TINY_VAL)
        {
            targetRatio = ASPECT_RATIO;
            y = x / targetRatio;
        }

        float leftMargin = (Screen.width - x) / Screen.width * 0.5f;
        if (leftMargin < TINY_VAL)
            leftMargin = 0.0f;

        float topMargin = (Screen.height - y) / Screen.height * 0.5f;
        if (topMargin < TINY_VAL)
            topMargin = 0.0f;

        Rect rect = new Rect();
        rect.xMin = leftMargin;
        rect.xMax = 1.0f - leftMargin;
        rect.yMin = topMargin;
        rect.yMax = 1.0f - topMargin;

        camera.aspect = targetRatio;
        camera.rect = rect;
    }
}
