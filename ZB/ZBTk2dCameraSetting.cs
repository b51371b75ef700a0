/*
 * Sets a tk2dCamera's native resolution and viewport on Awake, with the same aspect limits of 1.6
 * to 16:9. Native height stays 640; width is 1024 unless the screen is wider than 1.6, when it
 * becomes 640 times the capped ratio. A 1920x1080 screen gives ratio 1.778, native width 1137 and
 * no margins. Taller screens keep width 1024 and get top and bottom margins.
 */
using UnityEngine;

public class ZBTk2dCameraSetting : MonoBehaviour
{
    private const float ASPECT_RATIO = 1.6f;
    private const float MAX_ASPECT_RATIO = 16.0f / 9.0f;
    private const int DEF_NATIVE_RES_HEIGHT = 640;  
    private const float TINY_VAL = 0.001f;
    
    private tk2dCamera _tk2dCam;
    
    void Awake()
    {
        _tk2dCam = GetComponent<tk2dCamera>();
        SetupCamera();
    }
  
    private void SetupCamera()
    {
        if(null == _tk2dCam)
            return;
        
        int resY = DEF_NATIVE_RES_HEIGHT;
        // 1024 is 640 times 1.6, used when the screen is not wider than 1.6.
        int resX = 1024;
        float x = Screen.width;
        float y = Screen.height;
        float targetRatio = x / y;

        if (targetRatio - ASPECT_RATIO > TINY_VAL)
        {
            targetRatio = Mathf.Min(targetRatio, MAX_ASPECT_RATIO);
            resX = (int)(resY * targetRatio);
            x = y * targetRatio;
        }
        else if(targetRatio - ASPECT_RATIO < -TINY_VAL)
        {
            targetRatio = ASPECT_RATIO;
            y = x / targetRatio;
        }

        float l = (Screen.width - x) / Screen.width * 0.5f;
        if (l < TINY_VAL)
            l = 0.0f;
        
        float t = (Screen.height - y) / Screen.height * 0.5f;
        if (t < TINY_VAL)
            t = 0.0f;
        
        Rect rect = new Rect();
        rect.xMin = l;
        rect.xMax = 1.0f - l;
        rect.yMin = t;
        rect.yMax = 1.0f - t;
        
        _tk2dCam.nativeResolutionWidth = resX;
        _tk2dCam.nativeResolutionHeight = resY;
        _tk2dCam.CameraSettings.rect = rect;
    }
}
