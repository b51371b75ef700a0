/*
 * Draws a full-screen coloured overlay through IMGUI and animates its alpha for fades.
 * StartAlphaFade sets the start and target colours and a per-second colour step; after the delay,
 * Update applies that step each frame until the remaining gap is smaller than one frame's step,
 * then snaps to the target and calls FadeFinished. The component disables itself in Awake and
 * after a fade-in, and StartAlphaFade enables it again. The callback receives whether the finished
 * fade was a fade-in.
 */
using UnityEngine;

public class ZBCameraFade : MonoBehaviour
{
    /// <summary>
    /// Lower GUI depth values draw on top, so this overlay covers GUI drawn at higher depths.
    /// </summary>
    private const int _FadeGUIDepth = -1000;

    private GUIStyle _BackStyle;
    private Texture2D _FadeTexture;
    private Color _CurOverlayColor;
    private Color _TargetOverlayColor;
    private Color _DeltaColor;
    private bool _IsFadeIn;
    private float _FadeDelay;
    private bool _bFading;

    System.Action<bool> _OnFadeFinish;

    void Awake()
    {
        _BackStyle = new GUIStyle();
        _CurOverlayColor = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        _TargetOverlayColor = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        _DeltaColor = new Color(0.0f, 0.0f, 0.0f, 0.0f);
        _FadeTexture = new Texture2D(1, 1);
        _BackStyle.normal.background = _FadeTexture;

        SetEnable(false);
    }

    void Update()
    {
        if (_bFading && Time.time > _FadeDelay)
        {
            // Example: alpha going from 1 to 0 over 0.5 s changes by 2 per second, about 0.033 per
            // frame at 60 fps; once less than that remains, the target is set exactly.
            if (Mathf.Abs(_CurOverlayColor.a - _TargetOverlayColor.a) < Mathf.Abs(_DeltaColor.a) * Time.deltaTime)
            {
                SetScreenOverlayColor(_TargetOverlayColor);
                FadeFinished();
            }
            else
            {
                SetScreenOverlayColor(_CurOverlayColor + _DeltaColor * Time.deltaTime);
            }
        }
    }

    private void OnGUI()
    {
        if (_CurOverlayColor.a > 0.0f)
        {
            int oldDepth = GUI.depth;
            GUI.depth = _FadeGUIDepth;
            // The rectangle reaches 10 pixels past each screen edge.
            GUI.Label(new Rect(-10, -10, Screen.width + 20, Screen.height + 20), _FadeTexture, _BackStyle);
            GUI.depth = oldDepth;
        }
    }

    void SetScreenOverlayColor(Color newScreenOverlayColor)
    {
        _CurOverlayColor = newScreenOverlayColor;
        _FadeTexture.SetPixel(0, 0, _CurOverlayColor);
        _FadeTexture.Apply();
    }

    public void StartAlphaFade(Color newScreenOverlayColor, bool isFadeIn, float fadeDuration, float fadeDelay, System.Action<bool> OnFadeFinish)
    {
        SetEnable(true);

        if (fadeDuration > 0.0f)
        {
            _IsFadeIn = isFadeIn;
            _FadeDelay = Time.time + fadeDelay;
            _OnFadeFinish = OnFadeFinish;

            if (_IsFadeIn)
            {
                // Fade-in starts fully covered in the given colour and ends with the same colour
                // at alpha 0.
                _TargetOverlayColor = new Color(newScreenOverlayColor.r, newScreenOverlayColor.g, newScreenOverlayColor.b, 0.0f);
                SetScreenOverlayColor(newScreenOverlayColor);
            }
            else
            {
                _TargetOverlayColor = newScreenOverlayColor;
                SetScreenOverlayColor(new Color(newScreenOverlayColor.r, newScreenOverlayColor.g, newScreenOverlayColor.b, 0.0f));
            }

            // RGB is the same at start and target, so only alpha changes, e.g. alpha 0 to 1 over 2
            // s gives 0.5 per second.
            _DeltaColor = (_TargetOverlayColor - _CurOverlayColor) / fadeDuration;
            _bFading = true;
        }
        else
        {
            // A zero or negative duration sets the colour at once, starts no fade and never calls
            // the callback.
            SetScreenOverlayColor(newScreenOverlayColor);
        }
    }

    void SetEnable(bool bEnable)
    {
        enabled = bEnable;
    }

    void FadeFinished()
    {
        _bFading = false;

        bool isFadeIn = _IsFadeIn;

        if (isFadeIn)
        {
            // After a fade-out the component stays enabled, so the overlay keeps being drawn.
            SetEnable(false);
        }

        if (null != _OnFadeFinish)
        {
            _OnFadeFinish(isFadeIn);
        }
    }
}
