/*
 * Base MonoBehaviour for game objects. It caches its Transform in Awake and exposes local
 * position, scale, rotation and parent through properties, plus empty virtual hooks for Unity
 * callbacks, pool reset and clear, and input. Every property reads _Trans, so subclasses must call
 * base.Awake before using any of them.
 */
using UnityEngine;

public class ZBObject : MonoBehaviour
{
    protected Transform _Trans = null;

	protected bool _bDraggable = false;
	
	#region Properties
    /// <summary>
    /// This private shadow of transform applies only inside this class and returns the same
    /// Transform as the inherited property.
    /// </summary>
    private new Transform transform
    {
        get { return base.transform; }
    }

    public Vector3 Position3
    {
        // Returns the full local position including z, unlike Position.
        get { return _Trans.localPosition; }
    }

    /// <summary>
    /// The getter drops z. Subclasses override only the setter to derive their own depth, while
    /// reads still come from this getter.
    /// </summary>
    public virtual Vector2 Position
    {
        get { return _Trans.localPosition; }
        set { _Trans.localPosition = new Vector3(value.x, value.y, 0f); }
    }

    /// <summary>
    /// Write-only, and always uniform across all three axes.
    /// </summary>
    public virtual float Scale
    {
        set { _Trans.localScale = new Vector3(value, value, value); }
    }

    public virtual Quaternion Rotation
    {
        get { return _Trans.localRotation; }
        set { _Trans.localRotation = value; }
    }

    public Transform Parent
    {
        get { return _Trans.parent; }
        set { _Trans.parent = value; }
    }

	public bool Draggable { get { return _bDraggable; } }
	#endregion

	#region Unity Callbacks
	//====================<Unity Callbacks>=============================
	protected virtual void Awake()
	{
        _Trans = transform;
	}

    protected virtual void Start()
	{

	}

	protected virtual void Update()
	{

	}

    protected virtual void LateUpdate()
    {

    }

    protected virtual void OnEnable()
    {

    }

    protected virtual void OnDisable()
    {

    }

    protected virtual void OnDestroy()
    {

    }
    
    /// <summary>
    /// The pooled subclasses wire these to their ZBPooledObject's spawn and despawn callbacks.
    /// </summary>
    protected virtual void ResetObject() { }

    protected virtual void ClearObject() { }
	//====================</Unity Callbacks>============================
	#endregion

	#region Tool Methods
	//====================<tool method>=================================
	public virtual void Pressed() { }

	public virtual void PressReleased() { }

	public virtual void Clicked() { }

    public virtual void BeginDrag(Vector2 touchPos) { }

    public virtual void Drag(Vector2 touchPos) { }

    public virtual void EndDrag() { }
	//====================</tool method>================================
	#endregion
}
